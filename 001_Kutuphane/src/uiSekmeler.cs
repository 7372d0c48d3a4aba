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
            int x = 0;
            foreach (var (dugme, yazi) in new[] { (AyrintiButon, "Ayrıntılar"), (OzetButon, "Özet"), (OkumaButon, "Okuma Bilgisi"), (KasaButon, "Kasa") })
            {
                dugme.Text = yazi;
                dugme.FlatStyle = FlatStyle.Flat;
                dugme.FlatAppearance.BorderSize = 0;
                dugme.BackColor = Color.FromArgb(236, 236, 236);
                dugme.Font = new Font("Segoe UI", 9F);
                dugme.Location = new Point(x, 0);
                dugme.Size = new Size(82, 30);
                dugme.TabStop = false;
                Controls.Add(dugme);
                x += 82;
            }
            Name = "uiSekmeler";
            Size = new Size(328, 30);
            ResumeLayout(false);
        }
    }
}
