namespace WebApi.DAL
{
    /// <summary>
    /// Genre rows are unique by name; inserts skip an existing name and return that row's id.
    /// </summary>
    public class TurRepository : GenericRepository<Entities.Tur>
    {
        protected override string TableName => "turler";

        protected override bool IsDistinct => true;
    }
}
