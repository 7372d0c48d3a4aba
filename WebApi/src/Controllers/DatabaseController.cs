/*
 * Web API endpoints that act directly on the SQLite database. DtVeriCek fills a DataTable from a
 * query with optional JSON parameters, SqlIsle runs a non-query statement, Yedekle returns the
 * bytes of the database file and GeriYukle overwrites that file. Each query opens its own
 * connection from Database.ConnStr and binds RegExSQLiteFunction to it.
 */
namespace WebApi.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Web.Http;
    using Newtonsoft.Json;
    using WebApi.DAL;

    /// <summary>
    /// Runs SQL on the local database for the clients' Database.* calls.
    /// </summary>
    public class DatabaseController : ApiController
    {
        private static string DosyaKonumu => Path.Combine(Program.AppDataKonum, "Veri", "tkt.db");

        [HttpGet]
        public HttpResponseMessage DtVeriCek(string sorgu, string parametersJson = null)
        {
            var dataTable = new DataTable();
            using (var conn = new SQLiteConnection(Database.ConnStr))
            using (var cmd = new SQLiteCommand(sorgu, conn))
            {
                conn.Open();
                // Bound on the open connection, so the SQL sent here can call the regex function.
                conn.BindFunction(new Utils.RegExSQLiteFunction());
                if (!string.IsNullOrEmpty(parametersJson))
                {
                    // parametersJson is a JSON array of objects that each need ParameterName and
                    // Value keys; a missing key throws. Example:
                    // [{"ParameterName":"@id","Value":3}].
                    foreach (var parametre in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(parametersJson))
                        cmd.Parameters.AddWithValue(parametre["ParameterName"]?.ToString(), parametre["Value"]);
                }
                using (var adapter = new SQLiteDataAdapter(cmd))
                    adapter.Fill(dataTable);
            }
            // A table with no rows carries no columns in JSON: the header names them.
            var response = Request.CreateResponse(HttpStatusCode.OK, dataTable);
            // Column names go out as a URL-escaped JSON array, such as ["Id","Ad"], in the
            // Sutunlar header.
            response.Headers.Add("Sutunlar", Uri.EscapeDataString(JsonConvert.SerializeObject(dataTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName))));
            return response;
        }

        [HttpPost]
        public IHttpActionResult SqlIsle([FromBody] string sql)
        {
            using (var conn = new SQLiteConnection(Database.ConnStr))
            {
                conn.Open();
                conn.BindFunction(new Utils.RegExSQLiteFunction());
                using (var cmd = new SQLiteCommand(sql, conn))
                    cmd.ExecuteNonQuery();
            }
            return Ok();
        }

        [HttpGet]
        public HttpResponseMessage Yedekle()
        {
            var response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(File.ReadAllBytes(DosyaKonumu)) };
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return response;
        }

        [HttpPost]
        public IHttpActionResult GeriYukle([FromBody] byte[] dosya)
        {
            // A null or empty body is rejected, so the file is never replaced by zero bytes.
            if (dosya == null || dosya.Length == 0) return BadRequest();
            // Pooled connections are cleared before the file is rewritten, so idle pooled
            // connections to the old database are released.
            SQLiteConnection.ClearAllPools();
            File.WriteAllBytes(DosyaKonumu, dosya);
            return Ok();
        }
    }
}
