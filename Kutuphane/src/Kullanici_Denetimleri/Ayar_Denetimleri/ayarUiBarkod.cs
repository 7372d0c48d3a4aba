/*
 * A settings page of eight controls laid out through AyarSayfasi: six check boxes for barcode and
 * search behaviour and two number boxes. All are exposed as properties for other code to read and
 * fill. The Cmb-prefixed properties are check boxes as well.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri
{
    public class ayarUiBarkod : UserControl
    {
        public ayarUiBarkod()
        {
            AyarSayfasi.Baslik(this, "BARKOD VE ARAMA AYARLARI");
            CboxBarkodArama = AyarSayfasi.Secenek(this, "Barkod okuyucudan gelen barkodu pencerede ara", 45);
            // The limits are 1–1000 ms and 1–100 characters; each box starts at its minimum until
            // a value is assigned.
            NmMiliSaniye = AyarSayfasi.Sayi(this, "tuşlar arası en çok milisaniye", 72, 1, 1000);
            NmMinimumKarakter = AyarSayfasi.Sayi(this, "barkodun en az karakter sayısı", 100, 1, 100);
            CboxBarkodIptalMetinSecili = AyarSayfasi.Secenek(this, "Metin kutusunda yazı seçiliyken barkod aramasını iptal et", 130);
            CboxBarkodBasinaSifirEkle = AyarSayfasi.Secenek(this, "Okunan barkodun başına sıfır ekle", 155);
            CmbAramaEnterOlmadan = AyarSayfasi.Secenek(this, "Arama kutusuna yazıldıkça Enter'a basmadan ara", 190);
            CmbAramaMetinSec = AyarSayfasi.Secenek(this, "Arama kutusuna girilince içindeki metni seç", 215);
            CboxFiltreliTablo = AyarSayfasi.Secenek(this, "Tablolar filtreli açılsın", 240);
            Name = "ayarUiBarkod";
            Size = new Size(513, 376);
        }

        public CheckBox CboxBarkodArama { get; set; }
        public CheckBox CboxBarkodIptalMetinSecili { get; set; }
        public CheckBox CboxBarkodBasinaSifirEkle { get; set; }
        public CheckBox CboxFiltreliTablo { get; set; }
        public CheckBox CmbAramaEnterOlmadan { get; set; }
        public CheckBox CmbAramaMetinSec { get; set; }
        public NumericUpDown NmMiliSaniye { get; set; }
        public NumericUpDown NmMinimumKarakter { get; set; }
    }
}
