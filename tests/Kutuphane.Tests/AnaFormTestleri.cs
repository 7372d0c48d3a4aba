/*
 * Drives the library program's main window through the steps a user takes: logging in, switching
 * pages, typing searches and filters, right-clicking rows and pressing ribbon items. Each step's
 * effect is then checked in the grid, status bar, settings, files or database. Each test in the
 * İşler region goes through AnaFormla, which logs in, hands the opened main window to the test
 * body on the fixture's UI thread and disposes both windows afterwards; private controls are
 * reached by field name through reflection. AcilanPencereler's timer records the windows an action
 * opens and closes or answers them. Veri adds the shared books, members and loan once per process.
 * The Kurallar region checks filter strings, SQL and saved column layouts without the main window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using GenericParser;
using JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid;
using Kutuphane.DataGridViewSettings;
using Kutuphane.Formlar;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using WebApi.DAL;
using WebApi.Entities;
using WindowsFirewallHelper;
using Xunit;

namespace Kutuphane.Tests
{
    /// <summary>
    /// The main window (AnaForm) as the login window opens it: its pages, search and filters,
    /// ribbon items, sharing, closing; then the rules these rest on.
    /// </summary>
    [Collection("Program")]
    public class AnaFormTestleri
    {
        /// <summary>
        /// Fixture shared by the "Program" collection; these tests use it to run code on its UI
        /// thread (UI), to read and clear the last message it recorded (SonMesaj, whose Item1 is
        /// the text, and MesajlariTemizle) and to find its working folder (Klasor).
        /// </summary>
        private readonly ProgramFixture _f;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; Hazirla's
        /// static flag keeps the records from being added more than once per process.
        /// </summary>
        public AnaFormTestleri(ProgramFixture f)
        {
            _f = f;
            Veri.Hazirla();
        }

        #region Yardımcılar
        /// <summary>The records every test here reads; added once.</summary>
        private static class Veri
        {
            /// <summary>
            /// Each loop below overwrites these, so Kitap ends as the last book added ("İnce
            /// Memed"), Uye as the last member (class "9-B"), and Emanet is the loan joining those
            /// two.
            /// </summary>
            public static Kitap Kitap;
            public static Uye Uye;
            public static Emanet Emanet;
            private static bool _hazir;

            public static void Hazirla()
            {
                if (_hazir) return;
                // The flag is set before any insert, so a second call returns at once even if the
                // first one threw partway through.
                _hazir = true;
                Yazar yazar = new Yazar { Ad = "Yaşar Kemal" };
                // Add returns the new record's id; storing it back lets the books below refer to
                // the saved author and publisher.
                yazar.Id = yazar.Add();
                Yayinevi yayinevi = new Yayinevi { Ad = "YKY" };
                yayinevi.Id = yayinevi.Add();
                foreach (string ad in new[] { "Kuyucaklı Yusuf", "Çalıkuşu", "İnce Memed" })
                {
                    // The barcode's last digit is the title length mod 10: "Kuyucaklı Yusuf" has
                    // 15 characters giving 5, "Çalıkuşu" 8 giving 8, "İnce Memed" 10 giving 0, so
                    // the three barcodes differ. Only "Çalıkuşu" is stored as lost (Kayip), which
                    // the right-click test later returns to the library.
                    Kitap = new Kitap { KitapAdi = ad, Barkod = "978975080714" + ad.Length % 10, Yazar = yazar, Yayinevi = yayinevi, KitapDurum = ad == "Çalıkuşu" ? Kitap.KitapDurumu.Kayip : Kitap.KitapDurumu.Kutuphane, KayitTarihi = DateTime.Today, Raf = new Raf { Id = -1 }, Kullanici = Kullanici.AktifKullanici };
                    Kitap.Id = Kitap.Add();
                }
                // The text order of these names ("10-A", "2-A", "9-B") differs from their numeric
                // order, which the grouping test relies on.
                foreach (string sinifAdi in new[] { "10-A", "2-A", "9-B" })
                {
                    Sinif sinif = new Sinif { Ad = sinifAdi };
                    sinif.Id = sinif.Add();
                    // The TC ends in the class name's length: "10-A" gives "12345678904", while
                    // "2-A" and "9-B" both give "12345678903"; the TC visibility test looks for
                    // the first one.
                    Uye = new Uye { Adi = "Öğrenci", Soyadi = sinifAdi, Sinif = sinif, Numarasi = sinifAdi, TC = "1234567890" + sinifAdi.Length, DogumTarihi = new DateTime(2012, 1, 1), KayitTarihi = DateTime.Today, Cinsiyet = Uye.Cins.Erkek, Kullanici = Kullanici.AktifKullanici };
                    Uye.Id = Uye.Add();
                }
                // The loan starts on 5 March 2024 and has no BitisTarihi; the date range tests
                // pick that start day out day by day.
                Emanet = new Emanet { Kitap = Kitap, Uye = Uye, BaslangicTarihi = new DateTime(2024, 3, 5), GetirilmesiGereken = new DateTime(2024, 3, 20), Kullanici = Kullanici.AktifKullanici };
                Emanet.Id = Emanet.Add();
            }
        }

        /// <summary>
        /// GetField looks only at fields of the form's runtime type, not at private fields of its
        /// base classes; a wrong name makes GetField return null so GetValue fails, and a wrong T
        /// fails at the cast.
        /// </summary>
        private static T Alan<T>(Form form, string ad) =>
            (T)form.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Shorthand for the ribbon group buttons, which the tests press with PerformClick.
        /// </summary>
        private static KryptonRibbonGroupButton Dugme(AnaForm ana, string ad) => Alan<KryptonRibbonGroupButton>(ana, ad);

        /// <summary>
        /// Both properties read AnaForm.SayfaYoneticisi on every use, so after a new login or page
        /// change they give the current manager and grid, not one kept from earlier.
        /// </summary>
        private static SayfaYoneticisi Yonetici => AnaForm.SayfaYoneticisi;

        private static DataGridView Grid => AnaForm.SayfaYoneticisi.DataGridOutlook.Grid;

        /// <summary>
        /// Logs the admin in through the login window, which opens the main window; runs the test
        /// body on the UI thread, then disposes both windows (closing would end the program).
        /// </summary>
        private void AnaFormla(Action<AnaForm> govde, string kullaniciAdi = ProgramFixture.AdminAdi)
        {
            _f.UI(() =>
            {
                // The login window is created and shown here, so the main window its login button
                // opens is the one the body receives.
                Giris giris = new Giris();
                giris.Show();
                ComboBox kullanici = Alan<ComboBox>(giris, "cboxKadi");
                // Single throws unless exactly one user in the login list has that name; the
                // password typed is always the admin's, so another user must share it, as the TC
                // test's user does.
                kullanici.SelectedItem = kullanici.Items.Cast<Kullanici>().Single(x => x.Ad == kullaniciAdi);
                giris.Sifre = ProgramFixture.AdminSifresi;
                Alan<Button>(giris, "btnGiris").PerformClick();
                // Single also needs exactly one open AnaForm; the finally below disposes it even
                // when the body fails, so a failed test leaves no second main window to break the
                // next one.
                AnaForm ana = Application.OpenForms.OfType<AnaForm>().Single();
                try
                {
                    govde(ana);
                }
                finally
                {
                    ana.Dispose();
                    giris.Dispose();
                }
            });
        }

        /// <summary>
        /// Checking the navigator button through its check set acts as a click on it; the
        /// assertions that follow expect the page to be loaded when this returns.
        /// </summary>
        private static void SayfaAc(AnaForm ana, string buton)
        {
            KryptonCheckSet set = Alan<KryptonCheckSet>(ana, "NavCheckSet");
            set.CheckedButton = Alan<KryptonCheckButton>(ana, buton);
        }

        /// <summary>
        /// Cells are compared as strings, so an int such as Veri.Uye.Id matches its cell text;
        /// First throws when no row matches.
        /// </summary>
        private static DataGridViewRow Satir(string sutun, object deger) =>
            Grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells[sutun].Value.ToString() == deger.ToString());

        /// <summary>Right-clicks the row as the user does and gives the menu the list opens.</summary>
        private static ContextMenuStrip SagTikla(DataGridViewRow satir)
        {
            // OnCellMouseClick is protected, so it is invoked by reflection with a right-button
            // event on column 0 of the row, which the list is expected to answer by showing its
            // menu.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid, new object[]
                { new DataGridViewCellMouseEventArgs(0, satir.Index, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });
            // Mono keeps every tool strip it makes in ToolStripManager.toolstrips.
            var menuler = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Targets of collected weak references are null and drop out at OfType; the last
            // visible ContextMenuStrip is the one just shown, and Last throws when none is
            // visible.
            return menuler.Select(x => x.Target).OfType<ContextMenuStrip>().Last(x => x.Visible);
        }

        /// <summary>
        /// Single fails the test when no item, or more than one, carries that text.
        /// </summary>
        private static ToolStripItem Oge(ContextMenuStrip menu, string metin) => menu.Items.Cast<ToolStripItem>().Single(x => x.Text == metin);

        /// <summary>
        /// Value?.ToString() turns empty cells into null entries instead of throwing, so Assert.All
        /// and Contains can run over every row.
        /// </summary>
        private static List<string> Sutun(string ad) =>
            Grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[ad].Value?.ToString()).ToList();

        /// <summary>
        /// Runs the action and closes every window it opens (modal or not), or hands it to
        /// acilinca; gives the windows' types.
        /// </summary>
        private static List<Type> AcilanPencereler(Action eylem, Action<Form> acilinca = null)
        {
            // Windows already open are remembered so that only new ones are recorded and handled.
            List<Form> onceki = Application.OpenForms.Cast<Form>().ToList();
            List<Type> acilan = new List<Type>();
            // This is the WinForms timer, so Tick runs on the UI thread; it still fires while
            // eylem sits inside a modal dialog, because the dialog pumps the same message loop.
            Timer zamanlayici = new Timer { Interval = 100 };
            zamanlayici.Tick += (s, e) =>
            {
                // ToList copies the matches first because closing a form changes
                // Application.OpenForms during the loop; each handled form joins onceki so a later
                // tick skips it.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => !onceki.Contains(x) && x.Visible).ToList())
                {
                    onceki.Add(form);
                    acilan.Add(form.GetType());
                    if (acilinca != null) acilinca(form);
                    else form.Close();
                }
            };
            zamanlayici.Start();
            try
            {
                eylem();
                // When eylem returns before any window is seen, this waits up to one second,
                // pumping messages so ticks can run; the wait ends as soon as one window is
                // recorded, and an empty result means none opened.
                DateTime son = DateTime.Now.AddSeconds(1);
                while (acilan.Count == 0 && DateTime.Now < son)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            finally
            {
                // Stopping in finally keeps the timer from touching windows of later tests when
                // the action throws.
                zamanlayici.Stop();
                zamanlayici.Dispose();
            }
            return acilan;
        }

        /// <summary>
        /// Walks the whole control tree depth first, so buttons inside panels are found, and a
        /// button's own child controls are searched too.
        /// </summary>
        private static IEnumerable<Button> Butonlar(Control kap) =>
            kap.Controls.Cast<Control>().SelectMany(x => (x is Button b ? new[] { b } : Enumerable.Empty<Button>()).Concat(Butonlar(x)));

        /// <summary>Fills Mono's file dialog with the path and accepts it.</summary>
        private static Action<Form> DosyaSec(string yol) => form =>
        {
            // The exact-type check skips ComboBox subclasses so only the plain editable file name
            // box matches; Single fails when the dialog offers none or several.
            form.Controls.OfType<ComboBox>().Single(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle == ComboBoxStyle.DropDown).Text = yol;
            // Accepting "Open" or "Save" lets the same helper serve both the restore and the save
            // dialogs.
            Button b = form.Controls.OfType<Button>().Single(x => x.Text == "Open" || x.Text == "Save");
            // BeginInvoke posts the click to the message queue, so it runs after the timer's Tick
            // handler has returned rather than inside it.
            form.BeginInvoke((Action)(() => b.PerformClick()));
        };
        #endregion

        #region İşler
        /// <summary>
        /// Opens every navigation page in turn and checks that the grid shows the page's table and
        /// its row count, and that only the list pages offer a date range.
        /// </summary>
        [Fact]
        public void SayfalarVeListelerSatirlariniSayilariniVeTarihAraliginiGosterir()
        {
            // Keys are the navigator buttons' field names; values are the table type the list must
            // report on that page.
            var beklenen = new Dictionary<string, DataGridOutlook.TabloTipi>
            {
                { "btnNavIslemler", DataGridOutlook.TabloTipi.Emanet }, { "btnNavKitaplar", DataGridOutlook.TabloTipi.Kitap },
                { "btnNavUyeler", DataGridOutlook.TabloTipi.Uye }, { "btnNavListe1", DataGridOutlook.TabloTipi.Emanet },
                { "btnNavListe2", DataGridOutlook.TabloTipi.Diger }, { "btnNavListe3", DataGridOutlook.TabloTipi.Diger },
                { "btnNavListe4", DataGridOutlook.TabloTipi.Diger }, { "btnNavListe5", DataGridOutlook.TabloTipi.Emanet },
                { "btnNavListe6", DataGridOutlook.TabloTipi.Emanet }, { "btnNavListe7", DataGridOutlook.TabloTipi.Kitap },
                { "btnNavListe8", DataGridOutlook.TabloTipi.Diger }, { "btnNavListe9", DataGridOutlook.TabloTipi.Kitap },
                { "btnNavListe10", DataGridOutlook.TabloTipi.Uye }
            };
            AnaFormla(ana =>
            {
                ToolStripStatusLabel toplam = Alan<ToolStripStatusLabel>(ana, "tsToplam");
                // İşlemler opens with the window.
                Assert.Equal("emanet", Yonetici.DataGridOutlook.SeciliSayfa.TabloAdi);
                foreach (var sayfa in beklenen)
                {
                    SayfaAc(ana, sayfa.Key);
                    // True exactly for btnNavListe1 to btnNavListe10, the pages expected to let a
                    // date range be chosen.
                    bool liste = sayfa.Key.StartsWith("btnNavListe");
                    Assert.Equal(sayfa.Value, Yonetici.DataGridOutlook.Tip);
                    Assert.Equal(liste, Yonetici.DataGridOutlook.TarihAraligiSecilebilir);
                    // Same instance required: the grid must be bound to the manager's table, its
                    // row count must match, and the status bar must read for example "Toplam: 3"
                    // for three rows.
                    Assert.Same(Yonetici.Table, Grid.DataSource);
                    Assert.Equal(Yonetici.Table.Rows.Count, Grid.Rows.Count);
                    Assert.Equal("Toplam: " + Grid.Rows.Count, toplam.Text);
                }
                // The seeded records must show up: the loan's book on İşlemler, the lost book on
                // Kitaplar and the last member's class on Üyeler.
                SayfaAc(ana, "btnNavIslemler");
                Assert.Contains("İnce Memed", Sutun("Kitap"));
                SayfaAc(ana, "btnNavKitaplar");
                Assert.Contains("Çalıkuşu", Sutun("Adı"));
                SayfaAc(ana, "btnNavUyeler");
                Assert.Contains("9-B", Sutun("Sınıfı"));
                // Geciken kitaplar: the loan of 2024 is overdue.
                SayfaAc(ana, "btnNavListe5");
                Assert.Contains(Veri.Emanet.Id.ToString(), Sutun("ID"));
            });
        }

        /// <summary>
        /// Logs in as a newly added user and expects the TC column hidden and its values absent
        /// from the cells.
        /// </summary>
        [Fact]
        public void TcGormeYetkisiOlmayanKullaniciUyelerinTcleriniGormez()
        {
            Kullanici admin = Kullanici.AktifKullanici;
            // The user gets the admin's password because AnaFormla always types the admin
            // password.
            Kullanici gorevli = new Kullanici { Ad = "Görevli", Sifre = admin.Sifre, KayitTarihi = DateTime.Now, Kontrol = WebApi.Sifreleyici.Encrypt(Yetki.TcGor.Value + ";x", WebApi.Utils.Pw) };
            gorevli.Id = gorevli.Add();
            // The finally removes the user and puts the admin back as active user, since the
            // seeding and later tests add records under Kullanici.AktifKullanici.
            try
            {
                AnaFormla(ana =>
                {
                    // The loop below spins until the list's background worker finishes, so column
                    // visibility and cell values are final before they are checked.
                    SayfaAc(ana, "btnNavUyeler");
                    while (Yonetici.DataGridOutlook.backgroundWorker.IsBusy) Application.DoEvents();
                    Assert.False(Grid.Columns["TC"].Visible);
                    // "12345678904" is the 10-A member's TC; it must be missing from the cells,
                    // not only hidden from view.
                    Assert.DoesNotContain("12345678904", Sutun("TC"));
                }, gorevli.Ad);
            }
            finally
            {
                gorevli.Delete();
                Kullanici.AktifKullanici = admin;
            }
        }

        /// <summary>
        /// Each date change must reload list 1 at once, since every assertion follows a property
        /// set directly.
        /// </summary>
        [Fact]
        public void TarihlerDegisinceListeYenidenYuklenir()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavListe1"); // Üyelerdeki kitaplar
                DataGridOutlook liste = Yonetici.DataGridOutlook;
                string id = Veri.Emanet.Id.ToString();

                // The seeded loan starts on 5 March 2024: a start of the 6th drops it, the 5th to
                // the 5th shows it alone (the end day counts), and the 4th to the 4th shows
                // nothing.
                liste.BaslangicTarihi = new DateTime(2024, 3, 6);
                Assert.DoesNotContain(id, Sutun("ID"));
                liste.BaslangicTarihi = new DateTime(2024, 3, 5);
                liste.BitisTarihi = new DateTime(2024, 3, 5);
                Assert.Equal(new[] { id }, Sutun("ID"));
                liste.BaslangicTarihi = new DateTime(2024, 3, 4);
                liste.BitisTarihi = new DateTime(2024, 3, 4);
                Assert.Empty(Sutun("ID"));
            });
        }

        [Fact]
        public void HizliAramaVeSutunFiltresiSatirlariDaraltirVeTersineCevrilir()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavKitaplar");
                // The full count, compared at the end to show that clearing every filter brings
                // back every row.
                int hepsi = Grid.Rows.Count;

                // Quick search over every column.
                Alan<KryptonRibbonGroupTextBox>(ana, "rbTxtArama").Text = "memed";
                // The lowercase "memed" still finds "İnce Memed", so the quick search ignores
                // case; every remaining row must be that book.
                Dugme(ana, "rbBtnHemenAra").PerformClick();
                Assert.All(Sutun("Adı"), x => Assert.Equal("İnce Memed", x));

                // A column filter joined with VE narrows further; Tersi shows the rest.
                Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbSutun").SelectedItem = "Adı";
                Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbIslem").SelectedItem = "İle başlar";
                Alan<KryptonRibbonGroupComboBox>(ana, "kryptonRibbonGroupComboBox1").Text = "Kuyucak";
                // Joined with VE the new filter must also match the search, and no title both
                // contains "memed" and starts with "Kuyucak", so the list empties.
                Dugme(ana, "rbBtnFiltreEkle").PerformClick();
                Assert.Empty(Sutun("Adı"));
                // After inversion "İnce Memed" is gone and "Çalıkuşu" is back, so the inverted
                // filters select the rows that failed them; the total follows the new row count.
                Dugme(ana, "rbBtnFiltreleriTersineCevir").PerformClick();
                Assert.DoesNotContain("İnce Memed", Sutun("Adı"));
                Assert.Contains("Çalıkuşu", Sutun("Adı"));
                Assert.Equal("Toplam: " + Grid.Rows.Count, Alan<ToolStripStatusLabel>(ana, "tsToplam").Text);

                // The list's own search box searches one column.
                Dugme(ana, "rbBtnTumFiltreleriTemizle").PerformClick();
                AramaToolbari arama = Yonetici.DataGridOutlook.AramaKutusu;
                arama.ComboBoxColumns.SelectedItem = "Yazar";
                arama.textBox_search.Text = "kemal";
                // The handler is called directly with the toolbar as sender, as its button would
                // call it.
                arama.button_search_Click(arama, EventArgs.Empty);
                Assert.Contains("Çalıkuşu", Sutun("Adı"));
                // Every seeded book is by "Yaşar Kemal", so a Yazar search for "kemal" keeps
                // "Çalıkuşu" and every row's author contains "Kemal".
                Assert.All(Sutun("Yazar"), x => Assert.Contains("Kemal", x));
                arama.textBox_search.Text = "memed";
                // "memed" occurs only in a title, so a search limited to the Yazar column finds
                // nothing.
                arama.button_search_Click(arama, EventArgs.Empty);
                Assert.Empty(Sutun("Adı"));
                Dugme(ana, "rbBtnTumFiltreleriTemizle").PerformClick();
                Assert.Equal(hepsi, Grid.Rows.Count);
            });
        }

        [Fact]
        public void FiltreListesindenFiltreDuzenlenirDevreDisiBirakilirTasinirVeTemizlenir()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavUyeler");
                int hepsi = Grid.Rows.Count;
                var sutun = Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbSutun");
                var islem = Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbIslem");
                var deger = Alan<KryptonRibbonGroupComboBox>(ana, "kryptonRibbonGroupComboBox1");
                sutun.SelectedItem = "Sınıfı";
                islem.SelectedItem = "Eşittir";
                // A filter's VE/VEYA joins it with the filters before it.
                Alan<KryptonRibbonGroupRadioButton>(ana, "rbRdbVeya").Checked = true;
                // VEYA is checked before the first filter, whose join is not used, so the two
                // filters together give class 2-A or 9-B.
                deger.Text = "2-A";
                Dugme(ana, "rbBtnFiltreEkle").PerformClick();
                deger.Text = "9-B";
                Dugme(ana, "rbBtnFiltreEkle").PerformClick();
                Assert.Equal(new[] { "2-A", "9-B" }, Sutun("Sınıfı").OrderBy(x => x));

                ListView liste = Alan<ListView>(ana, "navLstFilter");
                Assert.Equal(2, liste.Items.Count);
                // Menu items are named by field; in the steps below item 7 edits, item 5 moves up,
                // item 4 disables and item 3 clears the list.
                KryptonContextMenuItem Menu(string ad) => Alan<KryptonContextMenuItem>(ana, ad);

                // Düzenle: the second filter becomes 10-A.
                liste.Items[1].Selected = true;
                // Editing loads the selected filter's value into the value box and shows
                // rbBtnFiltreyiDuzenle; pressing it replaces that filter with 10-A.
                Menu("kryptonContextMenuItem7").PerformClick();
                Assert.True(Dugme(ana, "rbBtnFiltreyiDuzenle").Visible);
                Assert.Equal("9-B", deger.Text);
                deger.Text = "10-A";
                Dugme(ana, "rbBtnFiltreyiDuzenle").PerformClick();
                Assert.Equal(new[] { "10-A", "2-A" }, Sutun("Sınıfı").OrderBy(x => x));

                // Yukarı taşı, then disable the one now first.
                liste.Items[1].Selected = true;
                Menu("kryptonContextMenuItem5").PerformClick();
                // Moving the second filter up puts the 10-A filter first.
                Assert.Contains("10-A", liste.Items[0].Text);
                liste.Items[0].Selected = true;
                Menu("kryptonContextMenuItem4").PerformClick();
                // ImageIndex 0 marks the disabled filter; with 10-A switched off only the 2-A
                // filter applies.
                Assert.Equal(0, liste.Items[0].ImageIndex);
                Assert.Equal(new[] { "2-A" }, Sutun("Sınıfı").Distinct());

                // The filters stay with the page while another page is open.
                SayfaAc(ana, "btnNavKitaplar");
                // Leaving for another page and coming back must keep both filters, with the
                // disabled one still off.
                SayfaAc(ana, "btnNavUyeler");
                Assert.Equal(new[] { "2-A" }, Sutun("Sınıfı").Distinct());
                Assert.Equal(2, liste.Items.Count);

                // A click on the status bar's filter label switches the page's filters off.
                Alan<ToolStripStatusLabel>(ana, "tsIsFilterAppliedImage").PerformClick();
                // The status label click shows every row again while the list still holds its two
                // filters.
                Assert.Equal(hepsi, Grid.Rows.Count);

                Menu("kryptonContextMenuItem3").PerformClick();
                // Clearing removes every filter and leaves the full row count.
                Assert.Empty(liste.Items);
                Assert.Equal(hepsi, Grid.Rows.Count);
            });
        }

        [Fact]
        public void VeyaIleEklenenFiltreOncekilerleBirlesir()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavKitaplar");
                var deger = Alan<KryptonRibbonGroupComboBox>(ana, "kryptonRibbonGroupComboBox1");
                Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbSutun").SelectedItem = "Adı";
                Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbIslem").SelectedItem = "Eşittir";
                deger.Text = "Çalıkuşu";
                // The first filter uses the default join; the second is added with VEYA, so both
                // titles show and the list text of the second begins with "VEYA ".
                Dugme(ana, "rbBtnFiltreEkle").PerformClick();
                Alan<KryptonRibbonGroupRadioButton>(ana, "rbRdbVeya").Checked = true;
                deger.Text = "İnce Memed";
                Dugme(ana, "rbBtnFiltreEkle").PerformClick();

                Assert.Equal(new[] { "Çalıkuşu", "İnce Memed" }, Sutun("Adı").Distinct().OrderBy(x => x));
                Assert.StartsWith("VEYA ", Alan<ListView>(ana, "navLstFilter").Items[1].Text);
            });
        }

        [Fact]
        public void UygulanamayanFiltreSayfadaEtkinKalmaz()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavKitaplar");
                Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbSutun").SelectedItem = "ID";
                Alan<KryptonRibbonGroupComboBox>(ana, "rbCmbIslem").SelectedItem = ">";
                Alan<KryptonRibbonGroupComboBox>(ana, "kryptonRibbonGroupComboBox1").Text = "abc";
                // "abc" cannot be compared with the numeric ID column, so the fixture records a
                // message starting "Filtre uygulanamadı" and the page keeps no filter.
                Dugme(ana, "rbBtnFiltreEkle").PerformClick();
                Assert.StartsWith("Filtre uygulanamadı", _f.SonMesaj.Item1);
                Assert.Empty(Yonetici.DataGridOutlook.SeciliSayfa.Filtreler);

                // A later quick search is applied on its own.
                _f.MesajlariTemizle();
                // Messages were cleared first, so the Null check below shows the quick search
                // raises none and is applied alone.
                Alan<KryptonRibbonGroupTextBox>(ana, "rbTxtArama").Text = "memed";
                Dugme(ana, "rbBtnHemenAra").PerformClick();
                Assert.Null(_f.SonMesaj);
                Assert.All(Sutun("Adı"), x => Assert.Equal("İnce Memed", x));
            });
        }

        [Fact]
        public void BosSayfadanAcilanTarihliListeTarihSecicileriniGosterir()
        {
            AnaFormla(ana =>
            {
                DataGridOutlook liste = Yonetici.DataGridOutlook;
                // Both dates fall on 4 March 2024, where list 1 has no rows, so the page opens
                // empty.
                liste.BaslangicTarihi = liste.BitisTarihi = new DateTime(2024, 3, 4);
                // A page without rows shows the "no rows" panel in place of the whole list.
                liste.Visible = false;
                Alan<Control>(ana, "BosDataGrid").Visible = true;

                SayfaAc(ana, "btnNavListe1"); // Üyelerdeki kitaplar, empty in this range
                Assert.Empty(Sutun("ID"));
                // Opening the list page must bring the list back in place of the empty panel and
                // show both date pickers, although no row is shown.
                Assert.True(liste.Visible);
                Assert.True(liste.dtTarihBaslangic.Visible && liste.dtTarihBitis.Visible);
            });
        }

        [Fact]
        public void SutunaGoreDogalSiraylaGruplanir()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavUyeler");
                var grid = (KryptonOutlookGrid)Grid;
                // Grouping by Sınıfı must use the alphanumeric group, which orders "2-A", "9-B",
                // "10-A" by their numbers; plain text order would give "10-A", "2-A", "9-B".
                grid.GroupByColumn(grid.Columns["Sınıfı"]);
                Assert.IsType<OutlookGridAlphaNumericGroup>(grid.GroupCollection[0]);
                // Other tests add more classes, so only the three seeded names are kept, in the
                // order the grid shows them.
                List<string> siniflar = Sutun("Sınıfı").Where(x => x == "2-A" || x == "9-B" || x == "10-A").ToList();
                Assert.Equal(new[] { "2-A", "9-B", "10-A" }, siniflar);

                // The grouping stays with the page whose column it is.
                SayfaAc(ana, "btnNavKitaplar");
                // The Kitaplar page starts with no grouping, so the Sınıfı grouping did not follow
                // the grid there.
                Assert.Empty(grid.GroupCollection);
            });
        }

        [Fact]
        public void SagTikMenusuKitapUyeVeEmanetIslemleriniYapar()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavKitaplar");
                DataGridViewRow kayip = Satir("Adı", "Çalıkuşu");
                // Another book was clicked last; the lost book found again is right-clicked and
                // the warning answered Yes.
                Grid.CurrentCell = Satir("Adı", "İnce Memed").Cells["Adı"];
                // The menu must act on the right-clicked lost book, not on the current cell set
                // above.
                ContextMenuStrip menu = SagTikla(kayip);
                // The Yes answer goes through acilinca to the message box the menu item opens.
                AcilanPencereler(() => Oge(menu, "Kitap durumunu kütüphane olarak güncelle").PerformClick(),
                    form => form.Controls.OfType<Button>().Single(x => x.Text == "Yes").PerformClick());
                Assert.Equal("Kütüphane", kayip.Cells["Durum"].Value.ToString());
                // Both the grid cell and the stored record must show the book back in the library;
                // GetById receives the ID cell's value as read.
                Assert.Equal(Kitap.KitapDurumu.Kutuphane, new Kitap().GetById(kayip.Cells["ID"].Value).KitapDurum);
                menu = SagTikla(kayip);
                Assert.Equal(new[] { typeof(KitapEkleGuncelle) }, AcilanPencereler(() => Oge(menu, "Kitabı okuyan üyeleri görüntüle").PerformClick()));

                SayfaAc(ana, "btnNavUyeler");
                // Veri.Uye is the 9-B member and Veri.Emanet its loan; each menu item must open
                // exactly one window of the listed type.
                menu = SagTikla(Satir("ID", Veri.Uye.Id));
                Assert.Equal(new[] { typeof(KitapVer) }, AcilanPencereler(() => Oge(menu, "Seçili üyeye kitap ver").PerformClick()));

                SayfaAc(ana, "btnNavIslemler");
                menu = SagTikla(Satir("ID", Veri.Emanet.Id));
                Assert.Equal(new[] { typeof(KitapAl) }, AcilanPencereler(() => Oge(menu, "Kitabı teslim al").PerformClick()));
            });
        }

        [Fact]
        public void SagTikMenusundenSilinenKitapListedenCikarVeToplamGuncellenir()
        {
            // Two extra books serve this test alone, so deleting one leaves the seeded books for
            // the other tests.
            foreach (string ad in new[] { "Bit Pazarı", "Silinecek İki" })
                new Kitap { KitapAdi = ad, KayitTarihi = DateTime.Today, Raf = new Raf { Id = -1 }, Yazar = Veri.Kitap.Yazar, Yayinevi = Veri.Kitap.Yayinevi, Kullanici = Kullanici.AktifKullanici }.Add();
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavKitaplar");
                ContextMenuStrip menu = SagTikla(Satir("Adı", "Bit Pazarı"));
                AcilanPencereler(() => Oge(menu, "Sil").PerformClick(),
                    form => form.Controls.OfType<Button>().Single(x => x.Text == "Yes").PerformClick());

                // The grid must show exactly the ids still stored; both sides are sorted as
                // strings, so they line up even though the order is not numeric.
                List<string> kalan = new Kitap().Get().Select(x => x.Id.ToString()).OrderBy(x => x).ToList();
                Assert.Equal(kalan, Sutun("ID").OrderBy(x => x));
                Assert.DoesNotContain("Bit Pazarı", Sutun("Adı"));
                // The total on the status bar must drop with the deleted row.
                Assert.Equal("Toplam: " + kalan.Count, Alan<ToolStripStatusLabel>(ana, "tsToplam").Text);
            });
        }

        [Fact]
        public void SeritKitapVeUyeMenuleriSeciliKayitlarlaCalisir()
        {
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavKitaplar");
                // ClearSelection first so that only the seeded book is selected when the menu
                // items act on the selection.
                Grid.ClearSelection();
                Satir("ID", Veri.Kitap.Id).Selected = true;
                Assert.Equal(new[] { typeof(KitapEkleGuncelle) }, AcilanPencereler(() => Alan<ToolStripMenuItem>(ana, "rbBtnKitapGoruntule").PerformClick()));
                Assert.Equal(new[] { typeof(BarkodYazdir) }, AcilanPencereler(() => Alan<ToolStripMenuItem>(ana, "rbBtnKitapBarkodYazdir").PerformClick()));

                SayfaAc(ana, "btnNavUyeler");
                Satir("ID", Veri.Uye.Id).Selected = true;
                Assert.Equal(new[] { typeof(UyeEkleGuncelle) }, AcilanPencereler(() => Alan<ToolStripMenuItem>(ana, "rbBtnUyeOkuduklariniGoster").PerformClick()));

                SayfaAc(ana, "btnNavIslemler");
                Grid.ClearSelection();
                Satir("ID", Veri.Emanet.Id).Selected = true;
                Assert.Equal(new[] { typeof(KitapAl) }, AcilanPencereler(() => Dugme(ana, "rbBtnKitabiTeslimAl").PerformClick()));

                // Without a book selected the delete button only warns.
                Dugme(ana, "rbBtnKitabiSil").PerformClick();
                // The İşlemler page is open here, so the delete button only shows a message
                // pointing to the Kitaplar page.
                Assert.Contains("Kitaplar sayfasından", _f.SonMesaj.Item1);
            });
        }

        [Fact]
        public void SeritOgeleriProgramdakiBolumleriniAcar()
        {
            AnaFormla(ana =>
            {
                // Each ribbon item must open exactly one window of the listed type; several items
                // share a type, such as the five Düzen items all opening Duzenle.
                var beklenen = new (string ad, Type form)[]
                {
                    ("rbBtnUyeyeKitapVer", typeof(KitapVer)), ("rbBtnYeniKitap", typeof(KitapEkleGuncelle)), ("rbBtnYeniUye", typeof(UyeEkleGuncelle)),
                    ("rbBtnAyarlar", typeof(Ayarlar)), ("rbBtnVeritabaniAyar", typeof(Ayarlar)), ("rbBtnLisans", typeof(LisansKontrol)),
                    ("rbBtnVeriAktarmaSihirbazi", typeof(VeriAktarmaSihirbazi)), ("rbBtnDuzenRaf", typeof(Duzenle)), ("rbBtnDuzenSinif", typeof(Duzenle)),
                    ("rbBtnDuzenYayinevi", typeof(Duzenle)), ("rbBtnDuzenYazar", typeof(Duzenle)), ("rbBtnDuzenTur", typeof(Duzenle)),
                    ("rbBtnKullanici", typeof(KullaniciIslemleri)), ("rbBtnSunucuAyar", typeof(AgPaylasimiAyarlari)),
                    ("rbBtnGeriBildirim", typeof(GeriBildirim)), ("rbBtnHakkinda", typeof(Hakkinda)), ("rbBtnYazdir", typeof(BaskiOnizleme)),
                };
                foreach (var (ad, form) in beklenen)
                {
                    Assert.Equal(new[] { form }, AcilanPencereler(() => Dugme(ana, ad).PerformClick()));
                }
                Assert.Equal(new[] { typeof(VeriAktarmaSihirbazi) }, AcilanPencereler(() => Alan<KryptonRibbonQATButton>(ana, "rbQATVeriAktar").PerformClick()));
                // The update check asks the vendor service (its stand-in) for the latest version.
                InternetDatabase.Write("INSERT INTO surum (surum, aciklama) VALUES (" + Program.Surum + ", '')");
                try
                {
                    Dugme(ana, "rbBtnGuncellemeleriDenetle").PerformClick();
                    Assert.Contains("güncel versiyonunu kullanıyorsunuz", _f.SonMesaj.Item1);
                }
                finally
                {
                    InternetDatabase.Write("DELETE FROM surum");
                }
                Assert.Equal(new[] { typeof(Ayarlar) }, AcilanPencereler(() => Alan<KryptonContextMenuItem>(ana, "rbContextAyarlar").PerformClick()));
                Alan<KryptonNavigator>(ana, "Navigator").SelectedPage = Alan<KryptonPage>(ana, "PageNavigation");
                Assert.Equal(new[] { typeof(GeriBildirim) }, AcilanPencereler(() => Alan<KryptonButton>(ana, "btnNavYeniListeOner").PerformClick()));

                // The three view toggles.
                Dugme(ana, "rbBtnNavigasyonuGizle").PerformClick();
                Dugme(ana, "rbBtnAltCubuguGizle").PerformClick();
                Dugme(ana, "rbBtnUstMenuyuGizle").PerformClick();
                // All three toggles took effect: navigator hidden, status bar hidden, ribbon
                // minimized.
                Assert.False(Alan<KryptonNavigator>(ana, "Navigator").Visible);
                Assert.False(Alan<StatusStrip>(ana, "menuAltBilgiCubugu").Visible);
                Assert.True(Alan<KryptonRibbon>(ana, "ribbon").MinimizedMode);
                // Showing the filter list reverses the navigator's hiding: it selects the filters
                // page and shows the navigator with its splitter.
                Dugme(ana, "rbBtnFiltreListesiniGoster").PerformClick();
                Assert.Same(Alan<KryptonPage>(ana, "PageFilters"), Alan<KryptonNavigator>(ana, "Navigator").SelectedPage);
                Assert.True(Alan<KryptonNavigator>(ana, "Navigator").Visible);
                Assert.True(Alan<Splitter>(ana, "splitter1").Visible);
            });
        }

        [Fact]
        public void SatirlarPanoyaKopyalanirVeRaporDosyayaKaydedilir()
        {
            string dosya = Path.Combine(_f.Klasor, "rapor.csv");
            AnaFormla(ana =>
            {
                SayfaAc(ana, "btnNavKitaplar");
                Alan<ToolStripMenuItem>(ana, "rbBtnTumunuKopyala").PerformClick();
                // The copied text must hold the header row and the book titles.
                string pano = Clipboard.GetText();
                Assert.Contains("Adı", pano);
                Assert.Contains("Çalıkuşu", pano);

                // DosyaSec fills the CSV save dialog with the path and accepts it; the file is
                // checked after AnaFormla has disposed the windows.
                AcilanPencereler(() => Dugme(ana, "rbBtnRaporCSV").PerformClick(), acilinca: DosyaSec(dosya));
            });
            Assert.True(File.Exists(dosya));
        }

        [Fact]
        public void YedekKlasoreAlinirVeGeriYuklenir()
        {
            string klasor = Path.Combine(_f.Klasor, "Yedek");
            AnaFormla(ana =>
            {
                // GetFiles throws if the backup folder is absent, so it must exist before the
                // first backup; the snapshot lets Except find the file this click adds, and Single
                // fails unless exactly one is new.
                string[] onceki = Directory.GetFiles(klasor);
                Dugme(ana, "rbBtnYedekle").PerformClick();
                string yedek = Directory.GetFiles(klasor).Except(onceki).Single();

                // A book added after the backup must vanish on restore while the seeded ones stay,
                // showing the restored file holds the earlier data.
                Kitap sonra = new Kitap { KitapAdi = "Yedekten sonra", KayitTarihi = DateTime.Today, Raf = new Raf { Id = -1 }, Yazar = Veri.Kitap.Yazar, Yayinevi = Veri.Kitap.Yayinevi, Kullanici = Kullanici.AktifKullanici };
                sonra.Id = sonra.Add();
                SayfaAc(ana, "btnNavKitaplar");
                Assert.Contains("Yedekten sonra", Sutun("Adı"));

                AcilanPencereler(() => Dugme(ana, "rbBtnGeriYukle").PerformClick(), acilinca: DosyaSec(yedek));
                Assert.DoesNotContain("Yedekten sonra", Sutun("Adı"));
                Assert.Contains("Çalıkuşu", Sutun("Adı"));
            });
        }

        [Fact]
        public void SunucuPaylasimiBaslarVeDurur()
        {
            AnaFormla(ana =>
            {
                KryptonRibbonGroupButton sunucu = Dugme(ana, "rbBtnSunucuBaslat");
                ToolStripStatusLabel etiket = Alan<ToolStripStatusLabel>(ana, "tsSunucuLabel");
                try
                {
                    sunucu.PerformClick();
                    Assert.True(Settings.Default.WebApiSunucusuMu);
                    Assert.Contains(":" + Settings.Default.ServerPortu, etiket.Text);
                    // The port is cast to ushort because rules keep ports as ushort[];
                    // FirewallManager.Instance.Rules is the single shared rule list.
                    Assert.Contains(FirewallManager.Instance.Rules, x => x.LocalPorts.Contains((ushort)Settings.Default.ServerPortu));
                    // Records stay readable while the program shares them and again after sharing
                    // stops.
                    Assert.NotEmpty(new Kitap().Get());
                }
                finally
                {
                    // The second click stops sharing even when an assertion above fails, so later
                    // tests do not run against a shared server.
                    sunucu.PerformClick();
                }
                Assert.False(Settings.Default.WebApiSunucusuMu);
                Assert.False(etiket.Visible);
                Assert.DoesNotContain(FirewallManager.Instance.Rules, x => x.LocalPorts.Contains((ushort)Settings.Default.ServerPortu));
                Assert.NotEmpty(new Kitap().Get());
            });
        }

        [Fact]
        public void KatalogAgdaSayfaOlarakPaylasilirVeDurur()
        {
            string adres = "http://127.0.0.1:" + (Settings.Default.ServerPortu + 1) + "/";
            AnaFormla(ana =>
            {
                KryptonRibbonGroupButton opac = Dugme(ana, "rbBtnAgPaylasimi");
                opac.PerformClick();
                try
                {
                    string sayfa;
                    using (WebClient istemci = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                        sayfa = WebUtility.HtmlDecode(istemci.DownloadString(adres));
                    Assert.Contains("<th>Adı</th>", sayfa);
                    Assert.Contains("Çalıkuşu", sayfa);
                    // The page lists the Adı column but leaves ISBN out.
                    Assert.DoesNotContain("<th>ISBN</th>", sayfa);
                    // Split(':').Last() gives the port with its trailing slash, "8081/" in the
                    // example above, which the status bar text must contain.
                    Assert.Contains(adres.Split(':').Last(), Alan<ToolStripStatusLabel>(ana, "menuAltBilgiCubuguAgPaylasimi").Text);
                }
                finally
                {
                    opac.PerformClick();
                }
                // After stopping, nothing answers at the address, so the download throws
                // WebException.
                Assert.Throws<WebException>(() => new WebClient().DownloadString(adres));
            });
        }

        [Fact]
        public void DenemeSurumundeKalanGunGosterilirVeEtkinlestirLisansiAcar()
        {
            Lisans lisans = Sabit.Lisans;
            // Sabit.Lisans is static, so a successful licence with 12 days left replaces it and
            // the finally restores it for the other tests.
            Sabit.Lisans = new Lisans { Durum = Durum.Basarili, KalanGun = 12 };
            try
            {
                AnaFormla(ana =>
                {
                    Assert.True(Alan<Panel>(ana, "pnlDeneme").Visible);
                    Assert.Contains("12 gün", Alan<Label>(ana, "lblDeneme").Text);
                    Assert.Equal(new[] { typeof(LisansKontrol) }, AcilanPencereler(() => Alan<Button>(ana, "btnLisansEtkinlestir").PerformClick()));
                });
            }
            finally
            {
                Sabit.Lisans = lisans;
            }
        }

        [Fact]
        public void OturumKapatilincaGirisPenceresineDonulur()
        {
            AnaFormla(ana =>
            {
                // The login window is kept in _girisForm and stays hidden while the main window is
                // open.
                Giris giris = Alan<Giris>(ana, "_girisForm");
                Assert.False(giris.Visible);
                Alan<KryptonContextMenuItem>(ana, "rbContextOturumuKapat").PerformClick();
                Assert.True(ana.IsDisposed);
                Assert.True(giris.Visible);
                // Logging out disposes the main window, shows the login window again and clears
                // the active user.
                Assert.Null(Kullanici.AktifKullanici);
            });
            // The admin is read back from the database and made active again because the seeding
            // and later tests add records under the active user.
            Kullanici.AktifKullanici = new Kullanici().Get().Single(k => k.Ad == ProgramFixture.AdminAdi);
        }

        [Fact]
        public void KapatilincaDuzenKaydedilirVeProgramBiter()
        {
            // The Kitaplar grid layout is saved to this file, where the width set below is later
            // found as text.
            string dosya = Path.Combine(_f.Klasor, "Durum", "Tablo_kitaplar.json");
            int yedekler = 0;
            try
            {
                AnaFormla(ana =>
                {
                    Giris giris = Alan<Giris>(ana, "_girisForm");
                    KryptonContextMenuItem kapat = Alan<KryptonContextMenuItem>(ana, "rbContextTamamenKapat");
                    SayfaAc(ana, "btnNavKitaplar");
                    // A width picked so that "177" can be found in the saved file.
                    Grid.Columns["Barkod"].Width = 177;

                    // "Close the computer too": the countdown window can keep the program open.
                    Settings.Default.TamamenKapat = true;
                    // Butonlar searches every nested control for btnProgramiKapatma; pressing it
                    // must keep the program open, so the main window stays undisposed.
                    Assert.Equal(new[] { typeof(Kapatiliyor) }, AcilanPencereler(() => kapat.PerformClick(),
                        acilinca: form => Butonlar(form).Single(x => x.Name == "btnProgramiKapatma").PerformClick()));
                    Assert.False(ana.IsDisposed);

                    Settings.Default.TamamenKapat = false;
                    Settings.Default.OtomatikYedekle = true;
                    // Counting backups before the close lets the check after AnaFormla require
                    // exactly one new file; yedekler lives outside the lambda for that.
                    yedekler = Directory.GetFiles(Path.Combine(_f.Klasor, "Yedek")).Length;
                    kapat.PerformClick();
                    Assert.True(ana.IsDisposed);
                    Assert.True(giris.IsDisposed);
                });
                Assert.Equal(yedekler + 1, Directory.GetFiles(Path.Combine(_f.Klasor, "Yedek")).Length);
                Assert.Contains("177", File.ReadAllText(dosya));
                // After a full close the backup and the layout file are written and database reads
                // throw.
                Assert.ThrowsAny<Exception>(() => new Kitap().Get().ToList());
            }
            finally
            {
                // Both settings are turned off and the web API server started again, so the tests
                // that follow can reach the data.
                Settings.Default.TamamenKapat = Settings.Default.OtomatikYedekle = false;
                WebApiManager.StartServer();
            }
        }
        #endregion

        #region Kurallar
        [Fact]
        public void SayfaFiltreleriSatirFiltresineCevrilir()
        {
            Sayfa sayfa = Sayfa.StringToPage("Kitaplar");
            Assert.Equal("SELECT * FROM v_kitaplar", sayfa.GetSQL());
            // Columns maps each column to whether it is shown; a search filter covers only shown
            // columns, so TC is left out.
            sayfa.Columns = new Dictionary<string, bool> { { "Adı", true }, { "Yazar", true }, { "TC", false } };
            sayfa.Filtreler = new ObservableCollection<Filtre>();
            Assert.Equal(string.Empty, sayfa.GetFilterString());

            // Each filter's VE/VEYA joins it with the filters before it; the first one's is not used.
            sayfa.Filtreler.Add(new Filtre { Aktif = true, AramaFiltresiMi = true, Alan = "", Deger = "O'N" });
            sayfa.Filtreler.Add(new Filtre { Aktif = true, Alan = "Yazar", Islem = Filtre.Islemler.Esittir, Deger = "5", Tersi = true, MantiksalIslem = Filtre.MantiksalIslemler.Veya });
            sayfa.Filtreler.Add(new Filtre { Aktif = false, Alan = "Adı", Islem = Filtre.Islemler.Icerir, Deger = "x" });
            sayfa.Filtreler.Add(new Filtre { Aktif = true, Alan = "Yok", Islem = Filtre.Islemler.Icerir, Deger = "x" });
            // The search filter (empty Alan) spans Adı and Yazar with the quote doubled as "O''N";
            // the second adds OR NOT ([Yazar] =5); the disabled filter and the one on the unknown
            // column "Yok" add nothing.
            Assert.Equal("(CONVERT([Adı], System.String) Like '%O''N%' OR CONVERT([Yazar], System.String) Like '%O''N%') OR  NOT ([Yazar] =5)", sayfa.GetFilterString());

            // The filter string is a valid row filter that selects what it says.
            DataTable tablo = new DataTable();
            tablo.Columns.Add("Adı");
            tablo.Columns.Add("Yazar");
            tablo.Columns.Add("TC");
            tablo.Rows.Add("O'Neil", "5", "");
            tablo.Rows.Add("Ali", "5", "O'N");
            tablo.Rows.Add("Ali", "6", "");
            tablo.DefaultView.RowFilter = sayfa.GetFilterString();
            // "O'Neil" matches the search; Ali with Yazar 5 fails it, since its O'N is in the
            // hidden TC, and fails NOT (5 = 5); Ali with Yazar 6 passes NOT (6 = 5). So "O'Neil"
            // and the second Ali remain, which the next assertion confirms through its Yazar 6.
            Assert.Equal(new[] { "O'Neil", "Ali" }, tablo.DefaultView.Cast<DataRowView>().Select(x => x["Adı"].ToString()).ToArray());
            Assert.Equal(new[] { "O'Neil", "6" }, tablo.DefaultView.Cast<DataRowView>().Select(x => x["Adı"].ToString() == "Ali" ? x["Yazar"].ToString() : x["Adı"].ToString()).ToArray());

            // Inverting the search gives NOT(search) OR NOT(Yazar = 5): "O'Neil" now fails both
            // parts, and both Ali rows pass the first.
            sayfa.Filtreler[0].Tersi = true;
            tablo.DefaultView.RowFilter = sayfa.GetFilterString();
            Assert.Equal(new[] { "Ali", "Ali" }, tablo.DefaultView.Cast<DataRowView>().Select(x => x["Adı"].ToString()).ToArray());
        }

        [Fact]
        public void FiltreIslemleriSorguIfadesiVeAciklamasiVerir()
        {
            string Ifade(Filtre.Islemler islem, string deger) => new Filtre { Islem = islem, Deger = deger }.SqlOperatorveDeger;
            // Single quotes in a value are doubled, so "a'b" becomes '%a''b%'; EsittirString uses
            // LIKE with no wildcards.
            Assert.Equal("LIKE '%a''b%'", Ifade(Filtre.Islemler.Icerir, "a'b"));
            Assert.Equal("LIKE 'ab%'", Ifade(Filtre.Islemler.IleBaslar, "ab"));
            Assert.Equal("LIKE '%ab'", Ifade(Filtre.Islemler.IleBiter, "ab"));
            Assert.Equal("LIKE 'ab'", Ifade(Filtre.Islemler.EsittirString, "ab"));
            // Numbers stay bare (=42, <=10, >10), text is quoted ('ab') and a date is wrapped in #
            // as in #2024-03-05#.
            Assert.Equal("=42", Ifade(Filtre.Islemler.Esittir, "42"));
            Assert.Equal("<'ab'", Ifade(Filtre.Islemler.Kucuktur, "ab"));
            Assert.Equal(">=#2024-03-05#", Ifade(Filtre.Islemler.BuyukEsittir, "2024-03-05"));
            Assert.Equal("<=10", Ifade(Filtre.Islemler.KucukEsittir, "10"));
            Assert.Equal(">10", Ifade(Filtre.Islemler.Buyuktur, "10"));
            // Every operation must have a display entry in IslemStringIkilileri.
            Assert.Equal(Enum.GetValues(typeof(Filtre.Islemler)).Length, Filtre.IslemStringIkilileri.Count);
            // An empty Alan reads "Herhangi Alan", and Tersi gives the negative wording "içerMEZ".
            Assert.Equal("Herhangi Alan içerMEZ ab", new Filtre { Islem = Filtre.Islemler.Icerir, Deger = "ab", Tersi = true }.FiltreAciklamasi);
            Assert.Equal("Adı ile başlar ab", new Filtre { Alan = "Adı", Islem = Filtre.Islemler.IleBaslar, Deger = "ab" }.FiltreAciklamasi);

            // A number stays a number where "1.5" also reads as a day and month.
            var kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is restored in finally because it stays set on the thread after the
            // test.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            try { Assert.Equal(">1.5", Ifade(Filtre.Islemler.Buyuktur, "1.5")); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = kultur; }
        }

        [Fact]
        public void ListeSorgulariSinifToplaminiOdenmemisBorcuVeAlanFiltresiniVerir()
        {
            // Two members of one class read a book each in March 2023; the first has a paid and an unpaid fine.
            string sinifAdi = "Rapor " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A random suffix keeps the class name unique on a database reused across runs, so
            // each Single below finds only this test's row.
            var sinif = new Sinif { Ad = sinifAdi };
            sinif.Add();
            var emanetler = Enumerable.Range(0, 2).Select(i =>
            {
                var uye = new Uye { Adi = "Okur " + i, Soyadi = sinifAdi, Sinif = sinif, DogumTarihi = new DateTime(2012, 1, 1), KayitTarihi = DateTime.Today };
                uye.Add();
                // Each loan runs from 1 to 10 March 2023, inside the range bound to the queries
                // below.
                var emanet = new Emanet { Kitap = Veri.Kitap, Uye = uye, BaslangicTarihi = new DateTime(2023, 3, 1), GetirilmesiGereken = new DateTime(2023, 3, 15), BitisTarihi = new DateTime(2023, 3, 10) };
                emanet.Add();
                return emanet;
            }).ToList();
            // The first member's fines: 5 paid and 2 unpaid; View8's Toplam Borç must be 2,
            // counting only the unpaid one.
            new Kasa { Uye = emanetler[0].Uye, Emanet = emanetler[0], Tutar = 5, Odenmedi = false, Tarih = new DateTime(2023, 3, 10) }.Add();
            new Kasa { Uye = emanetler[0].Uye, Emanet = emanetler[0], Tutar = 2, Odenmedi = true, Tarih = new DateTime(2023, 3, 10) }.Add();

            // Both date parameters are bound as text on every query, covering March 2023.
            DataTable Oku(string sql) => Database.DtVeriCek(sql, new List<System.Data.SQLite.SQLiteParameter> { new System.Data.SQLite.SQLiteParameter("@BaslangicTarihi", "2023-03-01"), new System.Data.SQLite.SQLiteParameter("@BitisTarihi", "2023-03-31") });
            DataRow Satir(Sayfa sayfa, string sutun) => Oku(sayfa.Value).Rows.Cast<DataRow>().Single(r => r[sutun].ToString() == sinifAdi);
            // View2 counts the class's two loans.
            Assert.Equal(2L, Convert.ToInt64(Satir(Sayfa.View2, "Sınıfı")["Okunan Kitap Sayısı"]));
            Assert.Equal(2.0, Convert.ToDouble(Satir(Sayfa.View8, "Soyadı")["Toplam Borç"]));

            // A field filter goes before GROUP BY and ORDER BY, and after a WHERE with AND.
            Sayfa Filtreli(Sayfa sayfa, string alan, string deger)
            {
                sayfa.Filtreler = new ObservableCollection<Filtre> { new Filtre { Aktif = true, Alan = alan, Islem = Filtre.Islemler.EsittirString, Deger = deger } };
                return sayfa;
            }
            // With a Sınıfı filter the grouped query still runs and gives one row with 2; the
            // other two queries only need to run.
            Assert.Equal(new object[] { 2L }, Oku(Filtreli(Sayfa.View2, "Sınıfı", sinifAdi).GetSQL()).Rows.Cast<DataRow>().Select(r => (object)Convert.ToInt64(r["Okunan Kitap Sayısı"])));
            Assert.NotEmpty(Oku(Filtreli(Sayfa.Islemler, "Kitap", Veri.Kitap.KitapAdi).GetSQL()).Rows);
            Assert.NotEmpty(Oku(Filtreli(Sayfa.View4, "Kitap", Veri.Kitap.KitapAdi).GetSQL()).Columns);
        }

        [Fact]
        public void SutunDuzeniDosyayaKaydedilipGeriYuklenir()
        {
            _f.UI(() =>
            {
                // Builds the same three-column, two-row grid each time and shows it in a form of
                // its own.
                KryptonOutlookGrid Grid()
                {
                    var g = new KryptonOutlookGrid();
                    foreach (string sutun in new[] { "Adı", "Yazar", "Sayfa" }) g.Columns.Add(sutun, sutun);
                    g.Rows.Add("a", "y", "2");
                    g.Rows.Add("b", "x", "1");
                    new Form { Controls = { g } }.Show();
                    return g;
                }

                // DgDurumlarDoldur runs before each grid; the second call reads back the file just
                // written.
                DataGridAyarYoneticisi.DgDurumlarDoldur();
                KryptonOutlookGrid grid = Grid();
                grid.Columns["Yazar"].Width = 123;
                grid.Columns["Sayfa"].Visible = false;
                // Sorting column 0 (Adı) descending puts "b" before "a".
                grid.SortColumn(grid.FindFromColumnIndex(0), SortOrder.Descending);
                // The grid's state is recorded under the file name, then written to disk.
                DataGridAyarYoneticisi.DgDurumlariDegistir(grid, "Tablo_Liste2.json");
                DataGridAyarYoneticisi.DataGridDurumlariDosyayaKaydet();

                // A new start reads the saved file.
                DataGridAyarYoneticisi.DgDurumlarDoldur();
                KryptonOutlookGrid yeni = Grid();
                // The restored layout must bring back the width, the hidden column and the sort,
                // and the rows must follow that sort.
                DataGridAyarYoneticisi.DgDurumlariYerlestir(yeni, "Tablo_Liste2.json", false);
                Assert.Equal(123, yeni.Columns["Yazar"].Width);
                Assert.False(yeni.Columns["Sayfa"].Visible);
                Assert.Equal(SortOrder.Descending, yeni.FindFromColumnIndex(0).SortDirection);
                Assert.Equal("b", yeni.Rows[0].Cells["Adı"].Value);
                // Each grid's form is disposed so no window outlives the test.
                grid.FindForm().Dispose();
                yeni.FindForm().Dispose();
            });
        }
        #endregion
    }
}
