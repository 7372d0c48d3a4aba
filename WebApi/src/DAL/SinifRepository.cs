/*
 * Reads the siniflar table through the generic repository with IsDistinct set.
 */
using Dapper;

namespace WebApi.DAL
{
    public class SinifRepository : GenericRepository<Entities.Sinif>
    {
        protected override string TableName => "siniflar";

        protected override bool IsDistinct => true;
    }
}
