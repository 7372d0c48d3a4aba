using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Kutuphane.Formlar;
using Kutuphane.Siniflar;
using log4net;
using log4net.Config;

// The SDK writes no InternalsVisibleTo while GenerateAssemblyInfo is off (Directory.Build.props).
[assembly: InternalsVisibleTo("Kutuphane.Tests")]

namespace Kutuphane
{
    internal static class Program
    {
        /// <summary>
        /// The program's version. Guncelle compares it with the vendor's with Convert.ToDecimal in
        /// the current culture, so it holds no decimal separator.
        /// </summary>
        public static string Surum { get; } = "2";

        [STAThread]
        private static void Main()
        {
            GlobalContext.Properties["LogFile"] = Path.Combine(Sabit.AppDataKonum, "log.txt");
            BasicConfigurator.Configure();

            Application.ApplicationExit += (s, e) => WebApiManager.StopServer();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => WebApiManager.StopServer();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Giris());
        }
    }
}
