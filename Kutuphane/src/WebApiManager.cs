/*
 * Points the shared WebApi.Program.ConnectedAddress either at a remote server or at a WebApi.exe
 * child process started here. ConnectClient sets the address from the settings and keeps it only
 * if a probing GetById call does not throw. StartServer stops any earlier child, launches the exe
 * (through mono when the Mono.Runtime type exists), waits for an output line containing "OK;" and
 * takes the address from that line. The child is held in one static field, which StopServer kills
 * and clears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using WebApi;
using WebApi.Entities;

namespace Kutuphane
{
    /// <summary>
    /// The Web API server that this program starts (WebApi.exe beside the program) or the server
    /// of another computer it connects to; WebApi.Program.ConnectedAddress is where the entities go.
    /// </summary>
    public static class WebApiManager
    {
        private static Process _sunucu;

        public static void SetAppData()
        {
            WebApi.Program.AppDataKonum = Sabit.AppDataKonum;
            AppDomain.CurrentDomain.SetData("DataDirectory", Sabit.AppDataKonum);
        }

        /// <summary>
        /// This computer uses another computer's server.
        /// </summary>
        public static bool IsClient => !Settings.Default.WebApiSunucusuMu && !string.IsNullOrEmpty(Settings.Default.WebApiAdresi);

        public static bool ConnectClient()
        {
            // The previous address is put back if the probe throws, so a failed connect leaves the
            // old target in place.
            string eskiAdres = WebApi.Program.ConnectedAddress;
            WebApi.Program.ConnectedAddress = Settings.Default.WebApiAdresi;
            try
            {
                //Test amaçlı Kitap GetById(-1), veritabanında bu id ile kitap yok
                _ = new Kitap().GetById(-1);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error("Sunucuya bağlanılamadı: " + Settings.Default.WebApiAdresi, e);
                WebApi.Program.ConnectedAddress = eskiAdres;
                return false;
            }
        }

        public static void StartServer()
        {
            StopServer();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebApi.exe");
            string argumanlar = $"http://+:{Settings.Default.ServerPortu}/ \"{Sabit.AppDataKonum}\"";
            ProcessStartInfo bilgi = Type.GetType("Mono.Runtime") != null
                ? new ProcessStartInfo("mono", $"\"{exe}\" {argumanlar}")
                : new ProcessStartInfo(exe, argumanlar);
            bilgi.UseShellExecute = false;
            bilgi.CreateNoWindow = true;
            bilgi.RedirectStandardOutput = true;

            Process sunucu = Process.Start(bilgi);
            _sunucu = sunucu;
            string satir;
            // Skips lines until one contains "OK;"; a null means the process closed its output
            // before reporting.
            while ((satir = sunucu.StandardOutput.ReadLine()) != null && satir.IndexOf("OK;", StringComparison.Ordinal) < 0) { }
            if (satir == null)
            {
                Logger.Error("Sunucu başlatılamadı: " + argumanlar);
                Sabit.MesajGoster("Sunucu başlatılamadı. " + Settings.Default.ServerPortu + " portunu başka bir programın kullanmadığına emin olun.", Sabit.MesajTipi.Hata);
                return;
            }
            WebApi.Program.ConnectedAddress = satir.Substring(satir.IndexOf("OK;", StringComparison.Ordinal) + 3);

            // The server's output is read to the end so that its pipe never fills.
            new Thread(() => { while (sunucu.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        public static void StopServer()
        {
            if (_sunucu == null) return;
            try
            {
                if (!_sunucu.HasExited)
                {
                    _sunucu.Kill();
                    _sunucu.WaitForExit();
                }
            }
            catch (InvalidOperationException) { }
            // Cleared even when the process had already exited or could not be queried, so a later
            // StopServer call returns at once.
            _sunucu = null;
        }
    }
}
