/*
 * Prints EAN-13 barcodes for a set of book barcodes, each repeated a chosen number of times at a
 * chosen size in millimetres. The constructor keeps only the distinct barcodes that pass GecerliMi
 * and warns about the rest. It also shows a preview of the first barcode, which is redrawn
 * whenever the width or height changes. Yazdir renders one bitmap per barcode with BarkodResmi and
 * passes SayfaCiz to BaskiOnizleme, which calls it page by page. SayfaCiz works out how many
 * labels fit on a page from the page area and the label size, and reports whether more remain. The
 * bitmaps are disposed once the preview closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Kutuphane.Siniflar;
using ZXing;
using ZXing.Common;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// Seçilen kitapların 13 haneli (EAN-13) barkodlarını istenen adet ve boyutta yazdırır.
    /// </summary>
    public class BarkodYazdir : Form
    {
        // Barkodlar arasındaki boşluk, milimetre.
        private const float Bosluk = 3f;

        /// <summary>
        /// Valid, de-duplicated barcodes in input order; the preview and the printout use this
        /// list, not the constructor argument.
        /// </summary>
        private readonly List<string> _barkodlar;
        private readonly NumericUpDown numAdet = new NumericUpDown { Name = "numAdet", Minimum = 1, Maximum = 1000, Value = 1, Width = 70 };
        private readonly NumericUpDown numGenislik = new NumericUpDown { Name = "numGenislik", Minimum = 20, Maximum = 150, Value = 40, Width = 70 };
        private readonly NumericUpDown numYukseklik = new NumericUpDown { Name = "numYukseklik", Minimum = 10, Maximum = 100, Value = 20, Width = 70 };
        private readonly PictureBox pboxOrnek = new PictureBox { Name = "pboxOrnek", SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
        private readonly Button btnYazdir = new Button { Name = "btnYazdir", Text = "Yazdır", Size = new Size(100, 30) };

        public BarkodYazdir(string[] barkodlar)
        {
            // Yazıcının çizemediği (13 rakam ve doğru kontrol hanesi olmayan) barkodlar atlanır.
            _barkodlar = barkodlar.Where(GecerliMi).Distinct().ToList();
            // Invalid barcodes are listed as they appear in the input, duplicates included.
            var gecersizler = barkodlar.Where(b => !GecerliMi(b)).ToArray();
            if (gecersizler.Length > 0)
                Sabit.MesajGoster("Şu barkodlar geçerli bir EAN-13 barkodu olmadığı için yazdırılmayacak:\n" + string.Join("\n", gecersizler), Sabit.MesajTipi.Uyari);

            Text = "Barkod Yazdır";
            Icon = Sabit._Icon;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 9F);
            ClientSize = new Size(520, 300);

            var lstBarkodlar = new ListBox { Name = "lstBarkodlar", Location = new Point(12, 32), Size = new Size(170, 220), Font = new Font("Consolas", 10F) };
            lstBarkodlar.Items.AddRange(_barkodlar.Cast<object>().ToArray());
            Controls.Add(new Label { Text = _barkodlar.Count + " barkod", Location = new Point(12, 10), AutoSize = true });
            Controls.Add(lstBarkodlar);

            // The three settings sit 32 pixels apart in the right-hand column.
            Ayar("her barkoddan adet", numAdet, 32);
            Ayar("genişlik (mm)", numGenislik, 64);
            Ayar("yükseklik (mm)", numYukseklik, 96);
            pboxOrnek.Location = new Point(200, 135);
            pboxOrnek.Size = new Size(300, 117);
            Controls.Add(pboxOrnek);
            btnYazdir.Location = new Point(400, 262);
            // With no valid barcode there is nothing to print, so the button stays disabled.
            btnYazdir.Enabled = _barkodlar.Count > 0;
            btnYazdir.Click += (s, e) => Yazdir();
            Controls.Add(btnYazdir);

            numGenislik.ValueChanged += (s, e) => OrnegiGoster();
            numYukseklik.ValueChanged += (s, e) => OrnegiGoster();
            // Drawn once here so the preview appears before any value changes; numAdet is not
            // hooked because the count does not change the image.
            OrnegiGoster();
        }

        private void Ayar(string baslik, NumericUpDown kutu, int y)
        {
            Controls.Add(new Label { Text = baslik, Location = new Point(200, y + 3), Size = new Size(200, 20), ForeColor = Color.FromArgb(120, 120, 120), Font = new Font("Segoe UI", 9F, FontStyle.Bold) });
            kutu.Location = new Point(410, y);
            Controls.Add(kutu);
        }

        /// <summary>
        /// Barkod 13 rakamsa ve son hanesi EAN-13 kontrol hanesine uyuyorsa çizilebilir.
        /// </summary>
        internal static bool GecerliMi(string barkod)
        {
            // Anything other than exactly 13 characters is rejected before the encoder is tried.
            if (barkod == null || barkod.Length != 13)
                return false;
            try
            {
                // The encoder throws ArgumentException for content it cannot encode, such as a
                // non-digit or a wrong check digit; the encoded result itself is discarded.
                new ZXing.OneD.EAN13Writer().encode(barkod);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Barkodun verilen milimetre boyutundaki resmi (300 dpi, altında rakamlarıyla).
        /// </summary>
        internal static Bitmap BarkodResmi(string barkod, float genislikMm, float yukseklikMm)
        {
            var yazici = new BarcodeWriter
            {
                Format = BarcodeFormat.EAN_13,
                Options = new EncodingOptions { Width = (int)(genislikMm / 25.4f * 300), Height = (int)(yukseklikMm / 25.4f * 300), Margin = 5 }
            };
            return yazici.Write(barkod);
        }

        private void OrnegiGoster()
        {
            // Disposes the previous preview image before replacing it, since each call creates a
            // new bitmap.
            pboxOrnek.Image?.Dispose();
            pboxOrnek.Image = _barkodlar.Count > 0 ? BarkodResmi(_barkodlar[0], (float)numGenislik.Value, (float)numYukseklik.Value) : null;
        }

        private void Yazdir()
        {
            float genislik = (float)numGenislik.Value, yukseklik = (float)numYukseklik.Value;
            int adet = (int)numAdet.Value;
            // Each image is made once at the chosen size and reused for every copy on every page.
            var resimler = _barkodlar.Select(b => BarkodResmi(b, genislik, yukseklik)).ToList();
            try
            {
                // The last argument, false, asks for a portrait page.
                using (var onizleme = new BaskiOnizleme("Barkodlar", (g, alan, sayfa) => SayfaCiz(resimler, adet, genislik, yukseklik, g, alan, sayfa), false))
                    onizleme.ShowDialog(this);
            }
            finally
            {
                // Disposed in finally so the bitmaps are released even if the preview throws;
                // BaskiOnizleme disposes its own page images separately.
                resimler.ForEach(r => r.Dispose());
            }
        }

        /// <summary>
        /// Her barkoddan adet kadar, soldan sağa ve yukarıdan aşağıya dizerek bir sayfayı çizer.
        /// Çizim birimi inçin yüzde biridir.
        /// </summary>
        internal static bool SayfaCiz(IList<Bitmap> resimler, int adet, float genislikMm, float yukseklikMm, Graphics g, Rectangle alan, int sayfa)
        {
            // Sizes are converted from millimetres to hundredths of an inch: 40 mm → about 157.5,
            // 20 mm → 78.7, and the 3 mm gap → 11.8.
            float w = genislikMm / 25.4f * 100, h = yukseklikMm / 25.4f * 100, b = Bosluk / 25.4f * 100;
            // A gap is needed only between labels, so one gap is added to the area to count n
            // labels and n−1 gaps. For the 727-wide portrait area: (727 + 11.8) / (157.5 + 11.8) ≈
            // 4.36, giving 4 columns. The height of 1069 gives 11 rows, so 44 labels fit on a
            // page. At least one row and one column are kept even when a label is larger than the
            // area.
            int sutun = Math.Max(1, (int)((alan.Width + b) / (w + b)));
            int satir = Math.Max(1, (int)((alan.Height + b) / (h + b)));
            // Every copy takes its own slot; 3 barcodes with adet 20 give 60 slots.
            int toplam = resimler.Count * adet;
            // A page starts after all the slots of the earlier pages, e.g. page 1 starts at slot
            // 44 when 44 labels fit per page.
            int ilk = sayfa * sutun * satir;
            int son = Math.Min(toplam, ilk + sutun * satir);
            // Nearest-neighbour scaling keeps the bar edges sharp when the 300 dpi image is scaled
            // onto the page.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            for (int i = ilk; i < son; i++)
            {
                int yer = i - ilk;
                // i / adet picks the barcode, so the copies of one barcode are consecutive; yer %
                // sutun and yer / sutun give the column and row within the page.
                g.DrawImage(resimler[i / adet], alan.Left + (yer % sutun) * (w + b), alan.Top + (yer / sutun) * (h + b), w, h);
            }
            // True while slots remain after this page: with 60 slots and 44 per page, page 0
            // returns true, and page 1 draws slots 44–59 and returns false.
            return son < toplam;
        }
    }
}
