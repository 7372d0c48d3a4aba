/*
 * Builds a report from a DataGridView and then saves it in one of six file formats or sends it to
 * a print preview. RaporTablosu does the building: it copies the grid's visible columns and rows
 * into a new DataTable, keeping numeric columns typed and turning the rest into text. The
 * constructor, Kaydet and Yazdir each call it again, so a report reflects the grid at the moment
 * of the click. Kaydet picks one writer per format key. Yazdir gives SayfaCiz to the preview as a
 * per-page callback over one snapshot table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Kutuphane.Siniflar;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// Bir listenin raporu: görünen sütunları ve satırları Excel, HTML, metin, JSON, XML veya CSV
    /// dosyası olarak kaydeder ya da yazdırır.
    /// </summary>
    public class RaporlaForm : Form
    {
        /// <summary>
        /// Biçim adı, düğme yazısı ve dosya filtresi.
        /// </summary>
        private static readonly (string Bicim, string Baslik, string Filtre)[] Bicimler =
        {
            ("Excel", "Excel", "Excel Dosyası (*.xlsx)|*.xlsx|Excel 97-2003 Dosyası (*.xls)|*.xls"),
            ("HTML", "HTML", "HTML Dosyası (*.html)|*.html"),
            ("Txt", "Metin", "Metin Dosyası (*.txt)|*.txt"),
            ("JSON", "JSON", "JSON Dosyası (*.json)|*.json"),
            ("XML", "XML", "XML Dosyası (*.xml)|*.xml"),
            ("CSV", "CSV", "CSV Dosyası (*.csv)|*.csv"),
        };

        /// <summary>
        /// The grid comes from the caller; it is read on every RaporTablosu call and never changed
        /// here.
        /// </summary>
        private readonly DataGridView _liste;

        public RaporlaForm(DataGridView liste)
        {
            _liste = liste;
            Text = "Raporla";
            Icon = Sabit._Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.White;
            ClientSize = new Size(420, 170);
            Font = new Font("Segoe UI", 9F);

            // This table is built only for the counts in the label; saving and printing build
            // their own tables later.
            var tablo = RaporTablosu();
            Controls.Add(new Label
            {
                Text = tablo.Rows.Count + " satır ve " + tablo.Columns.Count + " sütun raporlanacak. Bir dosya biçimi seçin veya yazdırın.",
                Location = new Point(12, 12),
                Size = new Size(396, 36)
            });
            // Buttons are 125 px wide on a 135 px step, and x passing 300 starts a new row, so
            // three fit per line: x goes 12, 147, 282, then 417 wraps. With six formats y ends at
            // 135, because the wrap also fires after the sixth button.
            int x = 12, y = 55;
            foreach (var bicim in Bicimler)
            {
                var dugme = new Button { Text = bicim.Baslik, Location = new Point(x, y), Size = new Size(125, 32), Tag = bicim.Bicim };
                dugme.Click += BicimDugmesi_Click;
                Controls.Add(dugme);
                x += 135;
                if (x > 300)
                {
                    x = 12;
                    y += 40;
                }
            }
            // The print button goes at y + 5 and the window height is set to y + 50, so both
            // follow however many button rows were laid out; with six formats that is 140 and 185.
            var yazdir = new Button { Text = "Yazdır", Location = new Point(12, y + 5), Size = new Size(396, 32) };
            yazdir.Click += (s, e) => Yazdir();
            Controls.Add(yazdir);
            ClientSize = new Size(420, y + 50);
        }

        private void BicimDugmesi_Click(object sender, EventArgs e)
        {
            // The Tag holds the format key from Bicimler; the key both selects the dialog filter
            // and is passed on to Kaydet.
            string bicim = (string)((Button)sender).Tag;
            // FileName has no extension, so the dialog adds the extension of the chosen filter.
            // For Excel, picking the 97-2003 entry gives .xls and therefore the older workbook
            // type.
            using (var dialog = new SaveFileDialog
            {
                Filter = Bicimler.First(b => b.Bicim == bicim).Filtre,
                FileName = "Rapor_" + DateTime.Now.ToString("yyyyMMdd_HHmm", CultureInfo.InvariantCulture),
                RestoreDirectory = true,
                Title = "Raporu Kaydet"
            })
            {
                // Cancel returns without writing anything or showing a message.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                Kaydet(bicim, dialog.FileName);
                Sabit.MesajGoster("Rapor kaydedildi: " + dialog.FileName, Sabit.MesajTipi.Basarili);
            }
        }

        /// <summary>
        /// Listenin raporunu verilen biçimde ("Excel", "HTML", "Txt", "JSON", "XML", "CSV") dosyaya
        /// yazar. Excel dosyası uzantısı .xls ise eski biçimde, değilse .xlsx olarak yazılır.
        /// </summary>
        public void Kaydet(string format, string dosya)
        {
            // The table is rebuilt here rather than reused, so rows hidden or shown since the
            // window opened are taken into account.
            DataTable tablo = RaporTablosu();
            switch (format)
            {
                case "Excel":
                    ExcelYaz(tablo, dosya);
                    break;
                case "HTML":
                    File.WriteAllText(dosya, HtmlOlustur(tablo), Encoding.UTF8);
                    break;
                case "Txt":
                    File.WriteAllText(dosya, MetinOlustur(tablo), Encoding.UTF8);
                    break;
                case "JSON":
                    // Newtonsoft writes a DataTable as an array of objects whose keys are the
                    // column names.
                    File.WriteAllText(dosya, JsonConvert.SerializeObject(tablo, Formatting.Indented), Encoding.UTF8);
                    break;
                case "XML":
                    // WriteSchema writes the column types ahead of the rows, so numeric columns
                    // read back as numbers with DataTable.ReadXml.
                    tablo.WriteXml(dosya, XmlWriteMode.WriteSchema);
                    break;
                case "CSV":
                    File.WriteAllText(dosya, CsvOlustur(tablo), Encoding.UTF8);
                    break;
                default:
                    // The switch compares keys exactly, so any key outside the six cases is
                    // rejected, including a different letter case such as "excel".
                    throw new ArgumentException("Bilinmeyen rapor biçimi: " + format, nameof(format));
            }
        }

        /// <summary>
        /// Listenin raporunu baskı önizlemesinde gösterir; oradan yazıcıya gönderilir.
        /// </summary>
        public void Yazdir()
        {
            DataTable tablo = RaporTablosu();
            // The lambda captures a single table, so every page the preview asks for is drawn from
            // the same rows. The last argument is true only when the report has more than six
            // columns.
            using (var onizleme = new BaskiOnizleme("Rapor", (g, alan, sayfa) => SayfaCiz(tablo, g, alan, sayfa), tablo.Columns.Count > 6))
                onizleme.ShowDialog();
        }

        /// <summary>
        /// Listenin görünen sütunları (ekrandaki sırasıyla) ve görünen satırları. Sayı sütunları
        /// sayı olarak, diğerleri metin olarak alınır.
        /// </summary>
        internal DataTable RaporTablosu()
        {
            // Check box and image columns are left out. The rest are sorted by DisplayIndex, so
            // the report follows the order the user sees rather than the grid's internal column
            // order.
            var sutunlar = _liste.Columns.Cast<DataGridViewColumn>()
                .Where(s => s.Visible && !(s is DataGridViewCheckBoxColumn) && !(s is DataGridViewImageColumn))
                .OrderBy(s => s.DisplayIndex).ToList();
            var tablo = new DataTable("Rapor");
            foreach (var sutun in sutunlar)
            {
                string ad = sutun.HeaderText;
                // DataTable rejects two columns with the same name, so a repeated header gets a
                // numeric suffix built from the original text. Two "Ad" columns become "Ad" and
                // "Ad 2", and a third becomes "Ad 3" because the loop keeps counting until the
                // name is free.
                for (int i = 2; tablo.Columns.Contains(ad); i++)
                    ad = sutun.HeaderText + " " + i;
                // Only the six types accepted by SayiMi keep their type. Nullable numbers, other
                // integer types and a null ValueType all fall back to string.
                tablo.Columns.Add(ad, SayiMi(sutun.ValueType) ? sutun.ValueType : typeof(string));
            }
            foreach (DataGridViewRow satir in _liste.Rows)
            {
                // Skips the grid's blank new-row entry and any row that is not visible, so the
                // report matches what is on screen.
                if (satir.IsNewRow || !satir.Visible)
                    continue;
                var yeni = tablo.NewRow();
                for (int i = 0; i < sutunlar.Count; i++)
                {
                    // sutunlar[i].Index finds the grid cell by its internal index, while i is the
                    // position in the report; the two differ once columns have been reordered on
                    // screen.
                    object deger = satir.Cells[sutunlar[i].Index].Value;
                    // An empty cell becomes an empty string in a text column and DBNull in a
                    // numeric column; the writers later turn DBNull into an empty cell or empty
                    // text. A DateTime in a text column is written as yyyy-MM-dd, with HH:mm:ss
                    // added only when the time is not exactly midnight. Other values use the
                    // current culture, so under Turkish settings 1.5 becomes "1,5".
                    if (deger == null || deger is DBNull)
                        yeni[i] = tablo.Columns[i].DataType == typeof(string) ? (object)string.Empty : DBNull.Value;
                    else if (tablo.Columns[i].DataType == typeof(string))
                        yeni[i] = deger is DateTime tarih ? tarih.ToString(tarih.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(deger, CultureInfo.CurrentCulture);
                    else
                        yeni[i] = deger;
                }
                tablo.Rows.Add(yeni);
            }
            return tablo;
        }

        /// <summary>
        /// True only for exactly these six types; because it compares with ==, int? and byte do not
        /// count.
        /// </summary>
        private static bool SayiMi(Type tip)
        {
            return tip == typeof(int) || tip == typeof(long) || tip == typeof(short) || tip == typeof(double) || tip == typeof(decimal) || tip == typeof(float);
        }

        private static void ExcelYaz(DataTable tablo, string dosya)
        {
            // The extension check ignores case, so "RAPOR.XLS" also gets the 97-2003 HSSF
            // workbook. Anything else, including a missing extension, gets XLSX.
            IWorkbook kitap = Path.GetExtension(dosya).Equals(".xls", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sayfa = kitap.CreateSheet("Rapor");
            // One bold style is created once and reused for every header cell.
            ICellStyle baslikStili = kitap.CreateCellStyle();
            IFont kalin = kitap.CreateFont();
            kalin.IsBold = true;
            baslikStili.SetFont(kalin);

            // Row 0 holds the column names, so data row r goes to sheet row r + 1.
            IRow baslik = sayfa.CreateRow(0);
            for (int i = 0; i < tablo.Columns.Count; i++)
            {
                ICell hucre = baslik.CreateCell(i);
                hucre.SetCellValue(tablo.Columns[i].ColumnName);
                hucre.CellStyle = baslikStili;
            }
            for (int r = 0; r < tablo.Rows.Count; r++)
            {
                IRow satir = sayfa.CreateRow(r + 1);
                for (int i = 0; i < tablo.Columns.Count; i++)
                {
                    object deger = tablo.Rows[r][i];
                    // No cell is created for DBNull, so empty numeric values are blank in the
                    // sheet rather than zero.
                    if (deger is DBNull)
                        continue;
                    ICell hucre = satir.CreateCell(i);
                    // RaporTablosu puts only strings in text columns, so this cast holds. Numeric
                    // columns are stored as double, so decimal and long values beyond double
                    // precision are rounded.
                    if (tablo.Columns[i].DataType == typeof(string))
                        hucre.SetCellValue((string)deger);
                    else
                        hucre.SetCellValue(Convert.ToDouble(deger, CultureInfo.InvariantCulture));
                }
            }
            // File.Create replaces an existing file of the same name; the workbook is written only
            // after every cell is filled.
            using (var akis = File.Create(dosya))
                kitap.Write(akis);
        }

        /// <summary>
        /// Text form used by HTML, plain text and printing. It follows the current culture, while
        /// CSV formats numbers with the invariant culture.
        /// </summary>
        private static string Metin(object deger)
        {
            return deger is DBNull ? string.Empty : Convert.ToString(deger, CultureInfo.CurrentCulture);
        }

        private static string HtmlOlustur(DataTable tablo)
        {
            var sb = new StringBuilder();
            // The meta charset matches the UTF-8 encoding that Kaydet uses to write the file.
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html><head><meta charset=\"utf-8\"><title>Rapor</title>");
            sb.AppendLine("<style>table{border-collapse:collapse;font-family:Arial,sans-serif;font-size:12px}th,td{border:1px solid #999;padding:3px 6px}th{background:#eee}</style>");
            sb.AppendLine("</head><body>");
            sb.AppendLine("<table>");
            sb.Append("<tr>");
            foreach (DataColumn sutun in tablo.Columns)
                sb.Append("<th>").Append(HtmlKodla(sutun.ColumnName)).Append("</th>");
            sb.AppendLine("</tr>");
            foreach (DataRow satir in tablo.Rows)
            {
                sb.Append("<tr>");
                // ItemArray is in column order, so each cell lines up under its header.
                foreach (var deger in satir.ItemArray)
                    sb.Append("<td>").Append(HtmlKodla(Metin(deger))).Append("</td>");
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table>");
            sb.AppendLine("</body></html>");
            return sb.ToString();
        }

        /// <summary>
        /// HTML'de özel anlamı olan karakterleri kodlar; Türkçe harfler UTF-8 olarak kalır.
        /// </summary>
        private static string HtmlKodla(string metin)
        {
            // The ampersand is replaced first; if it came later it would turn the "&lt;" just
            // produced into "&amp;lt;".
            return metin.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Sütunları sekmeyle ayrılmış düz metin; ilk satır başlıklardır.
        /// </summary>
        private static string MetinOlustur(DataTable tablo)
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", tablo.Columns.Cast<DataColumn>().Select(s => s.ColumnName)));
            foreach (DataRow satir in tablo.Rows)
                sb.AppendLine(string.Join("\t", satir.ItemArray.Select(d => Metin(d).Replace("\t", " ").Replace("\r", " ").Replace("\n", " "))));
            return sb.ToString();
        }

        /// <summary>
        /// Virgülle ayrılmış değerler; virgül, tırnak veya satır sonu içeren değerler tırnak
        /// içine alınır.
        /// </summary>
        private static string CsvOlustur(DataTable tablo)
        {
            var sb = new StringBuilder();
            // Header names go through the same quoting as the values.
            sb.AppendLine(string.Join(",", tablo.Columns.Cast<DataColumn>().Select(s => CsvDegeri(s.ColumnName))));
            foreach (DataRow satir in tablo.Rows)
                sb.AppendLine(string.Join(",", satir.ItemArray.Select(d => CsvDegeri(d is DBNull ? string.Empty : Convert.ToString(d, CultureInfo.InvariantCulture)))));
            return sb.ToString();
        }

        private static string CsvDegeri(string deger)
        {
            // For example, a,b becomes "a,b" and 5"x becomes "5""x". Values without these four
            // characters pass through unchanged, including empty ones.
            if (deger.IndexOfAny(new[] { ',', '"', '\r', '\n' }) == -1)
                return deger;
            return "\"" + deger.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Tablonun bir sayfasını çizer: her sayfada başlık satırı, sütun genişlikleri başlık ve
        /// değerlerin uzunluğuna göre paylaştırılır.
        /// </summary>
        private static bool SayfaCiz(DataTable tablo, Graphics g, Rectangle alan, int sayfa)
        {
            // The fonts and the pen are created and disposed on each page call.
            using (var yazi = new Font("Arial", 8F))
            using (var kalin = new Font("Arial", 8F, FontStyle.Bold))
            using (var kalem = new Pen(Color.Gray))
            {
                // Example: a font height of 12.6 px rounds up to 13, giving 19 px rows, and a 1000
                // px area then fits 1000 / 19 - 1 = 51 data rows under the header. Max keeps at
                // least one row per page even when the area is shorter than two rows, so paging
                // always moves forward.
                int satirYuksekligi = (int)Math.Ceiling(yazi.GetHeight(g)) + 6;
                int sayfadakiSatir = Math.Max(1, alan.Height / satirYuksekligi - 1);
                int n = tablo.Columns.Count;
                // With no columns nothing is drawn, and false reports that no further page
                // follows.
                if (n == 0)
                    return false;

                var agirlik = new float[n];
                for (int i = 0; i < n; i++)
                {
                    // Each weight is the longest text in its column, counting the header and never
                    // below 3. Values are capped at 40 characters and only the first 200 rows are
                    // sampled. Widths are computed the same way on every page, so columns line up
                    // across pages.
                    agirlik[i] = Math.Max(tablo.Columns[i].ColumnName.Length, 3);
                    foreach (DataRow satir in tablo.Rows.Cast<DataRow>().Take(200))
                        agirlik[i] = Math.Max(agirlik[i], Math.Min(Metin(satir[i]).Length, 40));
                }
                // Example: weights 10 and 30 on an 800 px area give columns of 200 px and 600 px.
                float toplam = agirlik.Sum();
                // Text that does not fit stays on one line and is cut with an ellipsis; it is
                // centred vertically in the row.
                var bicim = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center };

                // Walks the values left to right, using one weight per value, so it expects
                // exactly as many values as columns.
                void SatirCiz(IEnumerable<string> degerler, Font font, int y, bool baslik)
                {
                    float x = alan.Left;
                    int i = 0;
                    foreach (var deger in degerler)
                    {
                        float genislik = alan.Width * agirlik[i++] / toplam;
                        var hucre = new RectangleF(x, y, genislik, satirYuksekligi);
                        if (baslik)
                            g.FillRectangle(Brushes.Gainsboro, hucre);
                        g.DrawRectangle(kalem, hucre.X, hucre.Y, hucre.Width, hucre.Height);
                        // The text is inset 2 px on each side inside the cell border.
                        g.DrawString(deger, font, Brushes.Black, new RectangleF(x + 2, y, genislik - 4, satirYuksekligi), bicim);
                        x += genislik;
                    }
                }

                // The header row is drawn at the top of every page.
                SatirCiz(tablo.Columns.Cast<DataColumn>().Select(s => s.ColumnName), kalin, alan.Top, true);
                // Page numbers start at 0: with 51 rows per page, page 1 draws rows 51 through
                // 101.
                int ilk = sayfa * sayfadakiSatir;
                int son = Math.Min(tablo.Rows.Count, ilk + sayfadakiSatir);
                for (int r = ilk; r < son; r++)
                    SatirCiz(tablo.Rows[r].ItemArray.Select(Metin), yazi, alan.Top + (r - ilk + 1) * satirYuksekligi, false);
                // True means rows remain beyond this page, so another page follows. An empty table
                // draws only the header and returns false.
                return son < tablo.Rows.Count;
            }
        }
    }
}
