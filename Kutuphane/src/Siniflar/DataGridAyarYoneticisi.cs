/*
 * Keeps the column layout of named grids (header text, width, display position, visibility and
 * sort direction) in a static list. It moves that layout between JSON text, the list and live
 * DataGridView controls. DgDurumlarDoldur must run first. It creates the list, reads saved JSON
 * files from the Durum folder under AppData, and then fills in any name still missing from
 * embedded resources, so saved files win over resource defaults. DgDurumlariYerlestir copies a
 * stored layout onto a grid, DgDurumlariDegistir captures a grid's current layout into the list,
 * and DataGridDurumlariDosyayaKaydet writes every entry back as a file named after its Ad.
 */
using JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid;
using Kutuphane.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Kutuphane.Siniflar
{
    internal class DataGridAyarYoneticisi
    {
        /// <summary>
        /// Null until DgDurumlarDoldur runs. Entries are looked up by Ad, which for loaded layouts
        /// is the full file name, such as Tablo_kitaplar.json. DosyaVarMi returns the first match,
        /// so the lookups treat names as unique.
        /// </summary>
        public static List<DataGridDurum> DataGridDurumlar;
        #region Getters
        /// <summary>
        /// Only layouts with these base names are loaded from disk or resources. They match the
        /// TabloAdi values of Sayfa. A file counts when its name, with .json and Tablo_ removed, is
        /// one of them.
        /// </summary>
        private static string[] DosyaAdlari =
        {
            "emanet", "kitaplar", "KitapVer",  "Liste1", "Liste2", "Liste3", "Liste4", "Liste5", "Liste6",
            "Liste7", "Liste8", "Liste9", "Liste10",  "KitapEkleGuncelle", "UyeEkleGuncelle", "okuyucular", "UyeKasa", "UyeSec"
        };
        #endregion

        /// <summary>
        /// Rebuilds the list from scratch, so calling it again drops any captured but unsaved
        /// layouts. Disk is read before resources because KaynaklardanDgOku skips names already
        /// present.
        /// </summary>
        public static void DgDurumlarDoldur()
        {
            DataGridDurumlar = new List<DataGridDurum>();
            DosyalardanDgOku();
            KaynaklardanDgOku();
        }

        /// <summary>
        /// Bütün DataGrid durumlarını dosyaya kaydeder
        /// </summary>
        public static void DataGridDurumlariDosyayaKaydet()
        {
            foreach (DataGridDurum dg in DataGridDurumlar)
            {
                string ad = dg.Ad;
                DataTable tablo = new DataTable();
                // The column order matters: JsonListeye reads each row back by position, not by
                // column name.
                tablo.Columns.Add("isim");
                tablo.Columns.Add("genislik");
                tablo.Columns.Add("konum");
                tablo.Columns.Add("gorunurluk");
                tablo.Columns.Add("sirali");
                foreach (DataGridSutunDurum sutun in dg.Sutunlar)
                {
                    DataRow row = tablo.NewRow();
                    row["isim"] = sutun.Ad;
                    row["genislik"] = sutun.Width;
                    row["konum"] = sutun.DisplayIndex;
                    row["gorunurluk"] = sutun.Visible;
                    // SortOrder.None is stored as the text False and any other value by its enum
                    // name, so the file holds False, Ascending or Descending, which JsonListeye
                    // maps back.
                    row["sirali"] = (sutun.SiralamaYonu.ToString() != "None") ? sutun.SiralamaYonu.ToString() : "False";
                    tablo.Rows.Add(row);
                }
                string json = JsonConvert.SerializeObject(tablo, Formatting.Indented);
                // The file name is the entry's Ad unchanged, so entries loaded at startup keep
                // their .json name and are found again on the next load. DosyalardanDgOku skips
                // any file whose name does not end in .json.
                File.WriteAllText(Path.Combine(Sabit.AppDataKonum, "Durum", ad), json, Encoding.UTF8);
            }
        }

        /// <summary>
        /// Verilen DataGrid'i kayıtlı bir duruma göre düzenler
        /// </summary>
        /// <param name="dg">Durumu düzenlenecek DataGrid nesnesi</param>
        /// <param name="dosyaAdi">Kayıtlı olan durumun dosya adı</param>
        public static void DgDurumlariYerlestir(DataGridView dg, string dosyaAdi, bool sifirla)
        {
            // With sifirla set, the stored layout is first replaced by the resource default and
            // that default is what gets applied.
            if (sifirla)
            {
                Sifirla(dosyaAdi);
            }
            // A result of -1 means no layout is stored under this name, and the grid is left as it
            // is.
            int dosyaID = DosyaVarMi(dosyaAdi);

            if (dosyaID != -1)
            {
                Dictionary<DataGridViewColumn, SortOrder> sutunDurumlari = new Dictionary<DataGridViewColumn, SortOrder>();
                DataGridDurum dosyaDg = DataGridDurumlar[dosyaID];
                //Eğer dataGrid'deki sütun sayısı durum dosyasındakinden az ise yeni sütün var. İşlem iptal.
                if (dosyaDg.Sutunlar.Count > dg.Columns.Count)
                {
                    // Nothing is changed in this case, not even the columns that still match.
                    return;
                }
                //dosyaDg durumları dönüyor
                foreach (DataGridViewColumn dgSutun in dg.Columns)
                {
                    // Columns are matched to stored ones by header text, not by name or index. A
                    // grid column whose header is not stored keeps its current settings.
                    string dgColHeader = dgSutun.HeaderText;
                    foreach (DataGridSutunDurum dosyaSutun in dosyaDg.Sutunlar)
                    {
                        if (dosyaSutun.Ad != dgColHeader) { continue; }
                        dgSutun.Visible = dosyaSutun.Visible;
                        dgSutun.Width = dosyaSutun.Width;
                        // Setting DisplayIndex shifts the other columns' indexes, so the final
                        // order depends on the order in which columns are visited here.
                        dgSutun.DisplayIndex = dosyaSutun.DisplayIndex;
                        if (dosyaSutun.SiralamaYonu != SortOrder.None)
                        {
                            // Sorts are only collected here and applied after every column has its
                            // width, visibility and position.
                            sutunDurumlari.Add(dgSutun, dosyaSutun.SiralamaYonu);
                        }
                    }
                }

                foreach (KeyValuePair<DataGridViewColumn, SortOrder> kvp in sutunDurumlari)
                {
                    // Sorting is applied only to a KryptonOutlookGrid. A plain DataGridView gets
                    // the layout but no sort.
                    if (dg is KryptonOutlookGrid outlookGrid)
                    {
                        // The column index is used to find the outlook grid's own column object,
                        // which SortColumn needs.
                        GridColumn column = outlookGrid.FindFromColumnIndex(kvp.Key.Index);
                        outlookGrid.SortColumn(column, kvp.Value);
                    }
                }
            }
        }

        /// <summary>
        /// dataGridDurumlarini dataGrid'e göre düzenler
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="dosyaAdi"></param>
        public static void DgDurumlariDegistir(DataGridView dg, string dosyaAdi)
        {
            // Captures the grid's current layout into the in-memory list only. Nothing is written
            // to disk until DataGridDurumlariDosyayaKaydet runs.
            int dosyaID = DosyaVarMi(dosyaAdi);
            //Daha önce kaydedilmemiş tablonun durumu da eklenir, yoksa hiç kaydedilmez
            if (dosyaID == -1)
            {
                DataGridDurumlar.Add(new DataGridDurum { Ad = dosyaAdi, Sutunlar = new List<DataGridSutunDurum>() });
                // The new entry was added last, so its index is Count - 1.
                dosyaID = DataGridDurumlar.Count - 1;
            }
            if (dosyaID != -1)
            {
                DataGridDurum dosyaDg = DataGridDurumlar[dosyaID];
                List<DataGridSutunDurum> dataGridColumnDurumlar = new List<DataGridSutunDurum>();

                //dataGrid durumlarını dönüyor
                foreach (DataGridViewColumn dgSutun in dg.Columns)
                {
                    string dgColHeader = dgSutun.HeaderText;
                    DataGridSutunDurum dosyaSutun = new DataGridSutunDurum();

                    dosyaSutun.Ad = dgColHeader;
                    dosyaSutun.Visible = dgSutun.Visible;
                    dosyaSutun.DisplayIndex = dgSutun.DisplayIndex;
                    dosyaSutun.Width = dgSutun.Width;
                    // For a plain grid, every column gets the grid-wide SortOrder, so after a sort
                    // all columns carry the same direction.
                    dosyaSutun.SiralamaYonu = dg.SortOrder;

                    if (dg is KryptonOutlookGrid outlookGrid)
                    {
                        GridColumn column = outlookGrid.FindFromColumnIndex(dgSutun.Index);
                        // An outlook grid replaces that value with the column's own SortDirection,
                        // and a column it cannot find gets None.
                        dosyaSutun.SiralamaYonu = column?.SortDirection ?? SortOrder.None;
                    }
                    dataGridColumnDurumlar.Add(dosyaSutun);
                }

                // The whole column list is replaced, so stored columns the grid no longer has are
                // dropped.
                dosyaDg.Sutunlar = dataGridColumnDurumlar;
                DataGridDurumlar[dosyaID] = dosyaDg;
            }
        }

        #region Dosya Okuma/Yazma
        /// <summary>
        /// AppData dosyalarından DataGrid durumlarını okur
        /// </summary>
        private static void DosyalardanDgOku()
        {
            // The folder is created on first run so that GetFiles below and later writes have a
            // folder to work in.
            if (!Directory.Exists(Path.Combine(Sabit.AppDataKonum, "Durum")))
            {
                Directory.CreateDirectory(Path.Combine(Sabit.AppDataKonum, "Durum"));
            }
            string[] txtler = Directory.GetFiles(Path.Combine(Sabit.AppDataKonum, "Durum"));
            foreach (string txt in txtler)
            {
                // Only .json files are considered, and anything else in the folder is ignored.
                if (!txt.EndsWith(".json"))
                {
                    continue;
                }

                // Splitting on both slash kinds and taking the last part gives the bare file name.
                // For example, a path ending in Durum\Tablo_kitaplar.json gives
                // Tablo_kitaplar.json, which becomes the entry's Ad.
                string[] dosyaAdi = txt.Split("\\/".ToCharArray());
                string ad = dosyaAdi[dosyaAdi.Length - 1];

                // Tablo_kitaplar.json becomes kitaplar after both removals and is in DosyaAdlari,
                // so it is loaded. Replace removes Tablo_ anywhere in the name, so kitaplar.json
                // passes this check too.
                if (DataGridAyarYoneticisi.DosyaAdlari.Contains(ad.Replace(".json", string.Empty).Replace("Tablo_", string.Empty)))
                {
                    JsonListeye(ad, File.ReadAllText(txt));
                }
            }
        }

        /// <summary>
        /// Resources'dan DataGrid durumlarını okur
        /// </summary>
        private static void KaynaklardanDgOku()
        {
            foreach (string dosyaAdi in DataGridAyarYoneticisi.DosyaAdlari)
            {
                // The key is built the way disk files are named, so kitaplar gives
                // Tablo_kitaplar.json and matches a layout already read from Durum.
                string ad = "Tablo_" + dosyaAdi + ".json";
                //Bu dosya daha önce AppData'dan okunmuşsa atla
                if (DosyaVarMi(ad) != -1)
                {
                    continue;
                }
                // The resource is looked up without .json, as in Tablo_kitaplar. It is used only
                // when it exists and is a byte array; otherwise this name has no default.
                if (Resources.ResourceManager.GetObject(ad.Replace(".json", ""))?.GetType().ToString() != "System.Byte[]")
                {
                    continue;
                }
                // The resource bytes are decoded as UTF-8 JSON text.
                string icerik = Encoding.UTF8.GetString((byte[])Resources.ResourceManager.GetObject(ad.Replace(".json", "")));

                JsonListeye(ad, icerik);
            }
        }
        #endregion

        #region Yardımcı Metodlar
        /// <summary>
        /// Seçilen DataGrid durumunu kaynaklardan yeniden yükler
        /// </summary>
        /// <param name="dosyaAdi"></param>
        private static void Sifirla(string dosyaAdi)
        {
            // An entry must already exist under this name, because sayfaID is used as a list index
            // below and -1 would be out of range.
            int sayfaID = DosyaVarMi(dosyaAdi);

            // The resource name is dosyaAdi without .json. When no byte-array resource exists, the
            // stored layout is kept unchanged.
            if (Resources.ResourceManager.GetObject(dosyaAdi.Replace(".json", ""))?.GetType().ToString() != "System.Byte[]")
            {
                return;
            }
            string icerik = Encoding.UTF8.GetString((byte[])Resources.ResourceManager.GetObject(dosyaAdi.Replace(".json", "")));

            // JsonListeye appends the parsed default at the end of the list.
            JsonListeye(dosyaAdi, icerik);
            //Sonda bulunan yeni durum ile eskisi yer değiştiriliyor
            DataGridDurumlar[sayfaID] = DataGridDurumlar[DataGridDurumlar.Count - 1];
            // Removing the appended copy leaves a single entry for this name at its original
            // position.
            DataGridDurumlar.RemoveAt(DataGridDurumlar.Count - 1);
        }

        /// <summary>
        /// Verilen ad ile DataGridView durumunun daha önce kaydedilip edilmediğine veya varolsa index değerine bakar.
        /// </summary>
        /// <param name="dosyaAdi"></param>
        /// <returns></returns>
        private static int DosyaVarMi(string dosyaAdi)
        {
            // Linear search that returns the index of the first entry whose Ad equals dosyaAdi
            // exactly (case-sensitive), or -1 when there is none.
            foreach (DataGridDurum dg in DataGridDurumlar)
            {
                if (dg.Ad == dosyaAdi)
                {
                    return DataGridDurumlar.IndexOf(dg);
                }
            }
            return -1;
        }

        /// <summary>
        /// Json'daki durumu DataGridDurumlar'a ekler
        /// </summary>
        /// <param name="dosyaAdi"></param>
        /// <param name="json"></param>
        private static void JsonListeye(string dosyaAdi, string json)
        {
            // Deserialization sits outside the try block, so malformed JSON throws to the caller
            // instead of being logged.
            System.Data.DataTable tablo = JsonConvert.DeserializeObject<DataTable>(json);

            DataGridDurum dg = new DataGridDurum
            {
                Ad = dosyaAdi,
                Sutunlar = new List<DataGridSutunDurum>()
            };
            try
            {
                foreach (DataRow kolon in tablo.Rows)
                {
                    // Fields are read by position in the order DataGridDurumlariDosyayaKaydet
                    // writes them: 0 name, 1 width, 2 display index, 3 visibility.
                    DataGridSutunDurum sutun = new DataGridSutunDurum
                    {
                        Ad = kolon[0].ToString(),
                        DisplayIndex = int.Parse(kolon[2].ToString()),
                        Width = int.Parse(kolon[1].ToString()),
                        Visible = Convert.ToBoolean(kolon[3]),
                    };

                    // False means no sort and Descending means descending; any other text is taken
                    // as ascending.
                    if (kolon[4].ToString() == "False")
                    {
                        sutun.SiralamaYonu = SortOrder.None;
                    }
                    else
                    {
                        sutun.SiralamaYonu = (kolon[4].ToString() == "Descending") ? SortOrder.Descending : SortOrder.Ascending;
                    }

                    dg.Sutunlar.Add(sutun);
                }

                // The entry is added only after every row has parsed. A bad number or boolean in
                // any row leaves the whole layout out, and the exception is only written to the
                // console.
                DataGridDurumlar.Add(dg);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
        #endregion
    }

    /// <summary>
    /// One stored layout: Ad is the lookup key and the file name, and Sutunlar holds one entry per
    /// grid column.
    /// </summary>
    class DataGridDurum
    {
        public string Ad;
        public List<DataGridSutunDurum> Sutunlar;
    }

    /// <summary>
    /// Saved settings of one column, matched to a grid column by the header text in Ad.
    /// </summary>
    class DataGridSutunDurum
    {
        public string Ad;
        public int Width;
        public int DisplayIndex;
        public bool Visible;
        public SortOrder SiralamaYonu;
    }
}
