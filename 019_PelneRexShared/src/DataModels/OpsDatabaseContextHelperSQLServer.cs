/*
 * Supplies the SQL Server side of the database helper contract. It creates
 * Microsoft.Data.SqlClient connections, commands, adapters and parameters, and builds T-SQL
 * fragments: bracket quoting, TOP limits, date buckets, XML attribute searches over FileMeta, and
 * temp-table scripts. Set ConnectionString before using any member that connects or parses it.
 * PerformHousekeepingBatchDeleteQuery chains GetHousekeepingBatchDeleteQuery, GetConnection,
 * GetCommand and GetParameter to delete rows in repeated batches. CanRetryException sorts
 * SqlExceptions into transient and permanent by error number or message text.
 */
using Microsoft.Data.SqlClient;
using System.Data;
using System.Runtime.ConstrainedExecution;
using System.Text;

namespace PelneRex.Shared.DataModels
{
    /// <summary>
    /// Its only state is ConnectionString. Each Get method returns a new ADO.NET object that the
    /// caller owns and must dispose.
    /// </summary>
    public class OpsDatabaseContextHelperSQLServer : IOpsDatabaseContextHelper
    {
        // these are the SQLServer specific SQL statements
        public string ConnectionString
        {
            get;
            set;
        }

        public string WrapDatabaseObject(string item)
        {

            // The name is wrapped exactly as given, e.g. Orders becomes [Orders].
            return "[" + item + "]";
        }

        public string GetSchema(string schema)
        {

            return WrapDatabaseObject(schema);
        }

        public IDbConnection GetConnection()
        {
            try
            {
                // Constructing a SqlConnection does not open it. Callers open it themselves, as
                // PerformHousekeepingBatchDeleteQuery does before executing.
                return new SqlConnection(ConnectionString);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IDbCommand GetCommand(IDbConnection connection, string commandSQL)
        {
            try
            {
                // The "as" cast gives null for any IDbConnection that is not a SqlConnection, and
                // the command is then created without a connection.
                return new SqlCommand(commandSQL, connection as SqlConnection);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IDbDataAdapter GetDataAdapter(IDbCommand cmd)
        {
            // As with GetCommand, a command that is not a SqlCommand reaches the adapter as null.
            return new SqlDataAdapter(cmd as SqlCommand);
        }

        public IDbDataParameter GetParameter(string name, object value)
        {
            try
            {
                // Null is mapped to DBNull.Value because ADO.NET treats a null parameter Value as
                // not supplied rather than as SQL NULL.
                if (value == null)
                {
                    return new SqlParameter(name, DBNull.Value);
                }
                return new SqlParameter(name, value);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A two-argument call binds to the overload above, because C# prefers the candidate that
        /// needs no default arguments. This overload is reached only when a dbType argument is
        /// passed. That DbType then overrides the type SqlParameter would infer from the value.
        /// </summary>
        public IDbDataParameter GetParameter(string name, object value, DbType? dbType = null)
        {
            try
            {
                if (dbType.HasValue)
                {
                    if (value == null)
                    {
                        return new SqlParameter(name, DBNull.Value)
                        {
                            DbType = dbType.Value
                        };
                    }
                    return new SqlParameter(name, value)
                    {
                        DbType = dbType.Value
                    };
                }
                else
                {
                    if (value == null)
                    {
                        return new SqlParameter(name, DBNull.Value);
                    }

                    return new SqlParameter(name, value);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string GetStoreProcedureQuery(string procedureName, string paramString)
        {
            try
            {
                // The schema is always dbo and paramString is appended as given. For example,
                // GetFiles with "@a=1" gives Exec [dbo].[GetFiles] @a=1.
                return "Exec [dbo].[" + procedureName + "] " + paramString;
            }
            catch (Exception ex)
            {
                // The error is logged before being rethrown, so the caller still sees the original
                // exception.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public void AddInputParameter(IDbCommand cmd, string key, object value)
        {
            try
            {
                // The runtime type of value picks the SQL type, and "@" is prefixed here, so key
                // must be passed without it. Everything other than int, long, DateTime or Guid,
                // including null, decimal and bool, is added as NVarChar.
                if (value is int)
                    cmd.Parameters.Add(new SqlParameter("@" + key, SqlDbType.Int) { Direction = ParameterDirection.Input, Value = value });
                else if (value is long)
                    cmd.Parameters.Add(new SqlParameter("@" + key, SqlDbType.BigInt) { Direction = ParameterDirection.Input, Value = value });
                else if (value is DateTime)
                    cmd.Parameters.Add(new SqlParameter("@" + key, SqlDbType.DateTime) { Direction = ParameterDirection.Input, Value = value });
                else if (value is Guid)
                    cmd.Parameters.Add(new SqlParameter("@" + key, SqlDbType.UniqueIdentifier) { Direction = ParameterDirection.Input, Value = value });
                else
                    cmd.Parameters.Add(new SqlParameter("@" + key, SqlDbType.NVarChar) { Direction = ParameterDirection.Input, Value = value });
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public IDbDataParameter AddOutputParameter(IDbCommand cmd, Type outputType, string outParameter, int outSize)
        {
            try
            {
                SqlParameter param;

                // outputType is matched exactly, so nullable or derived types fall through to
                // NVarChar. outSize is applied only in that NVarChar branch.
                if (outputType == typeof(int))
                    param = new SqlParameter("@" + outParameter, SqlDbType.Int) { Direction = ParameterDirection.Output };
                else if (outputType == typeof(long))
                    param = new SqlParameter("@" + outParameter, SqlDbType.BigInt) { Direction = ParameterDirection.Output };
                else if (outputType == typeof(DateTime))
                    param = new SqlParameter("@" + outParameter, SqlDbType.DateTime) { Direction = ParameterDirection.Output };
                else if (outputType == typeof(Guid))
                    param = new SqlParameter("@" + outParameter, SqlDbType.UniqueIdentifier) { Direction = ParameterDirection.Output };
                else
                    param = new SqlParameter("@" + outParameter, SqlDbType.NVarChar) { Direction = ParameterDirection.Output, Size = outSize };

                cmd.Parameters.Add(param);

                // The parameter is returned so the caller can read its Value after the command has
                // executed.
                return param;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public string ProviderName
        {
            get
            {
                // The SqlClient provider invariant name, matching the types this class creates.
                return "Microsoft.Data.SqlClient";
            }
        }

        /// <summary>
        /// Gets the database server from connection string.
        /// </summary>
        /// <returns></returns>
        public string GetDatabaseServerFromConnectionString()
        {
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectionString);

                return builder.DataSource;
            }
            catch (Exception)
            {
                // Any failure to parse ConnectionString yields an empty string instead of an
                // exception, so callers should treat empty as unknown.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the database from connection string.
        /// </summary>
        /// <returns></returns>
        public string GetDatabaseFromConnectionString()
        {
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectionString);

                // InitialCatalog is the database name. ValidateDatabaseCompatability uses it to
                // look up sys.databases.
                return builder.InitialCatalog;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public string ConvertSQLServerQuery(string qry)
        {
            // Queries are already in T-SQL, so qry is returned unchanged.
            return qry;
        }


        public string GetXPathExistsFunction(string xmlFieldName, string nodeName, string elementName, string value, bool isExists, bool isParameter, string nonParameterValue)
        {

            // With isParameter, value names a T-SQL variable read through sql:variable. Otherwise
            // it becomes an XQuery string literal. For example, field Meta, node file, element id,
            // value 5, isExists true and a literal give [Meta].exist('(//file[id = "5"])') = 1.
            if (isParameter)
            {
                value = "sql:variable(\"" + value + "\")";
            }
            else
            {
                value = "\"" + value + "\"";
            }

            return $"[{xmlFieldName}].exist('(//{nodeName}[{elementName} = {value}])') = {(isExists ? "1" : "0")}";
        }

        public string GetSQLStringContains(string fieldName, string value)
        {
            // value is inserted as given, so it must already be a SQL expression such as a quoted
            // literal or an @parameter. The trailing space lets callers append more text directly.
            return $"CHARINDEX({value}, [{fieldName}]) > 0 ";

        }

        public string AddSelectLimit(string query, int limit)
        {
            // query must start after SELECT. For example, limit 10 with "* FROM t" gives SELECT
            // TOP 10 * FROM t.
            return $"SELECT TOP {limit} {query}";
        }

        public string GetUTCDateFunction()
        {
            return "GETUTCDATE()";
        }

        public string GetDateBucketExpression(string columnExpression, DateBucketGranularity granularity)
        {
            switch (granularity)
            {
                // Truncate using the standard idiom: count periods elapsed anchored at a
                // fixed epoch, then add that many whole periods back to the epoch. 0
                // ('1900-01-01') is itself a Monday, so the weekly anchor lines up with
                // the PostgreSQL date_trunc('week', ...) buckets and the UI label dates.
                case DateBucketGranularity.Week:
                    return $"DATEADD(day, (DATEDIFF(day, '19000101', {columnExpression}) / 7) * 7, '19000101')";
                case DateBucketGranularity.Month:
                    // DATEDIFF counts whole months from date 0 and DATEADD adds them back, so a
                    // value on the 17th at 14:00 becomes the 1st of that month at 00:00.
                    return $"DATEADD(month, DATEDIFF(month, 0, {columnExpression}), 0)";
                default:
                    // Every other granularity truncates to midnight by counting whole days from
                    // date 0.
                    return $"DATEADD(day, DATEDIFF(day, 0, {columnExpression}), 0)";
            }
        }

        public object GetBoolConstant(bool value)
        {
            if (value)
            {
                // Bit constants are returned as the strings "1" and "0" for splicing into T-SQL
                // text.
                return "1";
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Gets the file meta search string.
        /// </summary>
        /// <param name="searchCritera">The search critera.</param>
        /// <returns></returns>
        public string? GetFileMetaSearchString(List<SearchCriteria> searchCritera)
        {
            // Builds AND-joined predicates over the XML attributes of f.FileMeta, so the outer
            // query must alias its file table as f.
            StringBuilder builder = new StringBuilder(256);
            bool isFirst = true;

            foreach (SearchCriteria criteria in searchCritera)
            {
                // Criteria with a null Value are skipped. isFirst flips only after a term is
                // written, so AND appears only between written terms.
                if (criteria.Value != null)
                {
                    if (!isFirst)
                    {
                        builder.Append(" AND ");
                    }

                    // val starts as the value's ToString(). Each case below wraps it in quotes and
                    // doubles any embedded single quote.
                    string val = criteria.Value.ToString();
                    string dataType = "";

                    // dataType is the SQL type that the XML value() call converts the attribute to
                    // before comparing.
                    switch (criteria.Field.FieldDataType)
                    {
                        case FieldDataType.Guid:
                            dataType = "uniqueidentifier";
                            val = "'" + val?.Replace("'", "''") + "'";
                            break;
                        case FieldDataType.Decimal:
                            dataType = "real";
                            val = "'" + val?.Replace("'", "''") + "'";
                            break;
                        case FieldDataType.DateTime:
                            dataType = "datetime";
                            // if it came through the generic criteria path as a string, convert it now
                            if (criteria.Value is string dateString && DateTime.TryParse(dateString, out DateTime parsedDate))
                            {
                                criteria.Value = parsedDate;
                            }

                            if (criteria.Value is DateTime dateTime)
                            {
                                // Only the date part is kept, so comparisons work per day. With
                                // PerformUTCDataConversion the value is converted to UTC first,
                                // which can move it to another day.
                                val = !criteria.Field.PerformUTCDataConversion ? dateTime.ToString("yyyy-MM-dd") : dateTime.ToUniversalTime().ToString("yyyy-MM-dd");
                            }
                            val = "'" + val?.Replace("'", "''") + "'";
                            break;
                        case FieldDataType.String:
                            dataType = "nvarchar(100)";
                            // For Contains the value gets % wildcards for LIKE, e.g. ab'c becomes
                            // '%ab''c%'. For other operators it is just quoted.
                            val = string.Format(criteria.Operator == ExpressionOperator.Contains ? "'%{0}%'" : "'{0}'", val?.Replace("'", "''"));
                            break;
                        case FieldDataType.Integer:
                            dataType = "int";
                            val = "'" + val?.Replace("'", "''") + "'";
                            break;
                        case FieldDataType.Boolean:
                            dataType = "bit";
                            // A real bool becomes an unquoted 1 or 0. Any other value, such as the
                            // string "true", is quoted like the other types.
                            if (criteria.Value is bool boolVal)
                            {
                                if (boolVal)
                                {
                                    val = "1";
                                }
                                else
                                {
                                    val = "0";
                                }
                            }
                            else
                            {
                                val = "'" + val?.Replace("'", "''") + "'";
                            }
                            break;
                    }
                    string searchString = "";
                    // Maps the operator to T-SQL. Contains becomes LIKE only for strings and falls
                    // back to equality for other data types.
                    switch (criteria.Operator)
                    {
                        case ExpressionOperator.EqualTo:
                            searchString = "=";
                            break;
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
                            // NotEqualTo opens a parenthesis that is closed after the IS NULL test
                            // below. This way files lacking the attribute also match, as (x<>'v'
                            // OR x IS NULL).
                            builder.Append("(");
                            break;
                        case ExpressionOperator.Contains:
                            if (criteria.Field.FieldDataType == FieldDataType.String)
                            {
                                searchString = " LIKE ";
                            }
                            else
                            {
                                searchString = "=";
                            }
                            break;
                    }

                    // Spaces are removed from the field name to form the attribute name. For
                    // example, "Invoice No", Integer, EqualTo and 5 give
                    // f.FileMeta.value('(/fileMeta/@InvoiceNo)[1]', 'int')='5'.
                    builder.Append($"f.FileMeta.value('(/fileMeta/@{criteria.Field.FieldName?.Replace(" ", string.Empty)})[1]', '{dataType}'){searchString}{val}");

                    if (criteria.Operator == ExpressionOperator.NotEqualTo)
                    {
                        builder.Append($" OR f.FileMeta.value('(/fileMeta/@{criteria.Field.FieldName?.Replace(" ", string.Empty)})[1]', '{dataType}') IS NULL)");
                    }

                    isFirst = false;
                }
            }

            string returnString = builder.ToString();

            // An empty list, or one whose values are all null, returns null rather than an empty
            // string, so callers can omit the clause.
            if (returnString.Length == 0)
            {
                return null;
            }
            else
            {
                return returnString;
            }
        }

        /// <summary>
        /// Gets the file meta all attribute search string.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        /// <returns></returns>
        public string GetFileMetaAllAttributeSearchString(string searchString)
        {
            // Matches when any attribute of the latest, non-deleted op_Files row with the outer
            // f's ID contains searchString as a substring. Single quotes in searchString are
            // doubled, and attribute values are read as varchar(1000).
            return "EXISTS (SELECT 1 FROM op_Files fM cross apply FileMeta.nodes('/fileMeta/@*') as t(c) WHERE f.ID = Fm.ID AND fM.IsLatest = 1 AND fM.IsDeleted = 0 AND CHARINDEX('" + searchString?.Replace("'", "''") + "', t.c.value('.','varchar(1000)')) > 0)";
        }

        /// <summary>
        /// Gets the housekeeping batch delete query.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="dateFieldName">Name of the date field.</param>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="limit">The limit.</param>
        /// <returns></returns>
        public string GetHousekeepingBatchDeleteQuery(string tableName, string keyName, string dateFieldName, string paramName, int limit)
        {
            // Each run deletes at most limit rows: the TOP subquery picks keys dated at or before
            // the parameter, and the join on keyName deletes them. For example, Log, ID, Created,
            // p1 and 500 give DELETE FROM Log FROM (SELECT TOP 500 ID FROM Log Where Created <=
            // @p1) tbl WHERE Log.ID = tbl.ID.
            return $"DELETE FROM {tableName} FROM (SELECT TOP {limit} {keyName} FROM {tableName} Where {dateFieldName} <= @{paramName}) tbl WHERE {tableName}.{keyName} = tbl.{keyName}";
        }

        /// <summary>
        /// Performs the housekeeping batch delete query.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="dateFieldName">Name of the date field.</param>
        /// <param name="noOfDaysRetention">The no of days retention.</param>
        /// <param name="limit">The limit.</param>
        /// <returns></returns>
        public int PerformHousekeepingBatchDeleteQuery(string tableName, string keyName, string dateFieldName, int noOfDaysRetention, int limit)
        {
            try
            {
                // The cutoff uses local time, e.g. 30 days of retention deletes rows stamped at or
                // before now minus 30 days.
                DateTime deletionDate = DateTime.Now.Subtract(TimeSpan.FromDays(noOfDaysRetention));
                string query = GetHousekeepingBatchDeleteQuery(tableName, keyName, dateFieldName, "p1", limit);

                using IDbConnection connection = GetConnection();
                using IDbCommand cmd = GetCommand(connection, query);
                // This call binds to the two-argument GetParameter, so the parameter type is
                // inferred as a date-time.
                cmd.Parameters.Add(GetParameter("p1", deletionDate));
                connection.Open();
                bool allRecordsDeleted = false;
                int totalRecordsDeleted = 0;

                // The same command runs repeatedly until a batch deletes nothing. With 1200
                // matching rows and a limit of 500, the runs delete 500, 500, 200 and then 0, and
                // 1200 is returned. A limit of 0, or a result of -1 when row counts are
                // suppressed, ends the loop at once.
                while (!allRecordsDeleted)
                {
                    int rowsDeleted = cmd.ExecuteNonQuery();

                    if (rowsDeleted <= 0)
                    {
                        allRecordsDeleted = true;
                    }
                    else
                    {
                        totalRecordsDeleted += rowsDeleted;
                    }
                }

                return totalRecordsDeleted;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public string GetCreateTableAsScript(string select, string from, string tempTableName, out string tempTableReformatted)
        {
            // The # prefix makes a session-scoped local temp table, and SELECT ... INTO creates it
            // from the query's result shape. For example, "SELECT a", "FROM t" and x give SELECT a
            // into #x FROM t. The prefixed name is handed back for later queries.
            tempTableReformatted = "#" + tempTableName;
            string qryInsert = $"{select} into {tempTableReformatted} {from}";

            return qryInsert;
        }

        public string GetCreateTableScript(string tableName, bool isTempTable, List<OpsFieldDefinition> fields, out string tempTableReformatted)
        {
            StringBuilder sb = new(128);
            sb.Append("CREATE TABLE ");
            // The out name equals tableName unless isTempTable adds the # prefix.
            tempTableReformatted = tableName;

            if (isTempTable)
            {
                tempTableReformatted = "#" + tableName;
            }

            sb.Append($"{tempTableReformatted} (");

            foreach (OpsFieldDefinition field in fields)
            {
                sb.Append($"[{field.Name}] ");

                switch (field.Type)
                {
                    case FieldType.String:
                        // Strings use the field's Length, e.g. 50 gives nvarchar(50). Columns
                        // allow NULL unless IsNullable is false.
                        sb.Append($"nvarchar({field.Length})");
                        break;
                    case FieldType.Integer:
                        sb.Append("int");
                        break;
                    case FieldType.GUID:
                        sb.Append("uniqueidentifier");
                        break;
                    case FieldType.DateTime:
                        sb.Append("datetime");
                        break;
                }

                if (!field.IsNullable)
                {
                    sb.Append(" NOT NULL");
                }

                // A comma follows every field except the last. An empty list never enters the loop
                // and yields "CREATE TABLE name ()".
                if (field != fields.Last())
                {
                    sb.Append(", ");
                }
            }

            sb.Append(")");

            return sb.ToString();
        }

        public bool ValidateDatabaseCompatability(out string logMessage)
        {
            try
            {
                using (var conn = new SqlConnection(ConnectionString))
                {
                    // Reads the compatibility level of the database named in ConnectionString
                    // through a parameter rather than inlined text.
                    var cmd = new SqlCommand("SELECT compatibility_level FROM sys.databases WHERE name = @p1", conn);
                    cmd.Parameters.Add(GetParameter("p1", GetDatabaseFromConnectionString()));
                    conn.Open();
                    object result = cmd.ExecuteScalar();
                    conn.Close();

                    if (DBNull.Value == result)
                    {
                        logMessage = "Database not found, unable to validate compatability";
                        return true;
                    }
                    else
                    {
                        int compatibilityLevel = Convert.ToInt32(result);

                        // Below 130 fails. From 130 to 149 passes with a warning, and 150 or above
                        // passes.
                        if (compatibilityLevel < 130)
                        {
                            logMessage = $"Database compatibility level is {compatibilityLevel}, minimum required is 130";
                            return false;
                        }
                        else if (compatibilityLevel < 150)
                        {
                            logMessage = $"Database compatibility level is {compatibilityLevel}, this is below the recommnded level of 150";
                            return true;
                        }
                        else
                        {
                            logMessage = $"Database compatibility level is {compatibilityLevel}, database is compatible";
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed check, e.g. an unreachable server, still returns true, with the error
                // text in logMessage.
                logMessage = "Database compatibility check failed. " + ex.Message;
                return true;
            }
        }

        #region OPS retry logic
        /// <summary>
        /// Returns whether the exception is transient and that the action that caused an exception can be retried
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public bool CanRetryException(Exception ex)
        {
            // Only SqlExceptions are considered. They are transient if their Number is in
            // ErrorCodes or their Message contains a listed phrase. Null or any other exception
            // type returns false.
            if (ex != null && ex is SqlException sqlEx)
            {
                if (ErrorCodes.Contains(sqlEx.Number) || CanRetryErrorMessage(sqlEx.Message))
                {
                    return true;
                }
            }
            return false;
        }

        private List<int> ErrorCodes
        {
            get
            {
                // A new list is built on every access. The numbers match SqlException.Number.
                return new List<int>()
                {
                    -2,  // SQL Timeout
                    2,   // ConnectionLost 
                    26,  //SQL server dose not exist
                    40,  // cwould not open a connection to SQL Server
                    121, //The semaphore timeout period has expired
                    233, //  No process is on the other end of the pipe
                    258, //The operation is in progress.
                    926, // Database started up, recovery
                    615, // could not find database ID
                    1204, //"The instance of SQL Server cannot obtain a LOCK resource at this time
                    1205, // Deadlock
                    18452, // Login failed. The login is from an untrusted domain and cannot be used with Windows authentication
                    10053, // A TCP severe error when a server violently disconnects due to a server side error
                    10054, //An existing connection was forcibly closed
                    4060, //cannot open database requested by the login
                    4221, //No process is on the other end of the pipe.
                    10928, //resource limit for this instance
                    10929, //one more workers than are allowed
                    40197, //"An error occurred " + the gateway has lost contact with the worker.
                    40501, //Azure Service busy
                    40544,
                    40549,
                    40550,
                    40551,
                    40552,
                    40553,
                    40613, //Database  on server  is not currently available.
                    49918, // This error indicates insufficient resources or resource contention on the Client side.
                    49919, // This error indicates insufficient resources or resource contention on the Client side.
                    49920, // This error indicates insufficient resources or resource contention on the Client side.
                    40615, //Cannot open database  requested by the login.  The login failed.
                    11001//(No such host is known)	- The server specified in the connection string could not be found.
                };
            }
        }

        private static bool CanRetryErrorMessage(string message)
        {
            List<string> errorMessages = new List<string>()
            {
                "A transport-level error has occurred",
                "Invalid object name",
                "A severe error occurred on the current command",
                "A network-related or instance-specific error occurred while establishing a connection"
            };

            // string.Contains is ordinal and case-sensitive. For example, a message starting with
            // "Invalid object name" counts as retryable, but its lower-case form would not.
            return errorMessages.Any(message.Contains);
        }
        #endregion


    }
}
