/*
 * Talks to a remote endpoint by posting form-encoded fields. Read sends the query as "oku" and
 * turns the JSON reply into a DataTable, and Write sends it as "yaz" and ignores the reply. HTTP
 * request failures are swallowed in both, so an unreachable service gives an empty table or a
 * silent no-op.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Text;

namespace WebApi.DAL
{
    public static class InternetDatabase
    {
        /// <summary>
        /// Read on each access; the built-in address applies only when the app setting is absent.
        /// </summary>
        public static string Adres => ConfigurationManager.AppSettings["InternetVeritabaniAdresi"] ?? "http://www.library-service.example/tkt_config/islem.php";

        private static HttpResponseMessage HttpPost(string parametre)
        {
            using (HttpClient client = new HttpClient())
            {
                using (StringContent content = new StringContent(parametre, Encoding.UTF8, "application/x-www-form-urlencoded"))
                {
                    // PostAsync buffers the reply body by default, so callers can still read it
                    // after the client and content here are disposed.
                    HttpResponseMessage response = client.PostAsync(new Uri(Adres), content).Result;
                    return response;
                }
            }
        }

        public static DataTable Read(string sorgu)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // Only an AggregateException wrapping HttpRequestException is swallowed, leaving
                // the empty table; any other failure is rethrown.
                string response = HttpPost($"oku={Uri.EscapeDataString(sorgu)}").Content.ReadAsStringAsync().Result;
                dataTable = JsonConvert.DeserializeObject<DataTable>(response);
            }
            catch (AggregateException e) when (e.InnerException is HttpRequestException) { }
            catch (Exception)
            {
                throw;
            }
            return dataTable;
        }

        public static void Write(string sorgu)
        {
            try
            {
                _ = HttpPost($"yaz={Uri.EscapeDataString(sorgu)}").Content.ReadAsStringAsync().Result;
            }
            catch (AggregateException e) when (e.InnerException is HttpRequestException) { }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
