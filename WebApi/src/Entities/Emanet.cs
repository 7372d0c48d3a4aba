/*
 * Entity linking a Kitap, an Uye and a Kullanici with start, end and due dates and a damage state,
 * plus helpers that query the API and classify status.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace WebApi.Entities
{
    public class Emanet : Entity<Emanet>
    {
        public Kitap Kitap { get; set; }
        public Uye Uye { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        public DateTime GetirilmesiGereken { get; set; }
        public HasarDurumlari HasarDurum { get; set; }
        public Kullanici Kullanici { get; set; }
        private string WriteApiAddress() => Program.ConnectedAddress + "api/" + GetType().Name + "/";

        public IEnumerable<Emanet> GetByUserOrBook(int id, bool isBook)
        {
            var client = new HttpClient();
            var address = new Uri(WriteApiAddress() + nameof(GetByUserOrBook) +
                                  $"?id={id}&isBook={isBook}");
            // Blocks on the request; any status other than 200 OK yields null instead of an
            // exception.
            var response = client.GetAsync(address).Result;
            client.Dispose();
            if (response.StatusCode == System.Net.HttpStatusCode.OK) return JsonConvert.DeserializeObject<IEnumerable<Emanet>>(response.Content.ReadAsStringAsync().Result);
            return null;
        }
        public EmanetDurum GetEmanetDurumu()
        {
            var gecenGun = DateTime.Now - this.GetirilmesiGereken;
            // A null BitisTarihi compares as false, so only a real end date marks the record
            // finished. Otherwise whole days count: due 3 days ago gives Days 3 and Gecikti, but
            // 20 hours late gives Days 0 and SuresiVar.
            if (this.BitisTarihi?.Year > 1000)
                return EmanetDurum.Tamamlandi;
            return gecenGun.Days > 0 ? EmanetDurum.Gecikti : EmanetDurum.SuresiVar;
        }
        public enum EmanetDurum
        {
            Tamamlandi, Gecikti, SuresiVar
        }

        public enum HasarDurumlari
        {
            Hasarsiz, Hasarli, Kayip
        }
    }
}
