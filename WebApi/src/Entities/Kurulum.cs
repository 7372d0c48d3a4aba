/*
 * Kurulum entity holding a Tanim record and the Kullanici set as Admin.
 */
#nullable enable

namespace WebApi.Entities
{
    public class Kurulum : Entity<Kurulum>
    {
        public Tanim Tanim { get; set; }

        public Kullanici Admin { get; set; }
    }
}
