/*
 * Tur entity carrying only a name in Ad, with nullable checks enabled.
 */
#nullable enable

namespace WebApi.Entities
{
    public class Tur : Entity<Tur>
    {
        public string Ad { get; set; }
    }
}
