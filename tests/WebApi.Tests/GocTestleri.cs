/*
 * Builds an old-layout SQLite file (satinAl and kitaplar tables) in a fresh temp folder, points
 * Program.AppDataKonum and DataDirectory at it, and runs Database.Migrate. It then checks that
 * satinAl and the half-made yarim table are gone and that hazirkitap rows join to yazarlar. Those
 * settings are process-wide, so parallel test runs are turned off.
 */
using System;
using System.Data.SQLite;
using System.IO;
using WebApi.DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebApi.Tests
{
    public class GocTestleri
    {
        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row.
        /// </summary>
        private static object Sorgula(string dosya, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + dosya))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void EskiVeritabaniGuncellenir()
        {
            string klasor = Path.Combine(Path.GetTempPath(), "kutuphane-eski-" + Guid.NewGuid().ToString("N"));
            string dosya = Path.Combine(klasor, "Veri", "tkt.db");
            Directory.CreateDirectory(Path.GetDirectoryName(dosya));
            Sorgula(dosya, "CREATE TABLE satinAl (id INTEGER PRIMARY KEY AUTOINCREMENT, ad TEXT); CREATE TABLE kitaplar (id INTEGER PRIMARY KEY AUTOINCREMENT, kitapAdi TEXT)");
            // Both values are saved so the finally block can restore them for other tests.
            object eskiKlasor = AppDomain.CurrentDomain.GetData("DataDirectory");
            string eskiKonum = Program.AppDataKonum;
            try
            {
                Program.AppDataKonum = klasor;
                AppDomain.CurrentDomain.SetData("DataDirectory", klasor);
                Database.Migrate();
                // A script that fails is rolled back and its error passed on.
                Assert.Throws<SQLiteException>(() => Database.YerelSqlIsleyici("CREATE TABLE yarim (id INTEGER)\nINSERT INTO olmayan VALUES (1)"));
            }
            finally
            {
                Program.AppDataKonum = eskiKonum;
                AppDomain.CurrentDomain.SetData("DataDirectory", eskiKlasor);
            }

            // SQLite returns count(*) as a long, so the expected value is 0L.
            Assert.Equal(0L, Sorgula(dosya, "SELECT count(*) FROM sqlite_master WHERE name = 'satinAl' OR name = 'yarim'"));
            Assert.True((long)Sorgula(dosya, "SELECT count(*) FROM hazirkitap INNER JOIN yazarlar ON yazarlar.id = hazirkitap.yazarid") > 0);
        }
    }
}
