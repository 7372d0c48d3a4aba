/*
 * Entity that adds only a string Ad to the fields inherited from Entity.
 */
namespace WebApi.Entities
{
    public class Dolap : Entity<Dolap>
    {
        public string Ad { get; set; }
    }
}
