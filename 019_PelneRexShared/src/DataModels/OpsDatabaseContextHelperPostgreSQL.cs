using System.Collections.Concurrent;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Azure.Core;
using Azure.Identity;
using Npgsql;

namespace PelneRex.Shared.DataModels
{
    /// <summary>
    /// The PostgreSQL statements and connections of an operational database (the counterpart of
    /// OpsDatabaseContextHelperSQLServer). With UseWorkloadIdentity the connection signs in with
    /// the machine's Azure identity (an access token as the password) instead of a stored password.
    /// </summary>
    public class OpsDatabaseContextHelperPostgreSQL : IOpsDatabaseContextHelper
    {
        private const string AzureDatabaseTokenScope = "https://ossrdbms-aad.database.windows.net/.default";

        private static readonly ConcurrentDictionary<string, NpgsqlDataSource> IdentityDataSources = new ConcurrentDictionary<string, NpgsqlDataSource>();

        public string ConnectionString { get; set; }

        /// <summary>
        /// Whether the connection signs in with the machine's Azure (workload) identity.
        /// </summary>
        public bool UseWorkloadIdentity { get; set; }

        public string WrapDatabaseObject(string item)
        {
            return "\"" + item + "\"";
        }

        public string GetSchema(string schema)
        {
            return WrapDatabaseObject(schema);
        }

        public IDbConnection GetConnection()
        {
            if (!UseWorkloadIdentity)
            {
                return new NpgsqlConnection(ConnectionString);
            }

            // One data source per connection string, so the token is fetched once and refreshed
            // before it runs out rather than on every connection.
            var dataSource = IdentityDataSources.GetOrAdd(ConnectionString, connectionString =>
            {
                var credential = new DefaultAzureCredential();
                var builder = new NpgsqlDataSourceBuilder(connectionString);
                builder.UsePeriodicPasswordProvider(
                    async (_, cancellationToken) => (await credential.GetTokenAsync(new TokenRequestContext(new[] { AzureDatabaseTokenScope }), cancellationToken).ConfigureAwait(false)).Token,
                    TimeSpan.FromMinutes(45),
                    TimeSpan.FromSeconds(10));
                return builder.Build();
            });
            return dataSource.CreateConnection();
        }

        public IDbCommand GetCommand(IDbConnection connection, string commandSQL)
        {
            return new NpgsqlCommand(commandSQL, connection as NpgsqlConnection);
        }

        public IDbDataAdapter GetDataAdapter(IDbCommand cmd)
        {
            return new NpgsqlDataAdapter(cmd as NpgsqlCommand);
        }

        public IDbDataParameter GetParameter(string name, object value, DbType? dbType = null)
        {
            var parameter = new NpgsqlParameter(name, value ?? DBNull.Value);
            if (dbType.HasValue)
            {
                parameter.DbType = dbType.Value;
            }
            return parameter;
        }

        /// <summary>
        /// A call of a database function returning rows, e.g. SELECT * FROM "dbo"."proc"(@p1, @p2).
        /// </summary>
        public string GetStoreProcedureQuery(string procedureName, string paramString)
        {
            return "SELECT * FROM \"dbo\".\"" + procedureName + "\"(" + paramString + ")";
        }

        public void AddInputParameter(IDbCommand cmd, string key, object value)
        {
            cmd.Parameters.Add(new NpgsqlParameter("@" + key, GetDbType(value?.GetType())) { Direction = ParameterDirection.Input, Value = value ?? DBNull.Value });
        }

        public IDbDataParameter AddOutputParameter(IDbCommand cmd, Type outputType, string outParameter, int outSize)
        {
            var param = new NpgsqlParameter("@" + outParameter, GetDbType(outputType)) { Direction = ParameterDirection.Output };
            if (outputType == typeof(string))
            {
                param.Size = outSize;
            }
            cmd.Parameters.Add(param);
            return param;
        }

        private static DbType GetDbType(Type? type)
        {
            if (type == typeof(int))
            {
                return DbType.Int32;
            }
            if (type == typeof(long))
            {
                return DbType.Int64;
            }
            if (type == typeof(DateTime))
            {
                return DbType.DateTime;
            }
            if (type == typeof(Guid))
            {
                return DbType.Guid;
            }
            return DbType.String;
        }

        public string ProviderName
        {
            get
            {
                return "Npgsql";
            }
        }

        public string GetDatabaseServerFromConnectionString()
        {
            try
            {
                return new NpgsqlConnectionStringBuilder(ConnectionString).Host ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string GetDatabaseFromConnectionString()
        {
            try
            {
                return new NpgsqlConnectionStringBuilder(ConnectionString).Database ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Rewrites the SQL Server forms the queries use: [names] in double quotes, GETUTCDATE(),
        /// GETDATE(), ISNULL( and table hints (WITH (NOLOCK)).
        /// </summary>
        public string ConvertSQLServerQuery(string qry)
        {
            if (string.IsNullOrEmpty(qry))
            {
                return qry;
            }
            var converted = Regex.Replace(qry, @"\[([^\]]+)\]", "\"$1\"");
            converted = Regex.Replace(converted, @"\bGETUTCDATE\(\)", GetUTCDateFunction(), RegexOptions.IgnoreCase);
            converted = Regex.Replace(converted, @"\bGETDATE\(\)", "now()", RegexOptions.IgnoreCase);
            converted = Regex.Replace(converted, @"\bISNULL\(", "COALESCE(", RegexOptions.IgnoreCase);
            converted = Regex.Replace(converted, @"\s+WITH\s*\(\s*NOLOCK\s*\)", string.Empty, RegexOptions.IgnoreCase);
            return converted;
        }

        public string GetXPathExistsFunction(string xmlFieldName, string nodeName, string elementName, string value, bool isExists, bool isParameter, string nonParameterValue)
        {
            // The value is joined into the path as a quoted string literal; a parameter is
            // concatenated so it stays a parameter.
            var path = isParameter
                ? $"'//{nodeName}[{elementName} = \"' || {value} || '\"]'"
                : $"'//{nodeName}[{elementName} = \"{value?.Replace("'", "''")}\"]'";

            return $"xpath_exists({path}, \"{xmlFieldName}\"::xml) = {(isExists ? "true" : "false")}";
        }

        public string GetSQLStringContains(string fieldName, string value)
        {
            return $"STRPOS(\"{fieldName}\", {value}) > 0 ";
        }

        public string AddSelectLimit(string query, int limit)
        {
            return $"SELECT {query} LIMIT {limit}";
        }

        public string GetUTCDateFunction()
        {
            return "(now() AT TIME ZONE 'utc')";
        }

        public string GetDateBucketExpression(string columnExpression, DateBucketGranularity granularity)
        {
            switch (granularity)
            {
                case DateBucketGranularity.Week:
                    return $"date_trunc('week', {columnExpression})";
                case DateBucketGranularity.Month:
                    return $"date_trunc('month', {columnExpression})";
                default:
                    return $"date_trunc('day', {columnExpression})";
            }
        }

        public object GetBoolConstant(bool value)
        {
            return value ? "true" : "false";
        }

        /// <summary>
        /// The conditions on the file meta attributes (an XML column) that the criteria give,
        /// joined with AND; null when no criterion has a value.
        /// </summary>
        public string? GetFileMetaSearchString(List<SearchCriteria> searchCritera)
        {
            var builder = new StringBuilder(256);
            var isFirst = true;

            foreach (var criteria in searchCritera)
            {
                if (criteria.Value == null)
                {
                    continue;
                }
                if (!isFirst)
                {
                    builder.Append(" AND ");
                }

                var val = criteria.Value.ToString();
                var dataType = "varchar(100)";
                switch (criteria.Field.FieldDataType)
                {
                    case FieldDataType.Guid:
                        dataType = "uuid";
                        val = "'" + val?.Replace("'", "''") + "'";
                        break;
                    case FieldDataType.Decimal:
                        dataType = "real";
                        val = "'" + val?.Replace("'", "''") + "'";
                        break;
                    case FieldDataType.DateTime:
                        dataType = "date";
                        if (criteria.Value is string dateString && DateTime.TryParse(dateString, out var parsedDate))
                        {
                            criteria.Value = parsedDate;
                        }
                        if (criteria.Value is DateTime dateTime)
                        {
                            val = !criteria.Field.PerformUTCDataConversion ? dateTime.ToString("yyyy-MM-dd") : dateTime.ToUniversalTime().ToString("yyyy-MM-dd");
                        }
                        val = "'" + val?.Replace("'", "''") + "'";
                        break;
                    case FieldDataType.String:
                        val = string.Format(criteria.Operator == ExpressionOperator.Contains ? "'%{0}%'" : "'{0}'", val?.Replace("'", "''"));
                        break;
                    case FieldDataType.Integer:
                        dataType = "integer";
                        val = "'" + val?.Replace("'", "''") + "'";
                        break;
                    case FieldDataType.Boolean:
                        dataType = "boolean";
                        val = criteria.Value is bool boolVal ? (boolVal ? "true" : "false") : "'" + val?.Replace("'", "''") + "'";
                        break;
                }

                var searchString = "=";
                switch (criteria.Operator)
                {
                    case ExpressionOperator.LessThan:
                        searchString = "<";
                        break;
                    case ExpressionOperator.LessThanOrEqualTo:
                        searchString = "<=";
                        break;
                    case ExpressionOperator.MoreThan:
                        searchString = ">";
                        break;
                    case ExpressionOperator.MoreThanOrEqualTo:
                        searchString = ">=";
                        break;
                    case ExpressionOperator.NotEqualTo:
                        searchString = "<>";
                        builder.Append("(");
                        break;
                    case ExpressionOperator.Contains:
                        searchString = criteria.Field.FieldDataType == FieldDataType.String ? " LIKE " : "=";
                        break;
                }

                var attribute = $"((xpath('/fileMeta/@{criteria.Field.FieldName?.Replace(" ", string.Empty)}', f.\"FileMeta\"::xml))[1]::text)::{dataType}";
                builder.Append($"{attribute}{searchString}{val}");
                if (criteria.Operator == ExpressionOperator.NotEqualTo)
                {
                    builder.Append($" OR {attribute} IS NULL)");
                }

                isFirst = false;
            }

            var returnString = builder.ToString();
            return returnString.Length == 0 ? null : returnString;
        }

        public string GetFileMetaAllAttributeSearchString(string searchString)
        {
            return "EXISTS (SELECT 1 FROM \"op_Files\" fM CROSS JOIN LATERAL unnest(xpath('/fileMeta/@*', fM.\"FileMeta\"::xml)) AS t(c) WHERE f.\"ID\" = fM.\"ID\" AND fM.\"IsLatest\" = true AND fM.\"IsDeleted\" = false AND STRPOS(t.c::text, '" + searchString?.Replace("'", "''") + "') > 0)";
        }

        public string GetHousekeepingBatchDeleteQuery(string tableName, string keyName, string dateFieldName, string paramName, int limit)
        {
            return $"DELETE FROM {tableName} WHERE {keyName} IN (SELECT {keyName} FROM {tableName} WHERE {dateFieldName} <= @{paramName} LIMIT {limit})";
        }

        public string GetCreateTableAsScript(string select, string from, string tempTableName, out string tempTableReformatted)
        {
            tempTableReformatted = WrapDatabaseObject(tempTableName);
            return $"CREATE TEMP TABLE {tempTableReformatted} AS {select} {from}";
        }

        public string GetCreateTableScript(string tableName, bool isTempTable, List<OpsFieldDefinition> fields, out string tempTableReformatted)
        {
            var sb = new StringBuilder(128);
            tempTableReformatted = WrapDatabaseObject(tableName);
            sb.Append(isTempTable ? "CREATE TEMP TABLE " : "CREATE TABLE ");
            sb.Append($"{tempTableReformatted} (");

            for (var i = 0; i < fields.Count; i++)
            {
                var field = fields[i];
                sb.Append($"{WrapDatabaseObject(field.Name)} ");
                switch (field.Type)
                {
                    case FieldType.String:
                        sb.Append($"varchar({field.Length})");
                        break;
                    case FieldType.Integer:
                        sb.Append("integer");
                        break;
                    case FieldType.GUID:
                        sb.Append("uuid");
                        break;
                    case FieldType.DateTime:
                        sb.Append("timestamp");
                        break;
                }
                if (!field.IsNullable)
                {
                    sb.Append(" NOT NULL");
                }
                if (i < fields.Count - 1)
                {
                    sb.Append(", ");
                }
            }

            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Reports the server's version; the check itself never fails the database.
        /// </summary>
        public bool ValidateDatabaseCompatability(out string logMessage)
        {
            try
            {
                using (var connection = GetConnection())
                using (var cmd = GetCommand(connection, "SHOW server_version"))
                {
                    connection.Open();
                    logMessage = $"PostgreSQL server version is {cmd.ExecuteScalar()}";
                    return true;
                }
            }
            catch (Exception ex)
            {
                logMessage = "Database compatibility check failed. " + ex.Message;
                return true;
            }
        }

        /// <summary>
        /// Transient errors: those the provider marks transient, and serialization failures,
        /// deadlocks, too many connections, shutdowns and lost connections.
        /// </summary>
        public bool CanRetryException(Exception ex)
        {
            if (ex is PostgresException postgresException)
            {
                return postgresException.IsTransient
                    || postgresException.SqlState is "40001" or "40P01" or "53300" or "57P01" or "57P02" or "57P03"
                    || postgresException.SqlState.StartsWith("08", StringComparison.Ordinal);
            }
            return ex is NpgsqlException npgsqlException && npgsqlException.IsTransient;
        }
    }
}
