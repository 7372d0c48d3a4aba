/*
 * Entity holding a name, Yazar, Yayinevi, description and image, with genres kept as one
 * semicolon-joined string.
 */
using System;
using Newtonsoft.Json;

namespace WebApi.Entities
{
    public class HazirKitap : Entity<HazirKitap>
    {
        public string Ad { get; set; }
        public Yazar Yazar { get; set; }
        public Yayinevi Yayinevi { get; set; }
        public string Aciklama { get; set; }

        public string Resim { get; set; }
        /// <summary>
        /// Private, yet JsonProperty makes Json.NET read and write it; a null value reads back as
        /// an empty array.
        /// </summary>
        [JsonProperty]
        private string Turler { get; set; }

        public string[] GetKitapTurleri() => Turler?.Split(';') ?? Array.Empty<string>();
        public void SetKitapTurleri(string[] value) => Turler = string.Join(";", value);
    }
}
