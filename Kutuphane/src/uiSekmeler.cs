using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane
{
    /// <summary>
    /// Kayıt formlarının sekme düğmeleri: Ayrıntılar, Özet, Okuma ve Kasa. Tüm alt denetimler
    /// Button'dır; formlar Click olaylarını bağlayıp göndereni Button olarak kullanır. Gizlenen
    /// düğmeler her zaman sondakilerdir (Okuma, Kasa).
    /// </summary>
    public class uiSekmeler : UserControl
    {
        public Button AyrintiButon { get; } = new Button();
        public Button OzetButon { get; } = new Button();
        public Button OkumaButon { get; } = new Button();
        public Button KasaButon { get; } = new Button();

        public uiSekmeler()
        {
            SuspendLayout();
            foreach (var (dugme, yazi) in new[] { (AyrintiButon, "Ayrıntılar"), (OzetButon, "Özet"), (OkumaButon, "Okuma Bilgisi"), (KasaButon, "Kasa") })
            {
                dugme.Text = yazi;
                dugme.FlatStyle = FlatStyle.Flat;
                dugme.FlatAppearance.BorderSize = 0;
                dugme.BackColor = Color.FromArgb(236, 236, 236);
                dugme.Font = new Font("Segoe UI", 9F);
                dugme.Size = new Size(82, 30);
                dugme.AutoSize = true;
                dugme.TabStop = false;
                dugme.SizeChanged += (s, e) => Yerlestir();
                Controls.Add(dugme);
            }
            Name = "uiSekmeler";
            Yerlestir();
            ResumeLayout(false);
        }

        /// <summary>
        /// Düğmeler yazılarına göre genişler (en az 82 piksel); yan yana dizilir ve denetim
        /// hepsini kapsar.
        /// </summary>
        private void Yerlestir()
        {
            int x = 0;
            foreach (Control dugme in Controls)
            {
                dugme.Location = new Point(x, 0);
                x += dugme.Width;
            }
            Size = new Size(x, 30);
        }
    }
}
