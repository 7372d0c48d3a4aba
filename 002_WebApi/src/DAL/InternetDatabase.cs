using Newtonsoft.Json;
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Text;

namespace WebApi.DAL
{
    public static class InternetDatabase
    {
        private static HttpResponseMessage HttpPost(string parametre)
        {
            using (HttpClient client = new HttpClient())
            {
                using (StringContent content = new StringContent(parametre, Encoding.UTF8, "application/x-www-form-urlencoded"))
                {
                    HttpResponseMessage response = client.PostAsync(new Uri("http://www.library-service.example/tkt_config/islem.php"), content).Result;
                    return response;
                }
            }
        }

        public static DataTable Read(string sorgu)
        {
            DataTable dataTable = new DataTable();
            try
            {
                string response = HttpPost($"oku={sorgu}").Content.ReadAsStringAsync().Result;
                dataTable = JsonConvert.DeserializeObject<DataTable>(response);
            }
            catch (WebException) { }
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
                _ = HttpPost($"yaz={sorgu}").Content.ReadAsStringAsync().Result;
            }
            catch (WebException) { }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
