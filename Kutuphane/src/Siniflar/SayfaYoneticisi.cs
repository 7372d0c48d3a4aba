/*
 * Manages the main window's list as a set of cached pages: SayfaAc saves the current column
 * layout, fetches or creates the page's Sayfa and sets its type, then SayfayiYukle queries the
 * database with the date range and hands the table to SayfayiGuncelle. SayfayiGuncelle binds the
 * table, restores the saved layout on a new binding, records which columns may be shown, chooses
 * between the grid and the empty-page panel and ends in FiltreleriUygula. FiltreleriUygula applies
 * the page's filters as a RowFilter, writes the status bar counts and raises FiltrelerUygulandi.
 * The status label, date pickers, cell formatting and empty-page button all call back into this
 * chain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Kutuphane.DataGridViewSettings;
using Kutuphane.Kullanici_Denetimleri;
using Kutuphane.Properties;
using WebApi.DAL;
using WebApi.Entities;

namespace Kutuphane.Siniflar
{
    /// <summary>
    /// Ana penceredeki listenin sayfalarını yönetir: seçilen sayfanın verisini tarih aralığıyla
    /// çeker, tabloya bağlar, filtrelerini uygular, düzenini yerleştirir ve alt çubuğu yazar.
    /// Her sayfanın Sayfa nesnesi saklanır, böylece filtreleri sayfalar arasında gezinirken kalır.
    /// </summary>
    public class SayfaYoneticisi
    {
        /// <summary>
        /// The grid control whose selected page, type and date range drive every query and filter
        /// here.
        /// </summary>
        public DataGridOutlook DataGridOutlook { get; }
        /// <summary>
        /// The table from the last query; it is also the grid's DataSource once bound, so changes
        /// made to it show after SayfayiGuncelle.
        /// </summary>
        public DataTable Table { get; set; }

        /// <summary>
        /// Panel shown in place of the grid when a page without a date range returns no rows.
        /// </summary>
        private readonly uiBosDatagrid _bosDataGrid;
        private readonly ToolStripStatusLabel _tsToplam;
        private readonly ToolStripStatusLabel _tsSecili;
        private readonly ToolStripStatusLabel _tsFiltre;
        /// <summary>
        /// Pages keyed by the string given to SayfaAc; each key gets its Sayfa created at most
        /// once.
        /// </summary>
        private readonly Dictionary<string, Sayfa> _sayfalar = new Dictionary<string, Sayfa>();

        /// <summary>
        /// Filtreler tabloya her uygulandığında (sayfa değişince de) olur.
        /// </summary>
        public event EventHandler FiltrelerUygulandi;

        public SayfaYoneticisi(DataGridOutlook dataGridOutlook, uiBosDatagrid bosDataGrid, ToolStripStatusLabel tsToplam, ToolStripStatusLabel tsSecili, ToolStripStatusLabel tsFiltre)
        {
            DataGridOutlook = dataGridOutlook;
            _bosDataGrid = bosDataGrid;
            _tsToplam = tsToplam;
            _tsSecili = tsSecili;
            _tsFiltre = tsFiltre;

            // Doğal sıralı sütunlar (1-A, 2-A, 10-A) doğal sırayla gruplanır.
            DataGridOutlook.Grid.GroupFactory = (sutun, ustGrup) =>
                Database.AlphaNumericSutunlar.Contains(sutun.DataPropertyName) ? new OutlookGridAlphaNumericGroup(ustGrup) : null;
            // Only the selection counter is refreshed here; the total and filter labels change
            // only in FiltreleriUygula.
            DataGridOutlook.Grid.SelectionChanged += (s, e) => _tsSecili.Text = "Seçili: " + DataGridOutlook.Grid.SelectedRows.Count;
            DataGridOutlook.Grid.CellFormatting += Grid_CellFormatting;
            DataGridOutlook.dtTarihBaslangic.ValueChanged += Tarih_ValueChanged;
            DataGridOutlook.dtTarihBitis.ValueChanged += Tarih_ValueChanged;

            // Tek tıklama sayfanın filtrelerini devre dışı bırakır veya etkinleştirir, çift
            // tıklama temizler.
            _tsFiltre.Click += (s, e) =>
            {
                ObservableCollection<Filtre> filtreler = DataGridOutlook.SeciliSayfa?.Filtreler;
                if (filtreler == null || filtreler.Count == 0) return;
                // Toggle rule: if any filter is active all are switched off, otherwise all are
                // switched on; e.g. three filters with one active become three inactive.
                bool aktifVar = filtreler.Any(x => x.Aktif);
                foreach (Filtre filtre in filtreler) filtre.Aktif = !aktifVar;
                FiltreleriUygula();
            };
            _tsFiltre.DoubleClick += (s, e) =>
            {
                // Clears the search filter too, since it is kept in the same collection as the
                // other filters.
                DataGridOutlook.SeciliSayfa?.Filtreler?.Clear();
                FiltreleriUygula();
            };

            _bosDataGrid.BtnButon.Click += (s, e) =>
            {
                // Passes the page type as the sender, then reloads from the database so the added
                // record appears and the empty panel can give way to the grid.
                DataGridOutlook.MenuYeniKayit_Click(DataGridOutlook.Tip, e);
                SayfayiYukle();
            };
        }

        /// <summary>
        /// Sayfayı açar: "İşlemler", "Kitaplar", "Üyeler" veya "View1".."View10".
        /// </summary>
        public void SayfaAc(string anahtar)
        {
            // Ayrılan sayfanın sütun düzeni saklanır.
            DurumuKaydet();

            // A page opened before reuses its stored Sayfa; only a new key is built with
            // StringToPage and given an empty filter list.
            if (!_sayfalar.TryGetValue(anahtar, out Sayfa sayfa))
            {
                sayfa = Sayfa.StringToPage(anahtar);
                sayfa.Filtreler = new ObservableCollection<Filtre>();
                _sayfalar[anahtar] = sayfa;
            }
            DataGridOutlook.SeciliSayfa = sayfa;
            DataGridOutlook.Tip = TipBul(anahtar);
            // The date pickers react only for pages whose query text names the @BaslangicTarihi
            // parameter; Tarih_ValueChanged checks this flag.
            DataGridOutlook.TarihAraligiSecilebilir = sayfa.Value.Contains("@BaslangicTarihi");
            SayfayiYukle();
        }

        /// <summary>
        /// Seçili sayfanın verisini tarih aralığıyla yeniden çeker ve gösterir.
        /// </summary>
        public void SayfayiYukle()
        {
            Sayfa sayfa = DataGridOutlook.SeciliSayfa;
            if (sayfa == null) return;

            // Tarihler veritabanında yyyy-MM-dd metni olarak durur; BETWEEN son günü de kapsar.
            List<SQLiteParameter> parametreler = new List<SQLiteParameter>
            {
                new SQLiteParameter("@BaslangicTarihi", DataGridOutlook.BaslangicTarihi.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new SQLiteParameter("@BitisTarihi", DataGridOutlook.BitisTarihi.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))
            };
            // Both date parameters are passed on every query, whether or not the query uses them.
            Table = Database.DtVeriCek(sayfa.Value, parametreler);
            SayfayiGuncelle();
        }

        /// <summary>
        /// Tabloyu sorgu yapmadan Table'dan yeniden gösterir (Table'a satır ekleyen veya satırı
        /// değiştiren formlar bunu çağırır).
        /// </summary>
        public void SayfayiGuncelle()
        {
            Sayfa sayfa = DataGridOutlook.SeciliSayfa;
            if (sayfa == null || Table == null) return;

            // The saved layout is restored only when a different table gets bound, so refreshing
            // the same table keeps the user's current column arrangement.
            if (DataGridOutlook.Grid.DataSource != Table)
            {
                DataGridOutlook.Grid.DataSource = Table;
                DataGridAyarYoneticisi.DgDurumlariYerlestir(DataGridOutlook.Grid, "Tablo_" + sayfa.TabloAdi + ".json", false);
            }

            // Columns mapped as Hidden are left out; the TC column is kept but marked not visible
            // for a user without the TcGor permission.
            bool tcGizli = !Kullanici.AktifKullanici.YetkisiVarMi(Yetki.TcGor);
            sayfa.Columns = Table.Columns.Cast<DataColumn>()
                .Where(x => x.ColumnMapping != MappingType.Hidden)
                .ToDictionary(x => x.ColumnName, x => !(tcGizli && x.ColumnName == "TC"));

            // RunWorkerAsync throws if the worker is still running, so a refresh during a running
            // job does not start it again.
            if (!DataGridOutlook.backgroundWorker.IsBusy)
            {
                DataGridOutlook.backgroundWorker.RunWorkerAsync();
            }

            // A date-range page stays on the grid even with no rows, because the date pickers
            // belong to the grid control and hiding it would leave no way to pick another range.
            bool bos = Table.Rows.Count == 0 && !sayfa.Value.Contains("@BaslangicTarihi");
            if (bos)
            {
                BosSayfayiYaz();
            }
            _bosDataGrid.Visible = bos;
            DataGridOutlook.Visible = !bos;

            FiltreleriUygula();
        }

        /// <summary>
        /// Seçili sayfanın filtrelerini tabloya uygular ve sayıları yazar; filtreler
        /// uygulanamazsa false döner.
        /// </summary>
        public bool FiltreleriUygula()
        {
            Sayfa sayfa = DataGridOutlook.SeciliSayfa;
            // With nothing to filter there is nothing to fail, so the result is true.
            if (sayfa == null || Table == null) return true;

            bool uygulandi = true;
            try
            {
                Table.DefaultView.RowFilter = sayfa.GetFilterString();
            }
            catch (Exception e)
            {
                // A filter string the DataView cannot parse leaves the table unfiltered rather
                // than keeping the previous filter.
                Table.DefaultView.RowFilter = string.Empty;
                Sabit.MesajGoster("Filtre uygulanamadı: " + e.Message, Sabit.MesajTipi.Uyari);
                uygulandi = false;
            }

            // The total counts rows passing the filter, not all rows of the table.
            _tsToplam.Text = "Toplam: " + Table.DefaultView.Count;
            _tsSecili.Text = "Seçili: " + DataGridOutlook.Grid.SelectedRows.Count;
            // Example: two active filters show "Filtreli (2)"; filters that exist but are all
            // inactive show "Filtreler devre dışı"; no filters leave the label empty.
            if (sayfa.Filtreler.Any(x => x.Aktif))
                _tsFiltre.Text = "Filtreli (" + sayfa.Filtreler.Count(x => x.Aktif) + ")";
            else
                _tsFiltre.Text = sayfa.Filtreler.Count > 0 ? "Filtreler devre dışı" : string.Empty;

            // Raised even when the filter failed and was cleared.
            FiltrelerUygulandi?.Invoke(this, EventArgs.Empty);
            return uygulandi;
        }

        /// <summary>
        /// Seçili sayfanın sütun düzenini (genişlik, sıra, görünürlük, sıralama) saklar.
        /// </summary>
        public void DurumuKaydet()
        {
            Sayfa sayfa = DataGridOutlook.SeciliSayfa;
            // Nothing is saved while the grid has no columns, such as before the first page is
            // bound; the file name matches the one SayfayiGuncelle restores from.
            if (sayfa == null || DataGridOutlook.Grid.Columns.Count == 0) return;
            DataGridAyarYoneticisi.DgDurumlariDegistir(DataGridOutlook.Grid, "Tablo_" + sayfa.TabloAdi + ".json");
        }

        /// <summary>
        /// Maps a page key to the grid type; e.g. "View5" gives Emanet, and any key not listed,
        /// such as "View2", gives Diger.
        /// </summary>
        private static DataGridOutlook.TabloTipi TipBul(string anahtar)
        {
            switch (anahtar)
            {
                case "İşlemler":
                case "View4":
                case "View5":
                case "View6":
                    return DataGridOutlook.TabloTipi.Emanet;
                case "Kitaplar":
                case "View7":
                case "View9":
                    return DataGridOutlook.TabloTipi.Kitap;
                case "Üyeler":
                case "View10":
                    return DataGridOutlook.TabloTipi.Uye;
                default:
                    return DataGridOutlook.TabloTipi.Diger;
            }
        }

        /// <summary>
        /// For Diger the texts keep whatever they held before and only the button is hidden.
        /// </summary>
        private void BosSayfayiYaz()
        {
            switch (DataGridOutlook.Tip)
            {
                case DataGridOutlook.TabloTipi.Kitap:
                    _bosDataGrid.LblBaslik.Text = "Burada gösterilecek hiç kitap yok.";
                    _bosDataGrid.LblAciklama.Text = "Kütüphanenize hemen yeni bir kitap ekleyebilirsiniz.";
                    _bosDataGrid.BtnButon.Text = "Yeni kitap ekle";
                    break;
                case DataGridOutlook.TabloTipi.Uye:
                    _bosDataGrid.LblBaslik.Text = "Burada gösterilecek hiç üye yok.";
                    _bosDataGrid.LblAciklama.Text = "Kütüphanenize hemen yeni bir üye ekleyebilirsiniz.";
                    _bosDataGrid.BtnButon.Text = "Yeni üye ekle";
                    break;
                case DataGridOutlook.TabloTipi.Emanet:
                    _bosDataGrid.LblBaslik.Text = "Henüz hiç kitap verilmemiş.";
                    _bosDataGrid.LblAciklama.Text = "Üyelere verdiğiniz kitaplar burada listelenir.";
                    _bosDataGrid.BtnButon.Text = "Üyeye kitap ver";
                    break;
            }
            _bosDataGrid.BtnButon.Visible = DataGridOutlook.Tip != DataGridOutlook.TabloTipi.Diger;
        }

        private void Tarih_ValueChanged(object sender, EventArgs e)
        {
            // Pages without a date parameter ignore date changes so no query runs for nothing.
            if (DataGridOutlook.TarihAraligiSecilebilir)
            {
                SayfayiYukle();
            }
        }

        /// <summary>
        /// Emanet satırları gecikme durumlarına göre ayarlardaki koyulukta renklenir.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colors only Emanet pages that have a Gecikti column; header rows have index -1.
            if (DataGridOutlook.Tip != DataGridOutlook.TabloTipi.Emanet || e.RowIndex < 0 || !DataGridOutlook.Grid.Columns.Contains("Gecikti"))
                return;

            // The setting is halved and taken off the other channels; e.g. a setting of 100 gives
            // 50, so an overdue row gets (255, 205, 205), a completed one (205, 255, 205) and a
            // not overdue one (255, 255, 205). Matching is case-insensitive through
            // ToUpperInvariant.
            int koyuluk = Settings.Default.IslemlerRenkKoyuluk / 2;
            switch (DataGridOutlook.Grid.Rows[e.RowIndex].Cells["Gecikti"].Value?.ToString().ToUpperInvariant())
            {
                case "EVET":
                    e.CellStyle.BackColor = Color.FromArgb(255, 255 - koyuluk, 255 - koyuluk);
                    break;
                case "TAMAMLANMIŞ":
                    e.CellStyle.BackColor = Color.FromArgb(255 - koyuluk, 255, 255 - koyuluk);
                    break;
                case "HAYIR":
                    e.CellStyle.BackColor = Color.FromArgb(255, 255, 255 - koyuluk);
                    break;
            }
        }
    }
}
