namespace WebApi.DAL
{
    /// <summary>
    /// Author rows are unique by name; inserts skip an existing name and return that row's id.
    /// </summary>
    public class YazarRepository : GenericRepository<Entities.Yazar>
    {
        protected override string TableName => "yazarlar";

        protected override bool IsDistinct => true;
    }
}
