/*
 * A user control that hosts a groupable outlook grid with a search toolbar, an optional date range
 * panel and a right-click menu that changes with Tip (books, loans, members or other). The menu
 * handlers read record IDs from the selected rows, then open dialog forms to edit, lend, return or
 * print barcodes, or delete records and remove their rows from the page manager's table. The
 * background worker's DoWork moves itself onto the UI thread, drops the "resim" column and blanks
 * the "TC" column for users without that permission. The two date pickers bound each other, so the
 * start can never be after the end. Tip and SeciliSayfa should be set before the menu is used:
 * with SeciliSayfa null, the menu shows only its base items and the selection is left as it is.
 */
using JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid;
using JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.Descriptors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using WebApi.DAL;
using WebApi.Entities;
using Kutuphane.Formlar;
using Kutuphane.Kullanici_Denetimleri;
using Kutuphane.Siniflar;
using System.Diagnostics.CodeAnalysis;
using ComponentFactory.Krypton.Toolkit;

namespace Kutuphane.DataGridViewSettings
{
    /// <summary>
    /// A composite control: the grid fills the space, with the group box, the date panel and the
    /// search toolbar docked above it; the handlers below all act on Grid's current selection.
    /// </summary>
    public class DataGridOutlook : System.Windows.Forms.UserControl
    {
        #region Fields
        /// <summary>
        /// Built in the constructor by TabloAramasi, which is given this control.
        /// </summary>
        public AramaToolbari AramaKutusu;
        /// <summary>
        /// Created in the constructor with cancellation enabled; nothing here starts it, so the
        /// owner calls RunWorkerAsync once the grid has its data.
        /// </summary>
        public BackgroundWorker backgroundWorker;
        public KryptonOutlookGridGroupBox GrupKutusu;
        /// <summary>
        /// Read-only and full-row select; handlers take a row's record ID from its first cell or
        /// from the column named "ID"/"Id".
        /// </summary>
        public OzelGridView Grid;
        private IContainer components;
        // The right-click menu last shown; it is disposed when the next one is made.
        private ContextMenuStrip sagTikMenusu;
        private Panel pnlTarihAraligi;
        private Label label3;
        private Label label1;
        /// <summary>
        /// Only tested for null here: when null, the right-click menu keeps its base items and does
        /// not move the selection.
        /// </summary>
        public Siniflar.Sayfa SeciliSayfa { get; set; }
        /// <summary>
        /// Chooses the menu items and the forms that are opened; the default Diger turns off
        /// double-click editing and empties the menu.
        /// </summary>
        public TabloTipi Tip { get; set; } = TabloTipi.Diger;
        public KryptonDateTimePicker dtTarihBaslangic;
        public KryptonDateTimePicker dtTarihBitis;

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first, because Grid, GrupKutusu and the pickers are created
        /// there.
        /// </summary>
        public DataGridOutlook()
        {
            this.InitializeComponent();

            // Runs after the designer has set GrupKutusu as the grid's GroupBox, so the grid's
            // group box events are registered only once that link exists.
            this.Grid.RegisterGroupBoxEvents();
            this.backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            this.backgroundWorker.DoWork += this.BackgroundWorker_DoWork;
            this.backgroundWorker.RunWorkerCompleted += this.BackgroundWorker_RunWorkerCompleted;

            this.Grid.CellDoubleClick += this.Grid_CellDoubleClick;
            // The toolbar is added after the designer's controls, so docking places it above the
            // date panel and the group box.
            this.AramaKutusu = new Siniflar.TabloAramasi(this).getAramaKutusu();
            AramaKutusu.Dock = DockStyle.Top;
            this.Controls.Add(this.AramaKutusu);
            this.Grid.CellMouseClick += this.Grid_CellMouseClick;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Setting this goes through the picker, which raises ValueChanged and so also moves the
        /// end picker's MinDate.
        /// </summary>
        public DateTime BaslangicTarihi
        {
            get
            {
                return dtTarihBaslangic.Value;
            }
            set
            {
                dtTarihBaslangic.Value = value;
            }
        }
        public DateTime BitisTarihi
        {
            get
            {
                return dtTarihBitis.Value;
            }
            set
            {
                dtTarihBitis.Value = value;
            }
        }
        /// <summary>
        /// Hiding the panel only hides the pickers; BaslangicTarihi and BitisTarihi still return
        /// their last values.
        /// </summary>
        public bool TarihAraligiSecilebilir
        {
            get
            {
                return pnlTarihAraligi.Visible;
            }
            set
            {
                pnlTarihAraligi.Visible = value;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Header clicks (RowIndex -1) and the Diger type are ignored; otherwise this does the same
        /// as the menu's first item, which itself does nothing unless the parent form is "AnaForm".
        /// </summary>
        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || Tip == TabloTipi.Diger) return;
            this.MenuGuncelle_Click(this, EventArgs.Empty);
        }
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The grid belongs to the UI thread: changes made to it from the worker thread are lost.
            if (this.InvokeRequired)
            {
                // Runs this same handler again on the UI thread with the same arguments; the
                // worker thread waits until it finishes, then returns.
                this.Invoke(new DoWorkEventHandler(this.BackgroundWorker_DoWork), sender, e);
                return;
            }
            if (this.Grid.Columns.Contains("resim"))
            {
                this.Grid.Columns.Remove("resim");
            }
            // With no active user the column stays visible; when it is hidden, every row's value
            // is also set to an empty string, so the numbers do not stay in the cells.
            if (Kullanici.AktifKullanici != null && !Kullanici.AktifKullanici.YetkisiVarMi(Yetki.TcGor) && this.Grid.Columns.Contains("TC"))
            {
                this.Grid.Columns["TC"].Visible = false;
                foreach (DataGridViewRow row in this.Grid.Rows)
                {
                    row.Cells[this.Grid.Columns["TC"].Index].Value = string.Empty;
                }
            }
        }
        /// <summary>
        /// Left empty: all the worker's effects happen inside DoWork.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }
        /// <summary>
        /// Builds a new menu on each right-click, because its items depend on Tip, the clicked row
        /// and how many rows are selected.
        /// </summary>
        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on data rows, and only while the control sits on a form named
            // "AnaForm".
            if (e.Button != MouseButtons.Right || e.RowIndex == -1 || this.ParentForm?.Name != "AnaForm") return;

            // Frees the menu from the previous click before replacing it, so only one menu is held
            // at a time.
            sagTikMenusu?.Dispose();
            ContextMenuStrip menu = sagTikMenusu = new ContextMenuStrip();
            ToolStripMenuItem guncelle = new ToolStripMenuItem("Görüntüle ve Güncelle");
            guncelle.Click += new EventHandler(this.MenuGuncelle_Click);

            ToolStripMenuItem ver = new ToolStripMenuItem("Seçili kitabı bir üyeye ver");
            ver.Click += new EventHandler(this.MenuKitabiVer_Click);
            ToolStripMenuItem uyeyeVer = new ToolStripMenuItem("Seçili üyeye kitap ver");
            uyeyeVer.Click += new EventHandler(this.MenuUyeyeVer_Click);
            ToolStripMenuItem uyeBil = new ToolStripMenuItem("Üyenin okuduğu kitapları görüntüle");
            uyeBil.Click += new EventHandler(this.MenuUyeBilgileri_Click);
            ToolStripMenuItem kitapBilgileri = new ToolStripMenuItem("Kitabı okuyan üyeleri görüntüle");
            ToolStripMenuItem arama = new ToolStripMenuItem("Kitap için internet araması yap");
            // Each menu gets its own fresh set of search items from
            // InternetteAramaMenuItemleriGetir.
            arama.DropDown.Items.AddRange(this.InternetteAramaMenuItemleriGetir().ToArray());

            kitapBilgileri.Click += new EventHandler(this.MenuKitapBilgileri_Click);

            ToolStripMenuItem barkod = new ToolStripMenuItem("Barkod yazdır");
            barkod.Click += new EventHandler(this.MenuBarkodYazdir_Click);

            ToolStripMenuItem kutuphaneOlarakGuncelle = new ToolStripMenuItem("Kitap durumunu kütüphane olarak güncelle");
            kutuphaneOlarakGuncelle.Click += new EventHandler(this.MenuKutuphaneOlarakGuncelle_Click);

            ToolStripMenuItem yeniKayit = new ToolStripMenuItem("Yeni kayıt");
            yeniKayit.Click += new EventHandler(this.MenuYeniKayit_Click);
            ToolStripMenuItem sil = new ToolStripMenuItem("Sil");
            sil.Click += new EventHandler(this.MenuSil_Click);

            // The Insert positions below count within this base order: [update, separator,
            // separator, new record, delete].
            menu.Items.AddRange(new ToolStripItem[] { guncelle, new ToolStripSeparator(), new ToolStripSeparator(), yeniKayit, sil });
            if (this.SeciliSayfa != null)
            {
                // Books, traced: ver at 1, kitapBilgileri at 3 and barkod at 4 give [update, ver,
                // sep, kitapBilgileri, barkod, sep, new, delete]; with one selected row, arama and
                // then the mark-as-library item both go in at 4, so the mark item comes before
                // arama.
                if (this.Tip == TabloTipi.Kitap)
                {
                    menu.Items.Insert(1, ver);
                    menu.Items.Insert(3, kitapBilgileri);

                    menu.Items.Insert(4, barkod);
                    if (this.Grid.SelectedRows.Count == 1)
                    {
                        menu.Items.Insert(4, arama);
                        // The mark-as-library item appears only when the clicked row's Durum text
                        // is not already "Kütüphane".
                        if (this.Grid.Rows[e.RowIndex].Cells["Durum"]?.Value.ToString() != "Kütüphane")
                            menu.Items.Insert(4, kutuphaneOlarakGuncelle);
                    }
                }
                else if (this.Tip == TabloTipi.Uye)
                {
                    // Members, traced: [update, uyeyeVer, sep, uyeBil, sep, new, delete].
                    menu.Items.Insert(1, uyeyeVer);
                    menu.Items.Insert(3, uyeBil);
                }
                else if (this.Tip == TabloTipi.Emanet)
                {
                    // For loans the first item is renamed but keeps the update handler, which
                    // opens the return form for open loans.
                    menu.Items[0].Text = "Kitabı teslim al";

                    // Completed loan, traced: removing update leaves [sep, sep, new, delete];
                    // inserting uyeyeVer, then ver at 0, then uyeBil at 3 and kitapBilgileri at 4
                    // gives [ver, uyeyeVer, sep, uyeBil, kitapBilgileri, sep, new, delete].
                    if (this.Grid.Rows[e.RowIndex].Cells["Gecikti"]?.Value.ToString() == "Tamamlanmış")
                    {
                        menu.Items.RemoveAt(0);
                        // MenuUyeyeVer takes the member from the first selected row only, so it is
                        // disabled when several loans are selected.
                        if (this.Grid.SelectedRows.Count > 1)
                        {
                            ver.Text = "Seçili kitapları bir üyeye ver";
                            uyeyeVer.Enabled = false;
                        }
                        menu.Items.Insert(0, uyeyeVer);
                        menu.Items.Insert(0, ver);
                        menu.Items.Insert(3, uyeBil);
                        menu.Items.Insert(4, kitapBilgileri);
                    }
                    else
                    {
                        // Open loan, traced: [return, sep, uyeBil, kitapBilgileri, sep, new,
                        // delete].
                        menu.Items.Insert(2, uyeBil);
                        menu.Items.Insert(3, kitapBilgileri);
                    }

                    // Loans never offer delete; MenuSil_Click has no loan case.
                    menu.Items.Remove(sil);
                }
                else if (this.Tip == TabloTipi.Diger)
                {
                    menu.Items.Clear();
                }
                // A click on an unselected row makes it the only selection; a click inside an
                // existing multi-selection keeps it, so the actions apply to every selected row.
                if (!this.Grid.Rows[e.RowIndex].Selected)
                {
                    this.Grid.ClearSelection();
                    this.Grid.Rows[e.RowIndex].Selected = true;
                    // The current row follows, since the mark-as-library action reads CurrentRow.
                    this.Grid.CurrentCell = this.Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
            }
            // Shown at the cursor's screen position.
            menu.Show(Cursor.Position);

        }
        /// <summary>
        /// Takes the ID from the current row's "Id" cell; Convert.ToInt32 turns a null value (no
        /// current row) into 0.
        /// </summary>
        private void MenuKutuphaneOlarakGuncelle_Click(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(this.Grid.CurrentRow?.Cells["Id"].Value);

            Kitap kitap = new Kitap().GetById(id);

            if (this.Tip != TabloTipi.Kitap || kitap == null) return;

            // Changes the status only after the user answers Yes to the warning.
            if (MessageBox.Show("Bu işlemi sadece kayıp kitabınız bulunduğunda veya kitabı geri aldığınız halde kitap okuyucuda görünüyorsa kullanmalısınız. Aksi takdirde programın çalışmasını olumsuz olarak etkileyebilir.\nBu kitabın durumunu yine de Kütüphane olarak güncellemek istiyor musunuz?", "Uyarı!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                kitap.KitapDurum = Kitap.KitapDurumu.Kutuphane;
                kitap.Update();
                // The Durum cell may hold a Token object or plain text; either way the visible
                // status is changed in place, with no reload of the grid.
                JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.CustomColumns.Token token = this.Grid.CurrentRow?.Cells["Durum"].Value as JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.CustomColumns.Token;
                if (token != null) token.Text = "Kütüphane";
                else this.Grid.CurrentRow.Cells["Durum"].Value = "Kütüphane";
                WebApi.Logger.Info(string.Format("{0} numaralı kitap durumu kütüphane olarak güncellendi", id));
                Sabit.MesajGoster(string.Format("{0} numaralı kitap durumu kütüphane olarak güncellendi.", id), Sabit.MesajTipi.Basarili);
            }

        }
        /// <summary>
        /// Each item opens a search page in the default handler for the built URL, using the first
        /// selected row's "Adı" (and "Yazar" for two of them) with spaces turned into "+", e.g.
        /// "Suç ve Ceza" becomes "Suç+ve+Ceza"; each click handler does nothing unless Tip is
        /// Kitap.
        /// </summary>
        public List<ToolStripMenuItem> InternetteAramaMenuItemleriGetir()
        {
            List<ToolStripMenuItem> itemler = new List<ToolStripMenuItem>();

            ToolStripMenuItem amazonda = new ToolStripMenuItem("Amazon");
            amazonda.Click += (sender, e) =>
            {
                if (this.Tip != TabloTipi.Kitap) return;
                Process.Start("http://www.amazon.com/s/ref=nb_sb_noss?url=search-alias%3Dstripbooks&field-keywords=" + this.Grid.SelectedRows[0].Cells["Adı"].Value.ToString().Replace(" ", "+"));
            };
            ToolStripMenuItem goodreadsta = new ToolStripMenuItem("Goodreads");
            goodreadsta.Click += (sender, e) =>
            {
                if (this.Tip != TabloTipi.Kitap) return;
                Process.Start("http://www.goodreads.com/search?q=" + this.Grid.SelectedRows[0].Cells["Adı"].Value.ToString().Replace(" ", "+") + "&search%5Bsource%5D=goodreads&search_type=books&tab=books");
            };

            ToolStripMenuItem googleBooks = new ToolStripMenuItem("Google Books");
            googleBooks.Click += (sender, e) =>
            {
                if (this.Tip != TabloTipi.Kitap) return;
                Process.Start("http://www.google.com/search?tbm=bks&q=inauthor:%22" + this.Grid.SelectedRows[0].Cells["Yazar"].Value.ToString().Replace(" ", "+") + "%22+intitle:%22" + this.Grid.SelectedRows[0].Cells["Adı"].Value.ToString().Replace(" ", "+") + "%22");
            };
            ToolStripMenuItem googleGorseller = new ToolStripMenuItem("Google Görseller");
            googleGorseller.Click += (sender, e) =>
            {
                if (this.Tip != TabloTipi.Kitap) return;
                Process.Start("http://www.google.com/search?q=%22" + this.Grid.SelectedRows[0].Cells["Adı"].Value.ToString().Replace(" ", "+") + "%22&tbm=isch");
            };
            ToolStripMenuItem googleWebArama = new ToolStripMenuItem("Google Web Arama");
            googleWebArama.Click += (sender, e) =>
            {
                if (this.Tip != TabloTipi.Kitap) return;
                Process.Start("http://www.google.com/search?q=inauthor:%22" + this.Grid.SelectedRows[0].Cells["Yazar"].Value.ToString().Replace(" ", "+") + "%22+intitle:%22" + this.Grid.SelectedRows[0].Cells["Adı"].Value.ToString().Replace(" ", "+") + "%22");
            };

            itemler.Add(amazonda);
            itemler.Add(goodreadsta);
            itemler.Add(googleBooks);
            itemler.Add(googleGorseller);
            itemler.Add(googleWebArama);
            return itemler;
        }
        /// <summary>
        /// When e is EventArgs.Empty the form opens with its defaults and no IDs; otherwise it
        /// opens set to add members, preloaded from the first selected row.
        /// </summary>
        public void MenuUyeyeVer_Click(object sender, EventArgs e)
        {
            KitapVer frm = new KitapVer();

            if (e != EventArgs.Empty)
                frm.Eklenecek = KitapVer.Eklenecekler.Uye;

            if (this.ParentForm?.Name == "AnaForm" && e != EventArgs.Empty)
            {
                if (this.Tip == TabloTipi.Emanet)
                {
                    // For a loan row, the member comes from the loan record fetched by the row's
                    // ID.
                    int uyeId = (new Emanet().GetById(this.Grid.SelectedRows[0].Cells["ID"].Value).Uye).Id;
                    frm.GelenIdler = new[] { uyeId };
                }
                if (this.Tip == TabloTipi.Uye)
                {
                    int id = Convert.ToInt32(this.Grid.SelectedRows[0].Cells["ID"].Value);
                    frm.GelenIdler = new[] { id };
                }

            }
            frm.ShowDialog();
        }
        /// <summary>
        /// Passes only rows that can be lent: finished loans ("Tamamlanmış") or books whose Durum
        /// is "Kütüphane"; the others are skipped without notice.
        /// </summary>
        public void MenuKitabiVer_Click(object sender, EventArgs e)
        {
            KitapVer frm = new KitapVer();
            frm.Eklenecek = KitapVer.Eklenecekler.Kitap;

            if (this.ParentForm?.Name == "AnaForm")
            {
                if (this.Tip == TabloTipi.Emanet)
                {
                    List<int> idler = new List<int>();
                    foreach (DataGridViewRow row in this.Grid.SelectedRows)
                    {
                        if (row.Cells["Gecikti"]?.Value.ToString() == "Tamamlanmış")
                        {
                            idler.Add(Convert.ToInt32(row.Cells["ID"].Value));
                        }
                    }
                    // Several loans of one book give a single book ID, since DISTINCT drops
                    // repeats; e.g. loans 5 and 8 of book 12 yield [12].
                    var kitapTablosu = Database.DtVeriCek("SELECT DISTINCT kitapID FROM emanet where id IN (" + string.Join(",", idler.ToArray()) + ")");
                    int[] kitapIdleri = new int[kitapTablosu.Rows.Count];
                    for (int i = 0; i < kitapTablosu.Rows.Count; i++) kitapIdleri[i] = Convert.ToInt32(kitapTablosu.Rows[i][0]);
                    frm.GelenIdler = kitapIdleri;
                }

                if (this.Tip == TabloTipi.Kitap)
                {
                    List<int> idler = new List<int>();
                    foreach (DataGridViewRow row in this.Grid.SelectedRows)
                    {
                        if (row.Cells["Durum"]?.Value.ToString() == "Kütüphane")
                        {
                            idler.Add(Convert.ToInt32(row.Cells["ID"].Value));
                        }
                    }
                    frm.GelenIdler = idler.ToArray();
                }

            }
            frm.ShowDialog();
        }
        /// <summary>
        /// For a loan row, the row's ID is turned into the loan's member ID before the member form
        /// opens.
        /// </summary>
        public void MenuUyeBilgileri_Click(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(this.Grid.SelectedRows[0].Cells["Id"].Value);
            if (this.Tip == TabloTipi.Emanet)
            {
                Emanet emanet = new Emanet().GetById(id);
                id = emanet.Uye.Id;
            }
            UyeEkleGuncelle frm = new UyeEkleGuncelle(new[] { id }, true) { };
            frm.ShowDialog();
        }
        public void MenuGuncelle_Click(object sender, EventArgs e)
        {
            // Like the right-click menu, it acts only when the parent form is "AnaForm".
            if (this.ParentForm?.Name != "AnaForm") return;

            List<int> idler = new List<int>();
            foreach (DataGridViewRow row in this.Grid.SelectedRows)
            {
                // Uses the first cell of each selected row as its ID, not a column found by name.
                idler.Add(Convert.ToInt32(row.Cells[0].Value));
            }
            switch (this.Tip)
            {
                case TabloTipi.Kitap:
                    new KitapEkleGuncelle(idler.ToArray(), false).ShowDialog();
                    break;
                case TabloTipi.Uye:
                    new UyeEkleGuncelle(idler.ToArray(), false).ShowDialog();
                    break;
                case TabloTipi.Emanet:
                    List<int> acikEmanetIdler = new List<int>();
                    foreach (int i in idler)
                    {
                        // Each loan's state is read again from v_emanet; only loans whose Gecikti
                        // text lacks "Tamamlanmış" go to the return form, which is not opened if
                        // none are left.
                        if (!Database.DtVeriCek("SELECT Gecikti from v_emanet where Id=" + i).Rows[0][0].ToString().Contains("Tamamlanmış")) acikEmanetIdler.Add(i);

                    }
                    if (acikEmanetIdler.Count > 0)
                        new KitapAl(acikEmanetIdler.ToArray()).ShowDialog();
                    break;
                default:
                    break;
            }

        }
        public void MenuSil_Click(object sender, EventArgs e)
        {
            int sayi = this.Grid.SelectedRows.Count;
            if (MessageBox.Show(sayi.ToString() + " adet kaydı silmek istediğinize emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // IDs come from the first cell of each row, in SelectedRows order.
                int[] id = new int[this.Grid.SelectedRows.Count];
                for (int i = 0; i < id.Length; i++)
                {
                    id[i] = Convert.ToInt32(this.Grid.SelectedRows[i].Cells[0].Value);
                }
                switch (this.Tip)
                {
                    case TabloTipi.Kitap:
                        Kitap kitap = new Kitap();
                        // Records are loaded and deleted one at a time; for any type other than
                        // Kitap or Uye no record is deleted.
                        foreach (int item in id) kitap.GetById(item).Delete();
                        break;
                    case TabloTipi.Uye:
                        Uye uye = new Uye();
                        foreach (int item in id) uye.GetById(item).Delete();
                        break;
                    default:
                        break;
                }
                // The deleted records' rows leave the bound table, so the grid and the count follow.
                foreach (DataGridViewRow satir in this.Grid.SelectedRows.Cast<DataGridViewRow>().ToList())
                    AnaForm.SayfaYoneticisi.Table.Rows.Remove(((System.Data.DataRowView)satir.DataBoundItem).Row);
                // Refreshes the page after its table has changed.
                AnaForm.SayfaYoneticisi.SayfayiGuncelle();
            }

        }
        public void MenuYeniKayit_Click(object sender, EventArgs e)
        {
            Form frm = null;
            TabloTipi tip = TabloTipi.Diger;

            if (tip == TabloTipi.Diger)
            {
                if (this.Tip != TabloTipi.Diger)
                    tip = this.Tip;
            }
            // A boxed TabloTipi passed as sender overrides Tip, so callers can open the new-record
            // form of any type; Diger opens nothing.
            if (sender is TabloTipi)
            {
                tip = (TabloTipi)sender;
            }
            switch (tip)
            {
                case TabloTipi.Kitap:
                    new KitapEkleGuncelle().ShowDialog();
                    break;
                case TabloTipi.Uye:
                    new UyeEkleGuncelle().ShowDialog();
                    break;
                case TabloTipi.Emanet:
                    new Formlar.KitapVer().ShowDialog();
                    break;
                default:

                    break;
            }
            frm?.ShowDialog();
            tip = TabloTipi.Diger;
        }
        /// <summary>
        /// Only barcodes exactly 13 characters long are printed: of three selected rows, one with a
        /// 12-character code leaves two to print; if none qualify, a warning is shown instead.
        /// </summary>
        public void MenuBarkodYazdir_Click(object sender, EventArgs e)
        {
            List<string> idler = new List<string>();
            foreach (DataGridViewRow row in this.Grid.SelectedRows)
            {
                if (row.Cells["Barkod"].Value.ToString().Length == 13)
                {
                    idler.Add(row.Cells["Barkod"].Value.ToString());
                }
            }
            if (idler.Count == 0)
            {
                Sabit.MesajGoster("Yazdırılacak barkodlar 13 haneden oluşmalıdır!", Sabit.MesajTipi.Uyari);
                return;
            }
            BarkodYazdir frm = new BarkodYazdir(idler.ToArray());
            frm.ShowDialog();
        }
        /// <summary>
        /// For a loan row, the loan's book ID replaces the row's ID before the book form opens.
        /// </summary>
        public void MenuKitapBilgileri_Click(object sender, EventArgs e)
        {
            int id = Convert.ToInt32(this.Grid.SelectedRows[0].Cells["Id"].Value);
            if (this.Tip == TabloTipi.Emanet)
            {
                Emanet emanet = new Emanet().GetById(this.Grid.SelectedRows[0].Cells["Id"].Value);
                id = emanet.Kitap.Id;
            }
            KitapEkleGuncelle frm = new KitapEkleGuncelle(new[] { id }, true) { };
            frm.ShowDialog();
        }

        private void aramaToolbari1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }

        private void Grid_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Together with the handler below this keeps start ≤ end: each picker's value becomes the
        /// other's limit.
        /// </summary>
        private void dtTarihBaslangic_ValueChanged(object sender, EventArgs e)
        {
            dtTarihBitis.MinDate = dtTarihBaslangic.Value;
        }

        /// <summary>
        /// The end's value is the start's MaxDate, so the start cannot be moved past the end.
        /// </summary>
        private void dtTarihBitis_ValueChanged(object sender, EventArgs e)
        {
            dtTarihBaslangic.MaxDate = dtTarihBitis.Value;
        }

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GrupKutusu = new JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.KryptonOutlookGridGroupBox();
            this.Grid = new Kutuphane.DataGridViewSettings.DataGridOutlook.OzelGridView();
            this.pnlTarihAraligi = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtTarihBitis = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.dtTarihBaslangic = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.pnlTarihAraligi.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrupKutusu
            // 
            this.GrupKutusu.AllowDrop = true;
            this.GrupKutusu.Dock = System.Windows.Forms.DockStyle.Top;
            this.GrupKutusu.Location = new System.Drawing.Point(0, 29);
            this.GrupKutusu.Name = "GrupKutusu";
            this.GrupKutusu.Size = new System.Drawing.Size(936, 46);
            this.GrupKutusu.TabIndex = 0;
            // 
            // Grid
            // 
            this.Grid.AllowDrop = true;
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToOrderColumns = true;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.FillMode = JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.FillMode.None;
            this.Grid.GroupBox = this.GrupKutusu;
            this.Grid.GroupCollection = new JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid.OutlookGridGroupCollection();
            this.Grid.Location = new System.Drawing.Point(0, 75);
            this.Grid.Name = "Grid";
            this.Grid.PreviousSelectedGroupRow = -1;
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowEditingIcon = false;
            this.Grid.ShowLines = false;
            this.Grid.Size = new System.Drawing.Size(936, 358);
            this.Grid.TabIndex = 1;
            this.Grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellContentClick);
            this.Grid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Grid_ColumnAdded);
            this.Grid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.Grid_DataBindingComplete);
            // 
            // pnlTarihAraligi
            // 
            this.pnlTarihAraligi.BackColor = System.Drawing.Color.White;
            this.pnlTarihAraligi.Controls.Add(this.label1);
            this.pnlTarihAraligi.Controls.Add(this.label3);
            this.pnlTarihAraligi.Controls.Add(this.dtTarihBitis);
            this.pnlTarihAraligi.Controls.Add(this.dtTarihBaslangic);
            this.pnlTarihAraligi.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTarihAraligi.Location = new System.Drawing.Point(0, 0);
            this.pnlTarihAraligi.Name = "pnlTarihAraligi";
            this.pnlTarihAraligi.Size = new System.Drawing.Size(936, 29);
            this.pnlTarihAraligi.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(178, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "ve";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(377, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "tarihleri arasındaki veriler";
            // 
            // dtTarihBitis
            // 
            this.dtTarihBitis.CalendarTodayText = "Bugün:";
            this.dtTarihBitis.Location = new System.Drawing.Point(203, 4);
            this.dtTarihBitis.Name = "dtTarihBitis";
            this.dtTarihBitis.Size = new System.Drawing.Size(168, 21);
            this.dtTarihBitis.TabIndex = 2;
            this.dtTarihBitis.ValueNullable = new System.DateTime(3753, 1, 1, 0, 0, 0, 0);
            this.dtTarihBitis.ValueChanged += new System.EventHandler(this.dtTarihBitis_ValueChanged);
            // 
            // dtTarihBaslangic
            // 
            this.dtTarihBaslangic.CalendarTodayDate = new System.DateTime(1900, 3, 6, 0, 0, 0, 0);
            this.dtTarihBaslangic.CalendarTodayText = "Bugün:";
            this.dtTarihBaslangic.Location = new System.Drawing.Point(4, 4);
            this.dtTarihBaslangic.Name = "dtTarihBaslangic";
            this.dtTarihBaslangic.Size = new System.Drawing.Size(168, 21);
            this.dtTarihBaslangic.TabIndex = 0;
            this.dtTarihBaslangic.ValueNullable = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtTarihBaslangic.ValueChanged += new System.EventHandler(this.dtTarihBaslangic_ValueChanged);
            // 
            // DataGridOutlook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.GrupKutusu);
            this.Controls.Add(this.pnlTarihAraligi);
            this.Name = "DataGridOutlook";
            this.Size = new System.Drawing.Size(936, 433);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.pnlTarihAraligi.ResumeLayout(false);
            this.pnlTarihAraligi.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion Designer

        /// <summary>
        /// DoubleBuffered is protected on DataGridView, so a subclass is needed to switch it on and
        /// reduce flicker when the grid repaints.
        /// </summary>
        public class OzelGridView : KryptonOutlookGrid
        {
            public OzelGridView()
            {
                this.DoubleBuffered = true;
            }
        }

        /// <summary>
        /// Diger is the default value of Tip and means a table with no record actions.
        /// </summary>
        public enum TabloTipi
        {
            Kitap,
            Emanet,
            Uye,
            Diger
        }


    }
}
