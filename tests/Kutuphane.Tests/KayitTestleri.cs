// Tests of the book, member, loan and return forms and the report and barcode forms they use:
// each job runs through the forms as the main window opens them (its list menu and ribbon), with
// the main window open; then the rules they rest on.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Kutuphane.DataGridViewSettings;
using Kutuphane.Formlar;
using Kutuphane.Properties;
using Kutuphane.Siniflar.Input;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using WebApi.DAL;
using WebApi.Entities;
using Xunit;

namespace Kutuphane.Tests
{
    /// <summary>
    /// Drives the library program's book, member, loan, return, report and barcode forms end to
    /// end, and checks both the open forms and the database views they write to. Reflection helpers
    /// reach private controls and protected handlers. Every form access runs on the UI thread
    /// through the fixture's UI call, while UIBaslat is used when the action is expected to stop in
    /// a message box that the fixture answers later. Seed data is written straight through the
    /// entity classes, and each name gets a random suffix so tests sharing one database find only
    /// their own rows. The main window must be open and the right page chosen with SayfaAc before
    /// Sec or any list menu is used, because both act on AnaForm.SayfaYoneticisi's current grid.
    /// </summary>
    [Collection("Program")]
    public class KayitTestleri
    {
        /// <summary>
        /// Fixture shared by the "Program" collection. It supplies the UI-thread calls, waiting for
        /// new forms, answering and recording message boxes, a scratch folder (Klasor) and the
        /// admin user name.
        /// </summary>
        private readonly ProgramFixture _p;

        public KayitTestleri(ProgramFixture p)
        {
            _p = p;
            // A main window is opened only if no visible AnaForm already holds the page manager's
            // grid. Because xUnit builds a new instance for every test, this check keeps later
            // tests from opening extra windows.
            _p.UI(() =>
            {
                // The forms use AnaForm.SayfaYoneticisi, so the main window is open as in the program.
                if (!Application.OpenForms.OfType<AnaForm>().Any(f => f.Visible && Alan<DataGridOutlook>(f, "OutlookGrid") == AnaForm.SayfaYoneticisi?.DataGridOutlook))
                    new AnaForm(new Giris()).Show();
            });
        }

        /// <summary>
        /// Read again on every use instead of stored, so it follows whatever grid
        /// AnaForm.SayfaYoneticisi holds when it is called.
        /// </summary>
        private static DataGridOutlook Liste => AnaForm.SayfaYoneticisi.DataGridOutlook;

        /// <summary>
        /// Finds the main window that owns the current list, matched through its private
        /// OutlookGrid field. First throws if the constructor did not leave one open.
        /// </summary>
        private AnaForm Ana => _p.UI(() => Application.OpenForms.OfType<AnaForm>().First(f => Alan<DataGridOutlook>(f, "OutlookGrid") == Liste));

        #region Yardımcılar
        /// <summary>
        /// Six hex characters from a new GUID. Tests append them to titles and names, then find
        /// their own rows by those strings, for example "Çalıkuşu " plus the suffix.
        /// </summary>
        private static string Ek() => Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField on a derived
        /// type does not return private fields declared in a base class. The first type that
        /// declares the name wins, and a name that is missing everywhere throws
        /// MissingFieldException.
        /// </summary>
        private static T Alan<T>(object nesne, string ad)
        {
            for (Type tip = nesne.GetType(); tip != null; tip = tip.BaseType)
            {
                FieldInfo alan = tip.GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (alan != null) return (T)alan.GetValue(nesne);
            }
            throw new MissingFieldException(nesne.GetType().Name, ad);
        }

        /// <summary>
        /// Calls a private or protected method by name, searching the base types the same way as
        /// Alan. The name must not be overloaded within a declaring type, or GetMethod throws
        /// AmbiguousMatchException. The return value is discarded, and any exception thrown by the
        /// method arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Cagir(object nesne, string metot, params object[] parametreler)
        {
            for (Type tip = nesne.GetType(); tip != null; tip = tip.BaseType)
            {
                MethodInfo m = tip.GetMethod(metot, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (m != null) { m.Invoke(nesne, parametreler); return; }
            }
            throw new MissingMethodException(nesne.GetType().Name, metot);
        }

        /// <summary>
        /// Searches nested containers as well. Single makes a missing or duplicated control name
        /// fail the test instead of clicking the wrong button.
        /// </summary>
        private static void Tikla(Form form, string dugme) => ((Button)form.Controls.Find(dugme, true).Single()).PerformClick();

        /// <summary>
        /// Ribbon buttons are reached through the main window's fields by name rather than through
        /// Controls.Find, and PerformClick raises their click as a user would.
        /// </summary>
        private static void Seridi(AnaForm ana, string dugme) => Alan<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(ana, dugme).PerformClick();

        private static List<SQLiteParameter> P(string ad, object deger) => new List<SQLiteParameter> { new SQLiteParameter(ad, deger) };

        /// <summary>
        /// Single doubles as an assertion: the query must return exactly one row, and zero or
        /// several rows throw.
        /// </summary>
        private static DataRow Satir(string sorgu, string ad, object deger) => Database.DtVeriCek(sorgu, P(ad, deger)).Rows.Cast<DataRow>().Single();

        /// <summary>
        /// Switches the main window to the named page. Liste, Sec and the menu handlers then work
        /// on that page's grid and table.
        /// </summary>
        private void SayfaAc(string anahtar) => _p.UI(() => AnaForm.SayfaYoneticisi.SayfaAc(anahtar));

        /// <summary>Selects the main list's rows with these ids.</summary>
        private void Sec(params int[] idler) => _p.UI(() =>
        {
            // Rows are matched on their first cell, so the page's grid must have the id in column
            // 0.
            Liste.Grid.ClearSelection();
            foreach (DataGridViewRow satir in Liste.Grid.Rows)
                satir.Selected = idler.Contains(Convert.ToInt32(satir.Cells[0].Value));
            // Fails when an id is not in the grid, for example when a seeded record has not
            // reached the list yet. Every matching row is selected, so the count also exposes an
            // id that appears twice.
            Assert.Equal(idler.Length, Liste.Grid.SelectedRows.Count);
        });

        private void Bekle(Func<bool> kosul)
        {
            // Polls up to 200 times, 100 ms apart, which is about 20 seconds. The condition runs
            // on the UI thread each time, and the final Assert evaluates it once more so a timeout
            // fails the test.
            for (int i = 0; i < 200 && !_p.UI(kosul); i++) Thread.Sleep(100);
            Assert.True(_p.UI(kosul));
        }

        /// <summary>Starts the opening work and waits for the newly opened form of type T.</summary>
        private T Ac<T>(Action ac) where T : Form
        {
            // Forms of type T that are already open are recorded first, so the wait below returns
            // only a form opened by this action.
            var acik = _p.UI(() => Application.OpenForms.OfType<T>().ToList());
            // Started without waiting for it to finish, so an action that shows the form modally
            // does not block the test.
            _p.UIBaslat(ac);
            return _p.Bekle<T>(f => !acik.Contains(f));
        }

        /// <summary>
        /// Reduces a stored date to its day, so a value with a time part still compares with a
        /// plain yyyy-MM-dd string. Convert.ToDateTime parses a string using the current culture.
        /// </summary>
        private static string Gun(object tarih) => Convert.ToDateTime(tarih).ToString("yyyy-MM-dd");

        private void Kapat(Form form)
        {
            _p.UI(() => form.Close());
            // Waiting until the form is hidden keeps the next step from seeing it still open.
            Bekle(() => !form.Visible);
        }

        /// <summary>
        /// Seeds a book without the forms. Each call creates its own author and publisher, named
        /// after the book, and stores the barcode as the ISBN as well. The book starts in the
        /// library with genre Roman, and the id returned by Add is the result.
        /// </summary>
        private static int KitapOlustur(string ad, string barkod = "")
        {
            var yazar = new Yazar { Ad = "Yazar " + ad };
            // The id returned by Add is stored back on the object, so the book below refers to the
            // saved author. The publisher is handled the same way.
            yazar.Id = yazar.Add();
            var yayinevi = new Yayinevi { Ad = "Yayınevi " + ad };
            yayinevi.Id = yayinevi.Add();
            return new Kitap { KitapAdi = ad, Barkod = barkod, Isbn = barkod, Yazar = yazar, Yayinevi = yayinevi, KitapDurum = Kitap.KitapDurumu.Kutuphane, Raf = new Raf { Id = -1 }, KitapTuru = "Roman", KayitTarihi = DateTime.Now }.Add();
        }

        /// <summary>
        /// Each call adds a class named "5-B", which KitapVerme later expects in the loan list. The
        /// member gets a random six-digit number, and the member's class is loaded by the new id.
        /// </summary>
        private static int UyeOlustur(string ad)
        {
            var sinif = new Sinif { Ad = "5-B" };
            int sinifId = sinif.Add();
            return new Uye { Adi = ad, Soyadi = "Soyad", Numarasi = new Random().Next(100000, 999999).ToString(), Sinif = new Sinif().GetById(sinifId), Cinsiyet = Uye.Cins.Kadın, DogumTarihi = new DateTime(2010, 1, 1), KayitTarihi = DateTime.Now, TC = "12345678901" }.Add();
        }

        /// <summary>
        /// Seeds a loan that started 20 days ago and is due gerekenGun days from today; for example
        /// -5 means it was due five days ago. With donen null the loan is open and the book is
        /// marked as out with a reader. Otherwise the loan was returned 10 days ago with that
        /// damage state, and the book's status is left as it was.
        /// </summary>
        private static int EmanetOlustur(int kitapId, int uyeId, int gerekenGun, Emanet.HasarDurumlari? donen = null)
        {
            var kitap = new Kitap().GetById(kitapId);
            int id = new Emanet { Kitap = kitap, Uye = new Uye().GetById(uyeId), BaslangicTarihi = DateTime.Today.AddDays(-20), GetirilmesiGereken = DateTime.Today.AddDays(gerekenGun), BitisTarihi = donen == null ? (DateTime?)null : DateTime.Today.AddDays(-10), HasarDurum = donen ?? Emanet.HasarDurumlari.Hasarsiz }.Add();
            if (donen == null)
            {
                kitap.KitapDurum = Kitap.KitapDurumu.Okuyucu;
                kitap.Update();
            }
            return id;
        }

        /// <summary>Opens KitapVer for the member selected on the Üyeler list and ticks the book (a double click on its row).</summary>
        private KitapVer UyeyeKitapVerAc(int uye, string uyeAdi, int kitap)
        {
            SayfaAc("Üyeler");
            Sec(uye);
            // The member menu of the Üyeler list opens the lending form for the selected member,
            // as the program's own right-click path does.
            var form = Ac<KitapVer>(() => Liste.MenuUyeyeVer_Click(null, new EventArgs()));
            var tablo = _p.UI(() => Alan<uiVeriTablosu>(form, "uiVeriTablosu1"));
            // The member box is filled after the form appears, so the test waits for it before
            // ticking a book.
            Bekle(() => Alan<TextBox>(form, "txtSeciliUye").Text.Contains(uyeAdi));
            _p.UI(() =>
            {
                // Single fails if the book is missing from the lendable list or appears twice in
                // it.
                DataGridViewRow satir = tablo.TabloGridView.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["ID"].Value) == kitap);
                tablo.TabloGridView.ClearSelection();
                satir.Selected = true;
                // The row is selected before the protected double-click handler is called with
                // column 1 and the row's index, so the form sees the same state a real double
                // click would leave.
                Cagir(tablo.TabloGridView, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, satir.Index));
            });
            return form;
        }

        private string ResimDosyasi()
        {
            // A new PNG with a unique name in the fixture folder, used as a cover or member
            // picture.
            string dosya = Path.Combine(_p.Klasor, "kapak-" + Ek() + ".png");
            using (var resim = new Bitmap(40, 60))
            {
                // The Graphics object is disposed before Save, and the bitmap is disposed once the
                // file is written.
                using (var g = Graphics.FromImage(resim)) g.Clear(Color.SteelBlue);
                resim.Save(dosya, System.Drawing.Imaging.ImageFormat.Png);
            }
            return dosya;
        }
        #endregion

        #region Kitap
        /// <summary>
        /// Adds a book through the form with three copies, shelf, genres and a dropped picture,
        /// checks all three records, then reopens one copy.
        /// </summary>
        [Fact]
        public void KitapEkleme_KopyalarYazarYayineviTurlerRafVeResimleKaydedilir()
        {
            string ad = "Kuyucaklı Yusuf " + Ek();
            // A cabinet and shelf are seeded so the form's two combo boxes have these ids to
            // choose.
            var dolap = new Dolap { Ad = "Dolap " + Ek() };
            dolap.Id = dolap.Add();
            var raf = new Raf { Ad = "Raf A", Dolap = dolap };
            raf.Id = raf.Add();
            string resim = ResimDosyasi();
            SayfaAc("Kitaplar");
            // The menu reads the table type from its sender argument, here the book table.
            var form = Ac<KitapEkleGuncelle>(() => Liste.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Kitap, EventArgs.Empty));
            _p.UI(() =>
            {
                var a = Alan<UiKitapEkleAyrintilar>(form, "uiKitapAyrinti");
                Label durum = Alan<Label>(form, "lblDurum");
                // An empty form is saved first, and the save must be refused with a status
                // message.
                Tikla(form, "btnKEKaydet");
                Assert.StartsWith("Kitap kayıt edilemedi", durum.Text);

                a.Barkod.Text = "4006381333931";
                a.Kitap.Text = ad;
                a.Yazar.Text = "Sabahattin Ali";
                a.Yayinevi.Text = "YKY";
                a.BasimYili.Text = "1937";
                a.SayfaSayisi.Text = "215";
                a.TurGiris.Text = "Roman; Klasik";
                a.CmbDolap.SelectedValue = (long)dolap.Id;
                a.CmbRaf.SelectedValue = (long)raf.Id;
                a.Sira = 4;
                // Three copies of the same record. The status text, the main table and the view
                // must each show three.
                Alan<NumericUpDown>(form, "numAyniKayitEkle").Value = 3;
                // The drop handler is called directly with a FileDrop data object holding the
                // picture path, so no real drag is needed.
                Cagir(form, "FormYeniKitap_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { resim }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Tikla(form, "btnKEKaydet");
                Assert.EndsWith(ad + " (3 adet) kayıt edildi!", durum.Text);
                // The main page's table holds the new copies right after the save, without a
                // manual refresh.
                Assert.Equal(3, AnaForm.SayfaYoneticisi.Table.Rows.Cast<DataRow>().Count(r => r["Adı"].ToString() == ad));
            });
            Kapat(form);

            var kitaplar = Database.DtVeriCek("SELECT * FROM v_kitaplar WHERE [Adı]=@ad", P("@ad", ad));
            Assert.Equal(3, kitaplar.Rows.Count);
            foreach (DataRow k in kitaplar.Rows)
            {
                Assert.Equal("Sabahattin Ali", k["Yazar"]);
                Assert.Equal("YKY", k["Yayınevi"]);
                // The genres were typed as "Roman; Klasik" and come back trimmed and joined with a
                // bare semicolon.
                Assert.Equal("Roman;Klasik", k["Türü"]);
                Assert.Equal("Kütüphane", k["Durum"]);
                // The cabinet, shelf and position columns are compared as one string,
                // cabinet/shelf/position.
                Assert.Equal(dolap.Ad + "/Raf A/4", k["Dolap"] + "/" + k["Raf"] + "/" + k["Raf Sıra"]);
                // Every copy, not just the first, got the dropped picture.
                Assert.False(string.IsNullOrEmpty(new Kitap().GetById(k["ID"]).Resim));
            }

            // One of them opened again shows its shelf and picture.
            Sec(Convert.ToInt32(kitaplar.Rows[0]["ID"]));
            // The update menu on a single selected book reopens it, and the form must restore the
            // shelf choice and the picture.
            form = Ac<KitapEkleGuncelle>(() => Liste.MenuGuncelle_Click(null, EventArgs.Empty));
            _p.UI(() =>
            {
                var a = Alan<UiKitapEkleAyrintilar>(form, "uiKitapAyrinti");
                Assert.Equal((dolap.Ad, "Raf A", 4, raf.Id), (a.CmbDolap.Text, a.CmbRaf.Text, a.Sira, a.RafId));
                Assert.Equal(1, Alan<PictureBox>(form, "pboxResim").Tag);
            });
            Kapat(form);
        }

        /// <summary>
        /// The book's Ekleyen column must hold the name of the user the fixture logged in with.
        /// </summary>
        [Fact]
        public void KitapEkleme_EkleyenGirisYapanKullanicidir()
        {
            string ad = "Ekleyenli " + Ek();
            SayfaAc("Kitaplar");
            var form = Ac<KitapEkleGuncelle>(() => Liste.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Kitap, EventArgs.Empty));
            _p.UI(() =>
            {
                var a = Alan<UiKitapEkleAyrintilar>(form, "uiKitapAyrinti");
                a.Kitap.Text = ad;
                a.Yazar.Text = "Reşat Nuri";
                a.Yayinevi.Text = "İnkılap";
                Tikla(form, "btnKEKaydet");
            });
            Kapat(form);
            Assert.Equal(ProgramFixture.AdminAdi, Satir("SELECT Ekleyen FROM v_kitaplar WHERE [Adı]=@ad", "@ad", ad)[0]);
        }

        /// <summary>
        /// Edits two books at once and then one book alone, and checks the readers tab shown for
        /// the single book.
        /// </summary>
        [Fact]
        public void KitapGuncelleme_BirdenCokKitapGuncellenirTekKitabinOkuyanlariGorulur()
        {
            string ek = Ek();
            int k1 = KitapOlustur("Çalıkuşu " + ek), k2 = KitapOlustur("Yaprak Dökümü " + ek);
            int uye = UyeOlustur("Okur " + ek);
            // Returned loan (due five days ago, undamaged), so k1 has a reader in its history
            // while it sits in the library.
            EmanetOlustur(k1, uye, -5, Emanet.HasarDurumlari.Hasarsiz);
            SayfaAc("Kitaplar");
            Sec(k1, k2);
            var form = Ac<KitapEkleGuncelle>(() => Liste.MenuGuncelle_Click(null, EventArgs.Empty));
            _p.UI(() =>
            {
                var a = Alan<UiKitapEkleAyrintilar>(form, "uiKitapAyrinti");
                Assert.Equal("2 Kitabı Güncelle", form.Text);
                // In a multi-book edit the title box stays empty with the cue "değiştirilmedi", so
                // fields left untouched keep each book's own value. Only the publisher is changed
                // here, and the titles must survive.
                Assert.Equal(("", "değiştirilmedi"), (a.Kitap.Text, a.Kitap.CueText));
                a.Yayinevi.Text = "Can Yayınları " + ek;
                Tikla(form, "btnKEKaydet");
                Assert.Equal("2 adet veri güncellendi!", Alan<Label>(form, "lblDurum").Text);
                Assert.Equal(2, AnaForm.SayfaYoneticisi.Table.Rows.Cast<DataRow>().Count(r => r["Yayınevi"].ToString() == "Can Yayınları " + ek));
            });
            Kapat(form);
            Assert.Equal(new[] { "Çalıkuşu " + ek, "Yaprak Dökümü " + ek }, Database.DtVeriCek("SELECT [Adı] FROM v_kitaplar WHERE [Yayınevi]=@y ORDER BY ID", P("@y", "Can Yayınları " + ek)).Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            // One book opens on its readers tab; its details are updated too.
            Sec(k1);
            // The book-details menu opens the same form on its readers tab.
            form = Ac<KitapEkleGuncelle>(() => Liste.MenuKitapBilgileri_Click(null, EventArgs.Empty));
            var okuyanlar = _p.UI(() => Alan<uiVeriTablosu>(form, "veriTablosu"));
            // The readers grid is attached and filled after the form opens, so the test waits for
            // both before reading the single reader row.
            Bekle(() => okuyanlar.Parent != null && okuyanlar.TabloGridView.Rows.Count == 1);
            _p.UI(() =>
            {
                Assert.Equal("Okur " + ek, okuyanlar.TabloGridView.Rows[0].Cells["Adı"].Value);
                var a = Alan<UiKitapEkleAyrintilar>(form, "uiKitapAyrinti");
                a.SayfaSayisi.Text = "480";
                Tikla(form, "btnKEKaydet");
                Assert.Equal("1 adet veri güncellendi!", Alan<Label>(form, "lblDurum").Text);
            });
            Kapat(form);
            // The page count typed into the form reaches the stored book as a number.
            Assert.Equal(480, new Kitap().GetById(k1).SayfaSayisi);
        }

        [Fact]
        public void KitapEkleme_HazirKitaplardanBaslikla()
        {
            // Any one preset book, with its author and publisher names joined in, is the expected
            // fill-in.
            DataRow hazir = Database.DtVeriCek("SELECT hazirkitap.ad, yazarlar.ad AS yazar, yayinevleri.ad AS yayinevi FROM hazirkitap INNER JOIN yazarlar ON yazarlar.id=hazirkitap.yazarid INNER JOIN yayinevleri ON yayinevleri.id=hazirkitap.yayineviid LIMIT 1").Rows[0];
            // Server lookup is turned off, so leaving the title box must fill the fields from the
            // local preset table instead.
            Settings.Default.SunucudanKitapCek = false;
            try
            {
                SayfaAc("Kitaplar");
                var form = Ac<KitapEkleGuncelle>(() => Liste.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Kitap, EventArgs.Empty));
                _p.UI(() =>
                {
                    var a = Alan<UiKitapEkleAyrintilar>(form, "uiKitapAyrinti");
                    Assert.False(a.InternetAramasi);
                    a.Kitap.Text = hazir["ad"].ToString();
                    Cagir(a.Kitap, "OnLeave", EventArgs.Empty);
                    Assert.Equal((hazir["yazar"], hazir["yayinevi"]), ((object)a.Yazar.Text, (object)a.Yayinevi.Text));
                    Assert.NotEmpty(a.Turler);
                });
                Kapat(form);
            }
            finally
            {
                // Put back to true because KitapEkleme_SunucudanBaslikVeIsbnIle expects server
                // lookup to be on.
                Settings.Default.SunucudanKitapCek = true;
            }
        }

        [Fact]
        public void KitapEkleme_SunucudanBaslikVeIsbnIle()
        {
            string ad = "Sunucu Kitabı " + Ek();
            // The first server record has a page count, a date and two comma-separated categories.
            // The second has no page count or date, which exercises the empty-field path.
            InternetDatabase.Write("INSERT INTO kitaplar (isbn, ad, yazar, yayinevi, sayfa, tarih, aciklama, kategori) VALUES ('6051234567', '" + ad + "', 'Orhan Veli', 'Adam', 96, '1945-05-01', 'Şiirler', 'Şiir, Deneme')");
            InternetDatabase.Write("INSERT INTO kitaplar (isbn, ad, yazar, yayinevi, sayfa, tarih, aciklama, kategori) VALUES ('6059876543', '" + ad + " 2', 'Orhan Veli', 'Adam', NULL, NULL, '', 'Şiir')");
            SayfaAc("Kitaplar");
            var form = Ac<KitapEkleGuncelle>(() => Liste.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Kitap, EventArgs.Empty));
            _p.UI(() =>
            {
                var a = Alan<UiKitapEkleAyrintilar>(form, "uiKitapAyrinti");
                Assert.True(a.InternetAramasi);
                a.Kitap.Text = ad;
                // Leaving the title box starts the server lookup by title, and the form fills from
                // the first record.
                Cagir(a.Kitap, "OnLeave", EventArgs.Empty);
                // Only the year part of the stored date is shown as the publication year.
                Assert.Equal(("6051234567", "Orhan Veli", "Adam", "96", "1945"), (a.Isbn.Text, a.Yazar.Text, a.Yayinevi.Text, a.SayfaSayisi.Text, a.BasimYili.Text));
                // The category text "Şiir, Deneme" is split into two genres, the same split that
                // Kural_TurlerVirgulVeNoktaliVirgulleAyrilir checks.
                Assert.Equal(new[] { "Şiir", "Deneme" }, a.Turler);

                // By ISBN: a 13-digit barcode is looked up by its 10-digit form.
                foreach (var kutu in new[] { a.Kitap, a.Yazar, a.Yayinevi }) kutu.Text = "";
                // The test expects this 13-digit barcode to find the record stored under ISBN
                // 6051234567.
                a.Barkod.Text = "9786051234566";
                a.BtnBarkodAra.PerformClick();
                Assert.Equal((ad, "Orhan Veli", "Adam"), (a.Kitap.Text, a.Yazar.Text, a.Yayinevi.Text));

                // A record with no page count.
                a.Barkod.Text = "6059876543";
                // A 10-digit barcode is searched as it stands. The record's NULL page count and
                // date must not stop the title from filling.
                a.BtnBarkodAra.PerformClick();
                Assert.Equal(ad + " 2", a.Kitap.Text);
            });
            Kapat(form);
        }
        #endregion

        #region Üye
        [Fact]
        public void UyeEkleme_BosAdVeAlinmisNumaraReddedilir()
        {
            // A random seven-digit number. A second member below reuses it to trigger the
            // duplicate check.
            string ad = "Ayşe " + Ek(), numara = new Random().Next(1000000, 9999999).ToString();
            SayfaAc("Üyeler");
            var form = Ac<UyeEkleGuncelle>(() => Liste.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Uye, EventArgs.Empty));
            _p.UI(() =>
            {
                var a = Alan<UiUyeEkleAyrintilar>(form, "uiUyeEkleAyrintilar");
                Label durum = Alan<Label>(form, "lblDurum");
                // Saving with nothing filled in is refused.
                Tikla(form, "btnKEKaydet");
                Assert.StartsWith("Üye kayıt edilemedi", durum.Text);

                a.TxtAd.Text = ad;
                a.TxtSoyad.Text = "Yılmaz";
                a.TxtSinif.Text = "7-C";
                a.TxtNumara.Text = numara;
                Tikla(form, "btnKEKaydet");
                Assert.EndsWith(ad + " Yılmaz kayıt edildi!", durum.Text);
                // Exactly one row in the main table has this name with class 7-C. The class was
                // typed as text, not picked from a list.
                Assert.Single(AnaForm.SayfaYoneticisi.Table.Rows.Cast<DataRow>().Where(r => r["Adı"].ToString() == ad && r["Sınıfı"].ToString() == "7-C"));

                a.TxtAd.Text = "Başka";
                a.TxtSoyad.Text = "Üye";
                a.TxtNumara.Text = numara;
                Tikla(form, "btnKEKaydet");
                // The same number on a different member is refused.
                Assert.StartsWith("Üye kayıt edilemedi", durum.Text);
                // With the taken number cleared, the member is saved with no number.
                a.TxtNumara.Text = "";
                Tikla(form, "btnKEKaydet");
                Assert.EndsWith("Başka Üye kayıt edildi!", durum.Text);
            });
            Kapat(form);
            DataRow uye = Satir("SELECT * FROM v_okuyucular WHERE [Numarası]=@n", "@n", numara);
            // Gender was never chosen in the form, so the stored value "ERKEK" is what the form
            // saves by default.
            Assert.Equal((ad, "Yılmaz", "7-C", "ERKEK"), (uye["Adı"], uye["Soyadı"], uye["Sınıfı"], uye["Cinsiyet"]));
        }

        [Fact]
        public void UyeEkleme_SecilenResimKaydedilir()
        {
            string resim = ResimDosyasi();
            SayfaAc("Üyeler");
            var form = Ac<UyeEkleGuncelle>(() => Liste.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Uye, EventArgs.Empty));
            int id = _p.UI(() =>
            {
                var a = Alan<UiUyeEkleAyrintilar>(form, "uiUyeEkleAyrintilar");
                a.TxtAd.Text = "Resimli " + Ek();
                a.TxtSoyad.Text = "Üye";
                a.TxtSinif.Text = "6-A";
                a.TxtNumara.Text = new Random().Next(1000000, 9999999).ToString();
                // The member form uses a drop handler with the same name as the book form's, and
                // it is called the same way.
                Cagir(form, "FormYeniKitap_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { resim }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Tikla(form, "btnKEKaydet");
                // The id of the member just saved, read before the form closes.
                return form.EklenenId;
            });
            Kapat(form);
            Assert.False(string.IsNullOrEmpty(new Uye().GetById(id).Resim));
        }

        [Fact]
        public void UyeGuncelleme_BirdenCokUyeninSinifiDegisir()
        {
            string ek = Ek();
            int u1 = UyeOlustur("Ali " + ek), u2 = UyeOlustur("Veli " + ek);
            SayfaAc("Üyeler");
            Sec(u1, u2);
            var form = Ac<UyeEkleGuncelle>(() => Liste.MenuGuncelle_Click(null, EventArgs.Empty));
            _p.UI(() =>
            {
                var a = Alan<UiUyeEkleAyrintilar>(form, "uiUyeEkleAyrintilar");
                // The number box is disabled when several members are edited together, since a
                // number may belong to only one member (see the refusal in
                // UyeEkleme_BosAdVeAlinmisNumaraReddedilir).
                Assert.False(a.TxtNumara.Enabled);
                a.TxtSinif.Text = "8-" + ek;
                Tikla(form, "btnKEKaydet");
                Assert.Equal("2 adet veri güncellendi!", Alan<Label>(form, "lblDurum").Text);
            });
            Kapat(form);
            Assert.Equal(new[] { "Ali " + ek, "Veli " + ek }, Database.DtVeriCek("SELECT [Adı] FROM v_okuyucular WHERE [Sınıfı]=@s ORDER BY ID", P("@s", "8-" + ek)).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void UyeBilgileri_OkuduguKitaplarVeCezalari()
        {
            string ek = Ek();
            int kitap = KitapOlustur("Sinekli Bakkal " + ek), uye = UyeOlustur("Zeynep " + ek);
            // Returned damaged (due ten days ago), so the member's reading history shows HASARLI.
            int emanet = EmanetOlustur(kitap, uye, -10, Emanet.HasarDurumlari.Hasarli);
            // An unpaid 12.5 charge tied to that loan, expected in the member's cash tab.
            new Kasa { Uye = new Uye().GetById(uye), Emanet = new Emanet().GetById(emanet), Tutar = 12.5m, Odenmedi = true, Tarih = DateTime.Today }.Add();
            SayfaAc("Üyeler");
            Sec(uye);
            var form = Ac<UyeEkleGuncelle>(() => Liste.MenuUyeBilgileri_Click(null, EventArgs.Empty));
            var okuma = _p.UI(() => Alan<uiVeriTablosu>(form, "veriTablosu"));
            var kasa = _p.UI(() => Alan<uiVeriTablosu>(form, "kasaTablosu"));
            // The reading grid is attached and filled after the form opens, so the test waits for
            // it.
            Bekle(() => okuma.Parent != null && okuma.TabloGridView.Rows.Count == 1);
            _p.UI(() =>
            {
                Assert.Equal(("Sinekli Bakkal " + ek, "HASARLI"), (okuma.TabloGridView.Rows[0].Cells["Adı"].Value, okuma.TabloGridView.Rows[0].Cells["Hasar Durum"].Value));
                // The cash tab button moves the cash grid into the main panel, which Assert.Same
                // checks through its parent.
                Alan<uiSekmeler>(form, "uiSekme").KasaButon.PerformClick();
                Assert.Same(form.Controls.Find("pnlAna", true).Single(), kasa.Parent);
                Assert.Equal(1, kasa.TabloGridView.Rows.Count);
                Assert.Equal((12.5, "ÖDENMEDİ"), (Convert.ToDouble(kasa.TabloGridView.Rows[0].Cells["Tutar"].Value), kasa.TabloGridView.Rows[0].Cells["Ödeme Durumu"].Value));
            });
            Kapat(form);
        }
        #endregion

        #region Emanet
        /// <summary>
        /// Lends two books from the İşlemler ribbon to a member with a damaged return and an open
        /// loan. Along the way it tries lending with no member, then adds a new member and replaces
        /// them with one picked from the list.
        /// </summary>
        [Fact]
        public void KitapVerme_UyeSecilirUyarilarOnaylanirEmanetlerListeyeEklenir()
        {
            string ek = Ek();
            int eski = KitapOlustur("Eski " + ek), elde = KitapOlustur("Elde " + ek);
            int k1 = KitapOlustur("Verilecek Bir " + ek), k2 = KitapOlustur("Verilecek İki " + ek);
            int uye = UyeOlustur("Mehmet " + ek);
            // A returned damaged book and a loan still open, due in three days. These two give the
            // two warnings answered below.
            EmanetOlustur(eski, uye, -15, Emanet.HasarDurumlari.Hasarli);
            EmanetOlustur(elde, uye, 3);
            SayfaAc("İşlemler");
            var ana = Ana;
            var form = Ac<KitapVer>(() => Seridi(ana, "rbBtnUyeyeKitapVer"));
            var tablo = _p.UI(() => Alan<uiVeriTablosu>(form, "uiVeriTablosu1"));
            // The lendable book list loads after the form opens.
            Bekle(() => tablo.TabloGridView.Rows.Count > 0);

            // A book ticked without a member is refused.
            void Isaretle(int id) => _p.UI(() =>
            {
                DataGridViewRow satir = tablo.TabloGridView.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["ID"].Value) == id);
                tablo.TabloGridView.ClearSelection();
                satir.Selected = true;
                Cagir(tablo.TabloGridView, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, satir.Index));
            });
            Isaretle(k1);
            _p.UI(() => Tikla(form, "btnTamam"));
            // The refusal is read after the click, on the UI thread.
            Assert.StartsWith("Üye seçimi yapmadınız", _p.UI(() => Alan<Label>(form, "lblDurum").Text));

            // "Yeni Üye" adds a member and chooses it; "SEÇ" then picks another from the list.
            var yeni = Ac<UyeEkleGuncelle>(() => Tikla(form, "btnYeni"));
            _p.UI(() =>
            {
                var a = Alan<UiUyeEkleAyrintilar>(yeni, "uiUyeEkleAyrintilar");
                a.TxtAd.Text = "Yeni " + ek;
                a.TxtSoyad.Text = "Üye";
                a.TxtSinif.Text = "1-A";
                Tikla(yeni, "btnKEKaydet");
            });
            // After saving, the new-member form hides and the lending form takes that member,
            // shown as name plus surname ("Üye").
            Bekle(() => !yeni.Visible && Alan<TextBox>(form, "txtSeciliUye").Text.Contains("Yeni " + ek + " Üye"));
            var sec = Ac<UyeSec>(() => Tikla(form, "btnSec"));
            var uyeler = _p.UI(() => Alan<uiVeriTablosu>(sec, "uiVeriTablosu1"));
            Bekle(() => uyeler.TabloGridView.Rows.Count > 0);
            _p.UI(() =>
            {
                // The member grid is filtered by the search box until only Mehmet's row is left.
                uyeler.AramaKutusu.textBox_search.Text = "Mehmet " + ek;
                uyeler.AramaKutusu.button_search_Click(null, EventArgs.Empty);
                Assert.Equal(1, uyeler.TabloGridView.Rows.Count);
                uyeler.TabloGridView.Rows[0].Selected = true;
                Tikla(sec, "btnSec");
            });
            // The picked member replaces the newly added one, so the loans below go to Mehmet.
            Bekle(() => Alan<TextBox>(form, "txtSeciliUye").Text.Contains("Mehmet " + ek));
            Isaretle(k2);

            // The member has damaged a book and still holds one: both warnings are confirmed.
            _p.UIBaslat(() => Tikla(form, "btnTamam"));
            _p.MesajKutusunuYanitla("Yes");
            _p.MesajKutusunuYanitla("Yes");
            Bekle(() => Alan<Label>(form, "lblDurum").Text.Contains("2 adet kitap verildi"));
            Kapat(form);

            // New loans are due the configured default number of days after today.
            DateTime gereken = DateTime.Today.AddDays((double)Settings.Default.VarsayilanGeriGetirmeli);
            foreach (int kitap in new[] { k1, k2 })
            {
                DataRow emanet = Satir("SELECT * FROM emanet WHERE kitapID=@k", "@k", kitap);
                Assert.Equal((uye, gereken.ToString("yyyy-MM-dd")), (Convert.ToInt32(emanet["okuyucuID"]), Gun(emanet["getirilmesiGereken"])));
                Assert.Equal(Kitap.KitapDurumu.Okuyucu, new Kitap().GetById(kitap).KitapDurum);
            }
            _p.UI(() =>
            {
                // After lending, the İşlemler page's table shows the loan with the book's author,
                // the member's class and "Hayır" in the Gecikti column.
                DataRow satir = AnaForm.SayfaYoneticisi.Table.Rows.Cast<DataRow>().Single(r => r["Kitap"].ToString() == "Verilecek Bir " + ek);
                Assert.Equal(("Yazar Verilecek Bir " + ek, "Mehmet " + ek, "5-B", "Hayır"), (satir["Yazar"].ToString(), satir["Adı"].ToString(), satir["Sınıfı"].ToString(), satir["Gecikti"].ToString()));
            });
        }

        [Fact]
        public void KitapVerme_VerilenKitapListedenCikar()
        {
            string ek = Ek();
            int kitap = KitapOlustur("Çalıkuşu " + ek), uye = UyeOlustur("Mehmet " + ek);
            var form = UyeyeKitapVerAc(uye, "Mehmet " + ek, kitap);
            var tablo = _p.UI(() => Alan<uiVeriTablosu>(form, "uiVeriTablosu1"));
            _p.UI(() =>
            {
                // A member with no history raises no warning, so the click runs to the end inside
                // UI and the result is checked at once.
                Tikla(form, "btnTamam");
                Assert.Contains("1 adet kitap verildi", Alan<Label>(form, "lblDurum").Text);
                // A book just lent disappears from the form's lendable list.
                Assert.DoesNotContain(tablo.TabloGridView.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(r.Cells["ID"].Value) == kitap);
            });
            Kapat(form);
        }

        [Fact]
        public void KitapVerme_KitapKaybedenUyeyeSorulurHayirDenirseVerilmez()
        {
            string ek = Ek();
            int kayip = KitapOlustur("Kayıp " + ek), saglam = KitapOlustur("Sağlam " + ek), kitap = KitapOlustur("İstenen " + ek);
            int uye = UyeOlustur("Mehmet " + ek);
            // One lost and one undamaged return. The single No answer below shows that only one
            // question is asked.
            EmanetOlustur(kayip, uye, -15, Emanet.HasarDurumlari.Kayip);
            EmanetOlustur(saglam, uye, -15, Emanet.HasarDurumlari.Hasarsiz);
            var form = UyeyeKitapVerAc(uye, "Mehmet " + ek, kitap);
            _p.UIBaslat(() => Tikla(form, "btnTamam"));
            _p.MesajKutusunuYanitla("No");
            Kapat(form);
            // The refused loan leaves no record, and the book stays in the library.
            Assert.Empty(Database.DtVeriCek("SELECT * FROM emanet WHERE kitapID=@k", P("@k", kitap)).Rows);
            Assert.Equal(Kitap.KitapDurumu.Kutuphane, new Kitap().GetById(kitap).KitapDurum);
        }

        /// <summary>
        /// Returns two loans with the daily late fee on, one with damage choice index 1 and one
        /// with index 2. It checks the fee, the loan records and each book's new status.
        /// </summary>
        [Fact]
        public void KitapAlma_GecikmeBedeliKasayaHasarliKitapRafaKayipKitapKayba()
        {
            string ek = Ek();
            int k1 = KitapOlustur("Geciken " + ek), k2 = KitapOlustur("Kaybolan " + ek), uye = UyeOlustur("Can " + ek);
            // e1 was due yesterday and e2 is due in five days, so only e1 has a late fee.
            int e1 = EmanetOlustur(k1, uye, -1), e2 = EmanetOlustur(k2, uye, 5);
            Settings.Default.GunlukGecikmeOlsun = true;
            // 2.5 per day. The finally block restores the fee setting and the late-fee switch.
            Settings.Default.GunlukGecikmeBedeli = 2.5m;
            try
            {
                SayfaAc("İşlemler");
                var ana = Ana;
                foreach (var (emanet, hasar) in new[] { (e1, 1), (e2, 2) })
                {
                    Sec(emanet);
                    var form = Ac<KitapAl>(() => Seridi(ana, "rbBtnKitabiTeslimAl"));
                    _p.UI(() =>
                    {
                        // Due yesterday: one day late, one day's fee.
                        if (emanet == e1)
                            Assert.Equal((2.5m, true), (Alan<NumericUpDown>(form, "nmGecikme").Value, Alan<Label>(form, "lblPara").Text.Contains("1 gün gecikti")));
                        // The damage state is chosen by list position. Index 1 is stored as
                        // hasarDurum 1 on e1, and index 2 leaves k2 marked lost.
                        Alan<ComboBox>(form, "cmbHasarDurum").SelectedIndex = hasar;
                    });
                    // button1 is the return button. Its click ends in a message box that is
                    // confirmed with OK.
                    _p.UIBaslat(() => Tikla(form, "button1"));
                    _p.MesajKutusunuYanitla("OK");
                    Bekle(() => !form.Visible);
                    // The returned loan stays in the list, with Gecikti now "Tamamlanmış".
                    _p.UI(() => Assert.Equal("Tamamlanmış", AnaForm.SayfaYoneticisi.Table.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["ID"]) == emanet)["Gecikti"]));
                }
            }
            finally
            {
                Settings.Default.GunlukGecikmeOlsun = false;
                Settings.Default.GunlukGecikmeBedeli = 1m;
            }
            DataRow d1 = Satir("SELECT * FROM emanet WHERE id=@id", "@id", e1);
            // The loan is closed with today's date, and the chosen index is stored as its damage
            // value.
            Assert.Equal((DateTime.Today.ToString("yyyy-MM-dd"), 1L), (Gun(d1["bitisTarihi"]), Convert.ToInt64(d1["hasarDurum"])));
            // One day late times 2.5 gives the 2.5 written to the cash table for this loan.
            Assert.Equal(2.5, Convert.ToDouble(Satir("SELECT tutar FROM kasa WHERE emanetID=@id", "@id", e1)[0]));
            Assert.Equal(Kitap.KitapDurumu.Kutuphane, new Kitap().GetById(k1).KitapDurum);
            Assert.Equal(Kitap.KitapDurumu.Kayip, new Kitap().GetById(k2).KitapDurum);
        }

        [Fact]
        public void KitapAlma_SureUzatilir()
        {
            string ek = Ek();
            // The loan is due in two days, so returning it today is early and carries no fee.
            int emanet = EmanetOlustur(KitapOlustur("Uzayan " + ek), UyeOlustur("Deniz " + ek), 2);
            DateTime yeni = DateTime.Today.AddDays(12);
            SayfaAc("İşlemler");
            Sec(emanet);
            var ana = Ana;
            var form = Ac<KitapAl>(() => Seridi(ana, "rbBtnKitabiTeslimAl"));
            _p.UI(() =>
            {
                Assert.Equal(0m, Alan<NumericUpDown>(form, "nmGecikme").Value);
                Assert.Contains("2 gün erken getirildi", Alan<Label>(form, "lblPara").Text);
                // A new due date twelve days from today.
                Alan<DateTimePicker>(form, "dtTarih").Value = yeni;
            });
            // button2 extends the loan: a Yes confirms the change and an OK closes the notice that
            // follows.
            _p.UIBaslat(() => Tikla(form, "button2"));
            _p.MesajKutusunuYanitla("Yes");
            _p.MesajKutusunuYanitla("OK");
            Bekle(() => !form.Visible);
            DataRow kayit = Satir("SELECT getirilmesiGereken, bitisTarihi FROM emanet WHERE id=@id", "@id", emanet);
            Assert.Equal(yeni.ToString("yyyy-MM-dd"), Gun(kayit[0]));
            // An extension does not close the loan, so bitisTarihi stays NULL.
            Assert.IsType<DBNull>(kayit[1]);
            _p.UI(() => Assert.Equal(yeni.ToString("yyyy-MM-dd"), Gun(AnaForm.SayfaYoneticisi.Table.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["ID"]) == emanet)["Geri Gelmeli"])));
        }
        #endregion

        #region Rapor ve barkod
        [Fact]
        public void Rapor_ListeHerBicimeKaydedilirVeYazdirilir()
        {
            // The title holds a comma and double quotes, to check escaping in the HTML and CSV
            // output.
            string ad = "Rapor, \"Kitabı\" " + Ek();
            int id = KitapOlustur(ad, "9780000000002");
            SayfaAc("Kitaplar");
            string klasor = Path.Combine(_p.Klasor, "rapor-" + Ek());
            Directory.CreateDirectory(klasor);
            int satirSayisi = 0;
            _p.UI(() =>
            {
                // Only visible grid rows are counted, because the report writes only those (see
                // Kural_RaporYalnizGorunenSutunlariVeSatirlariAlir).
                satirSayisi = Liste.Grid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible);
                using (var rapor = new RaporlaForm(Liste.Grid))
                {
                    // Both Excel files use the "Excel" format, and the file extension decides
                    // between xlsx and xls.
                    foreach (var (bicim, uzanti) in new[] { ("Excel", "xlsx"), ("Excel", "xls"), ("HTML", "html"), ("Txt", "txt"), ("JSON", "json"), ("XML", "xml"), ("CSV", "csv") })
                        rapor.Kaydet(bicim, Path.Combine(klasor, "rapor." + uzanti));
                }
            });
            string Dosya(string uzanti) => Path.Combine(klasor, "rapor." + uzanti);

            foreach (string uzanti in new[] { "xlsx", "xls" })
            {
                using (var akis = File.OpenRead(Dosya(uzanti)))
                {
                    ISheet sayfa = WorkbookFactory.Create(akis).GetSheetAt(0);
                    var basliklar = sayfa.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
                    // NPOI's LastRowNum is zero-based and row 0 holds the headers, so it equals
                    // the number of data rows.
                    Assert.Equal(satirSayisi, sayfa.LastRowNum);
                    IRow satir = Enumerable.Range(1, sayfa.LastRowNum).Select(sayfa.GetRow).Single(r => r.GetCell(basliklar.IndexOf("Adı")).StringCellValue == ad);
                    // The ID column is written as a number cell, not as text.
                    Assert.Equal(CellType.Numeric, satir.GetCell(basliklar.IndexOf("ID")).CellType);
                    Assert.Equal(id, satir.GetCell(basliklar.IndexOf("ID")).NumericCellValue);
                }
            }
            Assert.Contains("<th>Adı</th>", File.ReadAllText(Dosya("html")));
            // Double quotes in the HTML cell are written as &quot;.
            Assert.Contains("<td>" + ad.Replace("\"", "&quot;") + "</td>", File.ReadAllText(Dosya("html")));
            string[] metin = File.ReadAllLines(Dosya("txt"));
            // One header line plus one line per visible row, with fields separated by tabs.
            Assert.Equal(satirSayisi + 1, metin.Length);
            Assert.Contains(metin, s => s.Split('\t').Contains(ad));
            var json = JArray.Parse(File.ReadAllText(Dosya("json")));
            Assert.Equal(satirSayisi, json.Count);
            Assert.Equal(id, (int)json.Single(o => (string)o["Adı"] == ad)["ID"]);
            var ds = new DataSet();
            ds.ReadXml(Dosya("xml"));
            Assert.Single(ds.Tables[0].Rows.Cast<DataRow>().Where(r => r["Adı"].ToString() == ad));
            // CSV fields holding a comma or quotes are wrapped in quotes with inner quotes
            // doubled. The barcode appears twice because KitapOlustur stores it as the ISBN too.
            Assert.Contains(File.ReadAllLines(Dosya("csv")), s => s.StartsWith(id + ",9780000000002,9780000000002,\"Rapor, \"\"Kitabı\"\" "));

            // Print: the list's pages in the preview.
            var ana = Ana;
            // The ribbon's print button opens a preview of the current list.
            var onizleme = Ac<BaskiOnizleme>(() => Seridi(ana, "rbBtnYazdir"));
            Assert.True(_p.UI(() => onizleme.Sayfalar.Count) >= 1);
            Kapat(onizleme);
        }

        [Fact]
        public void BarkodYazdirma_SecilenKitaplarinBarkodlariIstenenAdetteBasilir()
        {
            string ek = Ek();
            // Two barcodes that differ only in the last digit. BarkodYazdir.GecerliMi accepts the
            // first and rejects the second (see Kural_Ean13KontrolHanesiPaketleDenetlenir).
            int gecerli = KitapOlustur("Barkodlu " + ek, "4006381333931"), hatali = KitapOlustur("Hatalı Barkodlu " + ek, "4006381333932");
            SayfaAc("Kitaplar");
            Sec(gecerli, hatali);
            // Earlier messages are cleared, so SonMesaj below can only come from opening this
            // form.
            _p.MesajlariTemizle();
            var ana = Ana;
            var form = Ac<BarkodYazdir>(() => Seridi(ana, "rbBtnBarkodYazdir"));
            // Opening the form reports the rejected barcode in a message, and only the valid one
            // is listed.
            Assert.Contains("4006381333932", _p.SonMesaj.Item1);
            _p.UI(() =>
            {
                Assert.Equal(new object[] { "4006381333931" }, ((ListBox)form.Controls.Find("lstBarkodlar", true).Single()).Items.Cast<object>());
                ((NumericUpDown)form.Controls.Find("numAdet", true).Single()).Value = 28;
                ((NumericUpDown)form.Controls.Find("numGenislik", true).Single()).Value = 50;
                ((NumericUpDown)form.Controls.Find("numYukseklik", true).Single()).Value = 25;
            });
            var onizleme = Ac<BaskiOnizleme>(() => Tikla(form, "btnYazdir"));
            _p.UI(() =>
            {
                // 50 x 25 mm with 3 mm gaps on A4: 3 across and 9 down, so 28 copies take two pages.
                Assert.Equal(2, onizleme.Sayfalar.Count);
                var okunan = new ZXing.BarcodeReader().Decode(onizleme.Sayfalar[0]);
                // The null-conditional operators turn a failed decode into a failed comparison
                // instead of a NullReferenceException.
                Assert.Equal(("4006381333931", ZXing.BarcodeFormat.EAN_13), (okunan?.Text, okunan?.BarcodeFormat ?? 0));
            });
            Kapat(onizleme);
            Kapat(form);
        }
        #endregion

        #region Kurallar
        [Fact]
        public void Kural_TurlerVirgulVeNoktaliVirgulleAyrilir()
        {
            // Commas and semicolons both split the text, every piece is trimmed, and empty pieces
            // are dropped.
            Assert.Equal(new[] { "Roman", "Klasik", "Deneme" }, UiKitapEkleAyrintilar.TurleriAyir(" Roman; Klasik,, Deneme ;"));
            Assert.Empty(UiKitapEkleAyrintilar.TurleriAyir(null));
        }

        [Fact]
        public void Kural_RakamDenetimiVeIsbn10()
        {
            Assert.True("9789750719387".SadeceRakamlarMi());
            Assert.False("978975071938X".SadeceRakamlarMi());
            Assert.False("978-9750719387".SadeceRakamlarMi());
            // An empty string is not accepted as digits only, and neither is a hyphen or a letter.
            Assert.False("".SadeceRakamlarMi());
            // ConvertTo10 is an instance method on a control, so the control is built on the UI
            // thread and disposed right away.
            var isbn10 = _p.UI(() => { using (var a = new UiKitapEkleAyrintilar()) return (a.ConvertTo10("9789750719387"), a.ConvertTo10("9780975229804")); });
            // The second expected value ends in X, the ISBN-10 sign for a check value of ten.
            Assert.Equal(("9750719387", "097522980X"), isbn10);
        }

        [Fact]
        public void Kural_Ean13KontrolHanesiPaketleDenetlenir()
        {
            Assert.True(BarkodYazdir.GecerliMi("4006381333931"));
            Assert.False(BarkodYazdir.GecerliMi("4006381333932"));
            // A 12-digit string fails even though it is all digits.
            Assert.False(BarkodYazdir.GecerliMi("400638133393"));
            // BarkodResmi takes 12 digits and adds the check digit, so the decoded image reads 13
            // digits.
            using (Bitmap resim = BarkodYazdir.BarkodResmi("869000000000", 40, 20))
                Assert.Equal("8690000000005", new ZXing.BarcodeReader().Decode(resim).Text);
        }

        [Fact]
        public void Kural_RaporYalnizGorunenSutunlariVeSatirlariAlir()
        {
            string csv = _p.UI(() =>
            {
                using (var form = new Form())
                {
                    // AllowUserToAddRows is off, so the grid has no blank new-row line to leak
                    // into the report.
                    var grid = new DataGridView { AllowUserToAddRows = false };
                    form.Controls.Add(grid);
                    var tablo = new DataTable();
                    tablo.Columns.Add("ID", typeof(int));
                    tablo.Columns.Add("Gizli");
                    tablo.Columns.Add("Ad");
                    tablo.Rows.Add(1, "x", "Bir");
                    tablo.Rows.Add(2, "y", "İki, \"üç\"");
                    tablo.Rows.Add(3, "z", "Süzülen");
                    grid.DataSource = tablo;
                    // The form is shown first, so the grid binds to the table and builds its
                    // columns before one is hidden.
                    form.Show();
                    grid.Columns["Gizli"].Visible = false;
                    // The row filter hides row 3, and the hidden column stays out of the output as
                    // well.
                    tablo.DefaultView.RowFilter = "ID < 3";
                    string dosya = Path.Combine(_p.Klasor, "kural-" + Ek() + ".csv");
                    using (var rapor = new RaporlaForm(grid)) rapor.Kaydet("CSV", dosya);
                    return File.ReadAllText(dosya);
                }
            });
            // The byte order mark is trimmed and line endings are adjusted to the platform. What
            // is left must hold only the two visible columns, rows 1 and 2, and the quoted,
            // doubled-quote escaping.
            Assert.Equal("ID,Ad\r\n1,Bir\r\n2,\"İki, \"\"üç\"\"\"\r\n".Replace("\r\n", Environment.NewLine), csv.TrimStart('\uFEFF'));
        }
        #endregion
    }
}
