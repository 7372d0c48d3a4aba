/*
 * A settings page with one check box, CboxUyeEkleninceKapat, placed under its title through
 * AyarSayfasi and exposed for other code to read and set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri
{
    public class ayarUiUye : UserControl
    {
        public ayarUiUye()
        {
            AyarSayfasi.Baslik(this, "ÜYE AYARLARI");
            CboxUyeEkleninceKapat = AyarSayfasi.Secenek(this, "Üye kayıt edildikten sonra üye ekle-güncelle penceresini kapat", 45);
            Name = "ayarUiUye";
            Size = new Size(513, 376);
        }

        public CheckBox CboxUyeEkleninceKapat { get; set; }
    }
}
