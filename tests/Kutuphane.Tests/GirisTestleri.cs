/*
 * Runs the login window Giris, its menus and GirisPresenter end to end through the shared
 * ProgramFixture. _f.UI runs a delegate on the forms' side and returns its result. _f.UIBaslat
 * starts one and hands back a Task, so the test thread stays free to fill a modal dialog that
 * Bekle returns, and then waits on that Task. Many tests change process-wide state:
 * Sabit.AppDataKonum, Sabit.Lisans, Settings.Default, Kullanici.AktifKullanici, feedback and
 * version rows, and the running server. Each test that does so puts the state back in a finally
 * block, so the next test in the Program collection starts from the fixture's setup. Private
 * controls and menu items are reached by name, through Controls.Find or reflection.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GenericParser;
using Kutuphane.Formlar;
using Kutuphane.Presenters;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using Kutuphane.Views;
using WebApi.DAL;
using WebApi.Entities;
using Xunit;

namespace Kutuphane.Tests
{
    /// <summary>
    /// The program's start: Giris and GirisPresenter as the program joins them, their menus, and
    /// the rules the start rests on.
    /// </summary>
    [Collection("Program")]
    public class GirisTestleri
    {
        /// <summary>
        /// Upper bound for every Task.Wait and SpinUntil here. A dialog that never closes fails its
        /// assertion after 60 seconds instead of hanging the run.
        /// </summary>
        private static readonly TimeSpan Sure = TimeSpan.FromSeconds(60);
        /// <summary>
        /// xUnit passes the collection fixture to the constructor. Tests sharing a collection run
        /// one after another, which the global state changes below rely on.
        /// </summary>
        private readonly ProgramFixture _f;

        public GirisTestleri(ProgramFixture f) => _f = f;

        /// <summary>
        /// The form is built and shown inside _f.UI, and the shown form is returned. Each test
        /// closes it itself.
        /// </summary>
        private Giris GirisiAc() => _f.UI(() =>
        {
            var giris = new Giris();
            giris.Show();
            return giris;
        });

        /// <summary>
        /// The search passes true, so it descends into nested containers. Single throws when the
        /// name matches no control or more than one, so a renamed control fails the test at once.
        /// </summary>
        private static Control Kontrol(Form form, string ad) => form.Controls.Find(ad, true).Single();

        /// <summary>
        /// Reads a private instance field by reflection, for menu items and context items that
        /// Controls.Find does not reach. An unknown name makes GetField return null, and the
        /// GetValue call then throws.
        /// </summary>
        private static T Alan<T>(object nesne, string ad) =>
            (T)nesne.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nesne);

        /// <summary>Clicks an item of Giris's menus and waits for the dialog it opens.</summary>
        private Task MenudenAc(Giris giris, string oge) =>
            _f.UIBaslat(() => Alan<ToolStripMenuItem>(giris, oge).PerformClick());

        /// <summary>
        /// With the fixture's licence in place, the login button starts enabled, the title ends
        /// with the version and the fixture's admin is preselected.
        /// </summary>
        [Fact]
        public void GirisAcilirSurumuVeKullanicilariGosterir()
        {
            Giris giris = GirisiAc();
            _f.UI(() =>
            {
                Assert.True(giris.Visible);
                Assert.EndsWith(Program.Surum, giris.Text);
                Assert.Equal(ProgramFixture.AdminAdi, giris.SeciliKullanici.Ad);
                Assert.True(Kontrol(giris, "btnGiris").Enabled);
                giris.Close();
            });
        }

        [Fact]
        public void YeniVeriKlasorundeIlkKurulumKurumuVeYoneticiyiOlusturur()
        {
            // The "N" format gives 32 hex digits with no dashes. Each run therefore gets a fresh
            // folder with no data in it.
            string klasor = Path.Combine(Path.GetTempPath(), "kutuphane-ilk-" + Guid.NewGuid().ToString("N"));
            // An empty AppDataKonum is what sends Giris into first setup. The finally block points
            // it back at the fixture's folder.
            Sabit.AppDataKonum = klasor;
            try
            {
                Giris giris = null;
                // Started through UIBaslat because showing Giris first brings up IlkKurulum. The
                // test must still be able to reach that dialog while the task is pending.
                Task acilis = _f.UIBaslat(() => (giris = new Giris()).Show());
                IlkKurulum kurulum = _f.Bekle<IlkKurulum>();
                _f.UI(() =>
                {
                    kurulum.TxtKurum.Text = "Yeni Okul";
                    kurulum.TxtKullaniciAdi.Text = "Ayşe";
                    kurulum.TxtSifre.Text = kurulum.TxtSifreTekrar.Text = "gizli";
                    kurulum.BtnKaydet.PerformClick();
                });
                // Wait returns false on timeout, so a setup dialog that never closes becomes a
                // failed assertion.
                Assert.True(acilis.Wait(Sure));

                Assert.True(File.Exists(Path.Combine(klasor, "Veri", "tkt.db")));
                // Single proves that setup wrote exactly one institution record, with the typed
                // name.
                Assert.Equal("Yeni Okul", new Tanim().Get().Single().KurumAdi);
                _f.UI(() =>
                {
                    Assert.True(giris.Visible);
                    Assert.Equal("Ayşe", giris.SeciliKullanici.Ad);
                    giris.Close();
                });
            }
            finally
            {
                // The data folder and server are restored before the recursive delete. A delete
                // that throws still leaves later tests on the fixture's data.
                Sabit.AppDataKonum = _f.Klasor;
                WebApiManager.SetAppData();
                WebApiManager.StartServer();
                Directory.Delete(klasor, true);
            }
        }

        [Fact]
        public void LisanssizGirisKilitliKalirVeUyariGorunur()
        {
            // The same object is put back in finally, so later tests see the original licence
            // instance.
            Lisans lisans = Sabit.Lisans;
            Sabit.Lisans = null;
            try
            {
                Giris giris = GirisiAc();
                _f.UI(() =>
                {
                    Assert.False(Kontrol(giris, "btnGiris").Enabled);
                    Assert.True(Kontrol(giris, "panel1").Visible);
                    // The exact warning text is compared;
                    // LisansDenetimiDogrulanamayanLisansiReddeder expects the same string from the
                    // presenter.
                    Assert.Equal("Lisans kontrolünde sorun oluştu programı kapatıp açmayı deneyin.", giris.UyariMesaji);
                    giris.Close();
                });
            }
            finally
            {
                Sabit.Lisans = lisans;
            }
        }

        [Fact]
        public void YoneticiDogruSifreyleGirerVeAnaPencereAcilir()
        {
            // Clearing the active user makes the check below prove that this login set it, not an
            // earlier test.
            Kullanici.AktifKullanici = null;
            Giris giris = GirisiAc();
            _f.UI(() =>
            {
                giris.Sifre = ProgramFixture.AdminSifresi;
                ((Button)Kontrol(giris, "btnGiris")).PerformClick();
            });
            // Reaching AnaForm is the sign that the password was accepted.
            AnaForm anaForm = _f.Bekle<AnaForm>();

            Assert.Equal(ProgramFixture.AdminAdi, Kullanici.AktifKullanici.Ad);
            // Giris is hidden, not closed, so it still has to be closed at the end.
            Assert.False(_f.UI(() => giris.Visible));
            // The login leaves at least one row in the giris table.
            Assert.NotEmpty(InternetDatabase.Read("SELECT * FROM giris").Rows);
            _f.UI(() =>
            {
                anaForm.Dispose();
                giris.Close();
            });
        }

        [Fact]
        public void YanlisSifreReddedilirVeAlanIsaretlenir()
        {
            Giris giris = GirisiAc();
            _f.UI(() =>
            {
                // The assertions run in the same UI call as the click. The rejection must
                // therefore finish inside the click handler, leaving txtSifre MistyRose, Giris
                // visible and no visible AnaForm.
                giris.Sifre = "yanlis";
                ((Button)Kontrol(giris, "btnGiris")).PerformClick();
                Assert.Equal(Color.MistyRose, Kontrol(giris, "txtSifre").BackColor);
                Assert.True(giris.Visible);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AnaForm && f.Visible);
                giris.Close();
            });
        }

        [Fact]
        public void BaskaBilgisayarinSunucusunaBaglanirVeBaglantiyiKeser()
        {
            // The other computer's server: a second server on the same data on another port.
            int port = ProgramFixture.BosPort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebApi.exe");
            // Standard output is redirected so the readiness line can be read below.
            Process diger = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" http://+:{port}/ \"{_f.Klasor}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Lines are read until one contains "OK;". If the output ends, ReadLine returns null,
            // which is replaced by "OK;" so the loop stops instead of spinning.
            while (!(diger.StandardOutput.ReadLine() ?? "OK;").Contains("OK;")) { }
            try
            {
                Giris giris = GirisiAc();
                var dugme = (KryptonCheckButton)Kontrol(giris, "btnSunucuyaBaglan");
                _f.UI(() =>
                {
                    giris.BaglanilacakSunucuAdresi = "127.0.0.1:" + port;
                    dugme.PerformClick();
                    // The check button's text flips to "Bağlantıyı Kes" while connected and back
                    // to "Bağlan" after the second click.
                    Assert.Equal("Bağlantıyı Kes", dugme.Text);
                });
                Assert.Equal($"http://127.0.0.1:{port}/", WebApi.Program.ConnectedAddress);
                Assert.True(WebApiManager.IsClient);
                Assert.Equal(Sabit.MesajTipi.Basarili, _f.SonMesaj.Item2);

                _f.UI(() =>
                {
                    dugme.PerformClick();
                    Assert.Equal("Bağlan", dugme.Text);
                    giris.Close();
                });
                // Disconnecting clears client mode and returns to the local server at localhost on
                // the fixture's port.
                Assert.False(WebApiManager.IsClient);
                Assert.Equal($"http://localhost:{_f.SunucuPortu}/", WebApi.Program.ConnectedAddress);
            }
            finally
            {
                // Killing in finally stops the second server even when an assertion above fails.
                diger.Kill();
            }
        }

        [Fact]
        public void ReddedilenSunucuAdresindenSonraProgramSunucusunaUlasir()
        {
            Giris giris = GirisiAc();
            var dugme = (KryptonCheckButton)Kontrol(giris, "btnSunucuyaBaglan");
            _f.UI(() =>
            {
                // No server was started on this BosPort port, so the connection is refused.
                giris.BaglanilacakSunucuAdresi = "127.0.0.1:" + ProgramFixture.BosPort();
                dugme.PerformClick();
                Assert.Equal("Bağlan", dugme.Text);
                giris.Close();
            });
            // After the refusal the program still points at its local server, and reads through it
            // work.
            Assert.Equal($"http://localhost:{_f.SunucuPortu}/", WebApi.Program.ConnectedAddress);
            Assert.Contains(new Kullanici().Get(), k => k.Ad == ProgramFixture.AdminAdi);
        }

        [Fact]
        public void OturumKapatilmadanEklenenKullaniciSonraGirer()
        {
            Giris giris = GirisiAc();
            _f.UI(() =>
            {
                giris.Sifre = ProgramFixture.AdminSifresi;
                ((Button)Kontrol(giris, "btnGiris")).PerformClick();
            });
            AnaForm anaForm = _f.Bekle<AnaForm>();
            // The password goes through SifreSakla, and the restrictions through
            // YetkisizlikleriSakla with an empty Yetki array.
            var mehmet = new Kullanici { Ad = "Mehmet", Sifre = KullaniciIslemleri.SifreSakla("m1"), Kontrol = KullaniciIslemleri.YetkisizlikleriSakla(new Yetki[0]), KayitTarihi = DateTime.Now };
            // Add returns the new id, which Delete in finally needs.
            mehmet.Id = mehmet.Add();
            try
            {
                // Logging out brings Giris back. Mehmet was added after Giris opened, so finding
                // him in cboxKadi shows the user list is read again.
                _f.UI(() => Alan<KryptonContextMenuItem>(anaForm, "rbContextOturumuKapat").PerformClick());
                _f.UI(() =>
                {
                    var kadi = (ComboBox)Kontrol(giris, "cboxKadi");
                    // Single fails if Mehmet is missing from the list or appears twice.
                    kadi.SelectedItem = kadi.Items.Cast<Kullanici>().Single(k => k.Ad == "Mehmet");
                    giris.Sifre = "m1";
                    ((Button)Kontrol(giris, "btnGiris")).PerformClick();
                });
                anaForm = _f.Bekle<AnaForm>();
                Assert.Equal("Mehmet", Kullanici.AktifKullanici.Ad);
                _f.UI(anaForm.Dispose);
            }
            finally
            {
                mehmet.Delete();
                // The admin is made active again, so later tests do not run as the deleted user.
                Kullanici.AktifKullanici = new Kullanici().Get().Single(k => k.Ad == ProgramFixture.AdminAdi);
                _f.UI(giris.Close);
            }
        }

        [Fact]
        public void GeriBildirimSaticiServisineGonderilir()
        {
            Giris giris = GirisiAc();
            // The feedback dialog is modal, so its Task only completes once the dialog closes.
            Task pencere = MenudenAc(giris, "geriBildirimYapToolStripMenuItem");
            GeriBildirim form = _f.Bekle<GeriBildirim>();
            _f.UI(() =>
            {
                form.TxtKonu.Text = "Öneri";
                // The text carries &, %20 and +, which have meaning in URL encoding. The
                // exact-equality check below shows they arrive unchanged.
                form.TxtMesaj.Text = "Raporlara sınıf & %20 + ekleyin";
                form.BtnGonder.PerformClick();
            });
            Assert.True(pencere.Wait(Sure));

            // The last row is taken, so feedback rows left by earlier runs do not matter.
            DataRow satir = InternetDatabase.Read("SELECT konu, mesaj, ekler FROM geribildirim").Rows.Cast<DataRow>().Last();
            Assert.Equal("Öneri", satir["konu"]);
            Assert.Equal("Raporlara sınıf & %20 + ekleyin", satir["mesaj"]);
            // The institution name is sent along in ekler.
            Assert.Contains(ProgramFixture.KurumAdi, (string)satir["ekler"]);
            _f.UI(giris.Close);
        }

        [Fact]
        public void LisansPenceresiDogrulanamayanMetniKaydetmez()
        {
            Giris giris = GirisiAc();
            Task pencere = MenudenAc(giris, "lisansAyarlarıToolStripMenuItem");
            LisansKontrol form = _f.Bekle<LisansKontrol>();
            _f.UI(() =>
            {
                // Before any input, LblDurum shows the status text for the current licence.
                Assert.Equal(LisansKontrol.DurumMetni(Sabit.Lisans), form.LblDurum.Text);
                form.TxtLisans.Text = SahteLisans();
                form.BtnEtkinlestir.PerformClick();
            });
            // An error message is shown and no licence file is written.
            Assert.Equal(Sabit.MesajTipi.Hata, _f.SonMesaj.Item2);
            Assert.False(File.Exists(Parser.LisansDosyasi));
            // The dialog stays open after the failure, so the test closes it, and only then does
            // the menu Task finish.
            _f.UI(form.Close);
            Assert.True(pencere.Wait(Sure));
            _f.UI(giris.Close);
        }

        [Fact]
        public void AgPaylasimiAyarlariKatalogSutunlariniKaydeder()
        {
            Giris giris = GirisiAc();
            Task pencere = MenudenAc(giris, "ağPaylaşımıAyarlarıToolStripMenuItem");
            AgPaylasimiAyarlari form = _f.Bekle<AgPaylasimiAyarlari>();
            try
            {
                _f.UI(() =>
                {
                    form.CboxOtomatik.Checked = true;
                    // Unchecking index 0 and reading back index 0 as Barkod shows the saved column
                    // list keeps its order.
                    form.LstSutunlar.SetItemChecked(0, false);
                    form.BtnKaydet.PerformClick();
                });
                Assert.True(pencere.Wait(Sure));

                Assert.True(Settings.Default.OtomatikAgPaylasimi);
                OpacColumn barkod = AgPaylasimiAyarlari.OpacSutunlari().First();
                Assert.Equal("Barkod", barkod.ColumnName);
                Assert.False(barkod.Checked);
            }
            finally
            {
                Settings.Default.OtomatikAgPaylasimi = false;
                // The saved column file and the setting are removed, so later tests see the
                // defaults.
                File.Delete(AgPaylasimiAyarlari.OpacDosyasi);
                _f.UI(giris.Close);
            }
        }

        [Fact]
        public void AyarlariSifirlaOnaylanincaVarsayilanlaraDoner()
        {
            Giris giris = GirisiAc();
            // TamEkran is set after Giris opens, so only the reset can turn it false again.
            Settings.Default.TamEkran = true;
            try
            {
                Task sifirlama = MenudenAc(giris, "ayarlarıSıfırlaVerileriDeğilToolStripMenuItem");
                // Answers the confirmation box with Yes; until then the menu Task stays pending.
                _f.MesajKutusunuYanitla("Yes");
                Assert.True(sifirlama.Wait(Sure));

                Assert.False(Settings.Default.TamEkran);
                Assert.Equal("Ayarlarınız sıfırlandı!", _f.SonMesaj.Item1);
            }
            finally
            {
                // The fixture's port is written back, so whatever the reset left in ServerPortu
                // does not reach later tests.
                Settings.Default.ServerPortu = _f.SunucuPortu;
                _f.UI(giris.Close);
            }
        }

        [Fact]
        public void GuncellemeKontroluYeniSurumuGosterir()
        {
            // Version 3 becomes available for the check. The finally block deletes every row in
            // surum.
            InternetDatabase.Write("INSERT INTO surum (surum, aciklama) VALUES (3, 'Yeni raporlar')");
            Giris giris = GirisiAc();
            try
            {
                Task kontrol = MenudenAc(giris, "güncellemeKontrolüYapToolStripMenuItem");
                Guncelle form = _f.Bekle<Guncelle>();
                _f.UI(() =>
                {
                    Assert.Equal("3", Kontrol(form, "lblSurum").Text);
                    Assert.Equal("Yeni raporlar", Kontrol(form, "rchYenilikler").Text);
                    // Messages are cleared so the SpinUntil below can only be satisfied by the
                    // error from this download.
                    _f.MesajlariTemizle();
                    ((Button)Kontrol(form, "btnYeniSurum")).PerformClick();
                });
                // The vendor has no update file: the failed download is reported, nothing is run.
                Assert.True(SpinWait.SpinUntil(() => _f.SonMesaj?.Item2 == Sabit.MesajTipi.Hata, Sure));
                _f.UI(() =>
                {
                    // A failed download never reaches "Tamamlandı".
                    Assert.NotEqual("Tamamlandı", Kontrol(form, "lblYuzde").Text);
                    form.Close();
                });
                Assert.True(kontrol.Wait(Sure));
            }
            finally
            {
                InternetDatabase.Write("DELETE FROM surum");
                _f.UI(giris.Close);
            }
        }

        [Fact]
        public void HakkindaSurumuVeYiliGosterir()
        {
            Giris giris = GirisiAc();
            // The click runs inside _f.UI, not UIBaslat, and the call returns while Hakkinda stays
            // open. That holds only if Hakkinda is shown modelessly; a modal dialog would block
            // this call.
            _f.UI(() => Alan<ToolStripMenuItem>(giris, "hakkindaToolStripMenuItem").PerformClick());
            Hakkinda form = _f.Bekle<Hakkinda>();
            _f.UI(() =>
            {
                Assert.Equal("Sürüm " + Program.Surum, Kontrol(form, "lblSurum").Text);
                Assert.Contains(DateTime.Now.Year.ToString(), Kontrol(form, "lblAciklama").Text);
                form.Close();
                giris.Close();
            });
        }

        [Fact]
        public void TepsidenSunucuYenidenBaslatilir()
        {
            Giris giris = GirisiAc();
            // The private _sunucu process is read by reflection. A restart must produce a process
            // with a different Id.
            int onceki = Sunucu().Id;
            _f.UI(() => Alan<ToolStripMenuItem>(giris, "tsSunucuyuYenidenBaslat").PerformClick());

            Assert.NotEqual(onceki, Sunucu().Id);
            // The restarted server answers reads again.
            Assert.Contains(new Kullanici().Get(), k => k.Ad == ProgramFixture.AdminAdi);
            _f.UI(giris.Close);
        }

        [Fact]
        public void TepsidenSunucuAyarlariSifirlanir()
        {
            Giris giris = GirisiAc();
            // Non-default values make the reset visible in the assertions.
            Settings.Default.WebApiAdresi = "http://10.0.0.1:1/";
            Settings.Default.WebApiSunucusuMu = true;
            try
            {
                _f.UI(() => Alan<ToolStripMenuItem>(giris, "tsSunucuAyarlariniSifirla").PerformClick());

                Assert.Equal(string.Empty, Settings.Default.WebApiAdresi);
                Assert.False(Settings.Default.WebApiSunucusuMu);
                // After the reset, the port falls back to 25341.
                Assert.Equal(25341, Settings.Default.ServerPortu);
            }
            finally
            {
                // The fixture's port is written back and the server restarted on it.
                Settings.Default.ServerPortu = _f.SunucuPortu;
                WebApiManager.StartServer();
                _f.UI(giris.Close);
            }
        }

        [Fact]
        public void LisansDenetimiDogrulanamayanLisansiReddeder()
        {
            // With no licence file present, Check returns null.
            Assert.Null(Parser.Check());
            File.WriteAllText(Parser.LisansDosyasi, SahteLisans());
            try
            {
                // A file of the right form, whose signature does not verify, is rejected in the
                // same way.
                Assert.Null(Parser.Check());

                Lisans lisans = Sabit.Lisans;
                var view = new SahteGirisView();
                // The presenter is driven through SahteGirisView with no form. It writes the
                // warning but must leave Sabit.Lisans as the very same instance.
                new GirisPresenter(view).LisansKontrolu();
                Assert.Equal("Lisans kontrolünde sorun oluştu programı kapatıp açmayı deneyin.", view.UyariMesaji);
                Assert.Same(lisans, Sabit.Lisans);
            }
            finally
            {
                File.Delete(Parser.LisansDosyasi);
            }
        }

        [Fact]
        public void SifreNoktaliVirguleKadarTamEslesmeliVeYoneticininYetkisiTamdir()
        {
            Kullanici admin = new Kullanici().Get().Single(k => k.Ad == ProgramFixture.AdminAdi);
            // The stored value does not contain the plain password, so it is kept in another form.
            Assert.DoesNotContain(ProgramFixture.AdminSifresi, admin.Sifre);

            // Substring(1) drops the first character. A password that is only the tail of the
            // right one must give SifreYanlis.
            var view = new SahteGirisView { SeciliKullanici = admin, Sifre = ProgramFixture.AdminSifresi.Substring(1) };
            Assert.Equal(GirisPresenter.GirisSonucu.SifreYanlis, new GirisPresenter(view).GirisYap());
            Assert.True(admin.YetkisiVarMi(Yetki.KullaniciIslemleri));
            Assert.True(admin.YetkisiVarMi(Yetki.TcGor));
        }

        [Fact]
        public void IstemciAyarlariVeUlasilamayanSunucuYerelSunucudaBirakir()
        {
            string adres = WebApi.Program.ConnectedAddress;
            try
            {
                // With the same address, true gives no client mode and false gives client mode.
                // IsClient therefore depends on WebApiSunucusuMu being false.
                Settings.Default.WebApiAdresi = "http://127.0.0.1:1/";
                Settings.Default.WebApiSunucusuMu = true;
                Assert.False(WebApiManager.IsClient);
                Settings.Default.WebApiSunucusuMu = false;
                Assert.True(WebApiManager.IsClient);

                // Port 1 does not answer, so ConnectClient fails and ConnectedAddress keeps its
                // earlier value.
                Assert.False(WebApiManager.ConnectClient());
                Assert.Equal(adres, WebApi.Program.ConnectedAddress);
                var view = new SahteGirisView { BaglanilacakSunucuAdresi = "sunucu" };
                // A failed SunucuyaBaglan also leaves the saved WebApiAdresi untouched.
                Assert.False(new GirisPresenter(view).SunucuyaBaglan());
                Assert.Equal("http://127.0.0.1:1/", Settings.Default.WebApiAdresi);
            }
            finally
            {
                // Both settings are cleared so later tests do not start in client mode.
                Settings.Default.WebApiAdresi = string.Empty;
                Settings.Default.WebApiSunucusuMu = false;
            }
        }

        /// <summary>A licence text of the right form whose signature is not the vendor's.</summary>
        private static string SahteLisans() =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes(";Paid;2099-01-01;Ozellestirme,CokluKullanici")) + "." + Convert.ToBase64String(new byte[256]);

        /// <summary>
        /// The static private field is read with a null target and cast to the running server
        /// Process.
        /// </summary>
        private static Process Sunucu() => (Process)typeof(WebApiManager).GetField("_sunucu", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>
        /// An in-memory IGirisView whose properties the presenter sets and the test reads back.
        /// Gizle does nothing, so presenter methods can be called without a window.
        /// </summary>
        private sealed class SahteGirisView : IGirisView
        {
            public Kullanici SeciliKullanici { get; set; }
            public string Sifre { get; set; }
            public string UyariMesaji { get; set; }
            public string BaglanilacakSunucuAdresi { get; set; }
            public void Gizle() { }
        }
    }
}
