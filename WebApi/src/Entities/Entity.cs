/*
 * Gives each derived record type blocking HTTP CRUD and SQL-model calls against a REST API whose
 * route is named after that type. Every method builds its URL from WriteApiAddress, creates a
 * short-lived HttpClient, waits on the request with .Result, disposes the client, and treats only
 * status 200 as success. Responses are read as JSON, into T, a list of T or an int. Failure yields
 * an empty list, null, false or -1, and Add alone writes back to the instance by setting Id.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net;
using Newtonsoft.Json;

namespace WebApi.Entities
{
    /// <summary>
    /// The constraint T : Entity&lt;T&gt; lets a derived class such as Customer :
    /// Entity&lt;Customer&gt; get back Customer instances from the shared methods, and lets GetById
    /// return null because T is a class.
    /// </summary>
    public abstract class Entity<T> : IDisposable where T : Entity<T>
    {
        private bool disposed = false;
        public int Id { get; set; } = 0;


        /// <summary>
        /// The runtime type name is used, so a derived Customer yields ConnectedAddress +
        /// "api/Customer/"; ConnectedAddress therefore needs a trailing separator for the segments
        /// to join.
        /// </summary>
        private string WriteApiAddress()
        {
            return Program.ConnectedAddress + "api/" + GetType().Name + "/";
        }

        public Entity()
        {
            WriteApiAddress();
        }

        public IEnumerable<T> Get()
        {
            var uri = new Uri(WriteApiAddress() + "Get/");
            var client = new HttpClient();
            // Blocking on .Result makes each call synchronous; a transport failure surfaces as an
            // AggregateException instead of a status check.
            var response = client.GetAsync(uri).Result;
            client.Dispose();
            // Any other status, including other 2xx codes, falls through to the empty-list result.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<IEnumerable<T>>(response.Content.ReadAsStringAsync().Result);

            }
            return new List<T>();
        }

        public T GetById(object id)
        {
            // A null id yields the same "Get/" URI as Get(), but the body is then read as a single
            // T.
            var uri = new Uri(WriteApiAddress() + "Get/" + id?.ToString());
            var client = new HttpClient();

            var response = client.GetAsync(uri).Result;
            client.Dispose();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);

            }

            // A non-200 response returns null, so callers must check before use.
            return null;
        }



        public bool Delete()
        {
            // Uses this instance's Id, which stays 0 until set or filled in by Add.
            var uri = new Uri(WriteApiAddress() + "Delete/" + Id);
            var client = new HttpClient();
            var response = client.DeleteAsync(uri).Result;
            client.Dispose();
            return response.StatusCode == HttpStatusCode.OK;
        }

        public int Add()
        {

            var client = new HttpClient();

            // The instance itself is posted as JSON through the formatting formatter.
            var response = client.PostAsync(WriteApiAddress() + "Post/", this, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;

            client.Dispose();
            if (response.StatusCode != HttpStatusCode.OK)
            {
                return -1;
            }
            // The response body must be a JSON integer; that value becomes this instance's Id and
            // is also returned. On failure Id keeps its previous value and -1 is returned.
            Id = JsonConvert.DeserializeObject<int>(response.Content.ReadAsStringAsync().Result);
            return Id;

     

        }
        public bool InsertRange(IEnumerable<T> entities)
        {
            var client = new HttpClient();

            var response = client.PostAsync(WriteApiAddress() + "PostMulti/", entities, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;

            client.Dispose();
            return response.StatusCode == HttpStatusCode.OK;

        }

        public bool Update()
        {
            var client = new HttpClient(); 
            var response = client.PutAsync(WriteApiAddress() + "Put/", this, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;
            client.Dispose();
            return response.StatusCode == HttpStatusCode.OK;
        }
        public int UpdateRange(IEnumerable<T> entities)
        {
            var client = new HttpClient();

            var response = client.PutAsync(WriteApiAddress() + "PutMulti/", entities, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;

            client.Dispose();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // The body is read as an int count; -1 marks a non-200 reply, so a real count is
                // told apart only by being non-negative.
                return JsonConvert.DeserializeObject<int>(response.Content.ReadAsStringAsync().Result);
            }
            else
            {
                return -1;
            }
        }

        public IEnumerable<T> GetWithSql(SqlFetchModel sqlFetchModel)
        {
            var client = new HttpClient();
            var response = client.PostAsync(WriteApiAddress() + "GetWithSql/", sqlFetchModel, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;
            client.Dispose();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<IEnumerable<T>>(response.Content.ReadAsStringAsync().Result);

            }
            return new List<T>();
        }

        public int InsertWithSql(SqlFetchModel sqlFetchModel)
        {
            var client = new HttpClient();
            var response = client.PostAsync(WriteApiAddress() + "InsertWithSql/", sqlFetchModel, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;
            client.Dispose();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Convert.ToInt32 parses the raw body text, so a body such as 3 gives 3, while
                // non-numeric text throws FormatException.
                return Convert.ToInt32(response.Content.ReadAsStringAsync().Result);
            }
            return -1;


        }
        public int UpdateWithSql(SqlFetchModel sqlFetchModel)
        {
            var client = new HttpClient();
            var response = client.PostAsync(WriteApiAddress() + "UpdateWithSql/", sqlFetchModel, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;
            client.Dispose();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return Convert.ToInt32(response.Content.ReadAsStringAsync().Result);
            }
            return -1;


        }
        public int DeleteWithSql(SqlFetchModel sqlFetchModel)
        {
            var client = new HttpClient();
            var response = client.PostAsync(WriteApiAddress() + "DeleteWithSql/", sqlFetchModel, new System.Net.Http.Formatting.JsonMediaTypeFormatter()).Result;
            client.Dispose();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return Convert.ToInt32(response.Content.ReadAsStringAsync().Result);
            }
            return -1;

        }

        /// <summary>
        /// Only flips the flag, so repeated calls are harmless; derived classes may override to
        /// release their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {   
                disposed = true;
            }
        }
        /// <summary>
        /// The finalizer passes false so an override can skip touching other managed objects during
        /// finalization.
        /// </summary>
        ~Entity()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit Dispose keeps the finalizer from running
            // Dispose(false) a second time.
            GC.SuppressFinalize(this);
        }
    }
}
