/*
 * Starts the self-hosted Web API from the command line and keeps it running until Cts is
 * cancelled. Main reads the listen address and data folder from the arguments, publishes them
 * through static properties that other classes read, configures logging, then hosts Startup.
 */
using log4net;
using log4net.Config;
using Microsoft.Owin.Hosting;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace WebApi
{
    public class Program
    {
        public static CancellationTokenSource Cts { get; set; } = new CancellationTokenSource();

        public static string AppDataKonum { get; set; }
        public static string ConnectedAddress { get; set; }
        public static void Startup()
        {
            GlobalContext.Properties["LogFile"] = Path.Combine(AppDataKonum, "log.txt");
            Console.Write(GlobalContext.Properties["LogFile"]);
            BasicConfigurator.Configure();
        }
        public static async Task Main(string[] args)
        {
            // Expects args[0] as the listen address and args[1] as the data folder; a single
            // argument passes this check but throws at args[1].
            if (args == null || args.Length == 0) throw new ArgumentNullException(nameof(args));
            AppDataKonum = args[1].Replace("'", "");
            AppDomain.CurrentDomain.SetData("DataDirectory", AppDataKonum);
            ConnectedAddress = args[0].Replace("'", "").Replace("+", "localhost");
            Startup();
            try
            {
                // ReSharper disable once ConvertToUsingDeclaration (API'nin çalıştığı sürece kapatılmaması gerekiyor)
                using (WebApp.Start<Startup>(args[0]))
                {
                    Console.WriteLine("OK;" + ConnectedAddress);
                    await Task.Delay(-1, Cts.Token).ConfigureAwait(false);
                }
            }
            // ReSharper disable  PossibleIntendedRethrow
            catch (OperationCanceledException e)
            {
                Logger.Warn("WebAPI token ile durduruldu", e);
            }
            catch (Exception e)
            {
                Logger.Fatal("WebAPI beklenmeyen hata", e);
                throw;
            }
            // ReSharper restore PossibleIntendedRethrow
        }
    }
}
