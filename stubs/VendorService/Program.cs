// Stand-in for the vendor's web service: a plain replacement written from the project's callers
// (WebApi.DAL.InternetDatabase posting oku=<SQL> / yaz=<SQL> to .../tkt_config/islem.php, and
// Guncelle downloading .../indir/tktguncel.exe); it is not the vendor's code.
// Usage: mono VendorService.exe <listen-url, e.g. http://127.0.0.1:8081/> <folder>
// POST .../tkt_config/islem.php runs the SQL on <folder>/vendor.db and answers a JSON array of
// rows ("[]" for a write); GET of any other path serves <folder>/<path>, 404 when missing.
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace VendorService
{
    internal static class Program
    {
        // The tables and columns the program's SQL uses (giris ping, tanim activation/institution,
        // kitaplar book lookup, surum update check, geribildirim feedback). tanim is keyed by programkod for REPLACE INTO.
        private const string Schema = @"
CREATE TABLE IF NOT EXISTS giris (programkod TEXT, tarih TEXT DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE IF NOT EXISTS tanim (programkod TEXT PRIMARY KEY, kurumAdi TEXT, sorumluAdi TEXT,
  ililce TEXT, telefon TEXT, email TEXT, aktifdegil TEXT);
CREATE TABLE IF NOT EXISTS kitaplar (isbn TEXT, ad TEXT, yazar TEXT, yayinevi TEXT,
  sayfa INTEGER, tarih TEXT, aciklama TEXT, kategori TEXT);
CREATE TABLE IF NOT EXISTS surum (surum NUMERIC, aciklama TEXT);
CREATE TABLE IF NOT EXISTS geribildirim (konu TEXT, mesaj TEXT, eposta TEXT, ekler TEXT,
  tarih TEXT DEFAULT CURRENT_TIMESTAMP);";

        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: VendorService.exe <listen-url> <folder>");
                return 2;
            }
            string url = args[0].EndsWith("/") ? args[0] : args[0] + "/";
            string folder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(folder);
            string connStr = "Data Source=" + Path.Combine(folder, "vendor.db");
            Run(connStr, Schema, false);

            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("OK;" + url);
            Console.Out.Flush();

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Handle(ctx, folder, connStr); }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    try { Answer(ctx.Response, 500, "text/plain", ex.Message); } catch { }
                }
            }
        }

        private static void Handle(HttpListenerContext ctx, string folder, string connStr)
        {
            HttpListenerRequest req = ctx.Request;
            string path = Uri.UnescapeDataString(req.Url.AbsolutePath);
            if (req.HttpMethod == "POST" && path.EndsWith("/tkt_config/islem.php", StringComparison.OrdinalIgnoreCase))
            {
                string body;
                using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // The client sends "oku=" / "yaz=" + the URL-encoded SQL, as a form field.
                int eq = body.IndexOf('=');
                string key = eq < 0 ? "" : body.Substring(0, eq).Trim();
                if (key != "oku" && key != "yaz")
                {
                    Answer(ctx.Response, 400, "text/plain", "expected oku=<SQL> or yaz=<SQL>");
                    return;
                }
                Answer(ctx.Response, 200, "application/json", Run(connStr, Uri.UnescapeDataString(body.Substring(eq + 1).Replace('+', ' ')), key == "oku"));
                return;
            }
            if (req.HttpMethod == "GET")
            {
                string file = Path.GetFullPath(Path.Combine(folder, path.TrimStart('/')));
                if (!file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
                {
                    Answer(ctx.Response, 404, "text/plain", "not found");
                    return;
                }
                Answer(ctx.Response, 200, "application/octet-stream", File.ReadAllBytes(file));
                return;
            }
            Answer(ctx.Response, 405, "text/plain", "method not allowed");
        }

        // Runs the SQL; a read answers its rows as a JSON array, a write "[]".
        private static string Run(string connStr, string sql, bool read)
        {
            using (var conn = new SQLiteConnection(connStr))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                if (!read) { cmd.ExecuteNonQuery(); return "[]"; }
                var table = new DataTable();
                using (var reader = cmd.ExecuteReader()) table.Load(reader);
                return JsonConvert.SerializeObject(table);
            }
        }

        private static void Answer(HttpListenerResponse resp, int status, string type, string text) =>
            Answer(resp, status, type + "; charset=utf-8", Encoding.UTF8.GetBytes(text));

        private static void Answer(HttpListenerResponse resp, int status, string type, byte[] data)
        {
            resp.StatusCode = status;
            resp.ContentType = type;
            resp.ContentLength64 = data.Length;
            resp.OutputStream.Write(data, 0, data.Length);
            resp.Close();
        }
    }
}
