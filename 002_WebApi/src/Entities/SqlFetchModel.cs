namespace WebApi.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// Carries a raw SQL text, a column-to-parameter map for the WHERE clause, and the parameter
    /// values.
    /// </summary>
    public class SqlFetchModel
    {
        public string Sql { get; set; }

        public Dictionary<string, string> SqlColumnsAndParameterNames { get; set; }

        public object ValuesForParameterNames { get; set; }

        /// <summary>
        /// An empty Sql makes the repository fall back to its default statement for the operation.
        /// </summary>
        public SqlFetchModel(
                string sql,
                Dictionary<string,string> sqlColumnsAndParameterNames,
                object valuesForParameterNames
            )
        {
            Sql = sql;
            SqlColumnsAndParameterNames = sqlColumnsAndParameterNames;
            ValuesForParameterNames = valuesForParameterNames;
        }
    }
}
