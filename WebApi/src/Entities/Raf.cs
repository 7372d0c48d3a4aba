/*
 * Raf entity with a name and an optional Dolap reference.
 */
#nullable enable

namespace WebApi.Entities
{
    public class Raf : Entity<Raf>
    {
        public string Ad { get; set; }

        public Dolap? Dolap { get; set; }
    }
}
