/*
 * Sinif entity carrying only a name in Ad, with nullable checks enabled.
 */
#nullable enable

namespace WebApi.Entities
{
    public class Sinif : Entity<Sinif>
    { 
        public string Ad { get; set; }
    }
}
