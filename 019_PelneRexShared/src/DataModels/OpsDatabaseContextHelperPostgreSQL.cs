/*
 * Produces PostgreSQL SQL text, connections, commands and parameters behind the
 * IOpsDatabaseContextHelper interface, so callers written with SQL Server syntax can run on
 * PostgreSQL. Most members are pure string builders. ConvertSQLServerQuery rewrites whole queries,
 * while the others emit single fragments such as function calls, XPath tests, limits and table
 * scripts. The file-meta search builders share SearchParameters: each value they embed is stored
 * there and replaced by a numbered placeholder. ValidateDatabaseCompatability is the only member
 * that contacts the server.
 */
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace PelneRex.Shared.DataModels
{
    /// <summary>
    /// The PostgreSQL statements and connections of an operational database (the counterpart of
    /// OpsDatabaseContextHelperSQLServer). With UseWorkloadIdentity the connection signs in with
    /// the machine's Cloud SQL workload identity (CloudSqlAuthHelper) instead of a stored password.
    /// </summary>
    public class OpsDatabaseContextHelperPostgreSQL : IOpsDatabaseContextHelper
    {
        public string ConnectionString { get; set; }

        /// <summary>
        /// The values of the file search conditions this helper built (GetFileMetaSearchString,
        /// GetFileMetaAllAttributeSearchString), in the order of their {0}, {1}, ... placeholders;
        /// the query that runs the conditions takes them (see StorageDataContext) and clears them.
        /// </summary>
        public List<object> SearchParameters { get; } = new List<object>();

        /// <summary>
        /// Returns the next free placeholder: the first value gives {0} and the second {1}.
        /// Numbering runs across every builder call until the list is cleared.
        /// </summary>
        private string AddSearchParameter(object value)
        {
            SearchParameters.Add(value);
            return "{" + (SearchParameters.Count - 1) + "}";
        }

        /// <summary>
        /// Whether the connection signs in with the machine's Azure (workload) identity.
        /// </summary>
        public bool UseWorkloadIdentity { get; set; }

        public string WrapDatabaseObject(string item)
        {
            // Double quotes keep the name's case in PostgreSQL, so "FileMeta" matches a column
            // created with exactly that case.
            return "\"" + item + "\"";
        }

        public string GetSchema(string schema)
        {
            return WrapDatabaseObject(schema);
        }

        public IDbConnection GetConnection()
        {
            // Returns an unopened connection that the caller opens and disposes. With
            // UseWorkloadIdentity it comes from the data source CloudSqlAuthHelper gives for this
            // connection string; otherwise it is built straight from the string.
            return UseWorkloadIdentity
                ? CloudSqlAuthHelper.GetOrCreateDataSource(ConnectionString).CreateConnection()
                : new NpgsqlConnection(ConnectionString);
        }

        public IDbCommand GetCommand(IDbConnection connection, string commandSQL)
        {
            // The as cast leaves the command without a connection when given anything but an
            // NpgsqlConnection, so pass connections from GetConnection.
            return new NpgsqlCommand(commandSQL, connection as NpgsqlConnection);
        }

        public IDbDataAdapter GetDataAdapter(IDbCommand cmd)
        {
            return new NpgsqlDataAdapter(cmd as NpgsqlCommand);
        }

        public IDbDataParameter GetParameter(string name, object value, DbType? dbType = null)
        {
            // A null value is sent as DBNull so the column gets SQL NULL. Without a dbType, Npgsql
            // infers the type from the value.
            var parameter = new NpgsqlParameter(name, value ?? DBNull.Value);
            if (dbType.HasValue)
            {
                parameter.DbType = dbType.Value;
            }
            return parameter;
        }

        /// <summary>
        /// A call of a database function with its arguments by name: the "@a = @a, @b = @b" of
        /// ContextHelper becomes SELECT * FROM proc(a => @a, b => @b). The name stays unquoted, as
        /// the functions are created (stored in lower case).
        /// </summary>
        public string GetStoreProcedureQuery(string procedureName, string paramString)
        {
            // For example, "@ClientId = @ClientId, @Top = @Top" with procedure get_items gives
            // SELECT * FROM get_items(ClientId => @ClientId, Top => @Top). A null paramString
            // gives get_items().
            var arguments = Regex.Replace(paramString ?? string.Empty, @"@(\w+)\s*=\s*@(\w+)", "$1 => @$2");
            return "SELECT * FROM " + procedureName + "(" + arguments + ")";
        }

        public void AddInputParameter(IDbCommand cmd, string key, object value)
        {
            // The DbType follows the value's runtime type through GetDbType, and the name gets the
            // @ prefix here, so pass the key without it.
            cmd.Parameters.Add(new NpgsqlParameter("@" + key, GetDbType(value?.GetType())) { Direction = ParameterDirection.Input, Value = value ?? DBNull.Value });
        }

        public IDbDataParameter AddOutputParameter(IDbCommand cmd, Type outputType, string outParameter, int outSize)
        {
            var param = new NpgsqlParameter("@" + outParameter, GetDbType(outputType)) { Direction = ParameterDirection.Output };
            // Only string outputs carry a size. The returned parameter is read after the command
            // runs.
            if (outputType == typeof(string))
            {
                param.Size = outSize;
            }
            cmd.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Types are matched exactly; every other type, and null, maps to DbType.String.
        /// </summary>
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
                // A malformed connection string, or one without Host, yields an empty result
                // instead of an exception. GetDatabaseFromConnectionString below does the same for
                // Database.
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
            // For example, SELECT [Name] FROM [op_Files] WITH (NOLOCK) WHERE ISNULL([Size],0) > 0
            // AND [Created] < GETUTCDATE() becomes SELECT "Name" FROM "op_Files" WHERE
            // COALESCE("Size",0) > 0 AND "Created" < (now() AT TIME ZONE 'utc').
            var converted = Regex.Replace(qry, @"\[([^\]]+)\]", "\"$1\"");
            // The \b anchors leave longer names such as MYGETDATE() unchanged.
            converted = Regex.Replace(converted, @"\bGETUTCDATE\(\)", GetUTCDateFunction(), RegexOptions.IgnoreCase);
            converted = Regex.Replace(converted, @"\bGETDATE\(\)", "now()", RegexOptions.IgnoreCase);
            converted = Regex.Replace(converted, @"\bISNULL\(", "COALESCE(", RegexOptions.IgnoreCase);
            // The pattern also consumes the whitespace before WITH, so no stray space is left.
            // NOLOCK is the only hint recognised.
            converted = Regex.Replace(converted, @"\s+WITH\s*\(\s*NOLOCK\s*\)", string.Empty, RegexOptions.IgnoreCase);
            return converted;
        }

        /// <summary>
        /// Whether a node's element or attribute holds the value: the value (a parameter, or else
        /// nonParameterValue as a literal) is compared with the texts the path selects, so it never
        /// becomes part of the XPath.
        /// </summary>
        public string GetXPathExistsFunction(string xmlFieldName, string nodeName, string elementName, string value, bool isExists, bool isParameter, string nonParameterValue)
        {
            // A name starting with @ is an attribute, and its value is selected directly; an
            // element needs text() to yield its content.
            var path = elementName.StartsWith("@") ? $"//{nodeName}/{elementName}" : $"//{nodeName}/{elementName}/text()";
            var compared = isParameter ? value : "'" + nonParameterValue?.Replace("'", "''") + "'";
            // For example, node item, element @code, parameter @p0, xmlFieldName Meta and isExists
            // true give (@p0 = ANY (CAST(xpath('//item/@code', "Meta"::xml) AS text[]))) = true.
            // With isExists false the test holds when no selected text equals the value, including
            // when the path selects nothing.
            return $"({compared} = ANY (CAST(xpath('{path}', \"{xmlFieldName}\"::xml) AS text[]))) = {(isExists ? "true" : "false")}";
        }

        public string GetSQLStringContains(string fieldName, string value)
        {
            // STRPOS is 1-based and returns 0 when the text is absent. The value goes in
            // unchanged, so pass a parameter name or a quoted literal.
            return $"STRPOS(\"{fieldName}\", {value}) > 0 ";
        }

        public string AddSelectLimit(string query, int limit)
        {
            // The query is everything after SELECT: "* FROM t ORDER BY id" with limit 10 gives
            // SELECT * FROM t ORDER BY id LIMIT 10.
            return $"SELECT {query} LIMIT {limit}";
        }

        public string GetUTCDateFunction()
        {
            // now() returns a timestamp with time zone; AT TIME ZONE 'utc' turns it into UTC
            // wall-clock time without a zone, matching GETUTCDATE().
            return "(now() AT TIME ZONE 'utc')";
        }

        public string GetDateBucketExpression(string columnExpression, DateBucketGranularity granularity)
        {
            switch (granularity)
            {
                case DateBucketGranularity.Week:
                    // PostgreSQL starts week buckets on Monday. Day and any other granularity fall
                    // through to the default.
                    return $"date_trunc('week', {columnExpression})";
                case DateBucketGranularity.Month:
                    return $"date_trunc('month', {columnExpression})";
                default:
                    return $"date_trunc('day', {columnExpression})";
            }
        }

        public object GetBoolConstant(bool value)
        {
            // The literal text is returned rather than a bool, so callers can splice it into SQL.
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
                // A criterion without a value adds nothing, not even AND, so the result can be
                // null even for a non-empty list.
                if (criteria.Value == null)
                {
                    continue;
                }
                if (!isFirst)
                {
                    builder.Append(" AND ");
                }

                // Values are sent as text and cast in SQL to the type chosen below. varchar(100)
                // is used for strings and for unlisted types.
                object val = criteria.Value.ToString();
                var dataType = "varchar(100)";
                switch (criteria.Field.FieldDataType)
                {
                    case FieldDataType.Guid:
                        dataType = "uuid";
                        break;
                    case FieldDataType.Decimal:
                        dataType = "real";
                        break;
                    case FieldDataType.DateTime:
                        dataType = "date";
                        // A date given as text is parsed and written back into the criterion, so
                        // the caller's object holds a DateTime afterwards. Text that cannot be
                        // parsed is sent as given.
                        if (criteria.Value is string dateString && DateTime.TryParse(dateString, out var parsedDate))
                        {
                            criteria.Value = parsedDate;
                        }
                        if (criteria.Value is DateTime dateTime)
                        {
                            // Only the day is compared, because the cast is to date.
                            // PerformUTCDataConversion converts to UTC before the day is taken.
                            val = !criteria.Field.PerformUTCDataConversion ? dateTime.ToString("yyyy-MM-dd") : dateTime.ToUniversalTime().ToString("yyyy-MM-dd");
                        }
                        break;
                    case FieldDataType.String:
                        if (criteria.Operator == ExpressionOperator.Contains)
                        {
                            // Contains on a string becomes LIKE with the value between % signs; on
                            // any other type it is plain equality.
                            val = "%" + val + "%";
                        }
                        break;
                    case FieldDataType.Integer:
                        dataType = "integer";
                        break;
                    case FieldDataType.Boolean:
                        dataType = "boolean";
                        if (criteria.Value is bool boolVal)
                        {
                            // A bool becomes lower-case true or false text before the cast.
                            val = boolVal ? "true" : "false";
                        }
                        break;
                }
                // The value goes in through a placeholder, never into the SQL text, and is cast to
                // the same type as the attribute it is compared with.
                var parameter = $"CAST({AddSearchParameter(val)} AS {dataType})";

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
                        // Not-equal opens a bracket that is closed after an IS NULL test, giving
                        // (attribute<>{n} OR attribute IS NULL), so files lacking the attribute
                        // also match.
                        builder.Append("(");
                        break;
                    case ExpressionOperator.Contains:
                        searchString = criteria.Field.FieldDataType == FieldDataType.String ? " LIKE " : "=";
                        break;
                }

                // Reads the first match of the attribute on the fileMeta root of alias f, then
                // casts it through text to the data type, after removing spaces from the field
                // name and doubling quotes. For example, String field Invoice No, Equals A1, with
                // empty SearchParameters gives ((xpath('/fileMeta/@InvoiceNo',
                // f."FileMeta"::xml))[1]::text)::varchar(100)=CAST({0} AS varchar(100)).
                var attribute = $"((xpath('/fileMeta/@{criteria.Field.FieldName?.Replace(" ", string.Empty).Replace("'", "''")}', f.\"FileMeta\"::xml))[1]::text)::{dataType}";
                builder.Append($"{attribute}{searchString}{parameter}");
                if (criteria.Operator == ExpressionOperator.NotEqualTo)
                {
                    builder.Append($" OR {attribute} IS NULL)");
                }

                // This is set only after a condition has been written, so skipped criteria never
                // cause a leading AND.
                isFirst = false;
            }

            var returnString = builder.ToString();
            return returnString.Length == 0 ? null : returnString;
        }

        public string GetFileMetaAllAttributeSearchString(string searchString)
        {
            // Matches a file when the value of any attribute on its fileMeta root contains the
            // text. The values are read from the op_Files row with the same ID that is latest and
            // not deleted, so the outer query must alias the file table as f.
            return "EXISTS (SELECT 1 FROM \"op_Files\" fM CROSS JOIN LATERAL unnest(xpath('/fileMeta/@*', fM.\"FileMeta\"::xml)) AS t(c) WHERE f.\"ID\" = fM.\"ID\" AND fM.\"IsLatest\" = true AND fM.\"IsDeleted\" = false AND STRPOS(t.c::text, " + AddSearchParameter(searchString ?? string.Empty) + ") > 0)";
        }

        public string GetHousekeepingBatchDeleteQuery(string tableName, string keyName, string dateFieldName, string paramName, int limit)
        {
            // PostgreSQL's DELETE takes no LIMIT, so a key subquery limits the batch. For example,
            // (op_Log, ID, Created, cutoff, 1000) gives DELETE FROM op_Log WHERE ID IN (SELECT ID
            // FROM op_Log WHERE Created <= @cutoff LIMIT 1000). Names are inserted unquoted.
            return $"DELETE FROM {tableName} WHERE {keyName} IN (SELECT {keyName} FROM {tableName} WHERE {dateFieldName} <= @{paramName} LIMIT {limit})";
        }

        public string GetCreateTableAsScript(string select, string from, string tempTableName, out string tempTableReformatted)
        {
            // The quoted name comes back through the out parameter, so later statements refer to
            // the table with the same case. A temp table lasts only for its session.
            tempTableReformatted = WrapDatabaseObject(tempTableName);
            return $"CREATE TEMP TABLE {tempTableReformatted} AS {select} {from}";
        }

        public string GetCreateTableScript(string tableName, bool isTempTable, List<OpsFieldDefinition> fields, out string tempTableReformatted)
        {
            var sb = new StringBuilder(128);
            tempTableReformatted = WrapDatabaseObject(tableName);
            sb.Append(isTempTable ? "CREATE TEMP TABLE " : "CREATE TABLE ");
            sb.Append($"{tempTableReformatted} (");

            // For example, fields Id (GUID, not nullable) and Name (String, length 50) with a temp
            // table t give CREATE TEMP TABLE "t" ("Id" uuid NOT NULL, "Name" varchar(50)). Commas
            // go only between columns.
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
                // Opens its own connection just for this query and disposes it; the version or the
                // error text goes out through logMessage.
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
                // PostgresException derives from NpgsqlException, so it is tested first. SQLSTATE
                // class 08 covers connection exceptions.
                return postgresException.IsTransient
                    || postgresException.SqlState is "40001" or "40P01" or "53300" or "57P01" or "57P02" or "57P03"
                    || postgresException.SqlState.StartsWith("08", StringComparison.Ordinal);
            }
            // Any other exception type is never retried.
            return ex is NpgsqlException npgsqlException && npgsqlException.IsTransient;
        }
    }
}
