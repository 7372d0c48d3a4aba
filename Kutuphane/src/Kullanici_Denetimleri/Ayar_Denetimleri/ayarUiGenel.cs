/*
 * Holds the general settings page and AyarSayfasi, the helper the settings pages use to place a
 * bold title at the top and stack check boxes and labelled number boxes at y positions the caller
 * chooses. Each helper adds the new control to the page and returns it, so the page can keep it in
 * a property.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri
{
    public class ayarUiGenel : UserControl
    {
        public CheckBox CboxBaslangictaCalistir { get; set; }
        public CheckBox CboxBilgisayariKapat { get; set; }
        public CheckBox CboxDuyuru { get; set; }
        public CheckBox CboxTamEkran { get; set; }
        public CheckBox CboxGuncellemeKontrolu { get; set; }
        public CheckBox CboxAg { get; set; }
        public CheckBox ChkOrtakAppData { get; set; }
        public NumericUpDown NmAgPort { get; set; }

        public ayarUiGenel()
        {
            AyarSayfasi.Baslik(this, "GENEL AYARLAR");
            CboxBaslangictaCalistir = AyarSayfasi.Secenek(this, "Bilgisayar açıldığında programı başlat", 45);
            CboxTamEkran = AyarSayfasi.Secenek(this, "Program tam ekran açılsın", 70);
            CboxDuyuru = AyarSayfasi.Secenek(this, "Duyuruları göster", 95);
            CboxGuncellemeKontrolu = AyarSayfasi.Secenek(this, "Program açılırken güncellemeleri kontrol et", 120);
            CboxBilgisayariKapat = AyarSayfasi.Secenek(this, "Program kapatılınca bilgisayarı da kapat", 145);
            CboxAg = AyarSayfasi.Secenek(this, "Program açılınca ağ paylaşımını otomatik başlat", 170);
            // The 1–65535 range matches valid TCP port numbers; the box shows 1 until a port is
            // assigned.
            NmAgPort = AyarSayfasi.Sayi(this, "ağ paylaşım portu", 197, 1, 65535);
            ChkOrtakAppData = AyarSayfasi.Secenek(this, "Verileri bilgisayardaki tüm kullanıcılar için ortak klasörde tut (Çoklu Kullanıcı)", 230);
            Name = "ayarUiGenel";
            Size = new Size(513, 376);
        }
    }

    /// <summary>
    /// Ayar sayfalarının ortak görünümü: kalın başlık, alt alta seçenekler ve etiketli sayı kutuları.
    /// </summary>
    internal static class AyarSayfasi
    {
        /// <summary>
        /// The title always sits at (16, 14); the pages start their options at y 45 so they fall
        /// below it.
        /// </summary>
        public static void Baslik(Control sayfa, string metin)
        {
            sayfa.Controls.Add(new Label { AutoSize = true, Font = new Font("Segoe UI", 12F, FontStyle.Bold), Location = new Point(16, 14), Text = metin });
        }

        public static CheckBox Secenek(Control sayfa, string metin, int y)
        {
            // Each control gets its own Font instance.
            var secenek = new CheckBox { AutoSize = true, Font = new Font("Segoe UI", 9F), Location = new Point(16, y), Text = metin, UseVisualStyleBackColor = true };
            sayfa.Controls.Add(secenek);
            return secenek;
        }

        /// <summary>
        /// The label sits at x 16, 3 px lower than the box so it lines up with the box text; the
        /// box itself is at x 200. Minimum and Maximum limit what the user can enter, and setting
        /// Minimum raises the initial value of 0 to enAz.
        /// </summary>
        public static NumericUpDown Sayi(Control sayfa, string metin, int y, int enAz, int enCok)
        {
            Etiket(sayfa, metin, y);
            var sayi = new NumericUpDown { BorderStyle = BorderStyle.FixedSingle, Font = new Font("Segoe UI", 9F), Location = new Point(200, y), Size = new Size(70, 23), Minimum = enAz, Maximum = enCok };
            sayfa.Controls.Add(sayi);
            return sayi;
        }

        /// <summary>Bir kutunun solundaki gri, kalın açıklama.</summary>
        public static void Etiket(Control sayfa, string metin, int y)
        {
            sayfa.Controls.Add(new Label
            {
                AutoSize = true,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = Color.FromArgb(160, 160, 160),
                Location = new Point(16, y + 3),
                Text = metin
            });
        }
    }
}
