/*
 * Keeps Dolap rows in table dolaplar, adding a name only if absent and returning its id.
 */
namespace WebApi.DAL 
{
    using WebApi.Entities;

    public class DolapRepository : GenericRepository<Dolap>
    {
        protected override string TableName { get => "dolaplar"; }

        protected override bool IsDistinct => true;

    }
}
