/*
 * A white placeholder control for a table with no rows: a large title, a description label and a
 * centred button, stacked from the top under 60 pixels of top padding. The labels and button are
 * public fields, so callers set their text and attach handlers to the button directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri
{
    /// <summary>
    /// Tabloda gösterilecek satır olmadığında tablonun yerine gösterilen panel: başlık, açıklama
    /// ve bir düğme.
    /// </summary>
    public class uiBosDatagrid : UserControl
    {
        public Label LblBaslik;
        public Label LblAciklama;
        public Button BtnButon;

        public uiBosDatagrid()
        {
            LblBaslik = new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                Font = new Font("Segoe UI", 16F),
                ForeColor = Color.DimGray,
                TextAlign = ContentAlignment.BottomCenter,
                Text = "Burada gösterilecek hiç kayıt yok."
            };
            LblAciklama = new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                Font = new Font("Segoe UI", 10F),
                ForeColor = Color.Gray,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = string.Empty
            };
            BtnButon = new Button
            {
                Size = new Size(160, 32),
                FlatStyle = FlatStyle.Flat,
                Text = "Yeni kayıt ekle",
                Anchor = AnchorStyles.Top
            };
            Panel pnlButon = new Panel { Dock = DockStyle.Top, Height = 50 };
            pnlButon.Controls.Add(BtnButon);
            // The button is anchored only to the top, so this handler recentres it whenever the
            // panel resizes; e.g. a 600-wide panel puts the 160-wide button at x = 220, y = 8.
            pnlButon.Resize += (s, e) => BtnButon.Location = new Point((pnlButon.Width - BtnButon.Width) / 2, 8);

            // Son eklenen en üste yerleşir.
            Controls.Add(pnlButon);
            Controls.Add(LblAciklama);
            Controls.Add(LblBaslik);
            // The padding pushes the docked stack down: title at 60–120, description at 120–180,
            // button panel at 180–230.
            Padding = new Padding(0, 60, 0, 0);
            BackColor = Color.White;
            Name = "uiBosDatagrid";
            Size = new Size(600, 300);
        }
    }
}
