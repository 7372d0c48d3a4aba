/*
 * Creates a new temporary data folder, runs Database.Migrate() on it, and then starts WebApi.exe
 * under mono on a free port. Construction waits for the server's "OK;" line and stores the address
 * after it in Program.ConnectedAddress. Dispose stops the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WebApi.DAL;

namespace WebApi.Tests
{
    /// <summary>
    /// Sets up a new data folder with Database.Migrate() and starts WebApi.exe on it, as the
    /// desktop program does.
    /// </summary>
    public sealed class SunucuFixture : IDisposable
    {
        public string Klasor { get; } = Path.Combine(Path.GetTempPath(), "kutuphane-test-" + Guid.NewGuid().ToString("N"));
        private readonly Process _sunucu;

        public SunucuFixture()
        {
            Directory.CreateDirectory(Klasor);
            // The test process and the server are both given this one folder: here through
            // Program.AppDataKonum and DataDirectory, and below on the server's command line.
            Program.AppDataKonum = Klasor;
            AppDomain.CurrentDomain.SetData("DataDirectory", Klasor);
            Database.Migrate();

            // Binding to port 0 lets the OS pick a free port. The listener is stopped at once so
            // that the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebApi.exe");
            _sunucu = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" http://+:{port}/ \"{Klasor}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            string satir;
            // Reads output until the stream ends (null) or a line contains "OK;", so no test runs
            // before the server has signalled.
            while ((satir = _sunucu.StandardOutput.ReadLine()) != null && satir.IndexOf("OK;", StringComparison.Ordinal) < 0) { }
            if (satir == null) throw new InvalidOperationException("WebApi.exe did not start: " + _sunucu.StandardError.ReadToEnd());
            // Everything after "OK;" becomes the address. For example, the line "xOK;abc" gives
            // "abc".
            Program.ConnectedAddress = satir.Substring(satir.IndexOf("OK;", StringComparison.Ordinal) + 3);
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException if the process has already exited. That case
            // is ignored so that Dispose still releases the handle.
            try { _sunucu.Kill(); } catch (InvalidOperationException) { }
            _sunucu.Dispose();
        }
    }
}
