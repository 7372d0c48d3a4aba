/*
 * Carries an SQL text, a map from column names to parameter names, and the parameter values for
 * the *WithSqlAsync methods of GenericRepository.
 */
namespace WebApi.Entities
{
    using System.Collections.Generic;

    public class SqlFetchModel
    {
        public string Sql { get; set; }

        public Dictionary<string, string> SqlColumnsAndParameterNames { get; set; }

        private object _valuesForParameterNames;

        // Json.NET hands an object value over as a JObject, which Dapper cannot bind: it becomes a dictionary.
        public object ValuesForParameterNames { get => _valuesForParameterNames; set => _valuesForParameterNames = value is Newtonsoft.Json.Linq.JObject j ? j.ToObject<Dictionary<string, object>>() : value; }

        public SqlFetchModel(
                string sql,
                Dictionary<string,string> sqlColumnsAndParameterNames,
                object valuesForParameterNames
            )
        {
            Sql = sql;
            SqlColumnsAndParameterNames = sqlColumnsAndParameterNames;
            // Goes through the setter, so a JObject passed here is converted too.
            ValuesForParameterNames = valuesForParameterNames;
        }
    }
}
