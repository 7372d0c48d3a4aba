/*
 * UI tests that open the settings dialog, the lookup-table editor, the Excel import wizard and the
 * user form modally on the fixture's UI thread, then check what they save. Controls are reached
 * through private fields by reflection, and clicks and keys go through the controls' own protected
 * handlers. Results are read back from the local database, Settings.Default, the seller-side
 * database and the fixture's last message. Any test that changes Settings.Default resets it in
 * finally and puts ServerPortu back to the running WebApi port, so the tests that follow still
 * reach the server. The last region tests the import presenter and the permission helpers through
 * a fake view and needs no open form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GenericParser;
using Kutuphane.Formlar;
using Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri;
using Kutuphane.Presenters;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using Kutuphane.Views;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using WebApi;
using WebApi.DAL;
using WebApi.Entities;
using Xunit;

namespace Kutuphane.Tests
{
    /// <summary>
    /// Settings, the lookup-table editor, the Excel import wizard and the users form, opened as the
    /// main window opens them (ShowDialog); then the rules they rest on.
    /// </summary>
    [Collection("Program")]
    public class AyarTestleri
    {
        /// <summary>
        /// Shared by every test in the "Program" collection, which xUnit does not run in parallel
        /// with itself. It owns the UI thread, the record of shown messages and the server
        /// settings.
        /// </summary>
        private readonly ProgramFixture _f;

        public AyarTestleri(ProgramFixture f)
        {
            _f = f;
            // Clears the messages left by earlier tests, so that assertions on SonMesaj, including
            // the null check after Ayarlar opens, see only this test's messages.
            _f.MesajlariTemizle();
        }

        #region Yardımcılar
        /// <summary>
        /// Reads a private instance field by name, because the forms keep their controls private. A
        /// wrong name makes GetField return null and the call throw, and a wrong T makes the cast
        /// throw.
        /// </summary>
        private static T Alan<T>(object nesne, string ad) =>
            (T)nesne.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nesne);

        /// <summary>Opens the form modally on the UI thread, as AnaForm does, and waits for it.</summary>
        private T Ac<T>(Func<T> yeni) where T : Form
        {
            // ShowDialog blocks the UI-thread call until the form closes, and the using then
            // disposes it. The test thread therefore gets the instance from the fixture's
            // Bekle<T>, not from yeni's result.
            _f.UIBaslat(() => { using (T form = yeni()) form.ShowDialog(); });
            return _f.Bekle<T>();
        }

        /// <summary>
        /// The IsDisposed check lets finally blocks call this even when the dialog has already
        /// closed itself and the using at the Ac call has disposed it.
        /// </summary>
        private void Kapat(Form form) => _f.UI(() => { if (!form.IsDisposed) form.Close(); });

        /// <summary>A click on the panel button's caption, as the user clicks it.</summary>
        private static void DugmeyeTikla(UiPanelDugmesi dugme) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dugme.Controls[0], new object[] { EventArgs.Empty });

        /// <summary>
        /// Polls the condition on the UI thread up to 100 times, 100 ms apart, which is about ten
        /// seconds, sleeping on the test thread so the UI keeps running. The final Assert turns a
        /// timeout into a failure instead of letting the test go on.
        /// </summary>
        private void Bekle(Func<bool> kosul)
        {
            for (int i = 0; i < 100 && !_f.UI(kosul); i++) Thread.Sleep(100);
            Assert.True(_f.UI(kosul));
        }

        /// <summary>
        /// Returns the first column of every row as text. Tests use it both for name lists and for
        /// ids, as in the "SELECT id" query.
        /// </summary>
        private static List<string> Adlar(string sql) =>
            Database.DtVeriCek(sql).Rows.Cast<DataRow>().Select(x => x[0].ToString()).ToList();

        /// <summary>Types the text into column 1 of the grid row and ends the edit (the new row when satir is null).</summary>
        private static void HucreyeYaz(DataGridView grid, int? satir, string metin)
        {
            // Column 1 is the name column, the same one Izgara reads. A null satir puts the edit
            // on the new row, which is how names are added.
            grid.CurrentCell = grid.Rows[satir ?? grid.NewRowIndex].Cells[1];
            grid.BeginEdit(true);
            grid.EditingControl.Text = metin;
            // Marks the cell dirty so that EndEdit commits the typed text as a change.
            grid.NotifyCurrentCellDirty(true);
            grid.EndEdit();
        }

        /// <summary>A key pressed in the grid, handled by the grid's own key processing.</summary>
        private static void Tus(DataGridView grid, Keys tus) =>
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(tus) });

        /// <summary>Types the text into the current cell and presses Enter.</summary>
        private static void YazVeEnter(DataGridView grid, string metin)
        {
            // Edits whichever cell is current. Unlike HucreyeYaz, it ends the edit through the
            // grid's Enter handling, so the move to the next row that Enter causes is part of what
            // is tested.
            grid.BeginEdit(true);
            grid.EditingControl.Text = metin;
            grid.NotifyCurrentCellDirty(true);
            Tus(grid, Keys.Enter);
        }

        /// <summary>The names the grid shows, its new row left out.</summary>
        private List<string> Izgara(DataGridView grid) =>
            _f.UI(() => grid.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x => x.Cells[1].Value?.ToString()).ToList());

        /// <summary>
        /// Finds the row whose "No" cell holds the given id as text. First throws if no row
        /// matches, for example after the row has been deleted.
        /// </summary>
        private static int SatirNo(DataGridView grid, string id) =>
            grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells["No"].Value?.ToString() == id).Index;

        private static string ExcelYaz(string uzanti, params string[][] satirlar)
        {
            // A ".xls" extension selects the binary HSSF format, and any other extension selects
            // XSSF. This lets the wizard be tested with both reader paths.
            IWorkbook kitap = uzanti == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sayfa = kitap.CreateSheet("Sayfa1");
            for (int i = 0; i < satirlar.Length; i++)
            {
                IRow satir = sayfa.CreateRow(i);
                // An empty inner array still creates the row but no cells, which is how a blank
                // sheet row is written.
                for (int j = 0; j < satirlar[i].Length; j++)
                {
                    // Text that parses as a number in the current culture is stored as a numeric
                    // cell, so "86001" and "1999" reach the reader as numbers. Other text,
                    // including "", is stored as a string cell.
                    if (double.TryParse(satirlar[i][j], out double sayi)) satir.CreateCell(j).SetCellValue(sayi);
                    else satir.CreateCell(j).SetCellValue(satirlar[i][j]);
                }
            }
            // A fresh GUID in the name keeps files from separate tests or runs apart in the temp
            // folder.
            string yol = Path.Combine(Path.GetTempPath(), "aktar-" + Guid.NewGuid().ToString("N") + uzanti);
            // The using closes the stream before the path is returned, so the wizard can open the
            // finished file.
            using (var dosya = File.Create(yol)) kitap.Write(dosya);
            return yol;
        }

        /// <summary>Runs the wizard: type, file (as Gözat loads it), default mapping, Bitir.</summary>
        private VeriAktarmaSihirbazi Aktar(string tip, string dosya)
        {
            VeriAktarmaSihirbazi sihirbaz = Ac(() => new VeriAktarmaSihirbazi());
            _f.UI(() =>
            {
                // The type is set before the first Ileri, because that click leaves the type page.
                sihirbaz.AktarilacakVeriTipi = tip;
                Alan<Button>(sihirbaz, "btnIleri").PerformClick();
                sihirbaz.ExcelDosyasiKonumu = dosya;
                // Loading the file the way Gözat does it sets only the path and calls the
                // presenter. No file dialog is involved.
                sihirbaz.Presenter.ExcelToDataTable();
            });
            // Waits until the preview grid is bound, since the tests do not assume the load has
            // finished when ExcelToDataTable returns.
            Bekle(() => Alan<uiVeriTablosu>(sihirbaz, "uiVeriTablosu1").TabloGridView.DataSource != null);
            _f.UI(() => Alan<Button>(sihirbaz, "btnIleri").PerformClick());
            // After the second Ileri, tab 2 is the column-mapping step, and Ileri there runs Bitir
            // with the default mapping. If the file was refused, the wizard stays on tab 1 and no
            // third click is made, as SihirbazSatirsizDosyayiReddeder expects.
            if (_f.UI(() => sihirbaz.SeciliTabIndex) == 2)
                _f.UI(() => Alan<Button>(sihirbaz, "btnIleri").PerformClick());
            return sihirbaz;
        }

        /// <summary>
        /// The smallest IGirisView that GirisPresenter needs. It only holds the chosen user and the
        /// password, and Gizle does nothing because there is no window to hide.
        /// </summary>
        private class GirisEkrani : IGirisView
        {
            public Kullanici SeciliKullanici { get; set; }
            public string Sifre { get; set; }
            public string UyariMesaji { get; set; }
            public string BaglanilacakSunucuAdresi { get; set; }
            public void Gizle() { }
        }
        #endregion

        #region İşler
        [Fact]
        public void AyarSayfalariKayitliDegerleriGosterirTamamKaydeder()
        {
            // Sets every checked setting to a definite value before the dialog opens, so each page
            // must show what is stored.
            Settings.Default.Duyuru = false;
            Settings.Default.KitapEkleninceKapat = true;
            Settings.Default.UyeEkleninceKapat = true;
            Settings.Default.OtomatikYedekle = true;
            Settings.Default.BarkodMiliSaniye = 77;
            Settings.Default.AramaEnterOlmadan = false;
            try
            {
                Ayarlar ayarlar = Ac(() => new Ayarlar(Ayarlar.Sayfa.Uye));
                _f.UI(() =>
                {
                    Panel sag = Alan<SplitContainer>(ayarlar, "splitContainer1").Panel2;
                    // Opened on the Uye page, the right-hand panel must hold that page alone.
                    Assert.IsType<ayarUiUye>(sag.Controls.Cast<Control>().Single());
                    var genel = Alan<ayarUiGenel>(ayarlar, "_uiGenel");
                    var kitap = Alan<ayarUiKitap>(ayarlar, "_uiKitap");
                    var uye = Alan<ayarUiUye>(ayarlar, "_uiUye");
                    var veritabani = Alan<ayarUiVeritabani>(ayarlar, "_uiVeritabani");
                    var barkod = Alan<ayarUiBarkod>(ayarlar, "_uiBarkod");
                    Assert.False(genel.CboxDuyuru.Checked);
                    Assert.True(kitap.CboxKitapEkleninceKapat.Checked);
                    Assert.True(uye.CboxUyeEkleninceKapat.Checked);
                    Assert.True(veritabani.CboxOtomatikYedekle.Checked);
                    Assert.Equal(77, barkod.NmMiliSaniye.Value);
                    Assert.False(barkod.CmbAramaEnterOlmadan.Checked);

                    DugmeyeTikla(Alan<UiPanelDugmesi>(ayarlar, "btnBarkod"));
                    // Clicking the Barkod button swaps the panel to the same page instance held in
                    // _uiBarkod, so the pages keep their edited values while the user moves
                    // between them.
                    Assert.Same(barkod, sag.Controls.Cast<Control>().Single());

                    genel.CboxDuyuru.Checked = true;
                    kitap.CboxKitapEkleninceKapat.Checked = false;
                    uye.CboxUyeEkleninceKapat.Checked = false;
                    veritabani.CboxOtomatikYedekle.Checked = false;
                    barkod.NmMiliSaniye.Value = 120;
                    barkod.CmbAramaEnterOlmadan.Checked = true;
                    // Tamam both saves and closes. The settings are read only after the wait
                    // below, because the dialog closes on the UI thread.
                    Alan<Button>(ayarlar, "btnTamam").PerformClick();
                });
                Bekle(() => !ayarlar.Visible);
                Assert.True(Settings.Default.Duyuru);
                Assert.False(Settings.Default.KitapEkleninceKapat);
                Assert.False(Settings.Default.UyeEkleninceKapat);
                Assert.False(Settings.Default.OtomatikYedekle);
                Assert.Equal(120, Settings.Default.BarkodMiliSaniye);

                // The list pages' search box follows the saved setting: typing searches at once.
                bool arandi = false;
                // AramaEnterOlmadan is checked by behaviour rather than by value: with it saved as
                // true, setting the search text must raise AramaIstendi at once, with no Enter.
                _f.UI(() =>
                {
                    var arama = new AramaToolbari();
                    arama.AramaIstendi += (s, e) => arandi = true;
                    arama.textBox_search.Text = "a";
                });
                Assert.True(arandi);
            }
            finally
            {
                // Reset restores the designer defaults, which would also reset the port.
                // ServerPortu is therefore set again from the address WebApi is actually listening
                // on.
                Settings.Default.Reset();
                Settings.Default.ServerPortu = new Uri(WebApi.Program.ConnectedAddress).Port;
            }
        }

        [Fact]
        public void KurumSayfasiYerelKaydaVeSaticiServisineKaydeder()
        {
            Ayarlar ayarlar = Ac(() => new Ayarlar(Ayarlar.Sayfa.Kurum));
            try
            {
                _f.UI(() =>
                {
                    var kurum = Alan<ayarUiKurum>(ayarlar, "_uiKurum");
                    // The page must open with the institution name that the fixture set up.
                    Assert.Equal(ProgramFixture.KurumAdi, kurum.TxtKurum.Text);
                    // The single quote in the name checks that the text survives being stored both
                    // locally and in the seller database.
                    kurum.TxtKurum.Text = "Deneme O'kulu";
                    kurum.TxtSorumlu.Text = "Ayşe Öğretmen";
                    Alan<Button>(ayarlar, "btnTamam").PerformClick();
                });
                Bekle(() => !ayarlar.Visible);
                // The tanim table is expected to hold exactly one row. Kayit "1" marks it as
                // saved.
                Tanim tanim = new Tanim().Get().Single();
                Assert.Equal("Deneme O'kulu", tanim.KurumAdi);
                Assert.Equal("Ayşe Öğretmen", tanim.SorumluAdi);
                Assert.Equal("1", tanim.Kayit);
                // Reads the seller-side database that InternetDatabase connects to, to confirm
                // that the same two names reached it.
                DataRow satici = InternetDatabase.Read("SELECT kurumAdi, sorumluAdi FROM tanim").Rows.Cast<DataRow>().Single();
                Assert.Equal("Deneme O'kulu", satici[0]);
                Assert.Equal("Ayşe Öğretmen", satici[1]);
            }
            finally
            {
                // Only the institution name is restored. The rest of the row is left as the test
                // wrote it.
                Tanim tanim = new Tanim().Get().Single();
                tanim.KurumAdi = ProgramFixture.KurumAdi;
                tanim.Update();
                Settings.Default.Reset();
                Settings.Default.ServerPortu = new Uri(WebApi.Program.ConnectedAddress).Port;
            }
        }

        [Fact]
        public void OrtakVeriKlasorunuSecmekVerileriOrayaKopyalar()
        {
            // The copy goes from the user's folder (ApplicationData) to CommonApplicationData, as the
            // program has them; the user's folder is pointed at a temporary one here.
            string kullanici = Path.Combine(_f.Klasor, "kullanici-ayarlari");
            string kaynak = Path.Combine(kullanici, "Welmefen Kütüphane Takip", "Veri");
            Directory.CreateDirectory(kaynak);
            // The file's text is checked after the copy to prove the content moved, not only the
            // folder.
            File.WriteAllText(Path.Combine(kaynak, "tkt.db"), "veri");
            // The shared target is the real machine-wide CommonApplicationData folder. It must not
            // exist beforehand and is deleted in finally.
            string ortak = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Welmefen Kütüphane Takip");
            string eskiXdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The previous XDG_CONFIG_HOME value and license are saved so that finally can restore
            // them for later tests.
            Lisans eskiLisans = Sabit.Lisans;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", kullanici);
            // A paid license with the CokluKullanici module and days left is installed for this
            // test only.
            Sabit.Lisans = new Paid { Durum = Durum.Basarili, KalanGun = 365, Moduller = new List<string> { "CokluKullanici" } };
            try
            {
                Assert.False(Directory.Exists(ortak));
                Ayarlar ayarlar = Ac(() => new Ayarlar());
                _f.UI(() =>
                {
                    Alan<ayarUiGenel>(ayarlar, "_uiGenel").ChkOrtakAppData.Checked = true;
                    Alan<Button>(ayarlar, "btnTamam").PerformClick();
                });
                Bekle(() => !ayarlar.Visible);
                Assert.Equal("veri", File.ReadAllText(Path.Combine(ortak, "Veri", "tkt.db")));
                Assert.True(Settings.Default.OrtakAppData);
                // The copy is expected to end with a warning-type message.
                Assert.Equal(Sabit.MesajTipi.Uyari, _f.SonMesaj.Item2);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", eskiXdg);
                Sabit.Lisans = eskiLisans;
                if (Directory.Exists(ortak)) Directory.Delete(ortak, true);
                Settings.Default.Reset();
                Settings.Default.ServerPortu = new Uri(WebApi.Program.ConnectedAddress).Port;
            }
        }

        [Fact]
        public void DuzenleIstenenSayfadaAcilirEklerYenidenAdlandirirSiler()
        {
            // Maps each editor page to the table it edits. The same loop body checks all four
            // pages.
            var sayfalar = new Dictionary<Duzenle.Sayfa, string>
            {
                { Duzenle.Sayfa.Tur, "turler" }, { Duzenle.Sayfa.Sinif, "siniflar" },
                { Duzenle.Sayfa.Yazar, "yazarlar" }, { Duzenle.Sayfa.Yayinevi, "yayinevleri" }
            };
            // The class page opens empty, as in a new database.
            Database.SqlIsle("DELETE FROM siniflar");
            foreach (var sayfa in sayfalar)
            {
                string sql = "SELECT ad FROM " + sayfa.Value;
                Duzenle duzenle = Ac(() => new Duzenle(sayfa.Key));
                DataGridView grid = Alan<uiVeriTablosu>(duzenle, "veriTablosu").TabloGridView;
                // The "No" column shows that the page has bound its data, so rows and ids can be
                // read.
                Bekle(() => grid.Columns.Contains("No"));
                try
                {
                    Assert.StartsWith("Düzenle: ", _f.UI(() => duzenle.Text));
                    // "Düzenle: " is nine characters, so Substring(9) leaves the page name. That
                    // name must equal the caption of the panel button for the page.
                    Assert.Equal(Alan<UiPanelDugmesi>(duzenle, "btn" + sayfa.Key).Ad, _f.UI(() => duzenle.Text).Substring(9));

                    // The new row is entered as the user enters it: a click on it on the empty page, Down
                    // from the last name on the others (Tür opens with more names than the grid shows).
                    _f.UI(() =>
                    {
                        // A NewRowIndex of 0 means the grid has no data rows; this is the Sınıf
                        // page after the DELETE above. The mouse goes down 5 pixels inside cell 1
                        // of row 0.
                        if (grid.NewRowIndex == 0)
                        {
                            Rectangle hucre = grid.GetCellDisplayRectangle(1, 0, false);
                            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, hucre.X + 5, hucre.Y + 5, 0) });
                        }
                        else
                        {
                            // On a filled page the last data row is made current and Down moves
                            // into the new row.
                            grid.CurrentCell = grid.Rows[grid.NewRowIndex - 1].Cells[1];
                            Tus(grid, Keys.Down);
                        }
                    });
                    // Entering the new row leaves no blank row in the grid.
                    void BosSatirYok() => Assert.Equal(Adlar(sql + " ORDER BY id"), Izgara(grid));
                    // Compares the table's names in id order with the grid's rows minus the new
                    // row. A blank row committed by entering the new row would show up as an extra
                    // grid entry.
                    BosSatirYok();
                    _f.UI(() => YazVeEnter(grid, "Deneme " + sayfa.Key));
                    // The added name is current: Down leads into the new row again.
                    _f.UI(() => Tus(grid, Keys.Down));
                    BosSatirYok();
                    // The name typed here is renamed by the next step, which is why the check
                    // after the four entries expects it to be missing from the table.
                    _f.UI(() => YazVeEnter(grid, "İkinci " + sayfa.Key));
                    // The last name renamed, Enter leads into the new row, where the next name goes.
                    _f.UI(() => YazVeEnter(grid, "Üçüncü " + sayfa.Key));
                    BosSatirYok();
                    _f.UI(() => YazVeEnter(grid, "Dördüncü " + sayfa.Key));
                    Assert.Contains("Deneme " + sayfa.Key, Adlar(sql));
                    Assert.Contains("Üçüncü " + sayfa.Key, Adlar(sql));
                    Assert.Contains("Dördüncü " + sayfa.Key, Adlar(sql));
                    Assert.DoesNotContain("İkinci " + sayfa.Key, Adlar(sql));
                    BosSatirYok();
                    string varOlan = "Üçüncü " + sayfa.Key;
                    // The id of the first added name, used from here on to find its row, since the
                    // grid's row order is not relied on.
                    string id = Adlar("SELECT id FROM " + sayfa.Value + " WHERE ad='Deneme " + sayfa.Key + "'").Single();

                    _f.UI(() => HucreyeYaz(grid, SatirNo(grid, id), "Yeni ad " + sayfa.Key));
                    Assert.Contains("Yeni ad " + sayfa.Key, Adlar(sql));
                    Assert.DoesNotContain("Deneme " + sayfa.Key, Adlar(sql));

                    // A duplicate or empty name changes nothing.
                    int sayi = Adlar(sql).Count;
                    // The rename to a name that already exists must be refused, and the single
                    // space on the new row must not add a row. Both are checked through the
                    // unchanged count.
                    _f.UI(() => HucreyeYaz(grid, SatirNo(grid, id), varOlan));
                    _f.UI(() => HucreyeYaz(grid, null, " "));
                    Assert.Equal(sayi, Adlar(sql).Count);
                    Assert.Contains("Yeni ad " + sayfa.Key, Adlar(sql));

                    // Right-clicked while current, the cell is in edit mode under Mono when "Sil" is chosen.
                    _f.UI(() =>
                    {
                        grid.CurrentCell = grid.Rows[SatirNo(grid, id)].Cells[1];
                        // Puts the cell into edit mode first, so deletion is tested in the state
                        // described above. Sil_Click is called with a null sender, which the
                        // handler is expected to accept.
                        grid.BeginEdit(true);
                        typeof(Duzenle).GetMethod("Sil_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(duzenle, new object[] { null, EventArgs.Empty });
                    });
                    Assert.DoesNotContain("Yeni ad " + sayfa.Key, Adlar(sql));
                    // Exactly one row goes, in both the table and the grid.
                    Assert.Equal(sayi - 1, Adlar(sql).Count);
                    Assert.DoesNotContain("Yeni ad " + sayfa.Key, Izgara(grid));
                }
                finally
                {
                    // Each page's dialog is closed before the loop opens the next one, even when
                    // an assertion fails.
                    Kapat(duzenle);
                }
            }
        }

        [Fact]
        public void DuzenleYeniSatirAdsizBirakilincaBosSatirKalmaz()
        {
            Duzenle duzenle = Ac(() => new Duzenle(Duzenle.Sayfa.Yazar));
            DataGridView grid = Alan<uiVeriTablosu>(duzenle, "veriTablosu").TabloGridView;
            Bekle(() => grid.Columns.Contains("No"));
            try
            {
                List<string> yazarlar = Adlar("SELECT ad FROM yazarlar ORDER BY id");
                // Into the new row and out again with Up; then a blank name ended with Enter.
                _f.UI(() => { grid.CurrentCell = grid.Rows[grid.NewRowIndex - 1].Cells[1]; Tus(grid, Keys.Down); Tus(grid, Keys.Up); });
                Assert.Equal(yazarlar, Izgara(grid));
                // A name of only a space, ended with Enter, must add nothing to the grid or the
                // table.
                _f.UI(() => { Tus(grid, Keys.Down); YazVeEnter(grid, " "); });
                Assert.Equal(yazarlar, Izgara(grid));
                Assert.Equal(yazarlar, Adlar("SELECT ad FROM yazarlar ORDER BY id"));
                // Delete with a cell of the new row selected deletes nothing.
                _f.UI(() => { grid.ClearSelection(); grid.Rows[grid.NewRowIndex].Cells[1].Selected = true; typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) }); });
                Assert.Equal(yazarlar, Adlar("SELECT ad FROM yazarlar ORDER BY id"));
            }
            finally
            {
                Kapat(duzenle);
            }
        }

        [Fact]
        public void DuzenlePaneldenSecilenSayfayaYeniAdEklenir()
        {
            Duzenle duzenle = Ac(() => new Duzenle(Duzenle.Sayfa.Dolap));
            uiVeriTablosu tablo = Alan<uiVeriTablosu>(duzenle, "veriTablosu");
            DataGridView grid = tablo.TabloGridView;
            Bekle(() => grid.Columns.Contains("No"));
            try
            {
                // The list of Tür names is read before the switch, to compare against both the
                // grid and the table afterwards.
                List<string> turler = Adlar("SELECT ad FROM turler ORDER BY id");
                // The page is changed while the cabinet columns are still bound and the new row is current:
                // the Tür page's last name is not taken for its new row.
                _f.UI(() =>
                {
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex - 1].Cells[1];
                    Tus(grid, Keys.Down);
                    DugmeyeTikla(Alan<UiPanelDugmesi>(duzenle, "btnTur"));
                });
                // The switch is complete only when the grid is bound to the control's Tablo and
                // that table has the Tür column.
                Bekle(() => grid.DataSource == tablo.Tablo && tablo.Tablo.Columns.Contains("Tür Adı"));
                Assert.Equal(turler, Izgara(grid));
                _f.UI(() => HucreyeYaz(grid, null, "Panelden seçilen tür"));
                // The Tür names must be the old list with only the new name appended, in id order.
                // A copied last name or a blank row would break the equality.
                Assert.Equal(turler.Concat(new[] { "Panelden seçilen tür" }), Adlar("SELECT ad FROM turler ORDER BY id"));
            }
            finally
            {
                Kapat(duzenle);
            }
        }

        [Fact]
        public void DuzenleDolaplariRaflariylaYonetir()
        {
            Duzenle duzenle = Ac(() => new Duzenle(Duzenle.Sayfa.Dolap));
            DataGridView grid = Alan<uiVeriTablosu>(duzenle, "veriTablosu").TabloGridView;
            // Rows.Count above 1 means at least one cabinet besides the new row, so the grid's row
            // 0 is a real cabinet for the click below.
            Bekle(() => grid.Columns.Contains("No") && grid.Rows.Count > 1);
            try
            {
                _f.UI(() => HucreyeYaz(grid, null, "Deneme Dolabı"));
                // Single fails if the name was stored twice or not at all.
                int dolapId = new Dolap().Get().Single(x => x.Ad == "Deneme Dolabı").Id;
                _f.UI(() =>
                {
                    // As a click on the cabinet's cell (from another row): selected, then current.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    grid.ClearSelection();
                    grid.Rows[SatirNo(grid, dolapId.ToString())].Cells[1].Selected = true;
                    grid.CurrentCell = grid.Rows[SatirNo(grid, dolapId.ToString())].Cells[1];
                    // The shelf group box caption names the selected cabinet, which shows that the
                    // shelf controls follow the current cabinet.
                    Assert.Contains("Deneme Dolabı", Alan<GroupBox>(duzenle, "gboxRaf").Text);
                    Alan<TextBox>(duzenle, "txtRaf").Text = "A1";
                    Alan<Button>(duzenle, "btnYeniRaf").PerformClick();
                    Alan<TextBox>(duzenle, "txtRaf").Text = "B1";
                    Alan<Button>(duzenle, "btnYeniRaf").PerformClick();
                });
                // The shelves must be stored under this cabinet's id. They are sorted by name so
                // the order of the two inserts does not matter.
                Assert.Equal(new[] { "A1", "B1" }, Adlar("SELECT ad FROM raflar WHERE dolapid=" + dolapId + " ORDER BY ad"));

                _f.UI(() =>
                {
                    ListBox raflar = Alan<ListBox>(duzenle, "lstRaflar");
                    // The list shows A1 at index 0 and B1 at index 1. B1 becomes C1, then A1 is
                    // deleted, which leaves only C1 as asserted below.
                    raflar.SelectedIndex = 1;
                    Alan<TextBox>(duzenle, "txtRaf").Text = "C1";
                    Alan<Button>(duzenle, "btnRafGuncelle").PerformClick();
                    raflar.SelectedIndex = 0;
                    Alan<Button>(duzenle, "btnRafSil").PerformClick();
                });
                Assert.Equal(new[] { "C1" }, Adlar("SELECT ad FROM raflar WHERE dolapid=" + dolapId));

                // Renaming in the grid must update the cabinet record itself.
                _f.UI(() => HucreyeYaz(grid, SatirNo(grid, dolapId.ToString()), "Deneme Dolabı 2"));
                Assert.Equal("Deneme Dolabı 2", new Dolap().GetById(dolapId).Ad);

                // Deleting the cabinet deletes its shelves too.
                _f.UI(() =>
                {
                    grid.ClearSelection();
                    grid.Rows[SatirNo(grid, dolapId.ToString())].Cells[1].Selected = true;
                    // Deletion goes through the same handler as the context menu, with the
                    // cabinet's cell selected.
                    typeof(Duzenle).GetMethod("Sil_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(duzenle, new object[] { null, EventArgs.Empty });
                });
                Assert.DoesNotContain("Deneme Dolabı 2", Adlar("SELECT ad FROM dolaplar"));
                Assert.Empty(Adlar("SELECT ad FROM raflar WHERE dolapid=" + dolapId));
            }
            finally
            {
                Kapat(duzenle);
            }
        }

        [Fact]
        public void DuzenleUyeleriBirUstVeBirAltSinifaGecirir()
        {
            // Two classes are added: one whose name ends in a number-letter grade, and one with no
            // number. The promotion must change only the first.
            var sinif = new Sinif { Ad = "7-Ç" };
            sinif.Id = sinif.Add();
            var hazirlik = new Sinif { Ad = "Hazırlık" };
            hazirlik.Id = hazirlik.Add();
            var uye = new Uye { Adi = "Sınıf", Soyadi = "Geçen", Sinif = sinif, DogumTarihi = new DateTime(2012, 1, 1), KayitTarihi = DateTime.Today, Cinsiyet = Uye.Cins.Kadın };
            uye.Id = uye.Add();
            var kalan = new Uye { Adi = "Sınıf", Soyadi = "Kalan", Sinif = hazirlik, DogumTarihi = new DateTime(2012, 1, 1), KayitTarihi = DateTime.Today, Cinsiyet = Uye.Cins.Erkek };
            kalan.Id = kalan.Add();
            // Reads a member's class name through the v_okuyucular view, using the member's id.
            string Sinifi(Uye u) => Adlar("SELECT Sınıfı FROM v_okuyucular WHERE ID=" + u.Id).Single();

            Duzenle duzenle = Ac(() => new Duzenle(Duzenle.Sayfa.Sinif));
            try
            {
                // The promote and demote panel must be visible on the Sınıf page.
                _f.UI(() => Assert.True(Alan<Panel>(duzenle, "pnlSinifArtirDusur").Visible));
                _f.UI(() => Alan<Button>(duzenle, "btnSinifUst").PerformClick());
                // Promotion moves 7-Ç to 8-Ç, and the class with no number stays as it was.
                Assert.Equal("8-Ç", Sinifi(uye));
                Assert.Equal("Hazırlık", Sinifi(kalan));
                Assert.Equal(Sabit.MesajTipi.Basarili, _f.SonMesaj.Item2);

                _f.UI(() => Alan<Button>(duzenle, "btnSinifAlt").PerformClick());
                // Demotion takes the same member back from 8-Ç to 7-Ç.
                Assert.Equal("7-Ç", Sinifi(uye));
            }
            finally
            {
                Kapat(duzenle);
            }
        }

        [Fact]
        public void SihirbazHerTurdenExcelDosyasiniAktarir()
        {
            // Each import type maps to a file extension, the sheet rows with headers first, a
            // query over the imported data and the rows that query must return. KİTAP expects the
            // Kütüphane status, and ÜYE expects the active user as Ekleyen.
            var dosyalar = new Dictionary<string, Tuple<string, string[][], string, string[]>>
            {
                { "KİTAP", Tuple.Create(".xlsx", new[] { new[] { "Ad", "Barkod", "ISBN", "Yazar", "Yayınevi", "Yıl" }, new[] { "Aktarılan Kitap", "86001", "97800", "Aktarılan Yazar", "Aktarılan Yayınevi", "1999" } },
                    "SELECT Adı || '/' || Yazar || '/' || Durum || '/' || [Basım Yılı] FROM v_kitaplar", new[] { "Aktarılan Kitap/Aktarılan Yazar/Kütüphane/1999" }) },
                { "ÜYE", Tuple.Create(".xls", new[] { new[] { "Adı", "Soyadı", "Sınıfı" }, new[] { "Aktarılan", "Üye", "Aktarılan Sınıf" } },
                    "SELECT Adı || ' ' || Soyadı || '/' || Sınıfı || '/' || Ekleyen FROM v_okuyucular", new[] { "Aktarılan Üye/Aktarılan Sınıf/" + Kullanici.AktifKullanici.Ad }) },
                { "SINIF", Tuple.Create(".xlsx", new[] { new[] { "Sınıf" }, new[] { "Aktarılan 1" }, new[] { "Aktarılan 2" } }, "SELECT ad FROM siniflar", new[] { "Aktarılan 1", "Aktarılan 2" }) },
                { "DOLAP-RAF", Tuple.Create(".xlsx", new[] { new[] { "Dolap", "Raf" }, new[] { "Aktarılan Dolap", "R1" }, new[] { "Aktarılan Dolap", "R2" } },
                    "SELECT d.ad || '/' || r.ad FROM raflar r JOIN dolaplar d ON r.dolapid = d.id", new[] { "Aktarılan Dolap/R1", "Aktarılan Dolap/R2" }) },
                { "TÜR", Tuple.Create(".xlsx", new[] { new[] { "Tür" }, new[] { "Aktarılan Tür" } }, "SELECT ad FROM turler", new[] { "Aktarılan Tür" }) },
                { "YAZAR", Tuple.Create(".xlsx", new[] { new[] { "Yazar" }, new[] { "Aktarılan Yazar 2" } }, "SELECT ad FROM yazarlar", new[] { "Aktarılan Yazar 2" }) },
                { "YAYINEVİ", Tuple.Create(".xlsx", new[] { new[] { "Yayınevi" }, new[] { "Aktarılan Yayınevi 2" } }, "SELECT ad FROM yayinevleri", new[] { "Aktarılan Yayınevi 2" }) }
            };
            foreach (var tip in dosyalar)
            {
                VeriAktarmaSihirbazi sihirbaz = Aktar(tip.Key, ExcelYaz(tip.Value.Item1, tip.Value.Item2));
                // Bitir is expected to close the wizard, so either state counts as done.
                Bekle(() => sihirbaz.IsDisposed || !sihirbaz.Visible);
                Assert.Equal(Sabit.MesajTipi.Basarili, _f.SonMesaj.Item2);
                List<string> satirlar = Adlar(tip.Value.Item3);
                // Contains rather than equality, because the tables also hold rows from the
                // fixture and from other tests.
                foreach (string beklenen in tip.Value.Item4) Assert.Contains(beklenen, satirlar);
            }
            // An imported book must be registered with today's date.
            Kitap kitap = new Kitap().Get().Single(x => x.KitapAdi == "Aktarılan Kitap");
            Assert.Equal(DateTime.Today, kitap.KayitTarihi.Date);
        }

        [Fact]
        public void SihirbazSatirsizDosyayiReddeder()
        {
            // The file has only a header row, so once the header is taken as names no data rows
            // remain.
            VeriAktarmaSihirbazi sihirbaz = Aktar("SINIF", ExcelYaz(".xlsx", new[] { "Sınıf" }));
            try
            {
                // The wizard stays on the file step (tab 1) and warns, so Aktar makes no Bitir
                // click.
                Assert.Equal(1, _f.UI(() => sihirbaz.SeciliTabIndex));
                Assert.Equal(Sabit.MesajTipi.Uyari, _f.SonMesaj.Item2);
            }
            finally
            {
                Kapat(sihirbaz);
            }
        }

        [Fact]
        public void KullaniciYetkileriKisitliEklenirGirerVeReddedilir()
        {
            KullaniciIslemleri form = Ac(() => new KullaniciIslemleri());
            // The admin is saved so that finally can always restore the active user, even if a
            // failure comes before the restore in the try.
            Kullanici admin = Kullanici.AktifKullanici;
            try
            {
                _f.UI(() =>
                {
                    ListBox liste = Alan<ListBox>(form, "lstKullanicilar");
                    Assert.Contains(ProgramFixture.AdminAdi, liste.Items.Cast<Kullanici>().Select(x => x.Ad));
                    CheckedListBox yetkiler = Alan<CheckedListBox>(form, "clbYetkiler");
                    Alan<Button>(form, "btnYeni").PerformClick();
                    Alan<TextBox>(form, "txtAd").Text = "Görevli";
                    Alan<TextBox>(form, "txtSifre").Text = "gizli";
                    // Every permission except Duzenle and TopluVeriEkle is checked, so the new
                    // user should be blocked from the editor and the import wizard only.
                    for (int i = 0; i < yetkiler.Items.Count; i++)
                        yetkiler.SetItemChecked(i, !new[] { Yetki.Duzenle.Value, Yetki.TopluVeriEkle.Value }.Contains(((Yetki)yetkiler.Items[i]).Value));
                    Alan<Button>(form, "btnKaydet").PerformClick();

                    // An empty or a taken name is refused.
                    Alan<Button>(form, "btnYeni").PerformClick();
                    // Saving a new user under the admin's name must be refused with a warning. The
                    // check below confirms that only one such user exists.
                    Alan<TextBox>(form, "txtAd").Text = ProgramFixture.AdminAdi;
                    Alan<Button>(form, "btnKaydet").PerformClick();
                    Assert.Equal(Sabit.MesajTipi.Uyari, _f.SonMesaj.Item2);
                    Alan<TextBox>(form, "txtAd").Text = " ";
                    Alan<Button>(form, "btnKaydet").PerformClick();
                    Assert.Equal(Sabit.MesajTipi.Uyari, _f.SonMesaj.Item2);
                });
                Assert.Equal(1, new Kullanici().Get().Count(x => x.Ad == ProgramFixture.AdminAdi));
                Kullanici gorevli = new Kullanici().Get().Single(x => x.Ad == "Görevli");

                var giris = new GirisEkrani { SeciliKullanici = gorevli, Sifre = "gizli" };
                // A successful login through the presenter must make the loaded user the active
                // one, as the same instance.
                Assert.Equal(GirisPresenter.GirisSonucu.Basarili, new GirisPresenter(giris).GirisYap());
                Assert.Same(gorevli, Kullanici.AktifKullanici);
                Duzenle duzenle = Ac(() => new Duzenle(Duzenle.Sayfa.Tur));
                Assert.Equal("Yetkiniz yok", _f.SonMesaj.Item1);
                // Without Duzenle permission the editor shows "Yetkiniz yok" and keeps all of its
                // top-level controls hidden.
                Assert.False(_f.UI(() => duzenle.Controls.Cast<Control>().Any(x => x.Visible)));
                Kapat(duzenle);
                VeriAktarmaSihirbazi sihirbaz = Ac(() => new VeriAktarmaSihirbazi());
                Assert.Equal("Yetkiniz yok", _f.SonMesaj.Item1);
                Kapat(sihirbaz);
                _f.MesajlariTemizle();
                // Settings was not among the withheld permissions, so the dialog must open without
                // any message. The earlier messages are cleared first.
                Ayarlar ayarlar = Ac(() => new Ayarlar());
                Assert.Null(_f.SonMesaj);
                Kapat(ayarlar);
                // The admin is made active again before the user form is used for editing.
                Kullanici.AktifKullanici = admin;

                // Edit: another password and every permission; then delete.
                _f.UI(() =>
                {
                    ListBox liste = Alan<ListBox>(form, "lstKullanicilar");
                    liste.SelectedItem = liste.Items.Cast<Kullanici>().Single(x => x.Ad == "Görevli");
                    // The checkbox index is looked up in TumYetkiler, which relies on the list
                    // showing permissions in that same order.
                    Assert.False(Alan<CheckedListBox>(form, "clbYetkiler").GetItemChecked(KullaniciIslemleri.TumYetkiler().ToList().FindIndex(x => x.Value == Yetki.Duzenle.Value)));
                    CheckedListBox yetkiler = Alan<CheckedListBox>(form, "clbYetkiler");
                    for (int i = 0; i < yetkiler.Items.Count; i++) yetkiler.SetItemChecked(i, true);
                    Alan<TextBox>(form, "txtAd").Text = "Görevli 2";
                    Alan<TextBox>(form, "txtSifre").Text = "yeni";
                    Alan<Button>(form, "btnKaydet").PerformClick();
                });
                gorevli = new Kullanici().GetById(gorevli.Id);
                Assert.Equal("Görevli 2", gorevli.Ad);
                // The stored password decrypts with Utils.Pw, and the first ';'-separated part is
                // the plain password.
                Assert.Equal("yeni", Sifreleyici.Decrypt(gorevli.Sifre, Utils.Pw).Split(';')[0]);
                Assert.True(gorevli.YetkisiVarMi(Yetki.Duzenle));

                // Deletes the user that is still selected in the list.
                _f.UI(() => Alan<Button>(form, "btnSil").PerformClick());
                Assert.DoesNotContain(new Kullanici().Get(), x => x.Id == gorevli.Id);
            }
            finally
            {
                Kullanici.AktifKullanici = admin;
                Kapat(form);
            }
        }

        [Fact]
        public void YeniKullaniciSeciliKullaniciyiDegistirmedenEklenir()
        {
            KullaniciIslemleri form = Ac(() => new KullaniciIslemleri());
            try
            {
                // Zeynep is listed after the admin, so her selection is not the list's first row.
                _f.UI(() =>
                {
                    foreach (string ad in new[] { "Zeynep", "Mehmet" })
                    {
                        Alan<Button>(form, "btnYeni").PerformClick();
                        Alan<TextBox>(form, "txtAd").Text = ad;
                        Alan<TextBox>(form, "txtSifre").Text = "gizli";
                        Alan<Button>(form, "btnKaydet").PerformClick();
                    }
                });
                // The active user's record must still carry the admin's name after both saves, so
                // a new user never overwrites the selected one.
                Assert.Equal(ProgramFixture.AdminAdi, new Kullanici().GetById(Kullanici.AktifKullanici.Id).Ad);
                Assert.Single(new Kullanici().Get(), x => x.Ad == "Zeynep");
                Assert.Single(new Kullanici().Get(), x => x.Ad == "Mehmet");
            }
            finally
            {
                // Removes only the two added users, never the active one.
                foreach (Kullanici kullanici in new Kullanici().Get().Where(x => x.Id != Kullanici.AktifKullanici.Id && (x.Ad == "Zeynep" || x.Ad == "Mehmet"))) kullanici.Delete();
                Kapat(form);
            }
        }
        #endregion

        #region Kurallar
        /// <summary>
        /// Holds whatever the presenter writes, so tests can read Tablo and the tab state back.
        /// Baglantilar starts empty and non-null so mappings can be added directly.
        /// </summary>
        private class SahteGorunum : IVeriAktarView
        {
            public int SeciliTabIndex { get; set; }
            public string AktarilacakVeriTipi { get; set; }
            public string IleriText { get; set; }
            public string ExcelDosyasiKonumu { get; set; }
            public bool IleriEnabled { get; set; }
            public bool GeriEnabled { get; set; }
            public bool SutunBasliklariIceriyor { get; set; }
            public DataTable Tablo { get; set; }
            public Dictionary<string, string> Baglantilar { get; set; } = new Dictionary<string, string>();
            public void Close() { }
        }

        [Fact]
        public void KaydedilenAyarlarYenidenOkununcaKendiDegerleriniVerir()
        {
            try
            {
                Settings.Default.TamEkran = true;
                // Save then Reload forces the values to be read back from the stored file rather
                // than from memory.
                Settings.Default.Save();
                Settings.Default.Reload();
                // Settings that were not touched must come back with their defaults, and
                // ServerPortu with the fixture's port.
                Assert.Equal("-1", Settings.Default.VarsayilanKullanici);
                Assert.Equal("Kütüphane Takip Programı", Settings.Default.ProgramBasligi);
                Assert.True(Settings.Default.TamEkran);
                Assert.Equal(_f.SunucuPortu, Settings.Default.ServerPortu);
            }
            finally
            {
                // TamEkran is saved as false again so later runs do not start in full screen.
                Settings.Default.TamEkran = false;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void SutunEslestirmesiBaglananSutunuOkurBaglanmayaniBosBirakir()
        {
            var gorunum = new SahteGorunum { AktarilacakVeriTipi = "DOLAP-RAF", Tablo = new DataTable() };
            gorunum.Tablo.Columns.Add("A");
            gorunum.Tablo.Columns.Add("B");
            // The padded value checks that Deger trims what it reads.
            DataRow satir = gorunum.Tablo.Rows.Add(" Dolap 1 ", "Raf 1");
            var presenter = new VeriAktarPresenter(gorunum);
            gorunum.Baglantilar["Dolap Adı"] = "A";
            // An empty mapping marks Raf Adı as not linked to any Excel column.
            gorunum.Baglantilar["Raf Adı"] = string.Empty;

            // The choices offered for mapping start with BosSutun, the "no column" entry, followed
            // by the sheet's columns in order.
            Assert.Equal(new[] { VeriAktarPresenter.BosSutun, "A", "B" }, presenter.GetExcelSutunlari());
            Assert.Equal(new[] { "Dolap Adı", "Raf Adı" }, presenter.GetVeritabaniSutunlari());
            Assert.Equal("Dolap 1", presenter.Deger(satir, "Dolap Adı"));
            // An unlinked database column reads as an empty string, not null.
            Assert.Equal(string.Empty, presenter.Deger(satir, "Raf Adı"));
        }

        [Fact]
        public void ExcelOkumasiBaslikSatiriniAdOlarakAlirBosSatirlariAtlar()
        {
            // The header row has an empty second cell, and the third sheet row is entirely blank.
            string dosya = ExcelYaz(".xlsx", new[] { "Ad", "" }, new[] { "Bir", "1" }, new string[0], new[] { "İki", "2" });
            var gorunum = new SahteGorunum { ExcelDosyasiKonumu = dosya, SutunBasliklariIceriyor = true };
            var presenter = new VeriAktarPresenter(gorunum);
            presenter.ExcelToDataTable();
            // The empty header takes the name "Sütun 2" from its one-based position.
            Assert.Equal(new[] { "Ad", "Sütun 2" }, gorunum.Tablo.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
            // The blank sheet row is skipped, which leaves two data rows.
            Assert.Equal(new[] { "Bir|1", "İki|2" }, gorunum.Tablo.Rows.Cast<DataRow>().Select(x => x[0] + "|" + x[1]));

            gorunum.SutunBasliklariIceriyor = false;
            presenter.ExcelToDataTable();
            // Without headers, the header row counts as data, so there are three rows (Ad, Bir,
            // İki) and the columns are named by position from "Sütun 1".
            Assert.Equal(3, gorunum.Tablo.Rows.Count);
            Assert.Equal("Sütun 1", gorunum.Tablo.Columns[0].ColumnName);
        }

        [Fact]
        public void YetkisizliklerVeSifreGirisinOkudiguBicimdeSaklanir()
        {
            // Kontrol stores the permissions that are withheld, not the ones that are granted.
            var kullanici = new Kullanici
            {
                Sifre = KullaniciIslemleri.SifreSakla("s1"),
                Kontrol = KullaniciIslemleri.YetkisizlikleriSakla(new[] { Yetki.KitapSil, Yetki.Yedekle })
            };
            Assert.False(kullanici.YetkisiVarMi(Yetki.KitapSil));
            Assert.False(kullanici.YetkisiVarMi(Yetki.Yedekle));
            Assert.True(kullanici.YetkisiVarMi(Yetki.KitapEkle));
            // Decrypted, Kontrol begins with the withheld permissions' names joined by commas,
            // before the first ';'.
            Assert.Equal("Kitap Sil,Yedekle", Sifreleyici.Decrypt(kullanici.Kontrol, Utils.Pw).Split(';')[0]);
            // Storing the same password twice gives two different results.
            Assert.NotEqual(KullaniciIslemleri.SifreSakla("s"), KullaniciIslemleri.SifreSakla("s"));

            // An empty withheld set means the user has every permission, including
            // KullaniciIslemleri itself.
            kullanici.Kontrol = KullaniciIslemleri.YetkisizlikleriSakla(new Yetki[0]);
            Assert.True(KullaniciIslemleri.TumYetkiler().All(kullanici.YetkisiVarMi));
            Assert.Contains(KullaniciIslemleri.TumYetkiler(), x => x.Value == Yetki.KullaniciIslemleri.Value);
        }
        #endregion
    }
}
