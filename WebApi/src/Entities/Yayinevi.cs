/*
 * Yayinevi entity carrying only a name in Ad, with nullable checks enabled.
 */
#nullable enable

namespace WebApi.Entities
{
    public class Yayinevi : Entity<Yayinevi>
    {
        public string Ad { get; set; }
    }
}
