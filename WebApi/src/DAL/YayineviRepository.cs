namespace WebApi.DAL
{
    /// <summary>
    /// Publisher rows are unique by name; inserts skip an existing name and return that row's id.
    /// </summary>
    public class YayineviRepository : GenericRepository<Entities.Yayinevi>
    {
        protected override string TableName => "yayinevleri";

        protected override bool IsDistinct => true;
    }
}
