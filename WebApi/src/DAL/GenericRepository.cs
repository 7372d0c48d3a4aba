/*
 * Provides Dapper-based reads, inserts, updates and deletes over SQLite for one entity type, with
 * subclasses supplying the table name and, when they choose, their own SQL, joins and parameter
 * shapes. Reads take a SELECT (SelectSql or SELECT * of the table) and append a WHERE built from a
 * column-to-parameter dictionary. When GetRelations returns types, each joined row is split into
 * objects that are set onto the root entity by type name. Writes use custom SQL when given and
 * otherwise statements generated from T's public properties, and inserts return the new id. Each
 * call opens its own connection unless the SQLiteConnection property is set, in which case that
 * one is shared and left open.
 */
namespace WebApi.DAL 
{
    using WebApi.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Dapper;
    using System.Data.SQLite;
    using System.Reflection;
    using System.ComponentModel;
    using System.Text;

    // Properties which have [Description("ignore")] will be ignored
    // and not be inserted or updated, they will be used as a wrapper class
    // to read data such as decimal or double from SQLite.
    // An example:
    // Amount property is a double, SQLite parameters do not include double.. Only int, string, decimal, datetime
    // so, we need to define an additional property for SQLite read-write process
    // [Description("ignore")]
    // public decimal AmountRaw { get; set; }
    // [Column("Amount")]
    // public double Amount => (double)AmountRaw;
    public abstract class GenericRepository<T> : IRepository<T> where T : Entity<T>
    {
        /// <summary>
        /// Used in generated statements, in the DELETE and in the not-found message of GetAsync.
        /// </summary>
        protected abstract string TableName { get; }

        //This property carries open SQLite connection from somewhere else.
        //It is useful when you combine multiple INSERT or UPDATE commands into a single atomic transaction
        public SQLiteConnection? SQLiteConnection { get; set; }

        /// <summary>
        /// These three stay null unless overridden, and a null or empty value makes the matching
        /// Generate*Query method build the statement from TableName and T's properties instead.
        /// </summary>
        protected virtual string InsertSql { get; }
        protected virtual string UpdateSql { get; }
        protected virtual string SelectSql { get; }
        /// <summary>
        /// Column name at which Dapper starts the next object in a joined row, so every joined
        /// table needs a column with this name.
        /// </summary>
        protected virtual string SplitOn => "id";
        /// <summary>
        /// When true, inserts write only the ad column, skip a name that already exists, and return
        /// the id of the row holding that name.
        /// </summary>
        protected virtual bool IsDistinct => false;

        /// <summary>
        /// Object whose properties Dapper binds to the @ names in insert and update SQL; by default
        /// the entity itself.
        /// </summary>
        protected virtual object GetParameters(T entity)
        {
            return entity;
        }

        /// <summary>
        /// Types of the parts of a joined row in column order, the first being T; null means each
        /// row maps straight onto T.
        /// </summary>
        protected virtual Type[] GetRelations()
        {
            return null;
        }

        public async Task<IEnumerable<T>> GetAllAsync()
        {
            return await GetWithSqlAsync(GenerateSelectQuery(), null, null).ConfigureAwait(false);
        }

        /// <summary>
        /// Throws KeyNotFoundException instead of returning null when no row has the id.
        /// </summary>
        public virtual async Task<T> GetAsync(int Id)
        {
            var dict = new Dictionary<string, string> { { "id", "@Id" } };
            var item = (await GetWithSqlAsync(GenerateSelectQuery() ?? "", dict, new { Id }).ConfigureAwait(false)).FirstOrDefault();
            if (item == null)
                throw new KeyNotFoundException(string.Format("{0} içerisinde id [{1}] bulunamadı.", TableName, Id));
            return item;
        }

        public async Task<IEnumerable<T>> GetAsync(Dictionary<string, string> whereDictionary, object parameters)
        {
            return await GetWithSqlAsync(GenerateSelectQuery() ?? "", whereDictionary, parameters).ConfigureAwait(false);
        }

        public async Task<IEnumerable<T>> GetWithSqlAsync(string sql, Dictionary<string, string>? dict, object? parameters)
        {
            if (string.IsNullOrEmpty(sql))
                sql = SelectSql;

            if (dict != null)
                sql += GetWhereQueryFromDict(sql, dict);

            var connection = CreateConnection();
            // A connection opened for this call alone is closed with it; a shared one stays open.
            using (SQLiteConnection == null ? connection : null)
            {
                var relations = GetRelations();
                if (relations == null || relations.Length == 0)
                { 
                    return await connection.QueryAsync<T>(sql, parameters).ConfigureAwait(false);
                }

                // Dapper hands over the parts of each row in relations order. Every part after the
                // first is set on the entity property whose name equals its type name, e.g. a
                // Yazar part goes to a property named Yazar, and a part with no such writable
                // property is dropped.
                return await connection.QueryAsync<T>(sql, types: relations, map: (obj) => {
                    var entity = obj[0] as T;
                    for(int i = 1; i < relations.Length; i++)
                    {
                       var type = relations[i];
                        var pInfo = entity.GetType().GetProperty(type.Name, BindingFlags.Instance | BindingFlags.Public);
                        
                        if (null != pInfo && pInfo.CanWrite)
                            pInfo.SetValue(entity, obj[i], null);
                    }
                    return entity;
                }, param: parameters,splitOn: SplitOn).ConfigureAwait(false);
            }
        }

        private string GetWhereQueryFromDict(string sql, Dictionary<string, string> dict)
        {
            if (dict == null || dict.Count == 0)
                return string.Empty;

            var prefix = GetPrefixTableName(sql);
            StringBuilder sb = new StringBuilder();
            sb.Append(" WHERE ");
            foreach (var item in dict)
            {
                sb.Append((!string.IsNullOrEmpty(prefix) && !item.Key.Contains(".") ? prefix + "." : string.Empty )+ item.Key + "=" + item.Value + " AND ");
            }
            // Drops the last "AND " (four characters), leaving one trailing space.
            sb.Remove(sb.Length - 4, 4);
            return sb.ToString();
        }

        /// <summary>
        /// Applies only to SQL containing INNER or LEFT. The word two places after FROM is taken as
        /// the alias, e.g. "SELECT * FROM hazirkitap k ..." gives k, so FROM, the table and the
        /// alias must be separated by single spaces.
        /// </summary>
        private string GetPrefixTableName(string sql)
        {
            if (!sql.Contains("INNER") && !sql.Contains("LEFT"))
                return string.Empty;

            sql = sql.ToLowerInvariant();
            var words = sql.Split(' ');
            int pos = Array.IndexOf(words, "from");
            return words[pos + 2].Trim();
        }

        /// <summary>
        /// Deletes by id, and the affected count is discarded, so no error is raised when no row
        /// matches.
        /// </summary>
        public async Task DeleteRowAsync(int Id)
        {
            var connection = CreateConnection();
            using (SQLiteConnection == null ? connection : null)
                await connection.ExecuteAsync($"DELETE FROM {TableName} WHERE id=@Id", new { Id }).ConfigureAwait(false);
        }

        /// <summary>
        /// The default statement deletes from TableName, filtered only by the dictionary; with
        /// neither Sql nor a dictionary it deletes every row. The model's Sql is replaced by the
        /// final statement.
        /// </summary>
        public async Task<int> DeleteWithSqlAsync(SqlFetchModel sqlFetchModel)
        {
            if (string.IsNullOrEmpty(sqlFetchModel.Sql))
                sqlFetchModel.Sql = $"DELETE FROM {TableName} ";

            if (sqlFetchModel.SqlColumnsAndParameterNames != null)
            {
                sqlFetchModel.Sql += GetWhereQueryFromDict(sqlFetchModel.Sql, sqlFetchModel.SqlColumnsAndParameterNames);
            }
            return await ExecuteWithParams(sqlFetchModel.Sql, sqlFetchModel.ValuesForParameterNames).ConfigureAwait(false);
        }

        /// <summary>
        /// Inserts the entities one by one and returns how many were inserted.
        /// </summary>
        public virtual async Task<int> InsertRangeAsync(IEnumerable<T> entities)
        {
            int sayi = 0;
            foreach (var entity in entities)
            {
                await InsertAsync(entity).ConfigureAwait(false);
                sayi++;
            }
            return sayi;
        }

        public virtual async Task<int> InsertAsync(T entity)
        {
            return await InsertWithParams(GetParameters(entity)).ConfigureAwait(false);
        }

        protected async Task<int> InsertWithParams(object parameters)
        {
            return await ExecuteWithParams(GenerateInsertQuery(), parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// Defaults to InsertSql, and because the text contains INSERT, ExecuteWithParams returns
        /// the new id rather than a row count.
        /// </summary>
        public async Task<int> InsertWithSqlAsync(SqlFetchModel sqlFetchModel)
        {
            if (string.IsNullOrEmpty(sqlFetchModel.Sql))
                sqlFetchModel.Sql = InsertSql;

            if (sqlFetchModel.SqlColumnsAndParameterNames != null)
            {
                sqlFetchModel.Sql += GetWhereQueryFromDict(sqlFetchModel.Sql, sqlFetchModel.SqlColumnsAndParameterNames);
            }
            return await ExecuteWithParams(sqlFetchModel.Sql, sqlFetchModel.ValuesForParameterNames).ConfigureAwait(false);
        }

        /// <summary>
        /// Passes the whole collection as parameters, so Dapper runs the update once per element
        /// and returns the total rows affected; the entities are bound as they are, not through
        /// GetParameters.
        /// </summary>
        public async Task<int> UpdateRangeAsync(IEnumerable<T> entities)
        {
            return await UpdateWithParams(entities).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns nothing, so an id that matches no row goes unreported.
        /// </summary>
        public virtual async Task UpdateAsync(T entity)
        {
            await UpdateWithParams(GetParameters(entity)).ConfigureAwait(false);
        }

        public async Task<int> UpdateWithParams(object parameters)
        {
            return await ExecuteWithParams(GenerateUpdateQuery(), parameters).ConfigureAwait(false);
        }

        public async Task<int> UpdateWithSqlAsync(SqlFetchModel sqlFetchModel)
        {
            if (string.IsNullOrEmpty(sqlFetchModel.Sql))
                sqlFetchModel.Sql = UpdateSql;

            if (sqlFetchModel.SqlColumnsAndParameterNames != null)
            {
                sqlFetchModel.Sql += GetWhereQueryFromDict(sqlFetchModel.Sql, sqlFetchModel.SqlColumnsAndParameterNames);
            }
            return await ExecuteWithParams(sqlFetchModel.Sql, sqlFetchModel.ValuesForParameterNames).ConfigureAwait(false);
        }

        /// <summary>
        /// Any statement whose text contains INSERT gets a trailing ";" and a SELECT for the id,
        /// run as one scalar command on the same connection. Other statements return the affected
        /// row count.
        /// </summary>
        protected async Task<int> ExecuteWithParams(string query, object parameters)
        {
            var connection = CreateConnection();
            using (SQLiteConnection == null ? connection : null)
            {
                if (query?.Contains("INSERT") ?? false)
                {
                    if (query.Last() != ';')
                        query += ";";

                    // With IsDistinct the id is looked up by ad, because the conditional insert
                    // may add no row, and last_insert_rowid would then not belong to this name.
                    query += !IsDistinct ? "SELECT last_insert_rowid();" : $"SELECT id FROM {TableName} WHERE ad = @Ad;";

                    return await connection.ExecuteScalarAsync<int>(query, parameters).ConfigureAwait(false);
                }

                return await connection.ExecuteAsync(query, parameters).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reuses a connection that was set from outside so several statements can share one
        /// transaction; otherwise it opens a new connection per call, which the caller closes, and
        /// binds the regex function to it.
        /// </summary>
        protected SQLiteConnection CreateConnection()
        {
            if(SQLiteConnection != null)
            {
                if(SQLiteConnection.State != System.Data.ConnectionState.Open)
                    SQLiteConnection.Open();

                return SQLiteConnection;
            }

            var conn = new SQLiteConnection(Database.ConnStr);
            conn.Open();
            conn.BindFunction(new Utils.RegExSQLiteFunction());
            return conn;
        }

        /// <summary>
        /// Never returns null despite its nullable type.
        /// </summary>
        private string? GenerateSelectQuery()
        {
            if (!string.IsNullOrEmpty(SelectSql))
                return SelectSql;

            return $"SELECT * FROM {TableName} ";
        }

        private string GenerateInsertQuery()
        {
            if (!string.IsNullOrEmpty(InsertSql))
                return InsertSql;

            // For example, the name in @Ad is inserted only if no row already has it, so the
            // parameter object must have an Ad property.
            if (IsDistinct)
                return $"INSERT INTO {TableName}(ad) SELECT @Ad WHERE NOT EXISTS(SELECT 1 FROM {TableName} WHERE ad = @Ad)";

            // Otherwise lists every public property of T without [Description("ignore")] except
            // Id, e.g. Ad and Aciklama give INSERT INTO t ([Ad],[Aciklama]) VALUES
            // (@Ad,@Aciklama);
            var insertQuery = new StringBuilder($"INSERT INTO {TableName} ");

            insertQuery.Append("(");
            var properties = GenerateListOfProperties(GetProperties);
            properties.ForEach(prop => { if (!prop.Equals("Id", StringComparison.Ordinal)) insertQuery.Append($"[{prop}],"); });
            // Removes the comma after the last column.
            insertQuery.Remove(insertQuery.Length - 1, 1);
            insertQuery.Append(") VALUES (");
            properties.ForEach(prop => { if (!prop.Equals("Id", StringComparison.Ordinal)) insertQuery.Append($"@{prop},"); });
            insertQuery.Remove(insertQuery.Length - 1, 1).Append(");");
            return insertQuery.ToString();
        }

        private string GenerateUpdateQuery()
        {
           if (!string.IsNullOrEmpty(UpdateSql))
                return UpdateSql;
            var updateQuery = new StringBuilder($"UPDATE {TableName} SET ");
            // Uses the same property list to give SET Ad=@Ad,... WHERE Id=@Id, where Id is left
            // out of SET and used only in the WHERE.
            GenerateListOfProperties(GetProperties).ForEach(property => { if (!property.Equals("Id", StringComparison.Ordinal)) updateQuery.Append($"{property}=@{property},"); });
            updateQuery.Remove(updateQuery.Length - 1, 1);
            updateQuery.Append(" WHERE Id=@Id");
            return updateQuery.ToString();
        }

        private IEnumerable<PropertyInfo> GetProperties => typeof(T).GetProperties();

        /// <summary>
        /// Keeps a property unless its first Description attribute reads exactly ignore.
        /// </summary>
        private static List<string> GenerateListOfProperties(IEnumerable<PropertyInfo> listOfProperties)
        {
            return (from prop in listOfProperties
                    let attributes = prop.GetCustomAttributes(typeof(DescriptionAttribute), false)
                    where attributes.Length == 0 || (attributes[0] as DescriptionAttribute)?.Description != "ignore"
                    select prop.Name).ToList();
        }
    }
}
