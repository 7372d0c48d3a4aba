/*
 * Tanim entity with six text properties, KurumAdi, SorumluAdi, IlIlce, Kayit, Telefon and Email.
 */
#nullable enable

namespace WebApi.Entities
{
    public class Tanim : Entity<Tanim>
    {
        public string KurumAdi { get; set; }

        public string SorumluAdi { get; set; }

        public string IlIlce { get; set; }

        public string Kayit { get; set; }

        public string Telefon { get; set; }

        public string Email { get; set; }
    }
}
