/*
 * Runs a three-page import wizard. Page 0 picks a data type, page 1 takes an Excel file and shows
 * it in a grid, and page 2 pairs each database column with an Excel column. The form implements
 * IVeriAktarView by exposing its controls as properties to a VeriAktarPresenter, which the
 * constructor creates with this form. The tab headers are hidden in Load, so the user cannot
 * switch pages by clicking a tab; İleri and Geri instead pass a step of +1 or -1 to the presenter.
 * The column pairs chosen on page 2 are kept in Baglantilar, keyed by database column name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Kutuphane.Presenters;
using WebApi.Entities;
using Kutuphane.Siniflar;
using Kutuphane.Views;

namespace Kutuphane.Formlar
{
    public partial class VeriAktarmaSihirbazi : Form, IVeriAktarView
    {

        /// <summary>
        /// Setting this selects the page and updates the buttons to match. With 3 pages: value 0
        /// disables Geri; value 1 enables İleri only if the grid already has rows; value 2 relabels
        /// İleri as "Bitir".
        /// </summary>
        public int SeciliTabIndex
        {
            get { return tabControl.SelectedIndex; }
            set 
            {
                int degeri = value;
                if (SeciliTabIndex < tabControl.TabCount)
                {
                    tabControl.SelectedIndex = degeri;
                }

                btnGeri.Enabled = (degeri > 0);
                btnIleri.Enabled = (degeri < tabControl.TabCount);

                // On the file page, a null Tablo or Rows makes the lifted comparison false, so
                // İleri stays disabled until a file is loaded.
                if (degeri == 1)
                    btnIleri.Enabled = (this.Tablo?.Rows?.Count > 0);

                btnIleri.Text = degeri >= tabControl.TabCount - 1 ? "Bitir" : "İleri";
            }


        }

        public string AktarilacakVeriTipi
        {
            get
            {
                return cmbVeriTipi.Text;
            }
            set
            {
                cmbVeriTipi.Text = value;
            }
        }

        public string IleriText
        {
            get
            {
                return btnIleri.Text;
            }
            set
            {
                btnIleri.Text = value;
            }
        }

        public string ExcelDosyasiKonumu
        {
            get
            {
                return txtExcelKonum.Text;
            }
            set
            {
                txtExcelKonum.Text = value;
            }
        }

        public bool IleriEnabled
        {
            get
            {
                return btnIleri.Enabled;
            }
            set
            {
                btnIleri.Enabled = value;
            }
        }

        public bool GeriEnabled
        {
            get
            {
                return btnGeri.Enabled;
            }
            set
            {
                btnGeri.Enabled = value;
            }
        }

        public bool SutunBasliklariIceriyor
        {
            get
            {
                return cboxSutunBasliklari.Checked;
            }
            set
            {
                cboxSutunBasliklari.Checked = value;
            }
        }

        public System.Data.DataTable Tablo
        {
            get
            {
                return uiVeriTablosu1.Tablo;
            }
            set
            {
                uiVeriTablosu1.Tablo = value;
            }
        }

        /// <summary>
        /// Maps each database column name to the chosen Excel column name, or to an empty string
        /// when none is chosen; CboxExcel_SelectedIndexChanged fills it.
        /// </summary>
        public Dictionary<string, string> Baglantilar { get; set; }

        public VeriAktarPresenter Presenter { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because the property setters the presenter may use
        /// reach into the designer controls.
        /// </summary>
        public VeriAktarmaSihirbazi()
        {
            InitializeComponent();

            this.Icon = Sabit._Icon;

            this.Baglantilar = new Dictionary<string, string>();
            this.Presenter = new VeriAktarPresenter(this);

            // Preselects the first type, "KİTAP", so AktarilacakVeriTipi is never empty at start.
            cmbVeriTipi.SelectedIndex = 0;

        }

        private void VeriAktarmaSihirbazi_Load(object sender, EventArgs e)
        {

            // A one-pixel fixed tab height with flat buttons hides the tab strip, leaving page
            // changes to SeciliTabIndex.
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.ItemSize = new Size(0, 1);
            tabControl.SizeMode = TabSizeMode.Fixed;

            // Without the bulk-insert permission, every top-level control is hidden and the method
            // returns before the grid hook below is attached.
            if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.TopluVeriEkle))
            {
                Sabit.MesajGoster("Yetkiniz yok", Sabit.MesajTipi.Hata);

                foreach (Control item in this.Controls)
                    item.Visible = false;

                return;
            }

            // Re-enables İleri each time the grid finishes binding a new table, overriding the row
            // check in SeciliTabIndex.
            uiVeriTablosu1.TabloGridView.DataBindingComplete += (se, ee) =>
                {
                    this.IleriEnabled = true;
                };
        }

        /// <summary>
        /// A +1 step; btnGeri_Click sends -1 through the same presenter method.
        /// </summary>
        private void btnIleri_Click(object sender, EventArgs e)
        {
            Presenter.HandleBeforeNextClicks(1);

        }

        private void btnGeri_Click(object sender, EventArgs e)
        {
            Presenter.HandleBeforeNextClicks(-1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing to map until a table exists, so page changes before a file is loaded do no
            // work here.
            if (this.Tablo == null)
                return;

            string[] veritabanisutunlari = Presenter.GetVeritabaniSutunlari();
            string[] excelsutunlari = Presenter.GetExcelSutunlari();

            if (tabControl.SelectedIndex == 2)
            {
                // Page 2 is rebuilt only when both column lists are non-empty; otherwise the old
                // rows stay.
                if (excelsutunlari.Length < 1 || veritabanisutunlari.Length < 1)
                    return;

                // Rows are rebuilt on every visit to page 3, one per database column; the old ones are disposed.
                foreach (Control eski in tableLayout.Controls.Cast<Control>().ToList())
                    eski.Dispose();
                tableLayout.Controls.Clear();
                tableLayout.ColumnStyles.Clear();
                tableLayout.RowStyles.Clear();
                tableLayout.ColumnCount = 3;
                tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35));
                tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));

                // One row per database column. Each label and combo in a row share Tag = i, which
                // is how the change handler pairs them; the arrow label has no Tag and is skipped
                // there.
                tableLayout.RowCount = veritabanisutunlari.Length;

                for (int i = 0; i < tableLayout.RowCount; i++)
                {
                    tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 28.0f)); // Satır yüksekliği
                    ComboBox cboxExcelSutun = new ComboBox
                    {
                        DropDownStyle = ComboBoxStyle.DropDownList,
                        Tag = i,
                        Font = new Font("Arial", 9F),
                        Dock = DockStyle.Fill
                    };

                    Label lblVeriTabani = new Label
                    {
                        Text = veritabanisutunlari[i],
                        BorderStyle = BorderStyle.FixedSingle,
                        ForeColor = Color.DarkBlue,
                        Font = new Font("Arial", 11F),
                        Dock = DockStyle.Fill,
                        AutoSize = true,
                        Tag = i,
                        TextAlign = ContentAlignment.MiddleCenter
                    };

                    tableLayout.Controls.Add(lblVeriTabani, 0, i);
                    tableLayout.Controls.Add(new Label
                    {
                        Text = "--->",
                        AutoSize = true,
                        TextAlign = ContentAlignment.MiddleCenter

                    }, 1, i);
                    tableLayout.Controls.Add(cboxExcelSutun, 2, i);

                    // The handler is attached before the items and the selection are set, so the
                    // initial selection already records a pair in Baglantilar.
                    cboxExcelSutun.SelectedIndexChanged += CboxExcel_SelectedIndexChanged;
                    cboxExcelSutun.Items.AddRange(excelsutunlari);

                    // Index 0 means "no column". Row i defaults to Excel entry i+1 if it exists.
                    // Example: 3 Excel entries and 4 database columns give rows 0 and 1 entries 1
                    // and 2, and rows 2 and 3 entry 0.
                    cboxExcelSutun.SelectedIndex = i + 1 < excelsutunlari.Length ? i + 1 : 0;
                }
            }
        }

        /// <summary>
        /// Keeps each Excel column bound to at most one database column and records the pairing for
        /// the sender's row.
        /// </summary>
        private void CboxExcel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = sender as ComboBox;

            if (combobox == null || combobox.Tag == null) return;

            foreach (Control item in tableLayout.Controls)
            {
                if (item.Tag == null)
                    continue;

                // Another combo that holds the same entry is reset to 0. That fires this handler
                // for it, so its label is cleared too. Both being at 0 causes no change, so no
                // loop.
                if (item is ComboBox cboxexcel)
                    if (cboxexcel != combobox)
                        if (cboxexcel.SelectedIndex == combobox.SelectedIndex)
                            cboxexcel.SelectedIndex = 0;

                // The label is found by comparing Tags as strings, because Tag holds a boxed int.
                if (item is Label dbLabel && combobox.Tag.ToString() == item.Tag.ToString())
                {
                    Baglantilar[dbLabel.Text] =
                        combobox.SelectedIndex == 0 ?
                        String.Empty : combobox.SelectedItem.ToString();

                    dbLabel.BackColor =
                        combobox.SelectedIndex == 0 ?
                        Color.Transparent : Color.PaleGreen;

                    bilgiKutusu.SetToolTip(dbLabel,
                        combobox.SelectedIndex == 0 ?
                        "Bu alan boş bırakıldı." :
                        "Bu alana karşılık gelen bir excel sütunu seçildi!");
                }
            }
        }


        /// <summary>
        /// The chosen path is stored in the read-only box before ExcelToDataTable is called; on
        /// cancel, nothing changes.
        /// </summary>
        private void btnGozat_Click(object sender, EventArgs e)
        {
            if (dosyaAcici.ShowDialog() == DialogResult.OK)
            {
                ExcelDosyasiKonumu = dosyaAcici.FileName;
                Presenter.ExcelToDataTable();
            }
        }

        private void btnTur_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reruns the conversion on each toggle. The designer sets Checked before attaching this
        /// handler, so it does not fire during InitializeComponent.
        /// </summary>
        private void cboxSutunBasliklari_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.ExcelToDataTable();
        }
    }
}
