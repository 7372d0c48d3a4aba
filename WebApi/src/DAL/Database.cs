/*
 * Serves data in two ways. The HTTP helpers send queries, SQL scripts and backup files to the
 * server at Program.ConnectedAddress and block on each call with .Result. Migrate and
 * YerelSqlIsleyici work on the local SQLite file named by ConnStr. Migrate first has
 * KlasorleriOlustur create the Veri and Yedek folders and the database file. It then reads the
 * schema version and two table checks on one connection and closes it. Only then does it run
 * scripts, each through YerelSqlIsleyici on its own connection and transaction.
 * Program.AppDataKonum must be set before Migrate runs, since every local path is built from it.
 */
using Dapper;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using WebApi.Entities;

namespace WebApi.DAL
{
    public static class Database
    {
        /// <summary>
        /// Read once, when the class is first used. Without a "VeriTabani" connection string the
        /// lookup yields null and the type fails to initialize, so no member of this class can be
        /// used.
        /// </summary>
        public static readonly string ConnStr = ConfigurationManager.ConnectionStrings["VeriTabani"].ConnectionString;

        /// <summary>
        /// Runs a query on the server and returns its rows. Any status but 200 OK gives an empty
        /// DataTable, while a network failure surfaces as an AggregateException from .Result.
        /// </summary>
        public static DataTable DtVeriCek(string sorgu, List<SQLiteParameter> parameters = null)
        {
            // Parameters travel as a JSON array in the query string, and as an empty string when
            // none are given; a null query is sent as an empty string.
            string jsonParameters = parameters == null ? string.Empty : JsonConvert.SerializeObject(parameters);
            Uri uri = new Uri($"{Program.ConnectedAddress}/api/Database/DtVeriCek?sorgu={Uri.EscapeDataString(sorgu ?? string.Empty)}&parametersJson={Uri.EscapeDataString(jsonParameters)}");
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = client.GetAsync(uri).Result)
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var dt = JsonConvert.DeserializeObject<DataTable>(response.Content.ReadAsStringAsync().Result);
                    // A Json.NET table with no rows deserializes with no columns, so the server
                    // sends the column names separately in the "Sutunlar" header as a URL-escaped
                    // JSON string array. They are added back so callers still see the table's
                    // shape.
                    if (dt.Columns.Count == 0 && response.Headers.TryGetValues("Sutunlar", out var sutunlar))
                        foreach (var sutun in JsonConvert.DeserializeObject<string[]>(Uri.UnescapeDataString(sutunlar.First())))
                            dt.Columns.Add(sutun);

                    return dt;
                }
            }
            return new DataTable();
        }

        /// <summary>
        /// Posts a SQL script as a JSON body and reports only whether the server answered 200 OK; a
        /// network failure throws instead of returning false.
        /// </summary>
        public static bool SqlIsle(string dosyaIcerigi)
        {
            Uri uri = new Uri($"{Program.ConnectedAddress}/api/Database/SqlIsle/");
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = client.PostAsync(uri, dosyaIcerigi, new JsonMediaTypeFormatter()).Result)
                return response.StatusCode == HttpStatusCode.OK;
        }

        public enum YedekTipi
        {
            Yedek,
            GeriYukle
        }

        /// <summary>
        /// Downloads a backup of the server's database into a local file and returns its path. It
        /// returns an empty string when AppDataKonum is unset or the server does not answer 200 OK.
        /// </summary>
        public static string Yedekle(string dosyaKonumu)
        {
            if (string.IsNullOrEmpty(Program.AppDataKonum))
                return string.Empty;
            // With no path given, the file goes to the Yedek folder and is named from the local
            // time as day_month_year hour-minute-second. Two backups in the same second share a
            // name, and the later one overwrites the earlier because the file is opened with
            // FileMode.Create.
            if (string.IsNullOrEmpty(dosyaKonumu))
                dosyaKonumu = Path.Combine(Program.AppDataKonum, "Yedek", DateTime.Now.ToString("dd_MM_yyyy HH-mm-ss", CultureInfo.InvariantCulture) + ".db");

            Uri uri = new Uri($"{Program.ConnectedAddress}/api/Database/Yedekle");
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = client.GetAsync(uri).Result)
            {
                if (response.StatusCode != HttpStatusCode.OK)
                    return string.Empty;
                using (Stream contentStream = response.Content.ReadAsStreamAsync().Result)
                {
                    using (var fileStream = File.Open(dosyaKonumu, FileMode.Create))
                    {
                        contentStream.CopyTo(fileStream);
                    }
                    response.Content = null;
                }
            }

            return dosyaKonumu;
        }

        /// <summary>
        /// Sends a local backup file to the server to restore; the JSON formatter writes the byte
        /// array as a base64 string. Returns true only on 200 OK. A missing file throws from
        /// File.ReadAllBytes before any request is made.
        /// </summary>
        public static bool GeriYukle(string dosyaKonumu)
        {
            if (string.IsNullOrEmpty(Program.AppDataKonum))
                return false;

            Uri uri = new Uri($"{Program.ConnectedAddress}/api/Database/GeriYukle/");
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = client.PostAsync(uri, File.ReadAllBytes(dosyaKonumu), new JsonMediaTypeFormatter()).Result)
                return response.StatusCode == HttpStatusCode.OK;
        }

        /// <summary>
        /// Public mutable static arrays: replacing an element changes it for every caller that
        /// reads the list.
        /// </summary>
        public static string[] TarihliSutunlar = new string[] { "kayitTarihi", "Verildi", "Geri Gelmeli", "Geri Getirildi", "Getirilmeli", "Kayıt Tarihi", "Doğum Tarihi", "Başlangıç Tarihi", "Bitiş Tarihi" };

        public static string[] TamSayiSutunlar = new string[] { "ID", "id", "Sayfa Sayısı", "Basım Yılı", "KitapId", "Sıra", "Raf Sıra" };

        public static string[] AlphaNumericSutunlar = new string[] { "Gruplandırma", "Sınıfı", "Numara", "Numarası", "Üye Gruplandırma", "Kitap Gruplandırma", "Dolap", "Raf" };

        public static string[] StringSutunlar = new string[] { "Kitap", "Yazar", "Yayınevi", "Adı", "Soyadı" };

        public static void Migrate()
        {
            KlasorleriOlustur();
            using (var conn = new SQLiteConnection(ConnStr))
            {
                conn.Open();
                int dbversion;
                using (var pragmaCommand = new SQLiteCommand("PRAGMA user_version", conn))
                {
                    var obj = pragmaCommand.ExecuteScalar();
                    // A null result counts as version 0, so every numbered migration would run.
                    dbversion = obj == null ? 0 : Convert.ToInt32(obj, CultureInfo.InvariantCulture);
                }

                bool before11;
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master AS TABLES WHERE TYPE = 'table'", conn))
                {
                    var obj = cmd.ExecuteScalar();
                    // No tables at all means a fresh file from KlasorleriOlustur, and a null count
                    // is treated the same way.
                    before11 = obj == null ? true : Convert.ToInt32(obj, CultureInfo.InvariantCulture) < 1;
                }

                bool before19;
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT count(*) FROM sqlite_master WHERE name = 'satinAl' LIMIT 1", conn))
                {
                    var obj = cmd.ExecuteScalar();
                    // Checked on its own but used only when before11 is false, so an empty
                    // database never takes the update branch.
                    before19 = obj == null ? false : Convert.ToInt32(obj, CultureInfo.InvariantCulture) > 0;
                }

                // Closed before the scripts run because YerelSqlIsleyici opens its own connection
                // for each script.
                conn.Close();

                if (before11)
                {
                    YerelSqlIsleyici(Resources.VeritabaniOlustur);
                    YerelSqlIsleyici(Resources.HazirTurler);
                    YerelSqlIsleyici(Resources.HazirYazarlar);
                    YerelSqlIsleyici(Resources.HazirYayinevleri);
                    YerelSqlIsleyici(Resources.HazirKitaplar);
                }
                else if (before19)
                {
                    YerelSqlIsleyici(Resources.EskiVeritabaniniGuncelle);
                    YerelSqlIsleyici(Resources.HazirKitaplar);
                }

                // Get all embedded mig files in this assembly
                foreach (var file in Assembly.GetExecutingAssembly().GetManifestResourceNames().Where(x => x.EndsWith("mig", StringComparison.Ordinal)).ToArray())
                {
                    // Resource names carry the namespace and folder before the file name: "WebApi.Goc.12.mig" is migration 12.
                    if (int.TryParse(Path.GetFileNameWithoutExtension(file).Split('.').Last(), out int result) && result > dbversion)
                        using (var okuyucu = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(file)))
                            YerelSqlIsleyici(okuyucu.ReadToEnd());
                }
            }
        }

        /// <summary>
        /// Runs a script one line at a time in a single transaction, so each line must hold one
        /// whole SQL statement; a statement split across lines is sent in pieces. If any line
        /// fails, the whole script is rolled back and the exception rethrown, so earlier lines of
        /// that script leave no trace.
        /// </summary>
        public static void YerelSqlIsleyici(string dosya)
        {
            using (var conn = new SQLiteConnection(ConnStr))
            {
                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                try
                {
                    // Splitting on \r\n, \r or \n makes a script behave the same whatever line
                    // endings its resource was saved with.
                    var satirlar = Regex.Split(dosya, @"\r\n|\r|\n").ToArray();
                    foreach (string s in satirlar)
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(s, conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    throw;
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Makes the Veri and Yedek folders under AppDataKonum and an empty tkt.db in Veri, leaving
        /// anything already present as it is.
        /// </summary>
        private static void KlasorleriOlustur()
        {
            foreach (var klasor in new[] { @"Veri", @"Yedek" })
            {
                var dizin = Path.Combine(Program.AppDataKonum, klasor);
                if (!System.IO.Directory.Exists(dizin))
                {
                    System.IO.Directory.CreateDirectory(dizin);
                    // Only a folder created in this call gets the extra rule. It lets the built-in
                    // Everyone group create, read, write and delete, and subfolders and files
                    // inherit this, so any account on the machine can use the data and backups.
                    try
                    {
                        DirectorySecurity dSecurity = Directory.GetAccessControl(dizin);
                        var everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                        dSecurity.AddAccessRule(new FileSystemAccessRule(everyone,
                            FileSystemRights.CreateDirectories | FileSystemRights.CreateFiles | FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.Write | FileSystemRights.AppendData | FileSystemRights.ReadAndExecute | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes | FileSystemRights.ExecuteFile | FileSystemRights.ListDirectory | FileSystemRights.Read | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Traverse | FileSystemRights.Delete | FileSystemRights.ReadPermissions | FileSystemRights.Synchronize | FileSystemRights.Modify,
                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.None, AccessControlType.Allow));
                        Directory.SetAccessControl(dizin, dSecurity);
                    }
                    catch (PlatformNotSupportedException)
                    {
                        // No such ACLs on this OS: the folder keeps its default rights.
                    }
                }
            }
            var dosya = Path.Combine(Program.AppDataKonum, "Veri", "tkt.db");
            // CreateFile writes a zero-length file, which SQLite opens as an empty database;
            // Migrate then finds no tables and builds the schema.
            if (!File.Exists(dosya))
                SQLiteConnection.CreateFile(dosya);
        }
    }
}
