/*
 * Yazar entity carrying only a name in Ad, with nullable checks enabled.
 */
#nullable enable

namespace WebApi.Entities
{
    public class Yazar : Entity<Yazar>
    {
        public string Ad { get; set; }
    }
}
