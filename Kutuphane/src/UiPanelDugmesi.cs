using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane
{
    /// <summary>
    /// Ayarlar, Duzenle ve VeriAktarmaSihirbazi formlarının sol listesindeki resimli düğme.
    /// Controls[0] başlık etiketidir; başlığa ya da resme tıklamak düğmenin Click olayını verir.
    /// </summary>
    public class UiPanelDugmesi : UserControl
    {
        private readonly Label lblAd;
        private readonly PictureBox pbResim;
        private bool _resimGorunur = true;

        public UiPanelDugmesi()
        {
            lblAd = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("Arial", 9F),
                Padding = new Padding(3, 0, 0, 0)
            };
            pbResim = new PictureBox
            {
                Dock = DockStyle.Left,
                Width = 22,
                SizeMode = PictureBoxSizeMode.CenterImage
            };

            // Başlık ilk eklenir ki Controls[0] olsun; resim sonra eklendiği için önce sola yerleşir.
            Controls.Add(lblAd);
            Controls.Add(pbResim);

            lblAd.Click += (s, e) => OnClick(e);
            pbResim.Click += (s, e) => OnClick(e);

            BackColor = Color.White;
            Cursor = Cursors.Hand;
            Size = new Size(145, 22);
        }

        public string Ad
        {
            get { return lblAd.Text; }
            set { lblAd.Text = value; }
        }

        public Image Resim
        {
            get { return pbResim.Image; }
            set { pbResim.Image = value; }
        }

        public bool ResimGorunur
        {
            get { return _resimGorunur; }
            set { _resimGorunur = value; pbResim.Visible = value; }
        }

        public string SorguCumlesi { get; set; }

        public Font YaziFontu
        {
            get { return lblAd.Font; }
            set { lblAd.Font = value; }
        }
    }
}
