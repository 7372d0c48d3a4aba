/*
 * Async data-access contract for an entity type T. It reads all rows, one row by id, or rows from
 * SQL with a string dictionary and parameters. It inserts, updates and deletes one entity, a
 * range, or through an SqlFetchModel. The range and SqlFetchModel forms, and a single insert,
 * return an int.
 */
namespace WebApi.DAL
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using WebApi.Entities;

    public interface IRepository<T> where T : Entity<T>
    {
        Task<IEnumerable<T>> GetAllAsync();
        Task<T> GetAsync(int Id);
        Task<IEnumerable<T>> GetWithSqlAsync(string sql, Dictionary<string, string> dict, object parameters);
        Task<int> InsertAsync(T entity);
        Task<int> InsertRangeAsync(IEnumerable<T> entities);
        Task<int> InsertWithSqlAsync(SqlFetchModel sqlFetchModel);
        Task UpdateAsync(T entity);
        Task<int> UpdateRangeAsync(IEnumerable<T> entities);
        Task<int> UpdateWithSqlAsync(SqlFetchModel sqlFetchModel);
        Task DeleteRowAsync(int Id);
        Task<int> DeleteWithSqlAsync(SqlFetchModel sqlFetchModel);
    }
}
