/*
 * Gives each derived API controller a fixed set of HTTP actions over one entity type by forwarding
 * every call to a repository of the matching type and wrapping its result in a 200 response. The
 * entity and repository types come from the generic arguments, and the repository is built with
 * its parameterless constructor when the controller is created. The SQL-based actions share one
 * guard pattern: a null body throws, and a body without parameter values returns a 500 response
 * before the repository is touched.
 */
using WebApi.DAL;
using WebApi.Entities;

namespace WebApi
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Web.Http;

    public abstract class BaseController<TEntity, TRepo> : ApiController where TEntity : Entity<TEntity> where TRepo : IRepository<TEntity>, new()
    {
        /// <summary>
        /// Web API builds a controller per request, so each request gets its own repository
        /// instance.
        /// </summary>
        protected readonly TRepo repository = new TRepo();

        #region Base CRUD

        public async Task<IHttpActionResult> Get()
        {
            var result = await repository.GetAllAsync().ConfigureAwait(false);
            return Ok(result);
        }

        public async Task<IHttpActionResult> Get(int id)
        {
            var result = await repository.GetAsync(id).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpPost]
        public async Task<IHttpActionResult> GetWithSql([FromBody]SqlFetchModel sqlFetchModel)
        {
            // An exception thrown here reaches Web API's error handling and is answered with a 500
            // response.
            if (sqlFetchModel == null) throw new ArgumentNullException(nameof(sqlFetchModel));
            if (sqlFetchModel.ValuesForParameterNames == null) return InternalServerError(new Exception("Can't do that without values"));
            // Unlike the insert, update and delete variants, which hand over the whole model, this
            // one passes the SQL text, the column and parameter name list and the values as
            // separate arguments.
            var result = await repository.GetWithSqlAsync(sqlFetchModel.Sql, sqlFetchModel.SqlColumnsAndParameterNames, sqlFetchModel.ValuesForParameterNames).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpPost]
        public async Task<IHttpActionResult> InsertWithSql([FromBody]SqlFetchModel sqlFetchModel)
        {
            if (sqlFetchModel == null) throw new ArgumentNullException(nameof(sqlFetchModel));
            if (sqlFetchModel.ValuesForParameterNames == null) return InternalServerError(new Exception("Can't do that without values"));
            var result = await repository.InsertWithSqlAsync(sqlFetchModel).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpPost]
        public async Task<IHttpActionResult> UpdateWithSql([FromBody]SqlFetchModel sqlFetchModel)
        {
            if (sqlFetchModel == null) throw new ArgumentNullException(nameof(sqlFetchModel));
            if (sqlFetchModel.ValuesForParameterNames == null) return InternalServerError(new Exception("Can't do that without values"));
            var result = await repository.UpdateWithSqlAsync(sqlFetchModel).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpPost]
        public async Task<IHttpActionResult> DeleteWithSql([FromBody]SqlFetchModel sqlFetchModel)
        {
            if (sqlFetchModel == null) throw new ArgumentNullException(nameof(sqlFetchModel));
            if (sqlFetchModel.ValuesForParameterNames == null) return InternalServerError(new Exception("Can't do that without values"));
            var result = await repository.DeleteWithSqlAsync(sqlFetchModel).ConfigureAwait(false);
            return Ok(result);
        }

        /// <summary>
        /// The entity is bound from the JSON body by the JSON formatter set up in Startup.
        /// </summary>
        public async Task<IHttpActionResult> Post([FromBody] TEntity entity)
        {
            var result = await repository.InsertAsync(entity).ConfigureAwait(false);
            return Ok(result);
        }

        public async Task<IHttpActionResult> PostMulti([FromBody] IEnumerable<TEntity> entities)
        {
            var result = await repository.InsertRangeAsync(entities).ConfigureAwait(false);
            return Ok(result);
        }

        public async Task<IHttpActionResult> Put([FromBody] TEntity entity)
        {
            // Put and Delete discard any repository result and answer with an empty 200.
            await repository.UpdateAsync(entity).ConfigureAwait(false);
            return Ok();
        }

        public async Task<IHttpActionResult> PutMulti([FromBody] IEnumerable<TEntity> entities)
        {
            var result = await repository.UpdateRangeAsync(entities).ConfigureAwait(false);
            return Ok(result);
        }

        public async Task<IHttpActionResult> Delete(int id)
        {
            await repository.DeleteRowAsync(id).ConfigureAwait(false);
            return Ok();
        }

        #endregion Base CRUD
    }
}
