/*
 * A settings page with six labelled text boxes for institution details and two image boxes, a 100
 * px logo and a 32 px icon, reached through Logo and Icon. MetinKutusu places each label at x 16
 * and its box at x 130 on the given row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri
{
    public class ayarUiKurum : UserControl
    {
        /// <summary>
        /// Zoom scales the image to fit the box while keeping its aspect ratio.
        /// </summary>
        private readonly PictureBox pbLogo = new PictureBox { BorderStyle = BorderStyle.FixedSingle, Location = new Point(380, 45), Size = new Size(100, 100), SizeMode = PictureBoxSizeMode.Zoom };
        private readonly PictureBox pbIcon = new PictureBox { BorderStyle = BorderStyle.FixedSingle, Location = new Point(380, 155), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };

        public ayarUiKurum()
        {
            AyarSayfasi.Baslik(this, "KURUM AYARLARI");
            TxtKurum = MetinKutusu("kurum adı", 45);
            TxtSorumlu = MetinKutusu("sorumlu adı", 75);
            TxtIlIlce = MetinKutusu("il / ilçe", 105);
            TxtTelefon = MetinKutusu("telefon", 135);
            TxtEposta = MetinKutusu("e-posta", 165);
            // The program title box sits 45 px below the previous one instead of the usual 30,
            // which sets it apart from the contact fields.
            TxtBaslik = MetinKutusu("program başlığı", 210);
            Controls.Add(pbLogo);
            Controls.Add(pbIcon);
            Name = "ayarUiKurum";
            Size = new Size(513, 376);
        }

        public TextBox TxtKurum { get; set; }
        public TextBox TxtSorumlu { get; set; }
        public TextBox TxtIlIlce { get; set; }
        public TextBox TxtTelefon { get; set; }
        public TextBox TxtEposta { get; set; }
        public TextBox TxtBaslik { get; set; }

        /// <summary>Özelleştirmedeki Resim/Logo/logo.png.</summary>
        public Bitmap Logo
        {
            // Returns the image shown in the box, or null when it is empty; the cast requires that
            // image to be a Bitmap.
            get { return (Bitmap)pbLogo.Image; }
            set { pbLogo.Image = value; }
        }

        /// <summary>Özelleştirmedeki Resim/Logo/icon.ico.</summary>
        public Bitmap Icon
        {
            get { return (Bitmap)pbIcon.Image; }
            set { pbIcon.Image = value; }
        }

        private TextBox MetinKutusu(string etiket, int y)
        {
            AyarSayfasi.Etiket(this, etiket, y);
            var kutu = new TextBox { Font = new Font("Segoe UI", 9F), Location = new Point(130, y), Size = new Size(230, 23) };
            Controls.Add(kutu);
            return kutu;
        }
    }
}
