/*
 * A settings page holding a single check box for automatic backup on exit, built with AyarSayfasi
 * under its title and exposed as CboxOtomatikYedekle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri
{
    public class ayarUiVeritabani : UserControl
    {
        public ayarUiVeritabani()
        {
            AyarSayfasi.Baslik(this, "VERİTABANI AYARLARI");
            CboxOtomatikYedekle = AyarSayfasi.Secenek(this, "Program kapatılırken veritabanını otomatik yedekle", 45);
            Name = "ayarUiVeritabani";
            Size = new Size(513, 376);
        }

        public CheckBox CboxOtomatikYedekle { get; set; }
    }
}
