// The shared start of the desktop program for the GUI tests: every GUI test class joins
// [Collection("Program")] and takes ProgramFixture in its constructor. What it does, once:
// - a temporary app-data folder (Klasor): Sabit.AppDataKonum and WebApiManager.SetAppData() point
//   there; Database.Migrate() runs; the server starts through WebApiManager.StartServer() on a free
//   port (SunucuPortu, set as Settings.Default.ServerPortu), as the program starts it; a test that
//   changes the port or the server settings restores them;
// - the vendor service stand-in (stubs/VendorService) runs on a free port and InternetDatabase and
//   Guncelle are pointed at it (VendorAdresi; its data: InternetDatabase.Read/Write);
// - the first setup stores the institution (KurumAdi) and the admin (AdminAdi / AdminSifresi)
//   through IlkKurulum, as the first-setup dialog does;
// - Sabit.Lisans is set to a licence object the fixture constructs itself (the only way past the
//   licence check); a test that needs "no licence" sets it to null and restores it;
// - the admin is logged in (Kullanici.AktifKullanici);
// - Sabit.MesajGoster shows no message box: the fixture replaces Sabit.MesajGosterici, so each
//   message is recorded (Mesajlar, SonMesaj, MesajlariTemizle()).
//   Other MessageBox.Show calls of the program still block: open them with UIBaslat and answer
//   them with MesajKutusunuYanitla("Yes" / "No" / "OK" / "Cancel", Mono's button texts).
// - WinForms work runs on one STA UI thread: UI(() => ...) runs there and waits (exceptions come
//   back to the test), UIBaslat(() => ...) starts work that opens a modal dialog (its Task ends
//   with it), Bekle<T>() waits for an open, visible form of type T.
// - the shutdown stand-in (stubs/shutdown) comes first on PATH; Dispose stops the servers.
// Assembly.GetEntryAssembly() is null inside the test host and Giris's start reads it (the
// "already running" check), so the fixture gives the test domain an empty entry assembly of its own.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GenericParser;
using Kutuphane.Formlar;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using WebApi.DAL;
using WebApi.Entities;
using Xunit;

namespace Kutuphane.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramKoleksiyonu : ICollectionFixture<ProgramFixture>
    {
    }

    public sealed class ProgramFixture : IDisposable
    {
        public const string KurumAdi = "Test Kütüphanesi";
        public const string AdminAdi = "Yönetici";
        public const string AdminSifresi = "Parola1";

        public string Klasor { get; } = Path.Combine(Path.GetTempPath(), "kutuphane-gui-" + Guid.NewGuid().ToString("N"));
        public string VendorAdresi { get; }
        public int SunucuPortu { get; } = BosPort();
        public string VendorKlasoru => Path.Combine(Klasor, "vendor");

        private readonly List<Tuple<string, Sabit.MesajTipi>> _mesajlar = new List<Tuple<string, Sabit.MesajTipi>>();
        private readonly Process _vendor;
        private Control _ui;

        public ProgramFixture()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(kok, "stubs"))) kok = Path.GetDirectoryName(kok);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(kok, "stubs", "shutdown") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            GirisDerlemesiniAyarla();

            Directory.CreateDirectory(Klasor);
            Sabit.AppDataKonum = Klasor;
            Sabit.MesajGosterici = (mesaj, tip) => { lock (_mesajlar) _mesajlar.Add(Tuple.Create(mesaj, tip)); };
            Settings.Default.Reset();
            Settings.Default.ServerPortu = SunucuPortu;

            int vendorPortu = BosPort();
            VendorAdresi = $"http://127.0.0.1:{vendorPortu}/";
            string vendorExe = new[] { "Debug", "Release" }.Select(c => Path.Combine(kok, "stubs", "VendorService", "bin", c, "VendorService.exe")).First(File.Exists);
            _vendor = Process.Start(new ProcessStartInfo("mono", $"\"{vendorExe}\" {VendorAdresi} \"{VendorKlasoru}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _vendor.StandardOutput.ReadLine();
            UygulamaAyari("InternetVeritabaniAdresi", VendorAdresi + "tkt_config/islem.php");
            UygulamaAyari("GuncellemeAdresi", VendorAdresi + "indir/tktguncel.exe");

            var hazir = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                _ui = new Control();
                _ = _ui.Handle;
                hazir.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            hazir.Wait();

            WebApiManager.SetAppData();
            Database.Migrate();
            WebApiManager.StartServer();

            UI(() =>
            {
                using (var kurulum = new IlkKurulum())
                {
                    kurulum.TxtKurum.Text = KurumAdi;
                    kurulum.TxtKullaniciAdi.Text = AdminAdi;
                    kurulum.TxtSifre.Text = kurulum.TxtSifreTekrar.Text = AdminSifresi;
                    kurulum.Kaydet();
                }
            });
            Sabit.Lisans = new Paid { Durum = Durum.Basarili, KalanGun = 365 };
            Kullanici.AktifKullanici = new Kullanici().Get().Single(k => k.Ad == AdminAdi);
        }

        /// <summary>The messages Sabit.MesajGoster showed, oldest first.</summary>
        public List<Tuple<string, Sabit.MesajTipi>> Mesajlar { get { lock (_mesajlar) return _mesajlar.ToList(); } }

        /// <summary>The last message Sabit.MesajGoster showed, or null.</summary>
        public Tuple<string, Sabit.MesajTipi> SonMesaj => Mesajlar.LastOrDefault();

        public void MesajlariTemizle() { lock (_mesajlar) _mesajlar.Clear(); }

        /// <summary>Runs the work on the UI thread and waits for it.</summary>
        public void UI(Action is_) => UI<object>(() => { is_(); return null; });

        public T UI<T>(Func<T> is_)
        {
            try { return (T)_ui.Invoke(is_); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>Starts the work on the UI thread without waiting (e.g. a click that opens a modal
        /// dialog); the task ends when the work ends.</summary>
        public Task UIBaslat(Action is_)
        {
            var bitti = new TaskCompletionSource<object>();
            _ui.BeginInvoke((Action)(() =>
            {
                try { is_(); bitti.SetResult(null); }
                catch (Exception e) { bitti.SetException(e); }
            }));
            return bitti.Task;
        }

        /// <summary>Waits (up to 30 s) for an open, visible form of type T and returns it.</summary>
        public T Bekle<T>(Func<T, bool> kosul = null) where T : Form
        {
            for (int i = 0; i < 300; i++)
            {
                T form = UI(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (kosul == null || kosul(f))));
                if (form != null) return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name + " açılmadı");
        }

        /// <summary>Waits for an open MessageBox and clicks its button with the given text.</summary>
        public void MesajKutusunuYanitla(string dugme)
        {
            Form kutu = Bekle<Form>(f => f.GetType().Name == "MessageBoxForm");
            UI(() => kutu.Controls.OfType<Button>().First(b => b.Text == dugme).PerformClick());
        }

        public static int BosPort()
        {
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            return port;
        }

        /// <summary>
        /// Changes an appSettings value of this process (Mono's ClientConfigurationSystem keeps the
        /// configuration it read; AppSettings builds its values from it on every read).
        /// </summary>
        public static void UygulamaAyari(string anahtar, string deger)
        {
            object sistem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var ayarlar = (System.Configuration.Configuration)sistem.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sistem);
            ayarlar.AppSettings.Settings.Remove(anahtar);
            ayarlar.AppSettings.Settings.Add(anahtar, deger);
        }

        private static void GirisDerlemesiniAyarla()
        {
            if (Assembly.GetEntryAssembly() != null) return;
            string klasor = Path.Combine(Path.GetTempPath(), "kutuphane-giris-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            var ad = new AssemblyName("KutuphaneTestGirisi");
            AssemblyBuilder derleme = AppDomain.CurrentDomain.DefineDynamicAssembly(ad, AssemblyBuilderAccess.Save, klasor);
            TypeBuilder tip = derleme.DefineDynamicModule(ad.Name, ad.Name + ".exe").DefineType("Giris", TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed);
            MethodBuilder main = tip.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            tip.CreateType();
            derleme.SetEntryPoint(main);
            derleme.Save(ad.Name + ".exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(klasor, ad.Name + ".exe"));
        }

        public void Dispose()
        {
            WebApiManager.StopServer();
            try { _vendor.Kill(); } catch (InvalidOperationException) { }
            _ui.BeginInvoke((Action)Application.ExitThread);
            try { Directory.Delete(Klasor, true); } catch (IOException) { }
        }
    }
}
