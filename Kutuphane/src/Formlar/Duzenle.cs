using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WebApi.DAL;
using WebApi.Entities;
using Kutuphane.Siniflar;

namespace Kutuphane.Formlar
{
    public partial class Duzenle : Form
    {
        #region Enumlar
        public enum Sayfa
        {
            Dolap,
            Sinif,
            Tur,
            Yazar,
            Yayinevi
        }
        #endregion

        # region Özellikler
        private UiPanelDugmesi _seciliDugme;
        private ContextMenuStrip _sagTikMenusu;
        Sayfa SeciliSayfa;
        #endregion

        #region Formun DISPLAY ÖZELLİKLERİ
        public Duzenle(Sayfa sayfa)
        {
            InitializeComponent();
            Icon = Sabit._Icon;
            SeciliSayfa = sayfa;
            // Each query returns the id as "No" first and the name second. Delete, edit and shelf
            // code index the columns by these positions.
            btnDolap.SorguCumlesi = "SELECT id as No, ad as [Dolap Adı] FROM dolaplar ORDER BY id";
            btnSinif.SorguCumlesi = "SELECT id as No,ad as [Sınıf Adı] FROM siniflar ORDER BY id";
            btnTur.SorguCumlesi = "SELECT id as No,ad as [Tür Adı] FROM turler ORDER BY id";
            btnYazar.SorguCumlesi = "SELECT id as No,ad as [Yazar Adı] FROM yazarlar ORDER BY id";
            btnYayinevi.SorguCumlesi = "SELECT id as No,ad as [Yayınevi Adı] FROM yayinevleri ORDER BY id";

            veriTablosu.TabloGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            veriTablosu.TabloGridView.AllowUserToAddRows = true;
            veriTablosu.TabloGridView.RowHeadersVisible = true;
            veriTablosu.TabloGridView.ShowEditingIcon = true;
            veriTablosu.TabloGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            veriTablosu.TabloGridView.AllowUserToDeleteRows = true;
            veriTablosu.TabloGridView.ReadOnly = false;
            veriTablosu.TabloGridView.VirtualMode = false;

            veriTablosu.TabloGridView.CellMouseClick += TabloGridView_CellMouseClick;
            veriTablosu.TabloGridView.CellEndEdit += TabloGridView_CellEndEdit;
            veriTablosu.TabloGridView.CellEnter += TabloGridView_CellEnter;

            veriTablosu.TabloGridView.ColumnHeaderMouseClick -= veriTablosu.TabloGridView_ColumnHeaderMouseClick;
            veriTablosu.TabloGridView.KeyDown += TabloGridView_KeyDown;
        }

        private void TabloGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key uses the same path as the context menu and removes every row that has
            // a selected cell.
            if (e.KeyCode == Keys.Delete)
            {
                // Sil işlevini tetikle
                Sil_Click(null, EventArgs.Empty);
            }
        }

        private void TabloGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sadece sağ tıklama işlemini kontrol ediyoruz
            if (e.Button != MouseButtons.Right || e.RowIndex == -1 || e.ColumnIndex == -1)
                return;

            // Sağ tıklanan hücreye ait bir ContextMenuStrip (sağ tıklama menüsü) oluşturuluyor
            // The menu shown before is disposed.
            _sagTikMenusu?.Dispose();
            ContextMenuStrip strip = _sagTikMenusu = new ContextMenuStrip();
            ToolStripMenuItem item = new ToolStripMenuItem("Sil");
            item.Click += Sil_Click; // "Sil" butonunun Click olayı bağlanıyor
            strip.Items.AddRange(new ToolStripItem[] { item });

            // Eğer seçili hücre değilse, o hücreye odaklanıyoruz
            if (!veriTablosu.TabloGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                // Right-clicking an unselected cell makes it the only selection, so "Sil" acts on
                // that cell and not on the earlier selection.
                veriTablosu.TabloGridView.ClearSelection();
                veriTablosu.TabloGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }

            // ContextMenuStrip menüyü fare pozisyonunun bulunduğu yere açıyoruz
            strip.Show(Cursor.Position);
        }
        private void Sil_Click(object sender, EventArgs e)
        {
            // A right click on the current cell starts its edit under Mono. The edit is dropped first:
            // ended after the delete, it would write the deleted name into the row that takes its place.
            veriTablosu.TabloGridView.CancelEdit();
            // Seçili hücreleri, satır numaralarına göre azalan sırada sıralıyoruz
            Dictionary<int, int> dictSatirlar = new Dictionary<int, int>();
            // Cells are taken by descending row index so that the RemoveAt calls below remove the
            // highest rows first and do not shift the indexes of rows still waiting to be removed.
            // The dictionary keeps one entry per row when several cells of the same row are
            // selected.
            foreach (var cell in veriTablosu.TabloGridView.SelectedCells.OfType<DataGridViewCell>().OrderByDescending(x => x.RowIndex))
            {
                // The grid's new row has no record behind it.
                if (dictSatirlar.ContainsKey(cell.RowIndex) || cell.OwningRow.IsNewRow)
                    continue;
                // The id is read from column 0 of the bound table at the grid row's index. This
                // relies on every query putting id first.
                dictSatirlar.Add(cell.RowIndex, Convert.ToInt32(veriTablosu.Tablo.Rows[cell.RowIndex][0]));
                // RowIndex : DataGridview tablosundaki satır numarası
                // Tablo.Rows[].Cells[0].Value = id değeri isim değil. Tablo bilgisinden id değeri alınır
            }

            // Seçili hücrelerin olduğu satırları siliyoruz
            foreach (var item in dictSatirlar)
            {
                switch (SeciliSayfa)
                {
                    case Sayfa.Dolap:
                        // The shelves of the cabinet are deleted before the cabinet itself, so no
                        // shelf row is left with a dolapId that no longer exists.
                        new Raf().DeleteWithSql(new SqlFetchModel("DELETE FROM raflar", new Dictionary<string, string>() { { "dolapId", "@DolapId" } }, new { DolapId = item.Value }));
                        new Dolap().GetById(item.Value).Delete();
                        break;

                    case Sayfa.Sinif:
                        new Sinif().GetById((item.Value)).Delete();
                        break;

                    case Sayfa.Tur:
                        new Tur().GetById((item.Value)).Delete();
                        break;

                    case Sayfa.Yazar:
                        new Yazar().GetById((item.Value)).Delete();
                        break;

                    case Sayfa.Yayinevi:
                        new Yayinevi().GetById((item.Value)).Delete();
                        break;
                }

                // Gridview tablosundan o satırı siliyoruz.
                veriTablosu.Tablo.Rows.RemoveAt(item.Key);
            }

            // Değişiklik bilgisini gösteriyoruz.
            DegisikligiKaydet();
        }

        private void TabloGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Mono's grid enters its new row before binding it, then swaps that row for a bound one; while
            // the row is current the swap cancels the new row and the grid adds a second, empty one. The row
            // above it (none on an empty page) is made current first, so the bound row comes in once. Mono
            // also comes here when the new row is left without a name, and then commits it blank.
            DataGridView grid = veriTablosu.TabloGridView;
            if (grid.Rows[e.RowIndex].IsNewRow && grid.Rows[e.RowIndex].DataBoundItem == null)
            {
                grid.CurrentCell = e.RowIndex > 0 ? grid.Rows[e.RowIndex - 1].Cells[e.ColumnIndex] : null;
                BeginInvoke((Action)BosSatirKaldiysaYenile);
                return;
            }
            // On the cabinet page, moving to another cell reloads the shelves for that row's
            // cabinet.
            if (veriTablosu.TabloGridView.CurrentCell.Value != null && _seciliDugme == btnDolap)
                RaflariGoster();
        }

        private void TabloGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            #region Hücre İçinde Olabilicek Hataları Düzelt
            // Under Mono a row being added still counts as the grid's new row here and reads empty until its DataRowView is committed.
            DataRowView satir = veriTablosu.TabloGridView.CurrentRow?.DataBoundItem as DataRowView;
            satir?.EndEdit();
            // Eğer geçerli hücre null ise veya hücrenin değeri null ise duzenleyemeyi iptal et
            if (veriTablosu.TabloGridView.CurrentCell == null || veriTablosu.TabloGridView.CurrentCell.Value == null || string.IsNullOrEmpty(veriTablosu.TabloGridView.CurrentCell.Value.ToString().Trim()))
            {
                veriTablosu.TabloGridView.CancelEdit();
                BeginInvoke((Action)BosSatirKaldiysaYenile);
                return;
            }
            #endregion
            #region Yeni Satır İse Veri Tabanına Ekliyoruz
            // 'No' değeri boş ise satır yeni eklenmiştir; kaydı ekleyip dönen id değerini 'No' hücresine yazıyoruz
            if (veriTablosu.TabloGridView.Columns.Contains("No") && veriTablosu.TabloGridView.CurrentRow.Cells["No"].Value is null or DBNull)
            {
                // This value is kept only if SeciliSayfa matches no case.
                int yeniId = int.MinValue;
                switch (SeciliSayfa)
                {
                    case Sayfa.Dolap:
                        yeniId = new Dolap { Ad = veriTablosu.TabloGridView.CurrentRow.Cells[1].Value.ToString() }.Add();
                        break;

                    case Sayfa.Sinif:
                        yeniId = new Sinif { Ad = veriTablosu.TabloGridView.CurrentRow.Cells[1].Value.ToString() }.Add();
                        break;

                    case Sayfa.Tur:
                        yeniId = new Tur { Ad = veriTablosu.TabloGridView.CurrentRow.Cells[1].Value.ToString() }.Add();
                        break;

                    case Sayfa.Yazar:
                        yeniId = new Yazar { Ad = veriTablosu.TabloGridView.CurrentRow.Cells[1].Value.ToString() }.Add();
                        break;

                    case Sayfa.Yayinevi:
                        yeniId = new Yayinevi { Ad = veriTablosu.TabloGridView.CurrentRow.Cells[1].Value.ToString() }.Add();
                        break;
                }
                veriTablosu.TabloGridView.CurrentRow.Cells["No"].Value = yeniId;
                // Once the grid has ended its edit, the page's table is read again and the new name is made
                // current.
                int eklenen = veriTablosu.TabloGridView.CurrentRow.Index;
                BeginInvoke((Action)(() => TabloyuYenile(eklenen)));
            }
            #endregion
            #region Yine Aynı Verilere İzin Verilmemesini Sağlıyoruz
            // Eğer hücre boş değil ise mevcut hücrenin değerini al
            // Satır numaralarını kontrol et ve aynı hücreye sahip başka satır olup olmadığını kontrol et
            // Eğer aynı hücreye sahip başka satır varsa, işlemi iptal et
            if (veriTablosu.TabloGridView.CurrentCell.Value != null)
            {
                foreach (DataGridViewRow row in veriTablosu.TabloGridView.Rows)
                {
                    // Names are compared as exact strings within the same column. Case or
                    // surrounding spaces make two names count as different.
                    if (row.Index != e.RowIndex && row.Cells[e.ColumnIndex].Value != null && row.Cells[e.ColumnIndex].Value.ToString() == veriTablosu.TabloGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())
                    {
                        veriTablosu.TabloGridView.CancelEdit();
                        return;
                    }
                }
            }
            #endregion


            #region Seçili Olan Satırın 'NO' değerine göre 'Ad' değerini güncelliyoruz.
            // Column "No" holds the id and column 1 the name, following the SELECT order set in
            // the constructor.
            int id = Convert.ToInt32(veriTablosu.TabloGridView.CurrentRow.Cells["No"].Value);
            string yeniAd = veriTablosu.TabloGridView.CurrentRow.Cells[1].Value.ToString();
            switch (SeciliSayfa)
            {
                case Sayfa.Dolap:
                    Dolap dolap = new Dolap().GetById(id);
                    if (dolap == null) break;
                    dolap.Ad = yeniAd;
                    dolap.Update();
                    break;

                case Sayfa.Sinif:
                    Sinif sinif = new Sinif().GetById(id);
                    if (sinif == null) break;
                    sinif.Ad = yeniAd;
                    sinif.Update();
                    break;

                case Sayfa.Tur:
                    Tur tur = new Tur().GetById(id);
                    if (tur == null) break;
                    tur.Ad = yeniAd;
                    tur.Update();
                    break;

                case Sayfa.Yazar:
                    Yazar yazar = new Yazar().GetById(id);
                    if (yazar == null) break;
                    yazar.Ad = yeniAd;
                    yazar.Update();
                    break;

                case Sayfa.Yayinevi:
                    Yayinevi yayinevi = new Yayinevi().GetById(id);
                    if (yayinevi == null) break;
                    yayinevi.Ad = yeniAd;
                    yayinevi.Update();
                    break;
            }
            #endregion

            // Değişiklikleri Kaydet
            DegisikligiKaydet();
        }

        /// <summary>
        /// Reads the page's table again once the grid's new row is committed, and makes the given row (at most
        /// the last name) current. Mono's DataView reports the committed row a second time, which leaves the
        /// grid a blank last row that Mono takes for its new row: that row is made current as it is, with the
        /// handler that moves off a new row detached, and the new row's edit is closed.
        /// </summary>
        private void TabloyuYenile(int satir)
        {
            DataGridView grid = veriTablosu.TabloGridView;
            grid.CellEnter -= TabloGridView_CellEnter;
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
            YeniSatiriKapat();
            grid.DataSource = veriTablosu.Tablo = Database.DtVeriCek(_seciliDugme.SorguCumlesi);
            grid.PerformLayout();
            grid.CellEnter += TabloGridView_CellEnter;
            if (grid.NewRowIndex > 0)
                grid.CurrentCell = grid.Rows[Math.Min(satir, grid.NewRowIndex - 1)].Cells[1];
        }

        /// <summary>
        /// A row with no id is the grid's new row that Mono committed with no name; the table is read again.
        /// </summary>
        private void BosSatirKaldiysaYenile()
        {
            if (veriTablosu.Tablo.Rows.Cast<DataRow>().Any(x => x.RowState != DataRowState.Deleted && x["No"] is DBNull))
                TabloyuYenile(veriTablosu.TabloGridView.CurrentCellAddress.Y);
        }

        /// <summary>
        /// Mono's grid keeps the edit of its new row open when it is given another table, and then shows that
        /// table's last row as its new row. Bound again under a new binding context while the new row is
        /// current, it closes the edit and opens no other.
        /// </summary>
        private void YeniSatiriKapat()
        {
            if (veriTablosu.TabloGridView.CurrentRow?.IsNewRow == true)
                veriTablosu.TabloGridView.BindingContext = new BindingContext();
        }

        // Eğer Hangi Sayfaya tıkladıysak ona uyarlıyoruz.
        private Sayfa SeciliButonToSayfa()
        {
            // The page is chosen by the control's Name. A renamed button falls through to Dolap.
            switch (_seciliDugme.Name)
            {
                case "btnDolap":
                    return Sayfa.Dolap;

                case "btnSinif":
                    return Sayfa.Sinif;

                case "btnTur":
                    return Sayfa.Tur;

                case "btnYazar":
                    return Sayfa.Yazar;

                case "btnYayinevi":
                    return Sayfa.Yayinevi;
            }
            return Sayfa.Dolap;
        }
        #endregion

        #region Formun Yüklenme Davranışları
        private void Duzenle_Load(object sender, EventArgs e)
        {
            // Without edit rights, every control is hidden and no data is loaded. The form stays
            // open but empty.
            if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.Duzenle))
            {
                Sabit.MesajGoster("Yetkiniz yok", Sabit.MesajTipi.Hata);
                foreach (Control ctrl in this.Controls)
                    ctrl.Visible = false;
                return;
            }

            Sayfa istenenSayfa = SeciliSayfa;
            PanelDugmeleriniAyarla();
            RaflariGoster();

            veriTablosu.TabloGridView.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            veriTablosu.TabloGridView.RowHeadersVisible = true;
            veriTablosu.TabloGridView.BorderStyle = BorderStyle.FixedSingle;
            veriTablosu.TabloGridView.GridColor = Color.Black;

            // Seçili Sayfayı getiriyoruz
            UiPanelDugmesi tiklananDugme;
            // Taken before PanelDugmeleriniAyarla, which sets SeciliSayfa to Dolap.
            switch (istenenSayfa)
            {
                case Sayfa.Dolap:
                    tiklananDugme = btnDolap;
                    break;

                case Sayfa.Sinif:
                    tiklananDugme = btnSinif;
                    break;

                case Sayfa.Tur:
                    tiklananDugme = btnTur;
                    break;

                case Sayfa.Yazar:
                    tiklananDugme = btnYazar;
                    break;

                case Sayfa.Yayinevi:
                    tiklananDugme = btnYayinevi;
                    break;

                default:
                    tiklananDugme = btnDolap;
                    break;

            }
            // When the requested page is Dolap, this call returns early because Dolap was already
            // selected in PanelDugmeleriniAyarla.
            Dugme_Sec(tiklananDugme, EventArgs.Empty);
        }
        #endregion

        #region Butonlara Tıklandığında Olacak Davranış
        private void PanelDugmeleriniAyarla()
        {
            foreach (Control ctrl in splitContainer1.Panel1.Controls)
            {
                var btn = ctrl as UiPanelDugmesi;
                if (btn != null)
                    btn.Click += Dugme_Sec;
            }
            // _seciliDugme is preset to a different button so that the first Dugme_Sec(btnDolap)
            // passes the "same button" check and has a non-null button whose colours it can reset.
            _seciliDugme = btnSinif;
            Dugme_Sec(btnDolap, EventArgs.Empty);
        }

        public void Dugme_Sec(object sender, EventArgs e)
        {
            var tiklananDugme = DugmeParentVer(sender as Control);
            // Clicking the current button again, or a sender that resolves to null, changes
            // nothing.
            if (_seciliDugme == tiklananDugme || tiklananDugme == null) return;
            YeniSatiriKapat();

            #region Diğer butonları eski haline getir
            //Diğer butonları eski haline getir.
            _seciliDugme.BackColor = Color.White;
            // The first child control is taken to be the button's caption.
            _seciliDugme.Controls[0].ForeColor = Color.Black;
            #endregion

            #region Tıklanan butonu seçilen hale getirip seçili değişkeninin içine koy
            tiklananDugme.BackColor = Color.DodgerBlue;
            tiklananDugme.Controls[0].ForeColor = Color.WhiteSmoke;
            _seciliDugme = tiklananDugme;
            SeciliSayfa = SeciliButonToSayfa();
            #endregion

            #region Arama kutusunu temizlemek ve verileri çekip gridview'e göstermek
            veriTablosu.AramaKutusu.textBox_search.Text = string.Empty;
            veriTablosu.AramaKutusu.textBox_search_Leave(sender, EventArgs.Empty);

            this.Text = "Düzenle: " + tiklananDugme.Ad;
            lblAd.Text = (tiklananDugme.Ad + " Düzenle").ToUpper();
            veriTablosu.Tablo = Database.DtVeriCek(tiklananDugme.SorguCumlesi);

            // The cabinet page is never left empty. A placeholder cabinet is inserted and the
            // table is reloaded, so the shelf panel always has a cabinet to attach to.
            if (SeciliSayfa == Sayfa.Dolap && (veriTablosu.Tablo == null || veriTablosu.Tablo.Rows.Count == 0))
            {
                // Eğer dolap sayfası boşsa, dolaba 1 adet dolap ( Yeni Dolap ) koyalım
                new Dolap { Ad = "Yeni Dolap" }.Add();
                veriTablosu.Tablo = Database.DtVeriCek(tiklananDugme.SorguCumlesi);
            }

            // Kolonlar yüklendiğinde 'No' kolonu gizleniyor; the handler is attached once.
            veriTablosu.TabloGridView.DataBindingComplete -= NoKolonunuGizle;
            veriTablosu.TabloGridView.DataBindingComplete += NoKolonunuGizle;
            #endregion

            // The shelf box belongs only to the cabinet page and the grade buttons only to the
            // class page.
            gboxRaf.Visible = tiklananDugme == btnDolap;
            pnlSinifArtirDusur.Visible = tiklananDugme == btnSinif;
            lblDurum.Visible = false;

            if (veriTablosu.TabloGridView.Columns["No"] == null)
                return;

            veriTablosu.TabloGridView.Columns["No"].Visible = false;
        }

        private void NoKolonunuGizle(object sender, DataGridViewBindingCompleteEventArgs args)
        {
            // Eğer 'No' adlı bir kolon varsa içindeki veriyi gösterme
            if (!veriTablosu.TabloGridView.Columns.Contains("No"))
                return;
            veriTablosu.TabloGridView.Columns["No"].ReadOnly = true;
            veriTablosu.TabloGridView.Columns["No"].Visible = false;
        }

        private UiPanelDugmesi DugmeParentVer(Control tiklananDugme)
        {
            if (tiklananDugme == null) return null;
            // A click on a child inside the button arrives with the child as sender. Only one
            // level up is checked, and the cast expects that parent to be a UiPanelDugmesi.
            if (tiklananDugme is not UiPanelDugmesi)
                tiklananDugme = tiklananDugme.Parent;
            return (UiPanelDugmesi)tiklananDugme;
        }
        #endregion

        #region Raflar
        /// <summary>
        /// The shelf box is first reset to the "choose a cabinet" state with all buttons disabled,
        /// then filled only when a cabinet row is current.
        /// </summary>
        private void RaflariGoster()
        {
            gboxRaf.ForeColor = Color.Red;
            gboxRaf.Text = $"Dolap Seçimi Yapın!";
            RafButonlariniAktifEt(false, false, false);

            //Raf listeleri boş olduğu için; raf ayarları kısmını boşaltalım
            lstRaflar.DataSource = null;

            //Eğer bir dolap seçili değilse, rafları göstermeye gerek yok
            if (veriTablosu.TabloGridView.CurrentCell == null || veriTablosu.TabloGridView.CurrentCell.Value is DBNull)
                return;

            // Eğer bir dolap seçilimişse raflar listesini doldur
            if (veriTablosu.TabloGridView.SelectedCells.Count > 0)
            {
                gboxRaf.Text = $"Raf Düzenle : [{veriTablosu.TabloGridView.CurrentRow.Cells[1].Value}]";
                gboxRaf.ForeColor = Color.Black;

                // The cabinet id is an int parsed from the grid, so only a number is placed into
                // the query.
                DataTable raflar = Database.DtVeriCek($"Select id,ad from raflar where dolapid={SeciliDolapId()} order by ad");
                lstRaflar.DisplayMember = "ad";
                lstRaflar.ValueMember = "id";
                lstRaflar.DataSource = raflar;

                // Update and delete are enabled only when the list has a selected shelf. Adding is
                // enabled whenever a cabinet is chosen.
                if (lstRaflar.SelectedItems.Count > 0)
                    RafButonlariniAktifEt(true, true, true);
                else
                    RafButonlariniAktifEt(true, false, false);
            }
        }

        private void RafButonlariniAktifEt(bool yeni, bool guncelle, bool sil)
        {
            btnYeniRaf.Enabled = yeni;
            btnRafGuncelle.Enabled = guncelle;
            btnRafSil.Enabled = sil;
        }

        private void RafEkle()
        {
            if (veriTablosu.TabloGridView.CurrentCell == null || veriTablosu.TabloGridView.CurrentCell.Value is DBNull)
                return;

            //Seçili olan dolap idsini alıyoruz
            int dolapId = SeciliDolapId();

            //Yeni eklenen raf adı
            string rafAdi = txtRaf.Text;

            // The new shelf is tied to the cabinet by id alone. The name is taken as typed,
            // limited to 11 characters by the text box.
            new Raf { Ad = rafAdi, Dolap = new Dolap { Id = dolapId } }.Add();

            // Raflar listeleri yenilendiği için raf ayarlarını eski haline getirelim.
            RaflariGoster();
            txtRaf.Text = "";
            txtRaf.Focus();
        }
        private void RafGuncelle()
        {
            if (lstRaflar.SelectedItems.Count <= 0)
                return;

            //Dolap Seçili rafı güncelle
            string id = lstRaflar.SelectedValue.ToString();
            // The shelf id is passed as the list's selected value in string form.
            Raf raf = new Raf().GetById(id);
            raf.Ad = txtRaf.Text.Trim();
            raf.Update();

            // Raflar listesi yenilendiği için raf ayarlarını eski haline getirelim.
            RaflariGoster();
        }
        private void RafSil()
        {
            //Seçili bir raf yoksa geri dön
            if (lstRaflar.SelectedItems.Count <= 0)
                return;

            //Dolap Seçili rafı sil
            new Raf().GetById(Convert.ToInt32(lstRaflar.SelectedValue.ToString())).Delete();

            // Raflar listesi yenilendiği için raf ayarlarını eski haline getirelim.
            RaflariGoster();
        }
        private int SeciliDolapId()
        {
            // Column 0 is the hidden "No" column, which holds the cabinet id.
            return int.Parse(veriTablosu.TabloGridView.CurrentRow.Cells[0].Value.ToString());
        }
        #endregion

        #region Durum Etiketi İşlemleri

        private void DegisikligiKaydet()
        {
            // This commits any edit still open in the grid before the status label is shown.
            veriTablosu.TabloGridView.EndEdit();
            lblDurum.Text = "Değişiklik kayıt edildi.";
            lblDurum.Visible = true;
            // The timer hides the label after its 2000 ms interval and then stops itself.
            tmrYanSon.Start();
        }

        private void tmrYanSon_Tick(object sender, EventArgs e)
        {
            lblDurum.Visible = false;
            tmrYanSon.Stop();
        }

        #endregion
        #region Raflar Metodları
        private void btnYeniRaf_Click(object sender, EventArgs e)
        {
            RafEkle();
        }

        private void btnRafGuncelle_Click(object sender, EventArgs e)
        {
            RafGuncelle();
        }

        private void btnRafSil_Click(object sender, EventArgs e)
        {
            RafSil();
        }

        private void lstRaflar_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView item = lstRaflar.SelectedItem as DataRowView;
            // Index 1 is the "ad" column. With no selection the text box is cleared.
            txtRaf.Text = item?[1].ToString();
        }
        #endregion

        private void btnSinif_Load(object sender, EventArgs e)
        {

        }
        #region Sınıfların Değiştirilmesi
        private void btnSinifUst_Click(object sender, EventArgs e)
        {
            SinifDegistir(false);
        }

        private void SinifDegistir(bool sinifDusur)
        {
            // The second column is the class name text. Its number is moved up or down for every
            // reader.
            DataTable dtOkuyucuBilgileri = Database.DtVeriCek("SELECT ID,Sınıfı FROM v_okuyucular");
            int degisenSayisi = 0, toplamSayisi = dtOkuyucuBilgileri.Rows.Count;
            System.Text.StringBuilder sbQuery = new();

            foreach (DataRow row in dtOkuyucuBilgileri.Rows)
            {
                // Only the first run of digits is read. For example, "11-B" gives "11".
                string sinifi = System.Text.RegularExpressions.Regex.Match(row[1].ToString(), @"\d+").Value;
                // Eight digits at most also keeps int.Parse in range: 99,999,999 is below
                // int.MaxValue.
                if (!(string.IsNullOrEmpty(sinifi)) && sinifi.Length <= 8)  // 8 karakterden uzun olan sayılar genelde tc numaradır.
                {
                    int sinifiInt = int.Parse(sinifi); //Örneğin 9-A sınıfı var ise 9 kısmını alalım
                    // There is no lower or upper bound. Going down from 1 gives 0, and going up
                    // from 12 gives 13.
                    sinifiInt = sinifDusur ? sinifiInt - 1 : sinifiInt + 1; //Bir üst ya da alt sınıfa geçeceği için 1 arttırıyor ya da azaltıyoruz.
                    // Every run of digits in the name is replaced, not only the first. For
                    // example, "9-A2" going up becomes "10-A10". Quotes are doubled so the name
                    // stays inside the SQL string literal.
                    string yeniSinif = System.Text.RegularExpressions.Regex.Replace(row[1].ToString(), @"\d+", sinifiInt.ToString()).Trim().Replace("'", "''"); //Yeni sınıfla değiştirecek
                    // The class is inserted only when no row has exactly this name, so repeated
                    // runs do not add duplicates.
                    sbQuery.Append("INSERT INTO siniflar(ad) SELECT '" + yeniSinif +
                                    "' WHERE NOT EXISTS(SELECT 1 FROM siniflar WHERE ad = '" + yeniSinif + "');"); //sınıf yoksa sınıflar tablomuza ekleyelim
                    sbQuery.Append("UPDATE okuyucular SET sinifi = (SELECT id FROM siniflar WHERE ltrim(rtrim(ad))='" + yeniSinif +
                                    "') WHERE id = " + row[0]?.ToString() + ";"); //Okuyucunun sınıfını değiştirelim
                    // This counts readers whose statements were added to the batch, not rows the
                    // database actually changed.
                    degisenSayisi++;
                }
            }
            // All statements built above go to the database in one call.
            Database.SqlIsle(sbQuery.ToString());
            Sabit.MesajGoster($"{toplamSayisi} adet öğrenciden {degisenSayisi} adet öğrencinin sınıfı değiştirildi. Eklenemeyen öğrencilerin sınıfları sayı içermiyor olabilir.", Sabit.MesajTipi.Basarili);
        }
        private void btnSinifAlt_Click(object sender, EventArgs e)
        {
            SinifDegistir(true);
        }
        #endregion
    }
}
