/*
 * Maps the raflar table, read joined with its cabinet. Inserts skip a shelf whose name and cabinet
 * already exist. InsertRangeAsync imports shelves in one transaction, creating or finding each
 * cabinet by name first.
 */
using Dapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;

namespace WebApi.DAL
{
    public class RafRepository : GenericRepository<Entities.Raf>
    {
        protected override string TableName => "raflar";

        /// <summary>
        /// An INNER JOIN, so a shelf whose dolapid matches no cabinet is left out of every read.
        /// </summary>
        protected override string SelectSql => "SELECT * FROM raflar r INNER JOIN dolaplar d ON r.dolapid = d.id ";

        /// <summary>
        /// Inserting the same name and cabinet twice leaves one row, so imports can call this for
        /// every item and then look the id up.
        /// </summary>
        protected override string InsertSql => @"INSERT INTO raflar (ad,dolapid) SELECT @Ad,@DolapId WHERE NOT EXISTS (SELECT 1 FROM raflar WHERE ad=@Ad AND dolapid=@DolapId);";

        protected override string UpdateSql => @"UPDATE raflar SET ad=@Ad,dolapid=@DolapId WHERE id=@Id;";

        protected override Type[] GetRelations() => new Type[] { typeof(Entities.Raf), typeof(Entities.Dolap) };

        protected override object GetParameters(Entities.Raf entity) => new
        {
            entity?.Id,
            entity?.Ad,
            DolapId = entity.Dolap?.Id
        };

        /// <summary>
        /// Counts every shelf passed in, including those the insert skipped as duplicates. Any
        /// failure is logged, rolled back and rethrown, leaving no shelf of the batch stored.
        /// </summary>
        public override async Task<int> InsertRangeAsync(IEnumerable<Entities.Raf> entities)
        {
            if (entities == null)
            {
                throw new ArgumentNullException("entities");
            }

            SQLiteConnection conn = CreateConnection();

            DolapRepository dolapRepository = new DolapRepository { SQLiteConnection = conn };

            SQLiteConnection = conn;

            SQLiteTransaction transaction = conn.BeginTransaction();

            int effectedCount = 0;

            try
            {
                foreach (var entity in entities)
                {
                    if (entity.Dolap == null)
                    {
                        // Id -1 skips the cabinet step, and the shelf is then inserted with
                        // dolapid -1.
                        entity.Dolap = new Entities.Dolap { Id = -1 };
                    }
                    if (entity.Dolap.Id != -1)
                    {
                        await dolapRepository.InsertAsync(entity.Dolap).ConfigureAwait(false);

                        // Looked up by name only, so cabinets that share a name resolve to the
                        // first one returned.
                        entity.Dolap.Id = (await dolapRepository.GetAsync(
                            new Dictionary<string, string> { { "ad", "@Ad" } },
                            new { entity.Dolap.Ad }).ConfigureAwait(false)).First().Id;
                    }

                    await InsertAsync(entity).ConfigureAwait(false);
                    effectedCount++;
                }
                transaction.Commit();
            }
            catch (Exception E)
            {
                Logger.Error(E);
                transaction.Rollback();
                conn.Close();
                throw;
            }

            conn.Close();
            conn.Dispose();
            transaction.Dispose();

            return effectedCount;
        }
    }
}
