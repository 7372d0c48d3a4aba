/*
 * Connects a search toolbar to one DataGridOutlook: when a search is requested it writes the text
 * and chosen column into a single search filter on the grid's selected page and refilters the
 * table. The toolbar's column box is refilled with the visible column headers after every data
 * binding. When the grid is the main page manager's grid the refilter goes through SayfaYoneticisi
 * so its counts and event follow; otherwise the RowFilter is set directly on the bound DataTable.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Kutuphane.DataGridViewSettings;

namespace Kutuphane.Siniflar
{
    /// <summary>
    /// Bir DataGridOutlook'un arama çubuğu: aranan metin, seçili sayfaya arama filtresi olarak
    /// eklenir (varsa yenisiyle değiştirilir) ve tablo yeniden filtrelenir.
    /// </summary>
    public class TabloAramasi
    {
        private readonly DataGridOutlook _dataGrid;
        /// <summary>
        /// Created here and owned by this object; the form places it through getAramaKutusu.
        /// </summary>
        private readonly AramaToolbari _aramaKutusu = new AramaToolbari();

        public TabloAramasi(DataGridOutlook dataGrid)
        {
            _dataGrid = dataGrid;
            _aramaKutusu.AramaIstendi += AramaKutusu_AramaIstendi;
            // Sütun kutusu tablonun görünen sütunlarıyla doldurulur.
            _dataGrid.Grid.DataBindingComplete += (s, e) => _aramaKutusu.SutunlariDoldur(
                _dataGrid.Grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => x.HeaderText));
        }

        public AramaToolbari getAramaKutusu()
        {
            return _aramaKutusu;
        }

        /// <summary>
        /// A search with no selected page is ignored, so the text is kept only in the box.
        /// </summary>
        private void AramaKutusu_AramaIstendi(object sender, EventArgs e)
        {
            Sayfa sayfa = _dataGrid.SeciliSayfa;
            if (sayfa == null)
            {
                return;
            }
            // The column name comes from header texts, so the filter's Alan holds a header text,
            // or null for all columns.
            AramaFiltresiKoy(sayfa, _aramaKutusu.textBox_search.Text, _aramaKutusu.SeciliSutun);

            if (AnaForm.SayfaYoneticisi?.DataGridOutlook == _dataGrid)
            {
                AnaForm.SayfaYoneticisi.FiltreleriUygula();
            }
            else if (_dataGrid.Grid.DataSource is DataTable tablo)
            {
                // Unlike FiltreleriUygula, this path has no try block, so a filter string that
                // cannot be parsed raises here.
                tablo.DefaultView.RowFilter = sayfa.GetFilterString();
            }
        }

        /// <summary>
        /// Sayfanın arama filtresini verilen metin ve sütunla (boş sütun: tüm sütunlar) koyar; boş
        /// metin arama filtresini kaldırır.
        /// </summary>
        public static void AramaFiltresiKoy(Sayfa sayfa, string metin, string alan)
        {
            if (sayfa.Filtreler == null)
            {
                sayfa.Filtreler = new ObservableCollection<Filtre>();
            }
            // A page holds at most one search filter: the first one marked AramaFiltresiMi is
            // reused and updated on every search.
            Filtre filtre = sayfa.Filtreler.FirstOrDefault(x => x.AramaFiltresiMi);
            if (string.IsNullOrEmpty(metin))
            {
                if (filtre != null)
                {
                    sayfa.Filtreler.Remove(filtre);
                }
                return;
            }
            if (filtre == null)
            {
                // A new search filter starts active; an existing one keeps its Aktif state, so a
                // search filter switched off from the status label stays off when its text
                // changes.
                filtre = new Filtre
                {
                    Guid = Guid.NewGuid(),
                    AramaFiltresiMi = true,
                    Aktif = true,
                    Islem = Filtre.Islemler.Icerir,
                    MantiksalIslem = Filtre.MantiksalIslemler.Ve
                };
                sayfa.Filtreler.Add(filtre);
            }
            // An empty Alan stands for all columns.
            filtre.Alan = alan ?? string.Empty;
            filtre.Deger = metin;
        }
    }
}
