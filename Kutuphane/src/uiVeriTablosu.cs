/*
 * Wraps a read-only DataGridView with a search toolbar docked above it. Assigning Tablo stores the
 * table and, if the worker is idle, runs a BackgroundWorker whose work only passes the table
 * through. On completion the latest stored table is bound, the toolbar's column list is refilled
 * and any typed search is applied again. Searches become a DataView RowFilter of LIKE tests over
 * one column or all columns, and header clicks sort data-bound columns, toggling the direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kutuphane.Siniflar;

namespace Kutuphane
{
    /// <summary>
    /// Üstünde arama çubuğu olan bir tablo. Tablo atanınca veriTablosuArkaci arka planda çalışır
    /// ve bitince tablo ızgaraya bağlanır; formların RunWorkerCompleted olayları bağlamadan sonra
    /// çalışır.
    /// </summary>
    public class uiVeriTablosu : UserControl
    {
        /// <summary>
        /// This is the latest assigned table. The completion handler binds this field rather than
        /// the worker's result, so a table set while the worker is busy still ends up shown.
        /// </summary>
        private DataTable _tablo;

        public DataGridView TabloGridView;
        public BackgroundWorker veriTablosuArkaci;
        public AramaToolbari AramaKutusu;

        public uiVeriTablosu()
        {
            TabloGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                Name = "dtgVeri"
            };
            TabloGridView.ColumnHeaderMouseClick += TabloGridView_ColumnHeaderMouseClick;
            TabloGridView.ColumnAdded += (s, e) =>
            {
                // Automatic sorting is switched to Programmatic so that sorting happens only
                // through TabloGridView_ColumnHeaderMouseClick; NotSortable columns stay
                // untouched.
                if (e.Column.SortMode == DataGridViewColumnSortMode.Automatic)
                    e.Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            };

            AramaKutusu = new AramaToolbari { Dock = DockStyle.Top };
            AramaKutusu.AramaIstendi += AramaKutusu_AramaIstendi;

            veriTablosuArkaci = new BackgroundWorker();
            // The work returns its argument unchanged; only the completion handler touches the
            // grid.
            veriTablosuArkaci.DoWork += (s, e) => e.Result = e.Argument;
            veriTablosuArkaci.RunWorkerCompleted += VeriTablosuArkaci_RunWorkerCompleted;

            // Sekmesi açılmamış tablolar da bağlansın diye kendi bağlamı var.
            BindingContext = new BindingContext();
            // The grid is added first; WinForms docks later-added controls first, so the Top
            // toolbar takes its strip and the Fill grid gets the rest.
            Controls.Add(TabloGridView);
            Controls.Add(AramaKutusu);
            Name = "uiVeriTablosu";
            Size = new Size(500, 300);
        }

        /// <summary>
        /// Gösterilen tablo. Okunan değer hemen atanan tablodur; ızgaraya bağlama arka plan işi
        /// bitince yapılır. İş sürerken atanan tablo, iş bitince bağlanır.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable Tablo
        {
            get => _tablo;
            set
            {
                _tablo = value;
                // A null table unbinds at once and never starts the worker.
                if (value == null)
                {
                    TabloGridView.DataSource = null;
                    return;
                }
                if (!veriTablosuArkaci.IsBusy)
                    veriTablosuArkaci.RunWorkerAsync(value);
            }
        }

        protected override void OnContextMenuChanged(EventArgs e)
        {
            base.OnContextMenuChanged(e);
            TabloGridView.ContextMenu = ContextMenu;
        }

        private void VeriTablosuArkaci_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Binds _tablo, not e.Result, so the newest assignment is shown; _tablo is null if
            // Tablo was cleared while the worker ran.
            TabloGridView.DataSource = _tablo;
            if (_tablo == null)
                return;
            AramaKutusu.SutunlariDoldur(_tablo.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // A search that was already typed is applied again to the newly bound table.
            if (!string.IsNullOrEmpty(AramaKutusu.textBox_search.Text))
                AramaKutusu_AramaIstendi(AramaKutusu, EventArgs.Empty);
        }

        /// <summary>
        /// Arama kutusundaki metni seçili sütunda, sütun seçilmemişse tüm sütunlarda arar.
        /// </summary>
        private void AramaKutusu_AramaIstendi(object sender, EventArgs e)
        {
            if (_tablo == null)
                return;
            _tablo.DefaultView.RowFilter = FiltreOlustur(_tablo, AramaKutusu.textBox_search.Text, AramaKutusu.SeciliSutun);
        }

        /// <summary>
        /// DataView.RowFilter için "metni içerir" ifadesi. Boş metin filtreyi kaldırır.
        /// </summary>
        internal static string FiltreOlustur(DataTable tablo, string metin, string sutun)
        {
            if (string.IsNullOrEmpty(metin))
                return string.Empty;
            var deger = new System.Text.StringBuilder();
            foreach (char c in metin)
            {
                // In LIKE patterns, *, % and brackets are wrapped in brackets so they match
                // literally, and single quotes are doubled for the string literal. Example: "50%"
                // becomes "50[%]".
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    deger.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    deger.Append("''");
                else
                    deger.Append(c);
            }
            IEnumerable<string> sutunlar = sutun != null ? new[] { sutun } : tablo.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
            // Each column is converted to string, with backslashes and ] in its name escaped by a
            // backslash, and the tests are joined with OR. Example: column Ad and text x give
            // CONVERT([Ad], 'System.String') LIKE '%x%'.
            return string.Join(" OR ", sutunlar.Select(s => "CONVERT([" + s.Replace("\\", "\\\\").Replace("]", "\\]") + "], 'System.String') LIKE '%" + deger + "%'"));
        }

        /// <summary>
        /// Başlığa tıklanan veri sütununa göre sıralar; aynı sütuna yeniden tıklamak yönü çevirir.
        /// </summary>
        public void TabloGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignores the row-header column (index -1) and any click that is not with the left
            // button.
            if (e.ColumnIndex < 0 || e.Button != MouseButtons.Left)
                return;
            DataGridViewColumn sutun = TabloGridView.Columns[e.ColumnIndex];
            if (!sutun.IsDataBound || sutun.SortMode == DataGridViewColumnSortMode.NotSortable)
                return;
            // Descending only when this column is already sorted ascending; a different column, or
            // one sorted descending, is sorted ascending.
            ListSortDirection yon = TabloGridView.SortedColumn == sutun && TabloGridView.SortOrder == SortOrder.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;
            TabloGridView.Sort(sutun, yon);
        }
    }
}
