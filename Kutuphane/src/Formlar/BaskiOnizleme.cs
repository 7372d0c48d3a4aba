/*
 * Shows the pages produced by a caller's SayfaCizici callback and prints them. The constructor
 * calls SayfalariCiz, which runs the callback on blank A4 bitmaps at 100 dpi with a half-inch
 * margin until the callback returns false. The resulting bitmaps are laid out in a scrolling
 * panel. Yazdir passes the same callback to a PrintDocument, together with the printer's margin
 * bounds and a page counter that restarts at each print job. The page bitmaps belong to the form
 * and are disposed with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Kutuphane.Siniflar;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// Baskı önizleme: sayfaları A4 boyutunda ekranda gösterir, "Yazdır" yazıcıya gönderir.
    /// Sayfalar yazıcı gerekmeden çizilir, yazıcısı olmayan bilgisayarda da önizleme açılır.
    /// </summary>
    public class BaskiOnizleme : Form
    {
        /// <summary>
        /// Verilen sayfayı (0'dan başlar) alana çizer; başka sayfa varsa true döner.
        /// </summary>
        public delegate bool SayfaCizici(Graphics g, Rectangle alan, int sayfa);

        // A4, inçin yüzde biri biriminde (yazıcı grafiğinin birimi), yarım inç kenar boşluğu.
        private const int A4Genislik = 827, A4Yukseklik = 1169, KenarBoslugu = 50;

        /// <summary>
        /// Kept for Yazdir, which redraws the pages on the printer rather than printing the preview
        /// bitmaps.
        /// </summary>
        private readonly SayfaCizici _cizici;
        private readonly bool _yatay;

        /// <summary>
        /// One bitmap per page; owned by this form and released in Dispose.
        /// </summary>
        public List<Bitmap> Sayfalar { get; }

        public BaskiOnizleme(string baslik, SayfaCizici cizici, bool yatay)
        {
            _cizici = cizici;
            _yatay = yatay;
            Sayfalar = SayfalariCiz(cizici, yatay);

            Text = baslik + " - Baskı Önizleme";
            Icon = Sabit._Icon;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(900, 750);
            BackColor = Color.Gray;

            var arac = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            var btnYazdir = new ToolStripButton("Yazdır");
            btnYazdir.Click += (s, e) => Yazdir();
            var btnKapat = new ToolStripButton("Kapat");
            btnKapat.Click += (s, e) => Close();
            arac.Items.AddRange(new ToolStripItem[] { btnYazdir, btnKapat, new ToolStripSeparator(), new ToolStripLabel(Sayfalar.Count + " sayfa") });

            var sayfaPaneli = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(20) };
            foreach (var sayfa in Sayfalar)
            {
                // Each page is shown at 80% of its pixel size, e.g. a portrait page of 827 × 1169
                // becomes 661 × 935.
                sayfaPaneli.Controls.Add(new PictureBox
                {
                    Image = sayfa,
                    SizeMode = PictureBoxSizeMode.Zoom,
                    Size = new Size(sayfa.Width * 8 / 10, sayfa.Height * 8 / 10),
                    BackColor = Color.White,
                    Margin = new Padding(0, 0, 0, 15)
                });
            }
            Controls.Add(sayfaPaneli);
            // Added last so that it is docked first and takes the top edge; the fill-docked panel
            // then takes the rest of the form.
            Controls.Add(arac);
        }

        /// <summary>
        /// Tüm sayfaları beyaz A4 resimlere çizer.
        /// </summary>
        internal static List<Bitmap> SayfalariCiz(SayfaCizici cizici, bool yatay)
        {
            var sayfalar = new List<Bitmap>();
            // Landscape swaps the two sides: 1169 × 827 instead of 827 × 1169.
            int genislik = yatay ? A4Yukseklik : A4Genislik, yukseklik = yatay ? A4Genislik : A4Yukseklik;
            bool dahaVar = true;
            // At least one page is always drawn; the loop stops at the first page for which the
            // callback returns false.
            for (int i = 0; dahaVar; i++)
            {
                var resim = new Bitmap(genislik, yukseklik);
                // At 100 dpi one pixel is one hundredth of an inch, the unit of printer graphics,
                // so the same drawing code fits both the bitmap and the printer.
                resim.SetResolution(100, 100);
                using (var g = Graphics.FromImage(resim))
                {
                    g.Clear(Color.White);
                    // The drawing area is the page less 50 on each side, e.g. 727 × 1069 for a
                    // portrait page.
                    dahaVar = cizici(g, new Rectangle(KenarBoslugu, KenarBoslugu, genislik - 2 * KenarBoslugu, yukseklik - 2 * KenarBoslugu), i);
                }
                sayfalar.Add(resim);
            }
            return sayfalar;
        }

        private void Yazdir()
        {
            using (var belge = new PrintDocument { DocumentName = Text })
            using (var dialog = new PrintDialog { Document = belge, UseEXDialog = true })
            {
                belge.DefaultPageSettings.Landscape = _yatay;
                int sayfa = 0;
                // Resets the counter when a job begins, so printing the same document again starts
                // from page 0.
                belge.BeginPrint += (s, e) => sayfa = 0;
                // The counter is passed and then incremented, so successive PrintPage calls draw
                // pages 0, 1, 2 and so on; printing stops when the callback returns false.
                belge.PrintPage += (s, e) => e.HasMorePages = _cizici(e.Graphics, e.MarginBounds, sayfa++);
                try
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        belge.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    Sabit.MesajGoster(ex.Message, Sabit.MesajTipi.Hata);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The page bitmaps are disposed only on an explicit Dispose call, not from a
                // finalizer.
                foreach (var sayfa in Sayfalar)
                    sayfa.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
