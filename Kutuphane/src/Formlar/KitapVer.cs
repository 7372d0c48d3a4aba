/*
 * Runs the form for lending library books to a member. The constructor checks the lending
 * permission and loads the books whose status is 'Kütüphane' into the grid control. When that
 * control's background load finishes, the saved grid layout is restored and any preselected member
 * or books passed in through GelenIdler are applied. Checked books are tracked by id in
 * seciliIdler, which stays the source of truth while the grid is sorted, searched or rebound.
 * btnTamam_Click checks the member's history, writes one loan per selected book and marks each
 * book as with a reader. It also removes the book from the list and mirrors the new loan into the
 * main page's loans table when that table is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Kutuphane.Kullanici_Denetimleri;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using WebApi.DAL;
using WebApi.Entities;

namespace Kutuphane.Formlar
{
    public class KitapVer : Form
    {
        /// <summary>
        /// Tells EklenecekKontrolu how to read GelenIdler: Uye takes its first element as a member
        /// id, Kitap treats every element as a book id to pre-check, and Yok applies nothing.
        /// </summary>
        public enum Eklenecekler
        {
            Uye, Kitap, Yok
        }

        /// <summary>
        /// Ids handed in before the form loads; left null, nothing is preselected.
        /// </summary>
        public int[] GelenIdler;

        public Eklenecekler Eklenecek;
        /// <summary>
        /// Ids of the checked books, read from each row's second cell (index 1) once the checkbox
        /// column sits at index 0; the grid's checkboxes and green rows are repainted from this
        /// list, never the other way round.
        /// </summary>
        List<int> seciliIdler = new List<int>();
        /// <summary>
        /// Member who will receive the books; null until one is chosen, and reset to null after
        /// each successful lending.
        /// </summary>
        Uye _uye;

        public KitapVer()
        {
            Icon = Sabit._Icon;
            InitializeComponent();

            // Without the permission every control is hidden and the method returns before the
            // table is loaded or the load-completed handler is attached, so the form shows nothing
            // usable; Load still runs afterwards.
            if (Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapVerme) == false)
            {
                Sabit.MesajGoster("Yetkiniz yok", Sabit.MesajTipi.Hata);

                foreach (Control item in Controls)
                {
                    item.Visible = false;
                }

                return;
            }

            const string sqlCode = "SELECT * from v_kitaplar WHERE Durum='Kütüphane'";
            uiVeriTablosu1.Tablo = Database.DtVeriCek(sqlCode);
            // The layout restore, the empty-state panel and the preselection all wait for this
            // event, because the rows exist only after the background load completes.
            uiVeriTablosu1.veriTablosuArkaci.RunWorkerCompleted += VeriTablosuArkaci_RunWorkerCompleted;
            _uye = null;
        }

        private void VeriTablosuArkaci_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reapplies the column layout that KitapVer_FormClosing saves to the same file.
            DataGridAyarYoneticisi.DgDurumlariYerlestir(uiVeriTablosu1.TabloGridView, "Tablo_KitapVer.json", false);

            // The grid control is hidden so the empty-state control docked in the same area shows;
            // its button opens the new-book dialog.
            if (uiVeriTablosu1.Tablo.Rows.Count == 0)
            {
                uiVeriTablosu1.Visible = false;

                uiBosDatagrid1.LblBaslik.Text = "Verilebilecek hiç kitap yok.";
                uiBosDatagrid1.LblAciklama.Text = "Tüm kitaplarınız okuyucularda, kayıp veya hiç kitap eklemediniz. Önce kitabı geri almalısınız veya hemen yeni bir kitap ekleyebilirsiniz.";
                uiBosDatagrid1.BtnButon.Click += BtnButon_Click;
            }

            EklenecekKontrolu();

            if (Settings.Default.HemenUyeSecimAcilsin)
            {
                btnSec.PerformClick();
            }
        }

        /// <summary>
        /// Applies GelenIdler once the rows exist; does nothing when GelenIdler is null.
        /// </summary>
        private void EklenecekKontrolu()
        {
            if (GelenIdler == null)
            {
                return;
            }

            if (Eklenecek == Eklenecekler.Uye)
            {
                // Only the first id is used for a member, so a longer array adds nothing here.
                _uye = new Uye().GetById(GelenIdler[0]);
                UyeKutusunuDoldur();

                uiVeriTablosu1.AramaKutusu.textBox_search.Focus();
            }
            else if (Eklenecek == Eklenecekler.Kitap)
            {
                var seciliSayi = 0;
                foreach (DataGridViewRow row in uiVeriTablosu1.TabloGridView.Rows)
                {
                    // Convert.ToInt32 turns a null cell into 0, so a row without an id matches
                    // only if GelenIdler contains 0.
                    if (Array.IndexOf(GelenIdler, Convert.ToInt32(row.Cells["ID"]?.Value)) != -1)
                    {
                        seciliSayi++;

                        // The list is updated from the box's value before it flips, the same order
                        // SecimiTersineCevir uses.
                        SatiriListedeKontrolEt(row);

                        if (row.Cells[0].Value == null)
                        {
                            row.Cells[0].Value = true;
                        }
                        else
                        {
                            row.Cells[0].Value = !((bool)row.Cells[0].Value);
                        }

                        // Stops scanning once as many rows matched as ids were passed, e.g.
                        // GelenIdler {5, 9} ends the loop at the second match; a repeated id such
                        // as {5, 5} matches once, so the whole grid is scanned.
                        if (seciliSayi >= GelenIdler.Length)
                        {
                            break;
                        }
                    }
                }
            }
        }

        private void BtnButon_Click(object sender, EventArgs e)
        {
            YeniKitapEkle();
        }

        /// <summary>
        /// Opens the add-book dialog and, when it closes with OK, reloads the library books and
        /// shows the grid again in case it was hidden as empty.
        /// </summary>
        private void YeniKitapEkle()
        {
            using (var form = new KitapEkleGuncelle())
            {
                form.EkleninceKapat();
                var sonuc = form.ShowDialog();

                if (sonuc == DialogResult.OK)
                {
                    const string sqlCode = "SELECT * from v_kitaplar WHERE Durum='Kütüphane'";
                    uiVeriTablosu1.Tablo = Database.DtVeriCek(sqlCode);
                    uiVeriTablosu1.Visible = true;
                }
            }
        }

        private void KitapVer_Load(object sender, EventArgs e)
        {
            // Default due date is now plus the configured number of days; the minimum stops
            // picking a day before today.
            dtGetirilmesiGereken.Value = DateTime.Now.AddDays(Convert.ToDouble(Settings.Default.VarsayilanGeriGetirmeli));
            dtGetirilmesiGereken.MinDate = DateTime.Today;
            // Called by hand so the tooltip and window title show the default due date before the
            // user changes it.
            dtGetirilmesiGereken_ValueChanged(null, EventArgs.Empty);

            // The grid is made editable but every existing column is locked, so only the checkbox
            // column inserted below, which keeps ReadOnly false, can be edited.
            uiVeriTablosu1.TabloGridView.ReadOnly = false;
            foreach (DataGridViewColumn item in uiVeriTablosu1.TabloGridView.Columns)
            {
                item.ReadOnly = true;
            }
            uiVeriTablosu1.TabloGridView.VirtualMode = false;
            uiVeriTablosu1.TabloGridView.CellMouseClick += TabloGridView_CellMouseClick;

            var cbcol = new DataGridViewCheckBoxColumn
            {
                Name = "Secim",
                HeaderText = "Seçim",
                Width = 50,
                ReadOnly = false,
                FillWeight = 10,
            };

            uiVeriTablosu1.TabloGridView.Columns.Insert(0, cbcol);
            uiVeriTablosu1.TabloGridView.CellContentClick += TabloGridView_CellContentClick;
            uiVeriTablosu1.TabloGridView.Sorted += TabloGridView_Sorted;
            uiVeriTablosu1.TabloGridView.CellDoubleClick += TabloGridView_CellDoubleClick;
            uiVeriTablosu1.TabloGridView.KeyDown += TabloGridView_KeyDown;
            uiVeriTablosu1.TabloGridView.DataBindingComplete += TabloGridView_DataBindingComplete;
        }

        /// <summary>
        /// Rebinding rebuilds the rows, so the checks are repainted from seciliIdler.
        /// </summary>
        private void TabloGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            TekrarSec();
        }

        private void TabloGridView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TabloGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            SecimiTersineCevir();
        }

        /// <summary>
        /// Sorting reorders rows and loses the checkbox state, so it is rebuilt from seciliIdler.
        /// </summary>
        private void TabloGridView_Sorted(object sender, EventArgs e)
        {
            TekrarSec();
        }

        /// <summary>
        /// Resets every row to unchecked and white, then checks and greens the rows whose id is in
        /// seciliIdler; this makes the list, not the grid, decide what is selected.
        /// </summary>
        private void TekrarSec()
        {
            foreach (DataGridViewRow row in uiVeriTablosu1.TabloGridView.Rows)
            {
                uiVeriTablosu1.TabloGridView.Rows[row.Index].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                uiVeriTablosu1.TabloGridView.Rows[row.Index].Cells[0].Value = false;

                if (seciliIdler.IndexOf(Convert.ToInt32(row.Cells[1].Value, CultureInfo.InvariantCulture)) != -1)
                {
                    uiVeriTablosu1.TabloGridView.Rows[row.Index].Cells[0].Value = true;
                    uiVeriTablosu1.TabloGridView.Rows[row.Index].DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Reacts only to clicks on the checkbox column's cells, ignoring the header row (index
        /// -1).
        /// </summary>
        private void TabloGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0 || e.RowIndex == -1)
            {
                return;
            }

            DataGridViewRow _selectedRow = uiVeriTablosu1.TabloGridView.Rows[e.RowIndex];
            SatiriListedeKontrolEt(_selectedRow);
        }

        private void TabloGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex == -1)
            {
                return;
            }

            // A new menu is built on every right-click, and the one before it disposed. Its action
            // applies to all selected rows, not only the clicked one.
            _sagTikMenusu?.Dispose();
            var cms = _sagTikMenusu = new ContextMenuStrip();
            var menuitemSecimTersineCevir = new ToolStripMenuItem("Seçimi Tersine Çevir");
            menuitemSecimTersineCevir.Click += Secim_Click;
            cms.Items.AddRange(new ToolStripItem[] { menuitemSecimTersineCevir });
            cms.Show(Cursor.Position);
        }

        private void Secim_Click(object sender, EventArgs e)
        {
            SecimiTersineCevir();
        }

        /// <summary>
        /// Flips every selected row: the list is updated from the old box value first, then the box
        /// is inverted, with a null box counting as unchecked and becoming true.
        /// </summary>
        private void SecimiTersineCevir()
        {
            foreach (DataGridViewRow _selectedRow in uiVeriTablosu1.TabloGridView.SelectedRows)
            {
                SatiriListedeKontrolEt(_selectedRow);
                if (_selectedRow.Cells[0].Value == null)
                {
                    _selectedRow.Cells[0].Value = true;
                }
                else
                {
                    _selectedRow.Cells[0].Value = !((bool)_selectedRow.Cells[0].Value);
                }
            }
        }

        /// <summary>
        /// Syncs one row's id with seciliIdler from the box's value before it changes: an unchecked
        /// or null box adds the id and paints the row green. Otherwise a listed id is removed and
        /// the row turns white. A checked box whose id is not listed changes nothing.
        /// </summary>
        private void SatiriListedeKontrolEt(DataGridViewRow satir)
        {
            DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)satir.Cells[0];
            if (chkCell.Value == null || !(Boolean)chkCell.Value)
            {
                if (seciliIdler.IndexOf(Convert.ToInt32(satir.Cells[1].Value, CultureInfo.InvariantCulture)) == -1)
                {
                    seciliIdler.Add(Convert.ToInt32(satir.Cells[1].Value, CultureInfo.InvariantCulture));
                    satir.DefaultCellStyle.BackColor = System.Drawing.Color.LightGreen;
                    return;
                }
            }

            if (seciliIdler.IndexOf(Convert.ToInt32(satir.Cells[1].Value, CultureInfo.InvariantCulture)) != -1)
            {
                seciliIdler.Remove(Convert.ToInt32(satir.Cells[1].Value, CultureInfo.InvariantCulture));
                satir.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// The new-member dialog also chooses that member when it closes with OK.
        /// </summary>
        private void btnYeni_Click(object sender, EventArgs e)
        {
            using (var form = new UyeEkleGuncelle(true))
            {
                var sonuc = form.ShowDialog();

                if (sonuc == DialogResult.OK)
                {
                    _uye = new Uye().GetById(form.EklenenId);
                    UyeKutusunuDoldur();
                }
            }
        }

        /// <summary>
        /// Also wired to the SEÇ button and the Enter key; a member chosen with OK sends focus to
        /// the book search box.
        /// </summary>
        private void txtSeciliUye_DoubleClick(object sender, EventArgs e)
        {
            using (var form = new UyeSec())
            {
                var sonuc = form.ShowDialog();

                if (sonuc == DialogResult.OK)
                {
                    _uye = new Uye().GetById(form.SecilenUyeId);
                    UyeKutusunuDoldur();

                    uiVeriTablosu1.AramaKutusu.textBox_search.Focus();
                }
            }
        }

        private void UyeKutusunuDoldur()
        {
            // The TC number is shown only with the TcGor permission, otherwise the text starts
            // with a space; this text is reused in the success message.
            string tc = Kullanici.AktifKullanici.YetkisiVarMi(Yetki.TcGor) ? _uye.TC : string.Empty;
            txtSeciliUye.Text = tc + " " + _uye.Adi + " " + _uye.Soyadi;
            txtSeciliUye.BackColor = System.Drawing.Color.LightGreen;
        }

        private void txtSeciliUye_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSeciliUye_DoubleClick(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds the due-date text from whole days: the picker value keeps the time of day, so
        /// TimeSpan.Days truncates. For example, today at 14:30 gives 0, "Bugün"; now plus 14 days
        /// gives 14, "14 gün sonra geri getirilmeli".
        /// </summary>
        private void dtGetirilmesiGereken_ValueChanged(object sender, EventArgs e)
        {
            var gunFarki = dtGetirilmesiGereken.Value - DateTime.Today;
            var newText = gunFarki.Days + " gün sonra";

            if (gunFarki.Days == 0)
            {
                newText = "Bugün";
            }
            else if (gunFarki.Days == 1)
            {
                newText = "Yarın";
            }
            else if (gunFarki.Days == 2)
            {
                newText = "Öbür gün";
            }
            newText += " geri getirilmeli";

            // The tooltip on the date picker is read back in the success message of
            // btnTamam_Click.
            bilgiKutusu.SetToolTip(dtGetirilmesiGereken, newText);
            bilgiKutusu.SetToolTip(btnTamam, newText);

            Text = "Kitap Ver - " + newText;
        }

        /// <summary>
        /// Clears the selection and member after a lending; TekrarSec then unchecks and whitens all
        /// rows.
        /// </summary>
        private void AlanlariTemizle()
        {
            seciliIdler.Clear();

            txtSeciliUye.Text = "Üye seçin veya yeni bir üye ekleyin ->";
            txtSeciliUye.BackColor = System.Drawing.Color.White;
            _uye = null;

            TekrarSec();
        }

        /// <summary>
        /// Lends each selected book to the chosen member after showing warning prompts. Either
        /// prompt answered with anything but Yes returns with the member and selection kept.
        /// </summary>
        private void btnTamam_Click(object sender, EventArgs e)
        {
            pnlBildirim.Visible = true;
            if (_uye == null || seciliIdler.Count <= 0)
            {
                PanelYazisi(System.Drawing.Color.Tomato, "Üye seçimi yapmadınız veya hiç kitap seçimi yapmadınız!");
            }
            else
            {
                // Each group yields one row with a count in only its own column and null in the
                // rest. A member with two loans of hasardurum 1 and one of 2 gets rows (2, null,
                // null) and (null, 1, null), summed below to 2 damaged and 1 lost.
                const string sqlSelect = @"
                SELECT 
                CASE emanet.hasardurum WHEN 1 THEN count(*) END AS HASARLI,
                CASE emanet.hasardurum WHEN 2 THEN count(*) END AS KAYIP,
                CASE WHEN emanet.hasardurum not in (1,2)  THEN count(*) END AS HASARSIZ
                from emanet, kitaplar 
                WHERE emanet.kitapID=kitaplar.id AND emanet.okuyucuID=@okuyucuId 
                GROUP BY (CASE emanet.hasardurum WHEN 1 THEN 'HASARLI' WHEN 2 THEN 'KAYIP' ELSE 'HASARSIZ' END)";
                var olmusKitaplar = Database.DtVeriCek(sqlSelect, new List<SQLiteParameter>() { new SQLiteParameter("@okuyucuId", _uye.Id) });

                int hasarSayisi = 0;
                int kayipSayisi = 0;
                foreach (DataRow satir in olmusKitaplar.Rows)
                {
                    hasarSayisi += Convert.ToInt32(satir["HASARLI"] is DBNull ? 0 : satir["HASARLI"], CultureInfo.InvariantCulture);
                    kayipSayisi += Convert.ToInt32(satir["KAYIP"] is DBNull ? 0 : satir["KAYIP"], CultureInfo.InvariantCulture);
                }
                olmusKitaplar.Dispose();

                //üye şuanda kitap götürmüş mü?
                const string sqlCode = "SELECT count(*) FROM emanet,kitaplar WHERE emanet.kitapID = kitaplar.id AND emanet.okuyucuID=@okuyucuId AND emanet.bitisTarihi ISNULL";
                // A count query always returns one row, so Rows[0][0] is the number of loans with
                // no end date, the books the member holds now.
                var kitapSayisi = Convert.ToInt32(Database.DtVeriCek(sqlCode, new List<SQLiteParameter>() { new SQLiteParameter("@okuyucuId", _uye.Id) }).Rows[0][0]);

                //üyenin eski sorunlu kitapları varsa ceza mahiyetinde böyle bir onay boxı çıksın
                if (hasarSayisi + kayipSayisi > 0 && MessageBox.Show("Seçtiğiniz üye belirtilen sorunlara sebep olmuş yine de kitap verilsin mi?\n\n" +
                    "Bu üyenin hasar verdiği kitap sayısı\t: " + hasarSayisi.ToString() + "\nBu üyenin kaybettiği kitap sayısı\t: " + kayipSayisi.ToString(),
                    "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }

                //üye halihazırda bi kitapta varsa tekrar vermeye çalıştığımız zaman başka bi soru daha çıkacak
                if (kitapSayisi > 0 && MessageBox.Show("Seçtiğiniz üyede şuanda " + kitapSayisi.ToString() + " adet kitap bulunuyor yine de kitap verilsin mi?",
                    "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }

                // Each book gets its own loan record; Add returns the new loan's id, used below as
                // the main page row's ID.
                foreach (var kitapId in seciliIdler)
                {
                    var kitap = new Kitap().GetById(kitapId);

                    var emanetId = new Emanet
                    {
                        Kitap = kitap,
                        Uye = _uye,
                        BaslangicTarihi = DateTime.Now,
                        GetirilmesiGereken = dtGetirilmesiGereken.Value,
                        Kullanici = Kullanici.AktifKullanici
                    }.Add();

                    // The status change takes the book out of the 'Kütüphane' set this form lists.
                    kitap.KitapDurum = Kitap.KitapDurumu.Okuyucu;
                    kitap.Update();

                    // The lent book leaves the form's list, which holds only the books at the
                    // library.
                    foreach (DataRow satir in uiVeriTablosu1.Tablo.Select("ID=" + kitapId))
                    {
                        uiVeriTablosu1.Tablo.Rows.Remove(satir);
                    }

                    // The new loan is added only when the main page is showing the loans table, so
                    // that view updates without a reload; Gecikti is "Hayır" and the damage state
                    // "Hasarsız" because the loan starts now.
                    if (AnaForm.SayfaYoneticisi.DataGridOutlook.Tip == DataGridViewSettings.DataGridOutlook.TabloTipi.Emanet &&
                        AnaForm.SayfaYoneticisi.Table?.Columns?.Count > 0) //Normalde datatable'ın tamamı close edilirken column'lar da siliniyor. Fakat ilk kapama oluyor sonrasında kapanmıyor.
                    {
                        DataRow row = AnaForm.SayfaYoneticisi.Table.NewRow();
                        row["ID"] = emanetId;
                        row["Gecikti"] = "Hayır";
                        row["TC"] = _uye.TC;
                        row["Barkod"] = kitap.Barkod;
                        row["ISBN"] = kitap.Isbn;
                        row["Kitap"] = kitap.KitapAdi;
                        row["Yazar"] = kitap.Yazar?.Ad;
                        row["Yayınevi"] = kitap.Yayinevi?.Ad;
                        row["Basım Yılı"] = kitap.BasimYili;
                        row["Sayfa Sayısı"] = kitap.SayfaSayisi;
                        row["Kitap Türü"] = String.Join(",", kitap.GetTurler());
                        row["Kitap Gruplandırma"] = kitap.OzelAlan;
                        row["Ekleyen"] = Kullanici.AktifKullanici.Ad;
                        row["Üye Gruplandırma"] = _uye.OzelAlan;
                        row["Adı"] = _uye.Adi;
                        row["Soyadı"] = _uye.Soyadi;
                        row["Sınıfı"] = _uye.Sinif?.Ad;
                        row["Numara"] = _uye.Numarasi;
                        row["Verildi"] = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                        row["Geri Gelmeli"] = dtGetirilmesiGereken.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                        row["Hasar Durumu"] = "Hasarsız";
                        AnaForm.SayfaYoneticisi.Table.Rows.Add(row);

                        AnaForm.SayfaYoneticisi.SayfayiGuncelle();
                    }
                }

                // Built before AlanlariTemizle because it reads txtSeciliUye.Text,
                // seciliIdler.Count and the due-date tooltip, which the clearing resets.
                PanelYazisi(System.Drawing.Color.SeaGreen, txtSeciliUye.Text + " olarak kayıtlı üyeye " + seciliIdler.Count + " adet kitap verildi. Kitaplar " + bilgiKutusu.GetToolTip(dtGetirilmesiGereken).ToLower() + ".");
                AlanlariTemizle();
            }
        }
        private void PanelYazisi(System.Drawing.Color renk, string yazi)
        {
            pnlBildirim.Visible = true;
            pnlBildirim.BackColor = renk;
            lblDurum.Text = yazi;
        }

        private void TextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            TekrarSec();
        }




        #region QrCorde Okutma
        /// <summary>
        /// Time of the last key press, used to tell the fast keys of a barcode scanner from typing.
        /// </summary>
        DateTime _lastKeystroke = new DateTime(0);
        /// <summary>
        /// Characters gathered since the last gap longer than the configured limit.
        /// </summary>
        List<char> _barcode = new List<char>(30);

        /// <summary>
        /// Receives every key through KeyPreview. Keys arriving within BarkodMiliSaniye of each
        /// other build one barcode, and Enter closes it once the buffer, Enter included, holds at
        /// least BarkodMinimumKarakter characters. A shorter Enter stays in the buffer until the
        /// next gap clears it.
        /// </summary>
        private void KitapVer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Settings.Default.BarkodAramasi == false)
            {
                return;
            }

            // öncesi zamandan büyükse barkodu sil
            if ((DateTime.Now - _lastKeystroke).TotalMilliseconds > (int)Settings.Default.BarkodMiliSaniye)
            {
                _barcode.Clear();
            }

            _barcode.Add(e.KeyChar);
            _lastKeystroke = DateTime.Now;

            if (e.KeyChar == '\r' && _barcode.Count >= (int)Settings.Default.BarkodMinimumKarakter)
            {
                //numerik olmayan karakterleri sil
                for (int i = _barcode.Count - 1; i >= 0; i--)
                {
                    // A single character parses as an int only if it is a digit, so Enter and any
                    // other character are dropped.
                    if (int.TryParse(_barcode[i].ToString(), out _) == false)
                    {
                        _barcode.RemoveAt(i);
                    }
                }

                string code = (new string(_barcode.ToArray())).Trim();

                const string sqlCode = "SELECT id,kitapDurum FROM kitaplar WHERE barkod=@barkod";
                // The lookup covers every book, whatever its status, while the grid shows only
                // library books, so a found barcode may have no row here.
                var dt = Database.DtVeriCek(sqlCode, new List<SQLiteParameter>() { new SQLiteParameter("@barkod", code) });
                if (dt.Rows.Count > 0)
                {
                    uiVeriTablosu1.AramaKutusu.textBox_search.Text = code;
                    var barkodIndex = uiVeriTablosu1.AramaKutusu.ComboBoxColumns.Items.IndexOf("Barkod");
                    if (barkodIndex != -1)
                    {
                        uiVeriTablosu1.AramaKutusu.ComboBoxColumns.SelectedIndex = barkodIndex;
                    }

                    // Runs the grid's own search restricted to the Barkod column when that column
                    // is offered.
                    uiVeriTablosu1.AramaKutusu.button_search_Click(this, EventArgs.Empty);
                }

                if (dt.Rows.Count == 1)
                {
                    // An exact single match toggles whichever rows the grid has selected after the
                    // search.
                    SecimiTersineCevir();
                }

                _barcode.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Saves the column layout that the load-completed handler restores.
        /// </summary>
        private void KitapVer_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataGridAyarYoneticisi.DgDurumlariDegistir(uiVeriTablosu1.TabloGridView, "Tablo_KitapVer.json");
        }

        private IContainer components;
        /// <summary>
        /// Right-click menu kept so it can be disposed when the next one is built.
        /// </summary>
        private ContextMenuStrip _sagTikMenusu;
        private CueMetinKutusu txtSeciliUye;
        private Label label1;
        private Button btnSec;
        private Button btnYeni;
        private uiVeriTablosu uiVeriTablosu1;
        private Panel panel1;
        private Panel panel2;
        private Label label2;
        private Panel pnlAlt;
        private Button btnTamam;
        private Label lblTarih;
        private DateTimePicker dtGetirilmesiGereken;
        private ToolTip bilgiKutusu;
        private Panel pnlBildirim;
        private Label lblDurum;
        private uiBosDatagrid uiBosDatagrid1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The book grid and the empty-state control fill the same area, so
        /// hiding the grid shows the empty state. KeyPreview lets the form see keys first for
        /// barcode capture, and the SEÇ button shares the member box's double-click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KitapVer));
            this.txtSeciliUye = new CueMetinKutusu();
            this.label1 = new Label();
            this.btnSec = new Button();
            this.btnYeni = new Button();
            this.uiVeriTablosu1 = new uiVeriTablosu();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.pnlAlt = new Panel();
            this.lblTarih = new Label();
            this.dtGetirilmesiGereken = new DateTimePicker();
            this.btnTamam = new Button();
            this.bilgiKutusu = new ToolTip(this.components);
            this.pnlBildirim = new Panel();
            this.lblDurum = new Label();
            this.uiBosDatagrid1 = new uiBosDatagrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlAlt.SuspendLayout();
            this.pnlBildirim.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSeciliUye
            // 
            this.txtSeciliUye.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSeciliUye.BackColor = System.Drawing.Color.White;
            this.txtSeciliUye.CueText = "Üye seçin veya yeni bir üye ekleyin";
            this.txtSeciliUye.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.txtSeciliUye.Location = new Point(224, 33);
            this.txtSeciliUye.Name = "txtSeciliUye";
            this.txtSeciliUye.ReadOnly = true;
            this.txtSeciliUye.Size = new Size(358, 25);
            this.txtSeciliUye.TabIndex = 139;
            this.txtSeciliUye.Text = "Üye seçin veya yeni bir üye ekleyin ->";
            this.txtSeciliUye.DoubleClick += new EventHandler(this.txtSeciliUye_DoubleClick);
            this.txtSeciliUye.KeyDown += new KeyEventHandler(this.txtSeciliUye_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.label1.Location = new Point(105, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(113, 15);
            this.label1.TabIndex = 140;
            this.label1.Text = "kitap verilecek üye";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSec
            // 
            this.btnSec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSec.Location = new Point(588, 30);
            this.btnSec.Name = "btnSec";
            this.btnSec.Size = new Size(43, 28);
            this.btnSec.TabIndex = 141;
            this.btnSec.Text = "SEÇ";
            this.btnSec.UseVisualStyleBackColor = true;
            this.btnSec.Click += new EventHandler(this.txtSeciliUye_DoubleClick);
            // 
            // btnYeni
            // 
            this.btnYeni.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnYeni.BackColor = System.Drawing.Color.Transparent;
            this.btnYeni.Image = Resources.ekle;
            this.btnYeni.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnYeni.Location = new Point(637, 30);
            this.btnYeni.Name = "btnYeni";
            this.btnYeni.Size = new Size(74, 28);
            this.btnYeni.TabIndex = 142;
            this.btnYeni.Text = "Yeni Üye";
            this.btnYeni.TextAlign = ContentAlignment.MiddleRight;
            this.btnYeni.UseVisualStyleBackColor = false;
            this.btnYeni.Click += new EventHandler(this.btnYeni_Click);
            // 
            // uiVeriTablosu1
            // 
            this.uiVeriTablosu1.Dock = DockStyle.Fill;
            this.uiVeriTablosu1.Location = new Point(0, 98);
            this.uiVeriTablosu1.Name = "uiVeriTablosu1";
            this.uiVeriTablosu1.Size = new Size(845, 332);
            this.uiVeriTablosu1.TabIndex = 143;
            this.uiVeriTablosu1.Tablo = null;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnSec);
            this.panel1.Controls.Add(this.btnYeni);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtSeciliUye);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(845, 98);
            this.panel1.TabIndex = 144;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(845, 34);
            this.panel2.TabIndex = 145;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.label2.Location = new Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(104, 15);
            this.label2.TabIndex = 146;
            this.label2.Text = "verilecek kitaplar";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlAlt
            // 
            this.pnlAlt.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pnlAlt.Controls.Add(this.lblTarih);
            this.pnlAlt.Controls.Add(this.dtGetirilmesiGereken);
            this.pnlAlt.Controls.Add(this.btnTamam);
            this.pnlAlt.Dock = DockStyle.Bottom;
            this.pnlAlt.Location = new Point(0, 430);
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new Size(845, 39);
            this.pnlAlt.TabIndex = 150;
            // 
            // lblTarih
            // 
            this.lblTarih.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTarih.AutoSize = true;
            this.lblTarih.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.lblTarih.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.lblTarih.Location = new Point(266, 13);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new Size(211, 15);
            this.lblTarih.TabIndex = 149;
            this.lblTarih.Text = "kitabın geri getirilmesi gereken tarih";
            this.lblTarih.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dtGetirilmesiGereken
            // 
            this.dtGetirilmesiGereken.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dtGetirilmesiGereken.CalendarFont = new Font("Arial", 10F);
            this.dtGetirilmesiGereken.Font = new Font("Segoe UI", 10F);
            this.dtGetirilmesiGereken.Location = new Point(485, 8);
            this.dtGetirilmesiGereken.Name = "dtGetirilmesiGereken";
            this.dtGetirilmesiGereken.Size = new Size(237, 25);
            this.dtGetirilmesiGereken.TabIndex = 148;
            this.dtGetirilmesiGereken.ValueChanged += new EventHandler(this.dtGetirilmesiGereken_ValueChanged);
            // 
            // btnTamam
            // 
            this.btnTamam.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTamam.Location = new Point(732, 3);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new Size(106, 32);
            this.btnTamam.TabIndex = 142;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.UseVisualStyleBackColor = true;
            this.btnTamam.Click += new EventHandler(this.btnTamam_Click);
            // 
            // pnlBildirim
            // 
            this.pnlBildirim.BackColor = System.Drawing.Color.SeaGreen;
            this.pnlBildirim.Controls.Add(this.lblDurum);
            this.pnlBildirim.Dock = DockStyle.Bottom;
            this.pnlBildirim.Location = new Point(0, 469);
            this.pnlBildirim.Name = "pnlBildirim";
            this.pnlBildirim.Size = new Size(845, 21);
            this.pnlBildirim.TabIndex = 151;
            this.pnlBildirim.Visible = false;
            // 
            // lblDurum
            // 
            this.lblDurum.AutoEllipsis = true;
            this.lblDurum.Dock = DockStyle.Fill;
            this.lblDurum.Font = new Font("Arial", 9F);
            this.lblDurum.ForeColor = System.Drawing.Color.LavenderBlush;
            this.lblDurum.Location = new Point(0, 0);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new Size(845, 21);
            this.lblDurum.TabIndex = 1;
            this.lblDurum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // uiBosDatagrid1
            // 
            this.uiBosDatagrid1.BackColor = System.Drawing.Color.Transparent;
            this.uiBosDatagrid1.Dock = DockStyle.Fill;
            this.uiBosDatagrid1.Location = new Point(0, 98);
            this.uiBosDatagrid1.Name = "uiBosDatagrid1";
            this.uiBosDatagrid1.Size = new Size(845, 332);
            this.uiBosDatagrid1.TabIndex = 152;
            // 
            // KitapVer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new Size(845, 490);
            this.Controls.Add(this.uiVeriTablosu1);
            this.Controls.Add(this.uiBosDatagrid1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlBildirim);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MinimumSize = new Size(650, 461);
            this.Name = "KitapVer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Üyeye Kitap Ver";
            this.FormClosing += new FormClosingEventHandler(this.KitapVer_FormClosing);
            this.Load += new EventHandler(this.KitapVer_Load);
            this.KeyPress += new KeyPressEventHandler(this.KitapVer_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlAlt.ResumeLayout(false);
            this.pnlAlt.PerformLayout();
            this.pnlBildirim.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
