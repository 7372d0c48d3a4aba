/*
 * Uye entity with personal fields, a Sinif, a Cins value and an optional Kullanici, plus a lookup
 * of the Uye entities named on Emanet records for a given book id.
 */
#nullable enable

namespace WebApi.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Linq;

    public class Uye : Entity<Uye>
    {
        public string Adi { get; set; }

        public string Soyadi { get; set; }

        public Sinif Sinif { get; set; }

        public string OzelAlan { get; set; }

        public string Numarasi { get; set; }

        public DateTime DogumTarihi { get; set; }

        public DateTime KayitTarihi { get; set; }

        public Cins Cinsiyet { get; set; }

        public string OkuyucuNot { get; set; }

        public string TC { get; set; }

        public string Telefon { get; set; }

        public string Resim { get; set; }

        public Kullanici? Kullanici { get; set; }

        public IEnumerable<Uye> KitabiOkuyanUyeler(int KitapId)
        {
            var Emanetler = new Emanet().GetWithSql(new SqlFetchModel(
                string.Empty,
                new Dictionary<string, string> { { "kitapID", "@KitapId" } },
                new { KitapId }
            ));
            var idler = Emanetler.Select(x => x.Uye.Id).ToArray();
            return Get().Where(x => idler.Contains(x.Id));
        }

        /// <summary>
        /// Values start at 1, so a 0 read from the database matches neither member.
        /// </summary>
        public enum Cins
        {
            Erkek = 1,
            Kadın = 2
        }
    }
}
