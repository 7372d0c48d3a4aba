/*
 * Adds new books (optionally several identical copies) or edits one or more existing books chosen
 * by id. The constructor used sets the mode: the parameterless one leaves _kitapID null and puts
 * one placeholder in Kitaplar, and the id-array one loads each book and fills the detail fields
 * through TekrarEtmisMi. The tab buttons swap pnlAna between the details control, the summary box
 * and the loan grid. Saving goes through Kitap.Add or Kitap.Update and then mirrors the result
 * into AnaForm.SayfaYoneticisi.Table, so AnaForm must be set before the user saves. A picture box
 * Tag of "1" marks a chosen image that should be stored, and keystrokes buffered in KeyPress can
 * open another instance for a scanned barcode.
 */
using Kutuphane.Formlar;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using Kutuphane.Siniflar.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WebApi.DAL;
using WebApi.Entities;
using static Kutuphane.Siniflar.Sabit;
namespace Kutuphane {
    public partial class KitapEkleGuncelle : Form {
        /// <summary>
        /// Static, so every open instance shares one list and each constructor replaces it. In add
        /// mode it holds a single placeholder that KitapEkle overwrites with each saved copy.
        /// </summary>
        public static List<Kitap> Kitaplar;
        /// <summary>
        /// Null in add mode; BtnKEKaydet_Click uses that null to choose between adding and
        /// updating, and the ids are joined with commas into the SQL IN clauses.
        /// </summary>
        public int[] _kitapID;
        /// <summary>
        /// The tab button currently highlighted; SekmeButon_Click returns early when the same
        /// button is clicked again.
        /// </summary>
        private Button _seciliButon;
        /// <summary>
        /// Created here and only placed inside pnlAna when their tab is chosen, so they keep their
        /// contents while another tab is shown.
        /// </summary>
        private UiKitapEkleAyrintilar uiKitapAyrinti = new UiKitapEkleAyrintilar();
        private RichTextBox rchOzet = new RichTextBox();
        private uiVeriTablosu veriTablosu = new uiVeriTablosu();
        /// <summary>
        /// _okumaBilgisi picks the loan tab as the starting tab; _ekleninceKapansin is set only by
        /// EkleninceKapat.
        /// </summary>
        private bool _okumaBilgisi, _ekleninceKapansin;
        /// <summary>
        /// Id returned by the latest Kitap.Add, or -1 when that add failed or when EkleninceKapat
        /// has reset it.
        /// </summary>
        public int EklenenId;
        /// <summary>
        /// Must be assigned by the caller before saving, because both KitapEkle and
        /// TabloSatirlariGuncelle read AnaForm.SayfaYoneticisi.
        /// </summary>
        public AnaForm AnaForm;
        /// <summary>
        /// Makes the next successful add close the form with DialogResult.OK. EklenenId starts at
        /// -1, so a caller can tell afterwards whether a book was actually added.
        /// </summary>
        public void EkleninceKapat() {
            _ekleninceKapansin = true;
            EklenenId = -1;
        }
        // Barkod okuyucu tuş vuruşlarını kaydetmek için
        private DateTime _lastKeystroke = new DateTime(0);
        /// <summary>
        /// Characters typed in quick succession, checked in KeyPress; the 30 is only an initial
        /// capacity.
        /// </summary>
        private List<char> _barcode = new List<char>(30);
        private Dictionary<string, string> _setKomutuIcerigiDictionary;
        /// <summary>
        /// Add mode: _kitapID stays null, so saving goes through KitapEkle.
        /// </summary>
        public KitapEkleGuncelle() {
            InitializeComponent();
            Icon = Siniflar.Sabit._Icon;
            // Yetkikontrol
            if(Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapGoruntule) == false)
                pnlAna.Visible = false;
            // A new book has no loans yet, so the loan tab is hidden; PnlSekme_Resize subtracts
            // the width of hidden buttons when it centres the strip.
            uiSekme.OkumaButon.Visible = false;
            // One empty book, so that Kitaplar[0] exists when KitapEkle replaces it.
            Kitaplar = new List<Kitap>() { new Kitap() };
        }
        /// <summary>
        /// Update mode for one or more books; okumaBilgisiSekmesi opens the loan tab first.
        /// </summary>
        public KitapEkleGuncelle(int[] kitapId, bool okumaBilgisiSekmesi)  // Kitap guncelle
        {
            InitializeComponent();
            Icon = Siniflar.Sabit._Icon;
            // Yetkikontrol
            if(Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapGoruntule) == false)
                pnlAna.Visible = false;
            _kitapID = kitapId;
            Kitaplar = new List<Kitap>();
            foreach(var id in kitapId) {
                // Each book is fetched separately by its id.
                Kitaplar.Add(new Kitap().GetById(id));
            }
            // With an empty id array the constructor stops here, so the loan grid, the title text
            // and the grid event hooks are never set up.
            if(Kitaplar.Count < 1)
                return;
            _okumaBilgisi = okumaBilgisiSekmesi;
            // For example ids {3, 7} become "3,7" and the query below filters with IN(3,7).
            string veriIcerigi = string.Empty;
            if(_kitapID != null)
                veriIcerigi = String.Join(",", _kitapID);

            // Loads every loan of the selected books together with the reader's columns; the
            // damage code is shown as HASARLI for 1, KAYIP for 2 and HASARSIZ otherwise.
            veriTablosu.Tablo = Database.DtVeriCek("SELECT v_okuyucular.*, kitaplar.kitapAdi as [Kitap Adı],emanet.baslangicTarihi as [Başlangıç Tarihi], emanet.getirilmesiGereken as [Getirmesi Gereken Tarih], emanet.bitisTarihi as [Bitiş Tarihi],CASE emanet.hasardurum WHEN 1 THEN 'HASARLI' WHEN 2 THEN 'KAYIP' ELSE 'HASARSIZ' END  as [Hasar Durum] FROM kitaplar INNER JOIN emanet ON kitaplar.id=emanet.kitapID INNER JOIN v_okuyucular ON emanet.okuyucuID=v_okuyucular.ID where kitaplar.id IN(" + veriIcerigi + ")");
            // A right-click menu on the loan grid opens a report of the whole grid.
            var menu = new ContextMenu();
            MenuItem mItem = new MenuItem("Tüm listeyi raporla");
            mItem.Click += (_, args) => new RaporlaForm(veriTablosu.TabloGridView).ShowDialog();
            menu.MenuItems.Add(mItem);
            veriTablosu.ContextMenu = menu;

            // The copy count is hidden in update mode and shown again below only when a single
            // book is open.
            numAyniKayitEkle.Visible = false;
            // Several books: the shelf order is hidden and location editing becomes opt-in, with
            // the cabinet and shelf boxes disabled until the user ticks the checkbox.
            if(Kitaplar.Count != 1) {
                uiKitapAyrinti.SiraVisible = false;
                uiKitapAyrinti.KonumGuncelle.Visible = true;
                uiKitapAyrinti.KonumGuncelle.Checked = uiKitapAyrinti.CmbDolap.Enabled = uiKitapAyrinti.CmbRaf.Enabled = false;
            } else {
                // With a single book the chosen location is always written back on save.
                uiKitapAyrinti.KonumGuncelle.Checked = true;
                Image resim = null;
                // The stored image is a base64 string and is decoded into an in-memory image.
                if(!string.IsNullOrEmpty(Kitaplar[0].Resim))
                    resim = Image.FromStream(new MemoryStream(Convert.FromBase64String(Kitaplar[0].Resim)));
                pboxResim.Image = resim ?? Resources.kitap;
                // Tag 1 marks a real stored image; the later checks use Tag.ToString() == "1", so
                // this int matches them just like the string set elsewhere.
                pboxResim.Tag = resim == null ? 0 : 1;
                btnKopyala.Visible = numAyniKayitEkle.Visible = true;
                // Moves the copy count to the left so it sits next to the Kopyala button.
                numAyniKayitEkle.Location = new Point(12, 11);
                numAyniKayitEkle.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            // For example three ids give "3 Kitabı Güncelle" in both the window title and the
            // header.
            Text = lblKitapAdi.Text = Kitaplar.Count + " Kitabı Güncelle";
            btnKEKaydet.Text = "Kitap güncelle";

            // Runs before Load, so the TextChanged and Leave handlers are not hooked yet; that is
            // why TekrarEtmisMi sets the header labels itself.
            GuncellenecekKitaplariBelirle();
            // When the grid has finished loading in the background, the saved column layout is
            // applied; it is saved again in FormClosing.
            veriTablosu.veriTablosuArkaci.RunWorkerCompleted += VeriTablosuArkaci_RunWorkerCompleted;

            veriTablosu.TabloGridView.CellMouseClick += TabloGridView_CellMouseClick;
            
        }

        private void VeriTablosuArkaci_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            DataGridAyarYoneticisi.DgDurumlariYerlestir(veriTablosu.TabloGridView, "Tablo_KitapEkleGuncelle.json", false);
        }

        /// <summary>
        /// Reads the distinct values of one column across the selected books. Several values clear
        /// the box and set the cue "değiştirilmedi", which DegismisMi later reads as "leave
        /// unchanged unless typed". A single value is put into the box: author and publisher ids
        /// are turned into names, genres into the Turler list, and the title also goes into the
        /// header. The column name is placed straight into the SQL, so only fixed column names are
        /// passed in.
        /// </summary>
        private void TekrarEtmisMi(string sutun, CueMetinKutusu kutu) {
            string veriIcerigi = "";
            if(_kitapID != null)
                veriIcerigi = String.Join(",", _kitapID);
            DataTable dt = Database.DtVeriCek("SELECT DISTINCT " + sutun + " FROM kitaplar WHERE id IN(" + veriIcerigi + ")");
            // Example: two books with different years return two rows, so the year box is left
            // empty and shows the cue.
            if(dt.Rows.Count > 1) {
                kutu.Text = "";
                kutu.CueText = "değiştirilmedi";
            } else {
                kutu.CueText = "";
                if(sutun == "yazarID")
                {
                    string yazar = new Yazar().GetById(dt.Rows[0][0])?.Ad;
                    lblYazar.Text = kutu.Text = dt.Rows.Count > 0 ? yazar : string.Empty;
                }
                else if(sutun == "yayineviID")
                {
                    string yev = new Yayinevi().GetById(dt.Rows[0][0])?.Ad;
                    kutu.Text = dt.Rows.Count > 0 ? yev : string.Empty;
                    lblYayinEvi.Text = kutu.Text;
                }
                else if(sutun == "kitapTuru") {
                    // Genres are stored as one comma-separated text; "Roman,Tarih" becomes two
                    // entries.
                    uiKitapAyrinti.Turler = dt.Rows[0][0].ToString().Split(',');
                } else {
                    kutu.Text = dt.Rows[0][0].ToString();
                    if(sutun == "kitapAdi")
                        lblKitapAdi.Text = kutu.Text;
                }
            }
        }

        /// <summary>
        /// Fills the detail fields from the books being edited: each field through TekrarEtmisMi,
        /// the shelf and position only when all the books share one (rafid, sira) pair, and the
        /// summary only when all the books share it.
        /// </summary>
        private void GuncellenecekKitaplariBelirle() {
            TekrarEtmisMi("barkod", uiKitapAyrinti.Barkod);
            TekrarEtmisMi("isbn", uiKitapAyrinti.Isbn);
            TekrarEtmisMi("kitapAdi", uiKitapAyrinti.Kitap);
            TekrarEtmisMi("yazarID", uiKitapAyrinti.Yazar);
            TekrarEtmisMi("yayineviID", uiKitapAyrinti.Yayinevi);
            TekrarEtmisMi("basimYili", uiKitapAyrinti.BasimYili);
            TekrarEtmisMi("sayfaSayisi", uiKitapAyrinti.SayfaSayisi);
            TekrarEtmisMi("ozelAlan", uiKitapAyrinti.Gruplama);
            TekrarEtmisMi("kitapTuru", uiKitapAyrinti.TurGiris);
            DataTable dt;
            string veriIcerigi = "";
            if(_kitapID != null)
                veriIcerigi = String.Join(",", _kitapID);
            dt = Database.DtVeriCek("SELECT DISTINCT rafid,sira FROM kitaplar WHERE id IN(" + veriIcerigi + ")");
            // A null shelf id turns into empty text, so TryParse fails and no shelf is selected.
            if(dt.Rows.Count == 1 && int.TryParse(dt.Rows[0][0].ToString(), out int rafId))
                uiKitapAyrinti.RafiSec(rafId, int.Parse(dt.Rows[0][1].ToString()));
            dt = Database.DtVeriCek("SELECT DISTINCT ozet FROM kitaplar WHERE id IN(" + veriIcerigi + ")");
            if(dt.Rows.Count == 1)
                rchOzet.Text = dt.Rows[0][0].ToString();

            dt = Database.DtVeriCek("SELECT DISTINCT ozet FROM kitaplar WHERE id IN(" + veriIcerigi + ")");
            if(dt.Rows.Count == 1)
                rchOzet.Text = dt.Rows[0][0].ToString();
        }
        

        /// <summary>
        /// Repeats the permission check of the constructor, hooks the detail control's lookups, and
        /// selects the first tab only after the tab buttons are wired.
        /// </summary>
        private void KitapEkleGuncelle_Load(object sender, EventArgs e) {
            if(Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapGoruntule) == false)
                pnlAna.Visible = false;
            uiKitapAyrinti.Kitap.Leave += Kitap_Leave;
            uiKitapAyrinti.Barkod.Leave += Barkod_Leave;
            uiKitapAyrinti.BtnBarkodAra.Click += BtnBarkodAra_Click;
            UstYaziSigdir();
            uiKitapAyrinti.Dock = DockStyle.Fill;

            uiSekme.KasaButon.Visible = false;
            // Called after KasaButon is hidden, so the centring already leaves out its width.
            PnlSekme_Resize(uiSekme, EventArgs.Empty);
            EventBagla();
            var baslangic = _okumaBilgisi ? uiSekme.OkumaButon : uiSekme.AyrintiButon;
            SekmeButon_Click(baslangic, EventArgs.Empty);

            rchOzet.Font = new Font("Segoe UI", 12f);

            // Baslangicta ilk text aliti dolu gozuküyordu
            lblDurum.Focus();
            ActiveControl = lblDurum;
        }

        /// <summary>
        /// Looks up the typed ISBN on the online server. It needs at least 10 digits, converts a
        /// 13-digit code to the 10-digit form, and matches on the first nine characters as a
        /// prefix, so the tenth (check) character is not compared. Example: "1234567890" is
        /// searched as LIKE '123456789%'.
        /// </summary>
        private void BtnBarkodAra_Click(object sender, EventArgs e) {
            string barkod = uiKitapAyrinti.Barkod.Text;

            if (barkod.Length < 10 || !barkod.SadeceRakamlarMi())
                return;

            if (barkod.Length == 13)
                barkod = uiKitapAyrinti.ConvertTo10(barkod);

            barkod = barkod.Substring(0, 9);

            var dt = InternetDatabase.Read("SELECT * FROM kitaplar WHERE isbn LIKE '" + barkod + "%' LIMIT 1");

            // No match shows a tooltip beside the search button and leaves the fields as they
            // were.
            if (dt.Rows.Count < 1)
            {
                bilgiKutusu.Show("Sunucularımızda aradığınız kayıt bulunamadı.", uiKitapAyrinti.BtnBarkodAra, uiKitapAyrinti.BtnBarkodAra.Width + 2, 0, 4);
                return;
            }

            Kitap gelenKitap = new Kitap();
            gelenKitap.KitapAdi = dt.Rows[0]["ad"].ToString();
            gelenKitap.Yazar = new Yazar { Ad = dt.Rows[0]["yazar"].ToString() };
            gelenKitap.Yayinevi = new Yayinevi { Ad = dt.Rows[0]["yayinevi"].ToString() };
            // A missing page count or date leaves the default value, and KitaptanAlanlariDoldur
            // shows that as an empty box.
            if (dt.Rows[0]["sayfa"] != null && !(dt.Rows[0]["sayfa"] is DBNull))
                gelenKitap.SayfaSayisi = Convert.ToInt32(dt.Rows[0]["sayfa"]);
            if (dt.Rows[0]["tarih"] != null && !(dt.Rows[0]["tarih"] is DBNull))
                gelenKitap.BasimYili = Convert.ToDateTime(dt.Rows[0]["tarih"]).Year;
            gelenKitap.Ozet = dt.Rows[0]["aciklama"].ToString();
            gelenKitap.SetTurler(dt.Rows[0]["kategori"].ToString().Split(','));

            KitaptanAlanlariDoldur(gelenKitap);
        }

        /// <summary>
        /// With the BarkodveISBNAyni setting, leaving the barcode box copies its text into the ISBN
        /// box.
        /// </summary>
        private void Barkod_Leave(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.BarkodveISBNAyni)
                uiKitapAyrinti.Isbn.Text = uiKitapAyrinti.Barkod.Text;
        }

        /// <summary>
        /// When the title box loses focus, details are filled from one of two sources: the online
        /// server if the details control asks for an internet search and SunucudanKitapCek is on,
        /// otherwise the local hazirkitap table if HazirKitaplariKullan is on. Both match the title
        /// exactly and take the first row.
        /// </summary>
        private void Kitap_Leave(object sender, EventArgs e)
        {
            if(uiKitapAyrinti.InternetAramasi && Settings.Default.SunucudanKitapCek) {
                string aranacakKitapAdi = uiKitapAyrinti.Kitap.Text.Replace("'", "''");  // Tek tırnakta sorun yaratıyordu.
                // Titles shorter than four characters after trimming are not looked up online.
                if(aranacakKitapAdi.Trim().Length < 4) return;
                DataTable dt = InternetDatabase.Read("SELECT * FROM kitaplar WHERE ad='" + aranacakKitapAdi + "' LIMIT 1");
                if(dt.Rows.Count > 0) {
                    uiKitapAyrinti.Isbn.Text = uiKitapAyrinti.Barkod.Text = dt.Rows[0]["isbn"].ToString();
                    uiKitapAyrinti.Yazar.Text = dt.Rows[0]["yazar"].ToString();
                    uiKitapAyrinti.Yayinevi.Text = dt.Rows[0]["yayinevi"].ToString();
                    rchOzet.Text = dt.Rows[0]["aciklama"].ToString();
                    // Genres are split on commas and trimmed, so "Roman, Tarih" gives "Roman" and
                    // "Tarih".
                    uiKitapAyrinti.Turler = dt.Rows[0]["kategori"].ToString().Split(',').Select(p => p.Trim()).ToArray();
                    DateTime bTarihi;
                    // An unparsable date or page count leaves those boxes as they were.
                    if(DateTime.TryParse(dt.Rows[0]["tarih"].ToString(), out bTarihi))
                        uiKitapAyrinti.BasimYili.Text = bTarihi.Year.ToString();
                    int sayfa;
                    if(int.TryParse(dt.Rows[0]["sayfa"].ToString(), out sayfa))
                        uiKitapAyrinti.SayfaSayisi.Text = sayfa.ToString();
                }
            } else {
                if(Settings.Default.HazirKitaplariKullan) {
                    if(uiKitapAyrinti.Kitap.Text.Trim().Length == 0)
                        return;

                    // Parameterised lookup that joins the ready book with its author and publisher
                    // names.
                    DataTable dt = Database.DtVeriCek("SELECT hazirkitap.id as Id, hazirkitap.ad as Kitap,hazirkitap.aciklama AS Aciklama,hazirkitap.turler AS Turler,yayinevleri.ad AS Yayinevi ,yazarlar.ad as Yazar FROM hazirkitap INNER JOIN yazarlar ON yazarlar.id=hazirkitap.yazarid INNER JOIN yayinevleri ON yayinevleri.id = hazirkitap.yayineviid WHERE hazirkitap.ad =@ad LIMIT 1", new List<SQLiteParameter>()
                    {
                        new SQLiteParameter("@ad", uiKitapAyrinti.Kitap.Text)
                    });
                    if(dt.Rows.Count > 0)
                    {
                        uiKitapAyrinti.Yazar.Text = dt.Rows[0]["Yazar"].ToString();
                        uiKitapAyrinti.Yayinevi.Text = dt.Rows[0]["Yayinevi"].ToString();
                        rchOzet.Text = dt.Rows[0]["Aciklama"].ToString();
                        uiKitapAyrinti.Turler = dt.Rows[0]["Turler"].ToString().Split(',').Select(p => p.Trim()).ToArray();


                        // Ready-book pictures are looked up as
                        // <AppData>/Resim/Kitap/Hazir/<id>.jpg.
                        string kitapResim = Path.Combine(Siniflar.Sabit.AppDataKonum, "Resim", "Kitap", "Hazir", dt.Rows[0]["Id"] + ".jpg");
                        // The bytes are read into memory first, so the image does not keep the
                        // file open.
                        Image resim = File.Exists(kitapResim) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(kitapResim))) : Resources.kitap;
                        pboxResim.Image?.Dispose();    // Önceki resim bırakılır, dosya kilitli kalmaz.
                        pboxResim.Image = resim;
                        pboxResim.Tag = File.Exists(kitapResim) ? "1" : "0";    // Yer tutucu resim kitabın resmi olarak kaydedilmez.
                    }
                    else
                        pboxResim.Image = Resources.kitap;
                }
            }
        }
        
        #region Olaylar ve İşlemler
        /// <summary>
        /// Wires every child of the tab strip to SekmeButon_Click and makes the header labels
        /// follow the title, author and publisher boxes. It runs once from Load; a second call
        /// would subscribe the handlers twice.
        /// </summary>
        private void EventBagla() {
            foreach(var item in uiSekme.Controls) {
                (item as Control).Click += SekmeButon_Click;
            }
            uiKitapAyrinti.Kitap.TextChanged += UstBilgiGuncelleme;
            uiKitapAyrinti.Yayinevi.TextChanged += UstBilgiGuncelleme;
            uiKitapAyrinti.Yazar.TextChanged += UstBilgiGuncelleme;
        }
        /// <summary>
        /// Switches tabs: the chosen button turns gray with white text and the others light gray
        /// with black text, then pnlAna is emptied and the matching control is put into it.
        /// Controls.Clear only removes the controls without disposing them, so the details, summary
        /// and grid keep their state between tabs.
        /// </summary>
        private void SekmeButon_Click(object sender, EventArgs e) {
            Button pressedButton = sender as Button;
            if(pressedButton == _seciliButon) return;
            _seciliButon = pressedButton;

            // Layout is suspended so the recolouring and the panel swap cause a single relayout.
            SuspendLayout();
            foreach(Control item in uiSekme.Controls) {
                Color backColor = Color.FromArgb(236, 236, 236), foreColor = Color.Black;
                if(item == pressedButton) {
                    backColor = Color.Gray;
                    foreColor = Color.White;
                }
                item.BackColor = backColor;
                item.ForeColor = foreColor;
            }

            pnlAna.Controls.Clear();
            pnlAna.Padding = new Padding(0);
            if(pressedButton == uiSekme.AyrintiButon) {
                pnlAna.Controls.Add(uiKitapAyrinti);
                uiKitapAyrinti.Dock = DockStyle.Fill;
            } else if(pressedButton == uiSekme.OzetButon) {
                // Only the summary tab gets 15-pixel side margins; the padding is reset to zero
                // above for the other tabs.
                pnlAna.Padding = new Padding(15,0,15,0);
                pnlAna.Controls.Add(rchOzet);
                rchOzet.Dock = DockStyle.Fill;
            } else if(pressedButton == uiSekme.OkumaButon) {
                pnlAna.Controls.Add(veriTablosu);
                veriTablosu.Dock = DockStyle.Fill;
            }
            ResumeLayout();
        }

        private void TabloGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
        }

        /// <summary>
        /// Picks the header label by the sender's control Name, so renaming txtKitap, txtYazar or
        /// txtYayinevi inside the details control stops the header from updating.
        /// </summary>
        private void UstBilgiGuncelleme(object sender, EventArgs e) {
            Control kontrol = sender as Control;
            if(kontrol == null)
                return;
            switch(kontrol.Name) {
                case "txtKitap":
                    lblKitapAdi.Text = kontrol.Text;
                    break;
                case "txtYazar":
                    lblYazar.Text = kontrol.Text;
                    break;
                case "txtYayinevi":
                    lblYayinEvi.Text = kontrol.Text;
                    break;
            }
        }

        /// <summary>
        /// Copies a Kitap into the detail fields; Yazar and Yayinevi must not be null. A page count
        /// of 0 and a year below 1 are shown as empty, and numbers are written in the invariant
        /// culture.
        /// </summary>
        public void KitaptanAlanlariDoldur(Kitap kitap) {
            uiKitapAyrinti.Kitap.Text = kitap.KitapAdi;
            uiKitapAyrinti.Yazar.Text = kitap.Yazar.Ad;
            uiKitapAyrinti.Yayinevi.Text = kitap.Yayinevi.Ad;
            uiKitapAyrinti.SayfaSayisi.Text = kitap.SayfaSayisi == 0 ? string.Empty : kitap.SayfaSayisi.ToString(CultureInfo.InvariantCulture);
            uiKitapAyrinti.BasimYili.Text = kitap.BasimYili < 1 ? string.Empty : kitap.BasimYili.ToString(CultureInfo.InvariantCulture);
            rchOzet.Text = kitap.Ozet;
            uiKitapAyrinti.Turler = kitap.GetTurler();
        }

        /// <summary>
        /// Both adding and updating need the KitapEkle right; without it every top-level control is
        /// hidden, leaving an empty form.
        /// </summary>
        private void BtnKEKaydet_Click(object sender, EventArgs e) {
            if(Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapEkle) == false) {
                MesajGoster("Yetkiniz yok", MesajTipi.Hata);
                foreach(Control item in Controls) item.Visible = false;
                return;
            }
            if(_kitapID == null)
                KitapEkle();
            else {
                KitapGuncelle();
            }
        }
        /// <summary>
        /// Writes the edited fields into every loaded book and saves each one. Plain fields are set
        /// through reflection: the dictionary key is the Kitap property name, and
        /// Convert.ChangeType turns the text into the property type, for example "1998" into an int
        /// year. A field is written only when DegismisMi allows it, so fields shared by the books
        /// are always written and fields with differing values only when the user typed something.
        /// </summary>
        private void KitapGuncelle() {
            if(uiKitapAyrinti.HataVar()) {
                PanelYazisi(Color.Tomato, "Kitaplar güncellenemedi. Hataları giderip tekrar deneyin.");
                return;
            }

            UiKitapEkleAyrintilar ayrinti = uiKitapAyrinti;
            foreach(var kitap in Kitaplar) {
                // The keys must match Kitap property names exactly, because GetProperty finds the
                // property by that name.
                Dictionary<string, CueMetinKutusu> degerler = new Dictionary<string, CueMetinKutusu>();
                degerler.Add("Barkod", ayrinti.Barkod);
                degerler.Add("Isbn", ayrinti.Isbn);
                degerler.Add("KitapAdi", ayrinti.Kitap);
                degerler.Add("BasimYili", ayrinti.BasimYili);
                degerler.Add("SayfaSayisi", ayrinti.SayfaSayisi);
                degerler.Add("OzelAlan", ayrinti.Gruplama);
                //Yazar gibi ayrı bir varlık olmayan propertyler'in güncellemesi
                foreach(var deger in degerler) {
                    CueMetinKutusu kutu = deger.Value;
                    PropertyInfo prop = typeof(Kitap).GetProperty(deger.Key);
                    if(DegismisMi(kutu))
                       prop.SetValue(kitap, Convert.ChangeType(kutu.Text, prop.PropertyType));
                }
                // A new author or publisher entity is built and added from the typed name, once
                // for each book in the loop.
                if(DegismisMi(ayrinti.Yazar)) {
                    Yazar yaz = new Yazar() { Ad = ayrinti.Yazar.Text };
                    yaz.Add();
                    kitap.Yazar = yaz;
                }
                if(DegismisMi(ayrinti.Yayinevi)) {
                    Yayinevi yev = new Yayinevi() { Ad = ayrinti.Yayinevi.Text };
                    yev.Add();
                    kitap.Yayinevi = yev;
                }
                if(DegismisMi(ayrinti.TurGiris))
                    kitap.SetTurler(ayrinti.Turler);

                // The position in the shelf is set only for a single book, because it is hidden
                // when several books are edited.
                if(ayrinti.KonumGuncelle.Checked) {
                    kitap.Raf = new Raf().GetById(ayrinti.RafId);
                    if(Kitaplar.Count == 1)
                        kitap.Sira = ayrinti.Sira;
                }
                // An empty summary box leaves the stored summary unchanged.
                if(rchOzet.Text.Length > 0)
                    kitap.Ozet = rchOzet.Text;

                if(Kitaplar.Count == 1 && pboxResim.Tag?.ToString() == "1") {    // Sadece 1 Kitap varken Resim güncellenebilir, diğer türlü güncellemek zaman alıyor. Yer tutucu resim kaydedilmez.
                    using(MemoryStream ms = new MemoryStream()) {
                        pboxResim.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        kitap.Resim = Convert.ToBase64String(ms.ToArray());
                    }
                }
                // Each book is saved on its own; the main list rows are refreshed once after the
                // loop.
                kitap.Update();
            }
            TabloSatirlariGuncelle();
            
            PanelYazisi(Color.SeaGreen, Kitaplar.Count.ToString() + " adet veri güncellendi!");
        }
        /// <summary>
        /// True when the box has no cue, meaning all the books shared the value, so its text is
        /// written even when empty; or when it has a cue and the user typed something. Example: cue
        /// "değiştirilmedi" with empty text gives false, and cue "" with empty text gives true.
        /// </summary>
        private bool DegismisMi(CueMetinKutusu kutu) {
            return (!string.IsNullOrEmpty(kutu.CueText) && kutu.Text.Length > 0) || string.IsNullOrEmpty(kutu.CueText);
        }
        /// <summary>
        /// Only when the main window lists books: it finds each edited book's row by the text of
        /// its ID, refills it, and calls AcceptChanges so the row is no longer marked as modified,
        /// then redraws the page.
        /// </summary>
        private void TabloSatirlariGuncelle() {
            if (AnaForm.SayfaYoneticisi.DataGridOutlook.Tip == DataGridViewSettings.DataGridOutlook.TabloTipi.Kitap) {
                foreach (var kitap in Kitaplar) {
                    foreach (DataRow satir in AnaForm.SayfaYoneticisi.Table.Rows) {
                        if (satir["ID"].ToString() == kitap.Id.ToString(CultureInfo.InvariantCulture)) {
                            SatiriDoldur(satir, kitap);
                            satir.AcceptChanges();
                            break;
                        }
                    }
                }
                AnaForm.SayfaYoneticisi.SayfayiGuncelle();
            }
        }
        /// <summary>
        /// Saves numAyniKayitEkle.Value identical copies of the entered book. Each copy creates its
        /// own author and publisher through Add, using the returned ids, and replaces Kitaplar[0],
        /// so after the loop the list holds the last copy. Example: a value of 3 makes three
        /// inserts, puts three rows at the top of the main table, and reports the last id with "(3
        /// adet)".
        /// </summary>
        private void KitapEkle() {
            // Any shelf id that is not positive is stored as -1.
            int rafId = uiKitapAyrinti.RafId > 0 ? uiKitapAyrinti.RafId : -1;
            int sayfaSayisi;
            // Empty or non-numeric page text and an empty year become "0" before validation, so
            // the int.Parse calls below get a number; "abc" pages becomes "0".
            if (string.IsNullOrEmpty(uiKitapAyrinti.SayfaSayisi.Text) || !int.TryParse(uiKitapAyrinti.SayfaSayisi.Text, out sayfaSayisi))
                uiKitapAyrinti.SayfaSayisi.Text = "0";
            if (string.IsNullOrEmpty(uiKitapAyrinti.BasimYili.Text))
                uiKitapAyrinti.BasimYili.Text = "0";
            if(uiKitapAyrinti.HataVar()) {
                PanelYazisi(Color.Tomato, "Kitap kayıt edilemedi. Hataları giderip tekrar deneyin.");
                return;
            }
            for(int sayac = 0; sayac < numAyniKayitEkle.Value; sayac++) {
                Kitap kitap = Kitaplar[0];
                Yayinevi yev = new Yayinevi() { Ad = uiKitapAyrinti.Yayinevi.Text }; yev.Id = yev.Add();
                Yazar yaz = new Yazar() { Ad = uiKitapAyrinti.Yazar.Text }; yaz.Id = yaz.Add();
                kitap = new Kitap() {
                    Barkod = uiKitapAyrinti.Barkod.Text,
                    Isbn = uiKitapAyrinti.Isbn.Text,
                    KitapAdi = uiKitapAyrinti.Kitap.Text,
                    Yazar = yaz,
                    Yayinevi = yev,
                    BasimYili = int.Parse(uiKitapAyrinti.BasimYili.Text),
                    SayfaSayisi = int.Parse(uiKitapAyrinti.SayfaSayisi.Text),
                    OzelAlan = uiKitapAyrinti.Gruplama.Text,
                    Ozet = rchOzet.Text,
                    KitapDurum = Kitap.KitapDurumu.Kutuphane,
                    Raf = new Raf() { Id = rafId },
                    Sira = uiKitapAyrinti.Sira,
                    KayitTarihi = DateTime.Now,
                    Kullanici = Kullanici.AktifKullanici
                };
                kitap.SetTurler(uiKitapAyrinti.Turler);
                Kitaplar[0] = kitap;
                if(pboxResim.Tag?.ToString() == "1") {    // Seçilen resim kayıtla gider; sunucu onu yeni kaydın numarasıyla saklar.
                    using(MemoryStream ms = new MemoryStream()) {
                        pboxResim.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        kitap.Resim = Convert.ToBase64String(ms.ToArray());
                    }
                }
                EklenenId = kitap.Add();
                // A failed insert stops the remaining copies; copies saved before it stay saved.
                if(EklenenId == -1) {
                    PanelYazisi(Color.Tomato, "Kitap kayıt edilemedi. Hataları giderip tekrar deneyin.");
                    return;
                }
                else if (AnaForm.SayfaYoneticisi.DataGridOutlook.Tip == DataGridViewSettings.DataGridOutlook.TabloTipi.Kitap) {
                    // A row is added only when the main table has already been loaded with
                    // columns.
                    if (AnaForm.SayfaYoneticisi.Table?.Columns?.Count > 0) {
                        DataRow satir = AnaForm.SayfaYoneticisi.Table.NewRow();
                        satir = SatiriDoldur(satir, kitap);
                        // Inserted at index 0 so the new book appears first.
                        AnaForm.SayfaYoneticisi.Table.Rows.InsertAt(satir, 0);
                        AnaForm.SayfaYoneticisi.SayfayiGuncelle();
                    }
                }
            }
            PanelYazisi(Color.SeaGreen, EklenenId.ToString() + " - " + Kitaplar[0].KitapAdi + " (" + numAyniKayitEkle.Value.ToString() + " adet) kayıt edildi!");
            // The form closes when EkleninceKapat was called or the KitapEkleninceKapat setting is
            // on; otherwise it stays open for the next entry.
            if(_ekleninceKapansin || Settings.Default.KitapEkleninceKapat) {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // Clears the fields and focuses the barcode box so the next book can be scanned
            // straight away; the shelf selection and copy count are kept.
            AlanlariTemizle();
            uiKitapAyrinti.Barkod.Focus();
        }

        /// <summary>
        /// Writes a book into a main-table row. Every column name used here must exist in that
        /// table, or the DataRow indexer throws. The date is written as yyyy-MM-dd, Ekleyen is the
        /// signed-in user, and a missing shelf or cabinet gives null. The same row is returned so
        /// the caller can use it directly.
        /// </summary>
        private DataRow SatiriDoldur(DataRow satir, Kitap kitap) {
            satir["ID"] = kitap.Id;
            satir["Barkod"] = kitap.Barkod;
            satir["ISBN"] = kitap.Isbn;
            satir["Adı"] = kitap.KitapAdi;
            satir["Yazar"] = kitap.Yazar.Ad;
            satir["Yayınevi"] = kitap.Yayinevi.Ad;
            satir["Basım Yılı"] = kitap.BasimYili;
            satir["Sayfa Sayısı"] = kitap.SayfaSayisi;
            satir["Gruplandırma"] = kitap.OzelAlan;
            satir["Özet"] = kitap.Ozet;
            satir["Durum"] = kitap.KitapDurum;
            satir["Türü"] = string.Join(",", kitap.GetTurler());
            satir["Kayıt Tarihi"] = kitap.KayitTarihi.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            satir["Ekleyen"] = Kullanici.AktifKullanici.Ad;
            satir["Dolap"] = kitap.Raf?.Dolap?.Ad;
            satir["Raf"] = kitap.Raf?.Ad;
            satir["Raf Sıra"] = kitap.Sira;
            return satir;
        }

        /// <summary>
        /// Resetting Tag to 0 with the placeholder image means the next add does not store the
        /// previous book's picture.
        /// </summary>
        private void AlanlariTemizle() {
            uiKitapAyrinti.Barkod.Clear();
            uiKitapAyrinti.Isbn.Clear();
            uiKitapAyrinti.Kitap.Clear();
            uiKitapAyrinti.Yazar.Clear();
            uiKitapAyrinti.Yayinevi.Clear();
            uiKitapAyrinti.BasimYili.Clear();
            uiKitapAyrinti.SayfaSayisi.Clear();
            uiKitapAyrinti.Gruplama.Clear();
            rchOzet.Clear();
            uiKitapAyrinti.TurGiris.Clear();
            pboxResim.Image = Resources.kitap;
            pboxResim.Tag = 0;
        }

        /// <summary>
        /// Shows the bottom message strip in the given colour: SeaGreen for success, Tomato for
        /// errors.
        /// </summary>
        private void PanelYazisi(Color renk, string yazi) {
            pnlBildirim.Visible = true;
            pnlBildirim.BackColor = renk;
            lblDurum.Text = yazi;
        }

        /// <summary>
        /// Only file drops are accepted, as a copy.
        /// </summary>
        private void FormYeniKitap_DragEnter(object sender, DragEventArgs e) {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Uses the first dropped file only. It is read into memory, and the old image is disposed
        /// only after the new one has loaded. Any failure, such as a non-image file, is ignored and
        /// the current picture stays.
        /// </summary>
        private void FormYeniKitap_DragDrop(object sender, DragEventArgs e) {
            try {
                var dosyalar = (string[])e.Data.GetData(DataFormats.FileDrop);
                if(dosyalar != null) {
                    Image resim = Image.FromStream(new MemoryStream(File.ReadAllBytes(dosyalar[0])));
                    pboxResim.Image?.Dispose();
                    pboxResim.Image = resim;
                    pboxResim.Tag = "1";
                }
            } catch(Exception) {
            }

        }
        /// <summary>
        /// Centres the tab strip while ignoring the width of hidden buttons, using integer
        /// division. Example: panel 804x50, strip 328x30 and one hidden 80-pixel button give x =
        /// 402 - 124 = 278 and y = 25 - 15 = 10.
        /// </summary>
        private void PnlSekme_Resize(object sender, EventArgs e) {
            int fazlaliklar = 0;
            if(!uiSekme.KasaButon.Visible)
                fazlaliklar += uiSekme.KasaButon.Width;
            if(!uiSekme.OkumaButon.Visible)
                fazlaliklar += uiSekme.OkumaButon.Width;
            uiSekme.Location = new Point(pnlSekme.Width / 2 - (uiSekme.Width - fazlaliklar) / 2, pnlSekme.Height / 2 - uiSekme.Height / 2);
            UstYaziSigdir();
        }

        /// <summary>
        /// Stretches the header labels to the right edge of the top panel so AutoEllipsis shortens
        /// long text instead of cutting it off.
        /// </summary>
        private void UstYaziSigdir() {
            lblKitapAdi.Size = new Size(pnlUst.Width - lblKitapAdi.Left, lblKitapAdi.Height);
            lblYayinEvi.Size = new Size(pnlUst.Width - lblYayinEvi.Left, lblYayinEvi.Height);
            lblYazar.Size = new Size(pnlUst.Width - lblYazar.Left, lblYazar.Height);
        }
        /// <summary>
        /// Lets the user pick an image file. A file that is not a valid image makes
        /// Image.FromStream throw ArgumentException, which is ignored and leaves the current
        /// picture.
        /// </summary>
        private void pboxResim_Click(object sender, EventArgs e) {
            using(var fDialog = new OpenFileDialog() { Filter = "Resim Dosyaları(*.JPG;*.PNG;*.BMP;*.GIF)|*.JPG;*.PNG;*.BMP;*.GIF", RestoreDirectory = true, Multiselect = false, Title = "Fotoğraf Yükle" }) {
                if(fDialog.ShowDialog() == DialogResult.OK) {
                    try {
                        Image resim = Image.FromStream(new MemoryStream(File.ReadAllBytes(fDialog.FileName)));
                        pboxResim.Image?.Dispose();
                        pboxResim.Image = resim;
                        pboxResim.Tag = "1";
                    } catch(ArgumentException) {
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control. When BarkodAramasi is on
        /// and focus is outside the barcode and ISBN boxes, fast keystrokes are collected as a
        /// scanner barcode, and on Enter a book with that barcode is opened. Example: keys arriving
        /// within BarkodMiliSaniye of each other build "12345\r"; on Enter the '\r' is removed,
        /// leaving "12345".
        /// </summary>
        private void KitapEkleGuncelle_KeyPress(object sender, KeyPressEventArgs e) {
            if(Properties.Settings.Default.BarkodAramasi && uiKitapAyrinti.ActiveControl != uiKitapAyrinti.Barkod && uiKitapAyrinti.ActiveControl != uiKitapAyrinti.Isbn) {
                // Time between two keystrokes must be below threshold if it is a barcode reader that sends the keys
                if((DateTime.Now - _lastKeystroke).TotalMilliseconds > (double)Properties.Settings.Default.BarkodMiliSaniye)
                    _barcode.Clear();

                // Add pressed key
                _barcode.Add(e.KeyChar);

                // Refresh last key pressed
                _lastKeystroke = DateTime.Now;

                // This count still includes the Enter and any non-digits, so the length is checked
                // again after filtering.
                if(e.KeyChar == 13 && _barcode.Count >= Properties.Settings.Default.BarkodMinimumKarakter) {
                    // Walks backwards so that RemoveAt does not shift entries that are still to be
                    // checked.
                    for(int i = _barcode.Count - 1; i >= 0; i--) {
                        int testInt;
                        if(!int.TryParse(_barcode[i].ToString(), out testInt))
                            _barcode.RemoveAt(i);
                    }

                    string desiredBarcodeValue = new string(_barcode.ToArray()).Trim();
                    if(desiredBarcodeValue.Length < Properties.Settings.Default.BarkodMinimumKarakter)
                        return;
                    DataTable dt = Database.DtVeriCek("SELECT id,kitapDurum FROM kitaplar WHERE barkod=@barkod", new List<SQLiteParameter> { new SQLiteParameter("@barkod", desiredBarcodeValue) });
                    if(dt.Rows.Count == 1) {
                        // Exactly one match opens that book modally in update mode; this form
                        // closes when that dialog returns. The new instance replaces the static
                        // Kitaplar list.
                        var ekleguncelle = new KitapEkleGuncelle(new int[] { Convert.ToInt32(dt.Rows[0]["id"]) }, false);
                        ekleguncelle.ShowDialog();
                        Close();
                    }
                    _barcode.Clear();
                }
            }
        }

        /// <summary>
        /// Saves the loan grid's column layout to the same file that is read when the grid finishes
        /// loading.
        /// </summary>
        private void KitapEkleGuncelle_FormClosing(object sender, FormClosingEventArgs e) {
            DataGridAyarYoneticisi.DgDurumlariDegistir(veriTablosu.TabloGridView, "Tablo_KitapEkleGuncelle.json");
        }

        /// <summary>
        /// Makes copies of the open book through the same KitapEkle path, using the count box on
        /// the left; the button is visible only when a single book is being edited.
        /// </summary>
        private void btnKopyala_Click(object sender, EventArgs e) {
            if(Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapEkle) == false) {
                MesajGoster("Yetkiniz yok", MesajTipi.Hata);
                foreach(Control item in Controls) item.Visible = false;
                return;
            }
            KitapEkle();
        }
    }
}
