/*
 * Provides the shared half of a per-database-provider helper for creating and upgrading a
 * database. Subclasses supply connections, commands, identifier quoting and dialect-specific SQL
 * pieces through the abstract members. This base class turns .sql script files and JSON documents
 * into ordered lists of SQL statement strings and does not run them. The exception is a set of
 * small existence checks, which each run one provider query and read its scalar. GetUpgradeSQL is
 * the main consumer: it reads the text that GetInsertSQLForTable generates line by line to build
 * single-row inserts, updates and deletes. Most problems are reported through a messages list
 * rather than thrown.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    /// <summary>
    /// Every abstract member below is part of the provider contract. The concrete methods here only
    /// compose provider output, so the quoting, IF syntax and existence queries a provider returns
    /// decide the final SQL dialect.
    /// </summary>
    public abstract class OpsDatabaseInstallAidBase : IOpsDatabaseInstallAid
    {        
        public abstract string ProviderName { get; }

        public OpDatabaseType DatabaseType { get; set; }

        public abstract bool IsVersionSupported(IDbConnection connection, out InfoMessage message);

        /// <summary>
        /// Returns a single script entry for "CREATE DATABASE.sql" in folderPath, together with a
        /// placeholder map that ParseSQLFile applies line by line. Only placeholders whose argument
        /// is non-blank are mapped. Any other token stays in the script text literally, because
        /// ParseSQLFile replaces only the keys present in the dictionary.
        /// </summary>
        public virtual List<DBScript> GetCreateDatabaseScriptFileNames(string folderPath, CreateDatabaseArguments dbArgs)
        {
            var replaceDict = new Dictionary<string, string>();

            // A null, empty or whitespace-only suffix adds no entry, so a {dbsuffix} token in the
            // script is left as written instead of being replaced with an empty string.
            if (!string.IsNullOrWhiteSpace(dbArgs.InstallDatabaseSuffix))
            {                
                replaceDict.Add("{dbsuffix}", dbArgs.InstallDatabaseSuffix);
            }
            if (!string.IsNullOrWhiteSpace(dbArgs.CreateDatabaseName))
            {
                replaceDict.Add("{dbname}", dbArgs.CreateDatabaseName);
            }

            return new List<DBScript>() 
            {
                new DBScript(folderPath, "CREATE DATABASE.sql", true)
                {
                    ReplaceStrings = replaceDict
                }
            };
        }

        /// <summary>
        /// By default there are no scripts to run after database creation. Providers that need
        /// follow-up scripts override this method.
        /// </summary>
        public virtual List<DBScript> GetPostCreateDatabaseScriptFileNames(string folderPath, CreateDatabaseArguments dbArgs)
        {
            return new List<DBScript>();
        }
        public abstract string GetMasterConnectionString(DatabaseConnectionParameters opsDatabase);

        public abstract string GetSysAdminConnectionString(DatabaseConnectionParameters opsDatabase, string databaseName, bool isInteractionDB, string databaseNameSuffix);

        public abstract string RemoveConnectionPrefix(string connectionString);

        /// <summary>
        /// GetOnlineClients disposes the connection it gets from here. The existence checks are
        /// given a connection by their caller and leave it open.
        /// </summary>
        public abstract IDbConnection GetConnection(string connectionString);

        /// <summary>
        /// Each helper below wraps the returned command in a using block, so the command is
        /// disposed after a single ExecuteScalar or Fill.
        /// </summary>
        public abstract IDbCommand GetCommand(IDbConnection connection, string commandSQL);

        public abstract IDbDataAdapter GetDataAdapter(IDbCommand command);

        protected abstract string GetSQL_DatabaseExists(string dbName);

        /// <summary>
        /// Works for any provider whose existence query returns a count or another number that is
        /// positive when the database is present. A null scalar (the query returned no rows)
        /// converts to 0 and so reads as false.
        /// </summary>
        public bool DatabaseExists(IDbConnection connection, string dbName)
        {
            using (var cmd = GetCommand(connection, GetSQL_DatabaseExists(dbName)))
            {
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Opens nothing itself: the connection is created from the given string and handed to the
        /// data adapter's Fill. The first result table is copied so the caller keeps a DataTable
        /// that does not depend on the DataSet or connection disposed at the end of the using
        /// blocks.
        /// </summary>
        public DataTable GetOnlineClients(string pulseConnectionString)
        {
            using (var cn = GetConnection(pulseConnectionString))
            {
                var ds = new DataSet();
                using (var sqlCommand = GetCommand(cn, GetSQL_OnlineClients))
                {
                    GetDataAdapter(sqlCommand).Fill(ds);
                    // Tables[0] requires the provider's online-clients query to produce at least
                    // one result set. Copy returns a detached table with the same schema and rows.
                    return ds.Tables[0].Copy();
                }
            }
        }

        /// <summary>
        /// The query builders from here through GetSQL_UsernameExists must each produce SQL whose
        /// first column of the first row is numeric and greater than zero exactly when the object
        /// exists, because the matching check methods below compare Convert.ToInt32 of that scalar
        /// against zero.
        /// </summary>
        protected abstract string GetSQL_TableExists(string tableName, string schema);

        protected abstract string GetSQL_TableHasRows(string tableName, string schema);

        protected abstract string GetSQL_ProcedureExists(string schema, string procedureName);
        protected abstract string GetSQL_PluginExists(string schema, string pluginName);
        protected abstract string GetSQL_UsernameExists(string schema, string username);

        /// <summary>
        /// Same pattern as DatabaseExists: one provider query, one scalar, positive means the table
        /// is present in the given schema.
        /// </summary>
        public bool TableExists(IDbConnection connection, string tablename, string schema)
        {
            using (var cmd = GetCommand(connection, GetSQL_TableExists(tablename, schema)))
            {
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// True when the provider's row query yields a positive number. The provider decides
        /// whether that number is a full row count or just a 0/1 indicator.
        /// </summary>
        public bool TableHasRows(IDbConnection connection, string tablename, string schema)
        {
            using (var cmd = GetCommand(connection, GetSQL_TableHasRows(tablename, schema)))
            {
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Note the argument order here is schema first, then procedure name, matching
        /// GetSQL_ProcedureExists rather than TableExists.
        /// </summary>
        public bool ProcedureExists(IDbConnection connection, string schema, string procName)
        {
            using (var cmd = GetCommand(connection, GetSQL_ProcedureExists(schema, procName)))
            {
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public bool PluginExists(IDbConnection connection, string schema, string pluginName)
        {
            using (var cmd = GetCommand(connection, GetSQL_PluginExists(schema, pluginName)))
            {
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public bool UsernameExists(IDbConnection connection, string schema, string username)
        {
            using (var cmd = GetCommand(connection, GetSQL_UsernameExists(schema, username)))
            {
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Splits a script into separately executable statements. A statement ends at a blank line
        /// at block depth zero, or at a line that is just "go" (any case) at any depth. Lines that
        /// are just begin, end or end; change the depth, so blank lines inside a procedure body do
        /// not split it. For example CREATE PROC p AS / BEGIN / (blank) / SELECT 1 / END / GO
        /// yields one statement of five lines. A missing file gives an empty list rather than an
        /// exception, and callers treat that empty list as "not found".
        /// </summary>
        public List<string> ParseSQLFile(DBScript file)
        {
            var listOfFiles = new List<string>();
            if (!File.Exists(file.FilePath))
                return listOfFiles;

            var sqlLines = File.ReadAllLines(file.FilePath);
            var nextBlock = new StringBuilder(128);
            // Current begin/end nesting depth. An unmatched end drives it below zero, after which
            // blank lines stop splitting and "--" lines are kept, exactly as they are inside a
            // block.
            int beginEnd = 0;
            foreach (var originalLine in sqlLines)
            {
                string line = originalLine;
                // Replacements are applied to each line separately, in the dictionary's
                // enumeration order and each on the output of the previous one, so a placeholder
                // broken across two lines is not replaced.
                if (file.ReplaceStrings?.Any() ?? false)
                {
                    foreach (var pair in file.ReplaceStrings)
                    {
                        if (line.Contains(pair.Key))
                        {
                            line = line.Replace(pair.Key, pair.Value);
                        }
                    }
                }
                // Only a line whose whole trimmed text is the keyword counts: "BEGIN TRAN" or "END
                // IF;" leave the depth unchanged. The depth is updated before the filters below,
                // so the begin or end line itself is still appended to the statement.
                if(line.Trim().Equals("begin", StringComparison.InvariantCultureIgnoreCase))
                {
                    beginEnd++;
                }
                else if (line.Trim().Equals("end", StringComparison.InvariantCultureIgnoreCase) ||
                        line.Trim().Equals("end;", StringComparison.InvariantCultureIgnoreCase))
                {
                    beginEnd--;
                }
                // Lines starting with "--" are dropped only at depth zero. Inside a block they are
                // kept so comments stay part of a procedure body.
                if (!line.TrimStart().StartsWith("--") || beginEnd != 0)
                {
                    // The "go" test ignores depth, so a go line inside a begin/end block still
                    // ends the statement. Whitespace-only statements are discarded, which keeps
                    // runs of blank lines from producing empty entries.
                    if ((string.IsNullOrWhiteSpace(line) && beginEnd == 0) ||
                        line.Trim().Equals("go", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var stmt = nextBlock.ToString();
                        if(!string.IsNullOrWhiteSpace(stmt))
                            listOfFiles.Add(stmt);
                        nextBlock = new StringBuilder(128);
                    }
                    else
                    {
                        nextBlock.AppendLine(line);
                    }
                }
            }
            // Text after the last separator is still returned, so a script without a trailing
            // blank line or go loses nothing.
            var pendingCommand = nextBlock.ToString();
            if (!string.IsNullOrWhiteSpace(pendingCommand))
                listOfFiles.Add(pendingCommand);

            return listOfFiles;
        }

        /// <summary>
        /// Throws when the file is absent. JsonConvert can return null, for example for an empty
        /// file or one containing only null, so callers check the result for null as well as
        /// catching exceptions.
        /// </summary>
        private CreateTableConfig GetCreateTableDoc(string filePath)
        {
            if (!File.Exists(filePath))
                throw PelneRexException.WithMessage($"{filePath} not found");
            string jsonDoc = File.ReadAllText(filePath);
            return JsonConvert.DeserializeObject<CreateTableConfig>(jsonDoc);
        }

        /// <summary>
        /// Despite its name, jsonDoc is a file path. The result is the CREATE TABLE statement
        /// followed by one CREATE INDEX per entry in indexes. If reading or deserializing fails, a
        /// message is added and the list is empty. If conversion fails part way, a message is added
        /// and the list keeps the statements built so far. A null document fails in
        /// ConvertCreateTableDocToSQL and is reported as a script failure.
        /// </summary>
        public List<string> GetCreateTableSQL(string jsonDoc, out List<string> messages)
        {
            messages = new List<string>();
            try
            {
                var commandList = new List<string>();
                try
                {
                    CreateTableConfig tableDoc = null;
                    try
                    {
                        tableDoc = GetCreateTableDoc(jsonDoc);
                    }
                    catch (Exception)
                    {
                        messages.Add($"Failed to deserialize file {jsonDoc}");
                        return commandList;
                    }

                    // The table statement is added before any index statement, so running the list
                    // in order creates the table before its indexes.
                    commandList.Add(ConvertCreateTableDocToSQL(tableDoc));

                    if (tableDoc?.indexes?.Any() ?? false)
                    {
                        foreach(var index in tableDoc.indexes)
                        {
                            commandList.Add(ConvertCreateIndexDocToSQL(tableDoc.table, index));
                        }
                    }
                }
                catch (Exception )
                {
                    messages.Add($"Failed to create SQL script for file {jsonDoc}");
                }

                return commandList;
            }
            catch (Exception )
            {
                throw;
            }
        }
        /// <summary>
        /// Provider-specific identifier quoting. Every table, column, index and constraint name
        /// built in this class passes through it, including the fixed table names used by
        /// GetUpgradeSQL.
        /// </summary>
        protected abstract string WrapSQLObject(string item);

        /// <summary>
        /// The upgrade hooks from here to SQL_Upgrade_EndIF supply the conditional DDL that
        /// GetUpgradeSQL appends in order. The two procedure hooks receive the command list and
        /// append directly, so they may add more than one statement per procedure. StartIF and
        /// EndIF write the opening and closing of a conditional block around text the caller places
        /// between them.
        /// </summary>
        protected abstract string SQL_Upgrade_CreateTableIfNotExists(CreateTableConfig tableDoc);

        protected abstract string SQL_Upgrade_UpdatePrimaryKey(CreateTableConfig tableDoc, string oldKeyName, bool alterDataTypes);

        protected abstract string SQL_Upgrade_AddColumnIfNotExists(SQLColumnItem item, CreateTableField columnSQL);

        protected abstract string SQL_Upgrade_ModifyColumn(SQLColumnItem item, CreateTableField columnSQL);

        protected abstract string SQL_Upgrade_DropColumnIfExists(SQLColumnItem item);

        protected abstract string SQL_Upgrade_CreateIndexIfNotExists(string tableName, KeyConstraint sqlCreateIndex);

        protected abstract string SQL_Upgrade_DropIndexIfExists(string tableName, string indexName);

        protected abstract void SQL_Upgrade_CreateProc(List<string> sqlCommands, string procName, List<string> procSQLFiles);
        protected abstract void SQL_Upgrade_AlterProc(List<string> sqlCommands, string procName, List<string> procSQLFiles);
        protected abstract void SQL_Upgrade_StartIF(StringBuilder sqlBuilder, string clause);
        protected abstract void SQL_Upgrade_EndIF(StringBuilder sqlBuilder);

        /// <summary>
        /// Produces "&lt;name&gt; &lt;type&gt; &lt;nullability&gt; &lt;default&gt;" plus an
        /// optional comma. Nullability is NOT NULL only when nullable is explicitly false.
        /// Otherwise it is empty for computed fields and NULL for everything else, so an omitted
        /// nullable means NULL. With no default the trailing space stays, for example a
        /// non-nullable int field Id gives roughly "Id-quoted int NOT NULL ," before the comma.
        /// ignoreIdentity is only forwarded to the data type builder.
        /// </summary>
        protected string ConvertCreateTableFieldDocToSQL(CreateTableField field, bool addComma = false, bool ignoreIdentity = false)
        {
            return $"{WrapSQLObject(field.field)} " + 
                $"{GetCreateTableFieldDataType(field, ignoreIdentity)} " +
                $"{((field.nullable.HasValue && !field.nullable.Value) ? "NOT NULL" : (field.type == FieldType.Computed ? "" : "NULL"))} " +
                $"{GetCreateTableFieldDefaultValue(field)}{(addComma ? "," : string.Empty)}";
        }

        /// <summary>
        /// Builds CREATE &lt;options&gt;INDEX &lt;name&gt; ON &lt;table&gt;, then the key columns
        /// in parentheses, one per line, then an optional INCLUDE list. Provider options are
        /// concatenated directly before INDEX, so any non-empty options must end with a space. A
        /// null fields list throws, and GetCreateTableSQL turns that into a message.
        /// </summary>
        protected string ConvertCreateIndexDocToSQL(string tableName, KeyConstraint indexConfig)
        {
            var sqlBuilder = new StringBuilder(1024);
            sqlBuilder.AppendLine($"CREATE {GetCreateIndexOptions(indexConfig)}INDEX {WrapSQLObject(indexConfig.name)} ON {GetFullyQualifiedName(tableName)}");
            sqlBuilder.AppendLine($"(");
            foreach (var field in indexConfig.fields)
            {
                sqlBuilder.AppendLine($"   {GetCreateTableKeyString(field)}{(field != indexConfig.fields.Last() ? "," : string.Empty)}");
            }
            sqlBuilder.AppendLine($")");
            // The INCLUDE clause is written only when at least one included column is listed. A
            // null or empty include list produces none.
            if(indexConfig.include?.Any() ?? false)
            {            
                sqlBuilder.Append($"INCLUDE (");
                foreach(var field in indexConfig.include)
                {
                    sqlBuilder.Append($"{WrapSQLObject(field)}{(field != indexConfig.include.Last() ? "," : string.Empty)}");
                }
                sqlBuilder.AppendLine($")");        
            }
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Each column line gets a trailing comma unless it is the last field and there is no
        /// primary key. When a primary key exists, the CONSTRAINT clause follows the columns, so
        /// the last column also needs a comma. A null fields list throws.
        /// </summary>
        protected string ConvertCreateTableDocToSQL(CreateTableConfig tableConfig)
        {
            try
            {
                var sqlBuilder = new StringBuilder(1024);
                sqlBuilder.AppendLine($"CREATE TABLE {GetFullyQualifiedName(tableConfig.table)}");
                sqlBuilder.AppendLine($"(");
                foreach (var field in tableConfig.fields)
                {
                    var isLast = field == tableConfig.fields.Last() && tableConfig.primaryKey == null;
                    sqlBuilder.AppendLine($"   {ConvertCreateTableFieldDocToSQL(field, addComma: !isLast)}");
                }

                if (tableConfig.primaryKey != null)
                {
                    // A missing key name is defaulted and written back into the document object
                    // itself, so the caller sees the generated name afterwards. For example table
                    // Orders gets PK_Orders.
                    if(string.IsNullOrWhiteSpace(tableConfig.primaryKey.name))
                    {
                        tableConfig.primaryKey.name = $"PK_{tableConfig.table}";
                    }
                    // Provider options from GetCreateTablePrimaryKeyOptions go directly after
                    // PRIMARY KEY. The default returns an empty string, leaving only a trailing
                    // space.
                    sqlBuilder.AppendLine($"CONSTRAINT {WrapSQLObject(tableConfig.primaryKey.name)} PRIMARY KEY {GetCreateTablePrimaryKeyOptions(tableConfig.primaryKey)}");
                    sqlBuilder.AppendLine($"(");
                    foreach (var field in tableConfig.primaryKey.fields)
                    {
                        sqlBuilder.AppendLine($"   {GetCreateTableKeyString(field)}{(field != tableConfig.primaryKey.fields.Last() ? "," : string.Empty)}");
                    }
                    sqlBuilder.AppendLine($")");
                }
                sqlBuilder.AppendLine($")");
                return sqlBuilder.ToString();
            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// By default a name is only quoted. CREATE TABLE and CREATE INDEX use this method, but the
        /// insert and upgrade statements in this class call WrapSQLObject directly, so a provider
        /// override affects only the create statements.
        /// </summary>
        protected virtual string GetFullyQualifiedName(string objectName)
        {
            return WrapSQLObject(objectName);
        }

        protected abstract string GetCreateTableFieldDataType(CreateTableField field, bool ignoreIdentity = false);

        protected abstract string GetCreateTableFieldDefaultValue(CreateTableField field);

        protected virtual string GetCreateTablePrimaryKeyOptions(KeyConstraint keyConstraint)
        {
            return string.Empty;
        }

        /// <summary>
        /// Default key text is just the quoted column name. Anything else a KeyField carries is
        /// ignored unless a provider overrides this method.
        /// </summary>
        protected virtual string GetCreateTableKeyString(KeyField keyField)
        {
            return WrapSQLObject(keyField.field);
        }

        /// <summary>
        /// The returned text is inserted between CREATE and INDEX with no separator, so a non-empty
        /// value must include its own trailing space.
        /// </summary>
        protected virtual string GetCreateIndexOptions(KeyConstraint keyConstraint)
        {
            return string.Empty;
        }

        /// <summary>
        /// Wraps GetInsertSQLForTable for one file. Any exception, including a missing file or a
        /// missing Fields or Items section, becomes a message and leaves an empty list. Otherwise
        /// the list holds exactly one statement.
        /// </summary>
        public List<string> GetInsertSQL(string insertFile, out List<string> messages)
        {
            messages = new List<string>();
            try
            {
                var commandList = new List<string>();
                try
                {
                    var tableSQL = GetInsertSQLForTable(insertFile);
                    if (!string.IsNullOrWhiteSpace(tableSQL))
                    {
                        commandList.Add(tableSQL);
                    }
                }
                catch (Exception ex)
                {
                    messages.Add(ex.Message);
                }

                return commandList;
            }
            catch (Exception )
            {
                throw;
            }
        }

        protected string GetInsertSQLForTable(string insertFile)
        {
            try
            {
                string tableName = Path.GetFileNameWithoutExtension(insertFile);
                var doc = JObject.Parse(File.ReadAllText(insertFile));

                // Fields must be a JSON object mapping each column name to a type name. An array
                // or missing section is rejected here with the table name in the message.
                if (!doc.TryGetValue("Fields", out var columnArray) || columnArray.Type != JTokenType.Object)
                {
                    throw PelneRexException.WithMessage($"Insert doc for table {tableName} is missing the fields section");
                }

                var sqlBuilder = new StringBuilder(128);
                sqlBuilder.Append($@"INSERT INTO {WrapSQLObject(tableName)}(");
                var fieldTypeMap = new Dictionary<string, InsertFieldType>();
                var columnObj = columnArray as JObject;
                bool isFirst = true;
                foreach (var property in columnObj.Properties())
                {
                    // Type names that do not parse as an InsertFieldType member fall back to text.
                    // Enum.TryParse here is case-sensitive and also accepts numeric strings as
                    // member values.
                    var fieldType = InsertFieldType.text;
                    if (Enum.TryParse<InsertFieldType>(property.Value.ToString(), out var type))
                    {
                        fieldType = type;
                    }

                    fieldTypeMap.Add(property.Name, fieldType);

                    if (!isFirst)
                        sqlBuilder.Append(", ");
                    else
                        isFirst = false;

                    sqlBuilder.Append(WrapSQLObject(property.Name));
                }
                sqlBuilder.AppendLine(")");

                if (!doc.TryGetValue("Items", out var items) || items.Type != JTokenType.Array)
                {
                    throw PelneRexException.WithMessage($"Insert doc for table {tableName} is missing the items section");
                }
                var itemArray = items as JArray;
                bool firstItem = true;
                foreach (var item in itemArray)
                {
                    // Each element of Items must be a JSON object, or this cast throws.
                    var jItem = (JObject)item;

                    if (!firstItem)
                    {
                        sqlBuilder.AppendLine(" UNION ALL");
                    }
                    else
                    {
                        firstItem = false;
                    }

                    sqlBuilder.Append($"SELECT ");
                    isFirst = true;
                    // Values are emitted in the order of the Fields section, not the item's own
                    // property order, so items may list their properties in any order but each
                    // must have all declared columns.
                    foreach (var prop in columnObj.Properties())
                    {
                        // An item without a declared column yields a null token. The Type check
                        // below then throws, and callers report that through their messages.
                        var value = jItem.GetValue(prop.Name);
                        if (!isFirst)
                            sqlBuilder.Append(", ");
                        else
                            isFirst = false;

                        // The literal string "<NULL>" becomes SQL NULL for every column type. It
                        // is checked before the type switch, so even a bit or guid column can be
                        // set to NULL this way.
                        if (value.Type == JTokenType.String && value.ToString() == "<NULL>")
                        {
                            sqlBuilder.Append($"NULL");
                        }
                        else
                        {
                            switch (fieldTypeMap[prop.Name])
                            {
                                // Only a JSON boolean token can give true. A string such as "true"
                                // or a number falls through with boolVal still false.
                                case InsertFieldType.bit:
                                    bool boolVal = false;
                                    if (value.Type == JTokenType.Boolean)
                                        boolVal = (bool)value;

                                    sqlBuilder.Append(GetSQLInsertValue_Bool(boolVal));
                                    break;
                                // The token text is written unquoted and unescaped, so a num
                                // column must hold a numeric JSON value or another literal valid
                                // in SQL.
                                case InsertFieldType.num:
                                    sqlBuilder.Append(value.ToString());
                                    break;
                                // Quotes are doubled here, before the provider formatter adds the
                                // surrounding quotes. The default formatter gives N'<value>'.
                                case InsertFieldType.xml:
                                    sqlBuilder.Append(GetSQLInsertValue_XML(value.ToString().Replace("'", "''")));
                                    break;
                                // The sentinel "NewID()" is replaced by the provider's new-GUID
                                // expression. Any other value is quoted by GetSQLInsertValue_GUID.
                                case InsertFieldType.guid:
                                    if (value.ToString() == "NewID()")
                                    {
                                        sqlBuilder.Append(NewGUIDString);
                                    }
                                    else
                                    {
                                        sqlBuilder.Append(GetSQLInsertValue_GUID(value.ToString()));
                                    }
                                    break;
                                // The sentinel "CURRENT_TIMESTAMP" becomes CurrentTimestampString.
                                // Any other value is passed to GetSQLInsertValue_DateTime, which
                                // quotes it by default.
                                case InsertFieldType.date:
                                    if (value.ToString() == "CURRENT_TIMESTAMP")
                                    {
                                        sqlBuilder.Append(CurrentTimestampString);
                                    }
                                    else
                                    {
                                        sqlBuilder.Append(GetSQLInsertValue_DateTime(value.ToString()));
                                    }
                                    break;
                                // Text values start with N', which is the prefix the upgrade
                                // lookups search for. For example, the value Bob's is written as
                                // N'Bob''s'. The "NewID()" sentinel also applies to text columns.
                                case InsertFieldType.text:
                                    if (value != null)
                                    {
                                        if (value.ToString() == "NewID()")
                                        {
                                            sqlBuilder.Append(NewGUIDString);
                                        }
                                        else
                                        {
                                            // The text is placed between quotes, with any single
                                            // quotes inside it doubled.
                                            sqlBuilder.Append($"N'{value.ToString().Replace("'", "''")}'");
                                        }
                                    }
                                    else
                                    {
                                        sqlBuilder.Append($"N'{value}'");
                                    }
                                    break;
                                // Enum members without their own case are written as N'<value>'
                                // with the token text as it is.
                                default:
                                    sqlBuilder.Append($"N'{value}'");
                                    break;
                            }
                        }
                    }
                }
                return sqlBuilder.ToString();
            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Default XML literal: the caller has already doubled any quotes, and this method only
        /// adds the N'...' wrapper.
        /// </summary>
        protected virtual string GetSQLInsertValue_XML(string value)
        {
            return $@"N'{value}'";
        }

        protected virtual string GetSQLInsertValue_Bool(bool value)
        {
            // bool.ToString gives True or False, so the default literal is true or false in lower
            // case.
            return value.ToString().ToLower();
        }

        /// <summary>
        /// Default GUID literal is the text in single quotes with no N prefix. Providers needing a
        /// cast or another type override this method.
        /// </summary>
        protected virtual string GetSQLInsertValue_GUID(string value)
        {
            return $"'{value}'";
        }

        protected virtual string GetSQLInsertValue_DateTime(string value)
        {
            return $"'{value}'";
        }

        /// <summary>
        /// Used only by the default-value update, to compare the SystemInfo column as text with
        /// LIKE.
        /// </summary>
        protected abstract string GetSQLCAST_XMLtoString(string value);
        /// <summary>
        /// Returned unchanged when an insert document's date value is the CURRENT_TIMESTAMP
        /// sentinel. Providers with another keyword override it.
        /// </summary>
        protected virtual string CurrentTimestampString { get { return "CURRENT_TIMESTAMP"; } }
        protected abstract string NewGUIDString { get; }
        /// <summary>
        /// Wraps a statement so it runs only when ifLogic holds. GetUpgradeSQL uses it to seed a
        /// new table only while that table is empty.
        /// </summary>
        protected abstract string GetIfStatement(string innerSQL, string ifLogic);

        /// <summary>
        /// Builds every upgrade statement in a fixed order: pre-upgrade scripts, new tables with
        /// their indexes and seed rows, primary key changes, index drops, column drops, adds and
        /// alters, new indexes, stored procedures, configuration values, permissions, alerts,
        /// cluster tasks, health checks, task deletes, housekeepers, plugin clearing, and finally
        /// post-upgrade scripts. Later statements can rely on earlier ones. dbIdentifier only
        /// chooses the health-check table, and isDevMode only suppresses plugin clearing. Problems
        /// that skip a single item go to messages. Permission renames are added into commands
        /// itself.
        /// </summary>
        public List<string> GetUpgradeSQL(DatabaseUpgradeCommands commands, string dbIdentifier, string sqlRootFilePath, string jsonDocFilePath, bool isDevMode, out List<string> messages)
        {
            messages = new List<string>();
            try
            {
                var commandList = new List<string>();

                // commands is dereferenced here without a null check, so it must not be null. The
                // later null-conditional accesses on commands do not change that.
                if (commands.PreUpgradeScripts?.Count > 0)
                {
                    foreach (var preUpgradeScript in commands.PreUpgradeScripts)
                    {
                        // Scripts come from <sqlRoot>/Upgrades/<name>.sql and are parsed without
                        // placeholder replacement. A missing file contributes nothing and adds no
                        // message.
                        var sqlCommands = ParseSQLFile(new DBScript(System.IO.Path.Combine(sqlRootFilePath, "Upgrades"), preUpgradeScript + ".sql"));
                        commandList.AddRange(sqlCommands);
                    }
                }

                if (commands?.Tables != null)
                {
                    // Seed inserts listed in Tables.Inserts are handled inside this block, so they
                    // are produced only when at least one new table is also listed.
                    if (commands.Tables.New?.Any() ?? false)
                    {
                        foreach (var createTable in commands.Tables.New)
                        {
                            CreateTableConfig tableDoc = null;
                            try
                            {
                                // Table documents are read from
                                // <jsonRoot>/Tables/create_<name>.json. A missing or unreadable
                                // file adds a message and skips that table, but the loop carries
                                // on with the rest.
                                tableDoc = GetCreateTableDoc(System.IO.Path.Combine(jsonDocFilePath, "Tables", $"create_{createTable}.json"));
                                if (tableDoc == null)
                                {
                                    messages.Add($"Unable to find create table document create_{createTable}.table.json");
                                }                                
                            }
                            catch (Exception ex)
                            {
                                messages.Add($"Unable to find open table document create_{createTable}.table.json. {ex.Message}");
                            }

                            if (tableDoc != null)
                            {
                                // Each new table is followed immediately by its own conditional
                                // index creations, so its indexes come after its create statement.
                                commandList.Add(SQL_Upgrade_CreateTableIfNotExists(tableDoc));

                                if (tableDoc?.indexes?.Any() ?? false)
                                {
                                    foreach (var index in tableDoc.indexes)
                                    {
                                        commandList.Add(SQL_Upgrade_CreateIndexIfNotExists(tableDoc.table, index));
                                    }
                                }
                            }                         
                        }

                        if (commands.Tables.Inserts?.Any() ?? false)
                        {
                            foreach (var createInsert in commands.Tables.Inserts)
                            {
                                var tableDoc = System.IO.Path.Combine(jsonDocFilePath, "Inserts", $"{createInsert}.json");
                                // A missing seed file is skipped without a message. The file name
                                // must equal the table name, because GetInsertSQLForTable takes
                                // the table from the file name and the guard below checks the
                                // table named createInsert.
                                if (System.IO.File.Exists(tableDoc))
                                {
                                    var tableSQL = GetInsertSQLForTable(tableDoc);
                                    // The rows are inserted only while the table has no rows at
                                    // all, so a seeded table is not seeded again on a repeated
                                    // upgrade.
                                    var ifStatementLogic = $"NOT EXISTS(SELECT 1 FROM {WrapSQLObject(createInsert)})";
                                    commandList.Add(GetIfStatement(tableSQL, ifStatementLogic));
                                }
                            }
                        }
                    }

                    // Each entry names a table whose create document supplies the target key
                    // definition. A document without a primaryKey section produces no statement
                    // and no message.
                    if (commands.Tables.UpdatePrimaryKey?.Any() ?? false)
                    { 
                        foreach (var primaryKeyUpdate in commands.Tables.UpdatePrimaryKey)
                        {
                            if (primaryKeyUpdate != null)
                            {
                                CreateTableConfig tableDoc = null;
                                try
                                {
                                    tableDoc = GetCreateTableDoc(System.IO.Path.Combine(jsonDocFilePath, "Tables", $"create_{primaryKeyUpdate.Table}.json"));
                                    if (tableDoc == null)
                                    {
                                        messages.Add($"Unable to find create table document create_{primaryKeyUpdate}.table.json");
                                    }

                                    if (tableDoc?.primaryKey != null)
                                    {
                                        commandList.Add(SQL_Upgrade_UpdatePrimaryKey(tableDoc, primaryKeyUpdate.OldKeyName, primaryKeyUpdate.AlterDataTypes));
                                    }
                                                                      
                                }
                                catch (Exception ex)
                                {
                                    messages.Add($"Unable to find open table document create_{primaryKeyUpdate}.table.json. {ex.Message}");
                                }                                                             
                            }
                        }
                    }
                }

                // Index drops come before column changes and before the new-index step, so an
                // index can be dropped and recreated with a new definition in the same run.
                if (commands.Indexes?.Drop?.Any() ?? false)
                {
                    foreach (var index in commands.Indexes.Drop)
                    {
                        commandList.Add(SQL_Upgrade_DropIndexIfExists(index.Table, index.Index));
                    }
                }

                if (commands?.Columns != null)
                {
                    // Column drops run before column adds, so a column listed in both lists is
                    // removed and then added again from the create document.
                    if (commands.Columns.Drop?.Any() ?? false)
                    {
                        foreach (var column in commands.Columns.Drop)
                        {
                            commandList.Add(SQL_Upgrade_DropColumnIfExists(column));
                        }
                    }

                    if (commands.Columns.New?.Any() ?? false)
                    {
                        foreach (var column in commands.Columns.New)
                        {
                            CreateTableConfig tableDoc = null;
                            try
                            {
                                tableDoc = GetCreateTableDoc(System.IO.Path.Combine(jsonDocFilePath, "Tables", $"create_{column.Table}.json"));
                                if (tableDoc == null)
                                {
                                    messages.Add($"Unable to find create table document create_{column}.table.json");
                                }
                            }
                            catch (Exception ex)
                            {
                                messages.Add($"Unable to find open table document create_{column}.table.json. {ex.Message}");
                            }

                            if (tableDoc != null)
                            {
                                // The create document is the source of the column definition: the
                                // listed column is found by case-insensitive name in its fields,
                                // and only a column present there can be added.
                                var columnSQL = tableDoc.fields?.FirstOrDefault(f => f.field?.Equals(column.Column, StringComparison.InvariantCultureIgnoreCase) ?? false);
                                if (columnSQL != null)
                                {
                                    commandList.Add(SQL_Upgrade_AddColumnIfNotExists(column, columnSQL));
                                }
                                else
                                {
                                    messages.Add($"Unable to find column {column.Column} in sql script create_{column.Table}.json");
                                }
                            }
                            else
                            {
                                messages.Add($"Unable to find create table document with file name create_{column.Table}.json");
                            }
                        }
                    }

                    // Alterations use the same document lookup as adds. The new definition is
                    // taken from the create document and handed to the provider's modify-column
                    // hook.
                    if (commands.Columns.Alter?.Any() ?? false)
                    {
                        foreach (var column in commands.Columns.Alter)
                        {
                            CreateTableConfig tableDoc = null;
                            try
                            {
                                tableDoc = GetCreateTableDoc(System.IO.Path.Combine(jsonDocFilePath, "Tables", $"create_{column.Table}.json"));
                                if(tableDoc == null)
                                {
                                    messages.Add($"Unable to find create table document create_{column}.table.json");
                                }
                            }
                            catch (Exception ex)
                            {
                                messages.Add($"Unable to find open table document create_{column}.table.json. {ex.Message}");
                            }

                            if (tableDoc != null)
                            {
                                var columnSQL = tableDoc.fields?.FirstOrDefault(f => f.field?.Equals(column.Column, StringComparison.InvariantCultureIgnoreCase) ?? false);
                                if (columnSQL != null)
                                {
                                    commandList.Add(SQL_Upgrade_ModifyColumn(column, columnSQL));
                                }
                                else
                                {
                                    messages.Add($"Unable to find column {column.Column} in sql script create_{column.Table}.json");
                                }
                            }
                            else
                            {
                                messages.Add($"Unable to find create table document with file name create_{column.Table}.json");
                            }
                        }
                    }
                }

                // The index definition is found by case-insensitive name in the table document.
                // The table name passed on comes from the command entry, not from the document.
                if (commands?.Indexes?.New?.Any() ?? false)
                {
                    foreach (var index in commands.Indexes.New)
                    {
                        CreateTableConfig tableDoc = null;
                        try
                        {
                            tableDoc = GetCreateTableDoc(System.IO.Path.Combine(jsonDocFilePath, "Tables", $"create_{index.Table}.json"));
                            if (tableDoc == null)
                            {
                                messages.Add($"Unable to find create table document create_{index}.table.json");
                            }
                        }
                        catch (Exception ex)
                        {
                            messages.Add($"Unable to find open table document create_{index}.table.json. {ex.Message}");
                        }

                        if (tableDoc != null)
                        {
                            // Only indexes declared in the create document can be added this way.
                            // A name missing from indexes produces a message and no statement.
                            var indexConfig = tableDoc.indexes?.FirstOrDefault(f => f.name?.Equals(index.Index, StringComparison.InvariantCultureIgnoreCase) ?? false);

                            if (indexConfig != null)
                            {
                                commandList.Add(SQL_Upgrade_CreateIndexIfNotExists(index.Table, indexConfig));
                            }
                            else
                            {
                                messages.Add($"Unable to find index {index.Index} in sql script create_{index.Table}.json");
                            }
                        }
                        else
                        {
                            messages.Add($"Unable to find create table document with file name create_{index.Table}.json");
                        }
                    }
                }

                if (commands?.StoredProcedures != null)
                {
                    if (commands.StoredProcedures.New?.Any() ?? false)
                    {
                        foreach (var proc in commands.StoredProcedures.New)
                        {
                            // Procedure text comes from
                            // <sqlRoot>/StoredProcedures/<name>.proc.sql. The parsed blocks go to
                            // the provider hook, which appends whatever statements it needs to
                            // commandList. A missing or empty file gives an empty block list and a
                            // message.
                            var sqlBlocks = ParseSQLFile(new DBScript(System.IO.Path.Combine(sqlRootFilePath, "StoredProcedures"), proc + ".proc.sql"));
                            if (sqlBlocks.Any())
                            {
                                SQL_Upgrade_CreateProc(commandList, proc, sqlBlocks);
                            }
                            else
                            {
                                messages.Add($"Unable to find index in sql script {proc}.proc.sql");
                            }
                        }
                    }

                    if (commands.StoredProcedures.Updates?.Any() ?? false)
                    {
                        foreach (var proc in commands.StoredProcedures.Updates)
                        {
                            var sqlBlocks = ParseSQLFile(new DBScript(System.IO.Path.Combine(sqlRootFilePath, "StoredProcedures"), proc + ".proc.sql"));
                            if (sqlBlocks.Any())
                            {
                                SQL_Upgrade_AlterProc(commandList, proc, sqlBlocks);
                            }
                            else
                            {
                                messages.Add($"Unable to find index in sql script {proc}.proc.sql");
                            }
                        }
                    }
                }

                // Every configuration step except Deletes works from the generated insert text of
                // Inserts/op_ConfigValues.json. Rows are located by the prefix "SELECT N'<name>'",
                // so the config name must be the first, text-typed column. The closing quote in
                // the prefix means Timeout does not match a row named TimeoutMax.
                if (commands.Configuration != null)
                {
                    var jsonFile = System.IO.Path.Combine(jsonDocFilePath, "Inserts", "op_ConfigValues.json");
                    if (!System.IO.File.Exists(jsonFile))
                    {
                        messages.Add($"JSON file {jsonFile} cannot be found");
                    }
                    else
                    {
                        try
                        {
                            var tableSQL = GetInsertSQLForTable(jsonFile);
                            if (!string.IsNullOrWhiteSpace(tableSQL))
                            {
                                // Splitting on CR and LF separately leaves empty entries between
                                // them. These never match the prefix searches, and entry 0 is
                                // still the INSERT header line.
                                var insertLines = tableSQL.Split(new char[] { '\r', '\n' });
                                if (commands.Configuration.Renames?.Any() ?? false)
                                {
                                    foreach (var rename in commands.Configuration.Renames)
                                    {
                                        // Renames do not read the insert text, but they sit inside
                                        // the file-exists branch, so they are produced only when
                                        // op_ConfigValues.json is present.
                                        commandList.Add($@"UPDATE {WrapSQLObject("op_ConfigValues")} SET {WrapSQLObject("Name")} = '{rename.NewName}', {WrapSQLObject("Description")} = '{rename.NewDescription}' Where {WrapSQLObject("Name")} = '{rename.OldName}'");
                                    }
                                }

                                if (commands.Configuration.UpdateDefaults?.Any() ?? false)
                                {
                                    foreach (var defaultValueUpdates in commands.Configuration.UpdateDefaults)
                                    {
                                        // A default is changed only on rows that still hold the
                                        // old default: the WHERE clause requires the current Value
                                        // to equal OldValue (or be NULL for "<NULL>") and the
                                        // SystemInfo text to contain OldSystemInfo. A value that
                                        // differs from the old default is left alone.
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + defaultValueUpdates.Name + "'"));
                                        if (insertLine != null)
                                        {
                                            var insertValues = ParseConfigurationInsertLine(insertLine);
                                            if (insertValues.Count >= 5)
                                            {
                                                // Parsed values count only quoted text and bare
                                                // NULL, in column order, so position 3 is the Value
                                                // and 4 the SystemInfo. NULL stays bare and other
                                                // values are quoted again. For example a parsed 30
                                                // becomes '30'.
                                                var valueValue = insertValues[3] == "NULL" ? insertValues[3] : "'" + insertValues[3] + "'";
                                                var valueClause = defaultValueUpdates.OldValue == "<NULL>" ? $"IS NULL" : $"= '{defaultValueUpdates.OldValue}'";
                                                commandList.Add($@"UPDATE {WrapSQLObject("op_ConfigValues")} SET {WrapSQLObject("Value")} = {valueValue}, {WrapSQLObject("SystemInfo")} = {GetSQLInsertValue_XML(insertValues[4])} WHERE {WrapSQLObject("Name")} = '{defaultValueUpdates.Name}' AND {WrapSQLObject("Value")} {valueClause} AND  {GetSQLCAST_XMLtoString(WrapSQLObject("SystemInfo"))} LIKE '%{defaultValueUpdates.OldSystemInfo}%'");
                                            }
                                            else
                                            {
                                                messages.Add($"Unable to parse configuration insert '{defaultValueUpdates}' for updating default value");
                                            }
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find configuration insert for '{defaultValueUpdates}'");
                                        }
                                    }
                                }

                                if (commands.Configuration.Inserts?.Any() ?? false)
                                {
                                    foreach (var insert in commands.Configuration.Inserts)
                                    {
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + insert + "'"));
                                        if (insertLine != null)
                                        {
                                            // The trailing UNION ALL is cut so the row stands
                                            // alone. For example "SELECT N'A', N'B' UNION ALL"
                                            // becomes "SELECT N'A', N'B' ". The row is then placed
                                            // after the generated header with a NOT EXISTS guard
                                            // on Name, so an existing row is not inserted again.
                                            if (insertLine.TrimEnd().EndsWith("UNION ALL", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                insertLine = insertLine.TrimEnd();
                                                insertLine = insertLine.Substring(0, insertLine.Length - "UNION ALL".Length);
                                            }
                                            var sqlBuilder = new StringBuilder(128);
                                            sqlBuilder.AppendLine(insertLines.First());
                                            sqlBuilder.AppendLine(insertLine);
                                            sqlBuilder.AppendLine($@"WHERE NOT EXISTS(SELECT 1 FROM {WrapSQLObject("op_ConfigValues")} WHERE {WrapSQLObject("Name")} = '{insert}')");
                                            commandList.Add(sqlBuilder.ToString());
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find configuration insert for '{insert}'");
                                        }
                                    }
                                }

                                // Updates refresh Description, Group and SystemInfo from the file
                                // but never touch Value, so a row's current value is kept.
                                if (commands.Configuration.Updates?.Any() ?? false)
                                {
                                    foreach (var update in commands.Configuration.Updates)
                                    {
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + update + "'"));
                                        if (insertLine != null)
                                        {
                                            var insertValues = ParseConfigurationInsertLine(insertLine);
                                            if (insertValues.Count >= 5)
                                            {
                                                commandList.Add($@"UPDATE {WrapSQLObject("op_ConfigValues")} SET {WrapSQLObject("Description")} = '{insertValues[1]}', {WrapSQLObject("Group")} = '{insertValues[2]}', {WrapSQLObject("SystemInfo")} = {GetSQLInsertValue_XML(insertValues[4])} WHERE {WrapSQLObject("Name")} = '{update}'");
                                            }
                                            else
                                            {
                                                messages.Add($"Unable to parse configuration insert '{update}' for update");
                                            }
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find configuration insert for '{update}'");
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            messages.Add(ex.Message);
                        }
                    }

                    // Deletes do not need the JSON file and are produced even when it is missing.
                    // One name gives = 'x'; several give IN ('a','b').
                    if (commands.Configuration.Deletes?.Any() ?? false)
                    {
                        var sqlBuilder = new StringBuilder(128);
                        sqlBuilder.Append($@"DELETE FROM  {WrapSQLObject("op_ConfigValues")} WHERE {WrapSQLObject("Name")} ");
                        if (commands.Configuration.Deletes.Count == 1)
                        {
                            sqlBuilder.Append($@"= '{commands.Configuration.Deletes[0]}'");
                        }
                        else
                        {
                            sqlBuilder.Append("IN (");
                            for (int i = 0; i < commands.Configuration.Deletes.Count; i++)
                            {
                                sqlBuilder.Append($"{(i == 0 ? string.Empty : ",")}'{commands.Configuration.Deletes[i]}'");
                            }
                            sqlBuilder.Append(")");
                        }

                        commandList.Add(sqlBuilder.ToString());
                    }
                }

                // Each row line of the generated op_Permissions insert is split into name,
                // description and flag, kept as SQL literal text with their quotes. The first
                // comma-separated piece is the name, the last is IsDocDBEnabled, and the middle
                // pieces are joined back so commas inside a description survive. For example
                // "SELECT N'Edit', N'Edit, delete', true UNION ALL" gives N'Edit', " N'Edit,
                // delete'" and true.
                if (commands.Permissions != null)
                {
                    var jsonFile = System.IO.Path.Combine(jsonDocFilePath, "Inserts", "op_Permissions.json");
                    if (!System.IO.File.Exists(jsonFile))
                    {
                        messages.Add($"JSON file {jsonFile} cannot be found");
                    }
                    else
                    {
                        try
                        {
                            var tableSQL = GetInsertSQLForTable(jsonFile);
                            if (!string.IsNullOrWhiteSpace(tableSQL))
                            {
                                var insertLines = tableSQL.Split(new char[] { '\r', '\n' });
                                var listOfExistingPermissions = new List<PermissionInserts>();
                                var skipFirstLine = true;
                                foreach (var line in insertLines)
                                {
                                    if (!skipFirstLine)
                                    {
                                        var lineData = line.Trim();
                                        // The prefix test runs on the raw line and the cut on the
                                        // trimmed one. Generated lines start with SELECT, so both
                                        // refer to the same text. 7 is the length of "SELECT " and
                                        // 10 is the length of " UNION ALL".
                                        if (line.StartsWith("SELECT ", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            lineData = lineData.Substring(7, lineData.Length - 7);
                                        }
                                        if (line.EndsWith(" UNION ALL", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            lineData = lineData.Substring(0, lineData.Length - 10);
                                        }
                                        var values = lineData.Split(',', StringSplitOptions.None);
                                        // Lines with fewer than three pieces, such as the empty
                                        // entries left by the CR/LF split, are skipped.
                                        if (values.Length >= 3)
                                        {
                                            var perm = new PermissionInserts()
                                            {
                                                Name = values.First().Trim(),
                                                Description = string.Empty,
                                                IsDocDBEnabled = values.Last().Trim()
                                            };
                                            for (int i = 1; i < values.Length - 1; i++)
                                            {
                                                if (i == 1)
                                                {
                                                    perm.Description = values[i];
                                                }
                                                else
                                                {
                                                    perm.Description = perm.Description + "," + values[i];
                                                }
                                            }
                                            listOfExistingPermissions.Add(perm);
                                        }
                                    }
                                    skipFirstLine = false;
                                }

                                // A rename is added into the caller's command object as an insert
                                // of the new name plus a delete of the old name. The new name must
                                // therefore exist in the JSON file.
                                if (commands.Permissions.Renames?.Any() ?? false)
                                {
                                    if (commands.Permissions.Inserts == null)
                                    {
                                        commands.Permissions.Inserts = new List<PermissionInsert>();
                                    }
                                    if (commands.Permissions.Deletes == null)
                                    {
                                        commands.Permissions.Deletes = new List<string>();
                                    }
                                    commands.Permissions.Inserts.AddRange(commands.Permissions.Renames.Select(r => new PermissionInsert { Name = r.NewName }).ToList());
                                    commands.Permissions.Deletes.AddRange(commands.Permissions.Renames.Select(r => r.OldName).ToList());
                                }

                                if (commands.Permissions.Inserts?.Any() ?? false)
                                {
                                    foreach (var permInsert in commands.Permissions.Inserts)
                                    {
                                        // The stored name is an SQL literal such as N'Admin'.
                                        // Searching for the quoted name case-insensitively matches
                                        // the whole value, so 'admin' finds N'Admin' but not
                                        // N'AdminRead'.
                                        var permission = listOfExistingPermissions.FirstOrDefault(p => p.Name.Contains($"'{permInsert.Name}'", StringComparison.InvariantCultureIgnoreCase));
                                        if (permission != null)
                                        {
                                            var sqlBuilder = new StringBuilder(128);
                                            // Inside the provider's IF block the permission row is
                                            // inserted from the literals taken from the JSON text.
                                            // When AddToGroupsWithPermissions is given, the new
                                            // permission is then granted to every group that
                                            // already holds any of the listed permissions.
                                            SQL_Upgrade_StartIF(sqlBuilder, $"NOT EXISTS (SELECT 1 FROM {WrapSQLObject("op_Permissions")} WHERE {WrapSQLObject("Name")} = '{permInsert.Name}')");
                                            sqlBuilder.AppendLine($"   INSERT INTO {WrapSQLObject("op_Permissions")}({WrapSQLObject("Name")}, {WrapSQLObject("Description")}, {WrapSQLObject("IsDocDBEnabled")})");
                                            sqlBuilder.AppendLine($"   SELECT {permission.Name}, {permission.Description}, {permission.IsDocDBEnabled};");
                                            sqlBuilder.AppendLine("");
                                            if (permInsert.AddToGroupsWithPermissions?.Any() ?? false)
                                            {
                                                sqlBuilder.AppendLine($"   INSERT INTO {WrapSQLObject("op_PermissionsInGroups")}({WrapSQLObject("GroupID")}, {WrapSQLObject("PermissionName")})");
                                                // DISTINCT gives a group that holds several of the
                                                // listed permissions a single new row.
                                                sqlBuilder.AppendLine($"   SELECT DISTINCT {WrapSQLObject("GroupID")}, '{permInsert.Name}' as {WrapSQLObject("PermissionName")}  FROM {WrapSQLObject("op_PermissionsInGroups")} WHERE {WrapSQLObject("PermissionName")} in ({string.Join(",", permInsert.AddToGroupsWithPermissions.Select(p => "'" + p + "'"))});");
                                            }
                                            sqlBuilder.AppendLine("");
                                            SQL_Upgrade_EndIF(sqlBuilder);
                                            commandList.Add(sqlBuilder.ToString());
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find sql for Permission '{permInsert.Name}'");
                                        }
                                    }
                                }

                                // These updates are emitted before the delete statements below, so
                                // group memberships are moved to the new name first and the later
                                // delete of the old name finds no memberships left to remove.
                                if (commands.Permissions.Renames?.Any() ?? false)
                                {
                                    foreach (var rename in commands.Permissions.Renames)
                                    {
                                        commandList.Add($@"UPDATE {WrapSQLObject("op_PermissionsInGroups")} SET {WrapSQLObject("PermissionName")} = '{rename.NewName}' WHERE {WrapSQLObject("PermissionName")} = '{rename.OldName}'");
                                    }
                                }

                                if (commands.Permissions.Updates?.Any() ?? false)
                                {
                                    foreach (var updatePerm in commands.Permissions.Updates)
                                    {
                                        var permission = listOfExistingPermissions.FirstOrDefault(p => p.Name.Contains($"'{updatePerm}'", StringComparison.InvariantCultureIgnoreCase));
                                        if (permission != null)
                                        {
                                            // Name, description and flag are already SQL literals
                                            // from the generated text, which is why they are not
                                            // quoted here.
                                            commandList.Add($@"UPDATE {WrapSQLObject("op_Permissions")} SET {WrapSQLObject("Description")} = {permission.Description}, {WrapSQLObject("IsDocDBEnabled")} = {permission.IsDocDBEnabled} WHERE {WrapSQLObject("Name")} = {permission.Name}");
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find sql for Permission '{updatePerm}'");
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            messages.Add(ex.Message);
                        }

                    }
                    // One condition suffix serves two deletes: group links are removed first, then
                    // the permission rows. These deletes are produced even without the JSON file,
                    // and they include any old names added from Renames.
                    if (commands.Permissions.Deletes?.Any() ?? false)
                    {
                        var sqlBuilder = new StringBuilder(128);

                        if (commands.Permissions.Deletes.Count == 1)
                        {
                            sqlBuilder.Append($@"= '{commands.Permissions.Deletes[0]}'");
                        }
                        else
                        {
                            sqlBuilder.Append("IN (");
                            for (int i = 0; i < commands.Permissions.Deletes.Count; i++)
                            {
                                sqlBuilder.Append($"{(i == 0 ? string.Empty : ",")}'{commands.Permissions.Deletes[i]}'");
                            }
                            sqlBuilder.Append(")");
                        }

                        commandList.Add($@"DELETE From {WrapSQLObject("op_PermissionsInGroups")} WHERE {WrapSQLObject("PermissionName")} {sqlBuilder.ToString()}");

                        commandList.Add($@"DELETE From {WrapSQLObject("op_Permissions")} WHERE {WrapSQLObject("Name")} {sqlBuilder.ToString()}");
                    }
                }

                // Alert renames produce three statements in order: insert the new event row if it
                // is absent, move user registrations to the new name, then delete the old event
                // row. Registrations are moved before the old row is deleted.
                if (commands.Alerts != null)
                {
                    var jsonFile = System.IO.Path.Combine(jsonDocFilePath, "Inserts", "op_Events.json");
                    if (!File.Exists(jsonFile))
                    {
                        messages.Add($"JSON file {jsonFile} cannot be found");
                    }
                    else
                    {
                        try
                        {
                            var tableSQL = GetInsertSQLForTable(jsonFile);
                            if (!string.IsNullOrWhiteSpace(tableSQL))
                            {
                                var insertLines = tableSQL.Split(new char[] { '\r', '\n' });
                                if (commands.Alerts.Renames?.Any() ?? false)
                                {
                                    foreach (var rename in commands.Alerts.Renames)
                                    {
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + rename.NewName + "'"));
                                        if (insertLine != null)
                                        {
                                            if (insertLine.TrimEnd().EndsWith("UNION ALL", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                insertLine = insertLine.TrimEnd();
                                                insertLine = insertLine.Substring(0, insertLine.Length - "UNION ALL".Length);
                                            }
                                            var sqlBuilder = new StringBuilder(128);
                                            sqlBuilder.AppendLine(insertLines.First());
                                            sqlBuilder.AppendLine(insertLine);
                                            sqlBuilder.AppendLine($@"WHERE NOT EXISTS(SELECT 1 FROM {WrapSQLObject("op_Events")} WHERE {WrapSQLObject("EventName")} = '{rename.NewName}')");
                                            commandList.Add(sqlBuilder.ToString());
                                            commandList.Add($@"UPDATE {WrapSQLObject("op_EventsUserRegistration")} SET {WrapSQLObject("EventName")} = '{rename.NewName}' WHERE {WrapSQLObject("EventName")} = '{rename.OldName}'");
                                            commandList.Add($@"DELETE FROM {WrapSQLObject("op_Events")} WHERE {WrapSQLObject("EventName")} = '{rename.OldName}'");
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find alert insert for '{rename.NewName}'");
                                        }
                                    }
                                }

                                if (commands.Alerts.Inserts?.Any() ?? false)
                                {
                                    foreach (var insert in commands.Alerts.Inserts)
                                    {
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + insert + "'"));
                                        if (insertLine != null)
                                        {
                                            if (insertLine.TrimEnd().EndsWith("UNION ALL", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                insertLine = insertLine.TrimEnd();
                                                insertLine = insertLine.Substring(0, insertLine.Length - "UNION ALL".Length);
                                            }
                                            var sqlBuilder = new StringBuilder(128);
                                            sqlBuilder.AppendLine(insertLines.First());
                                            sqlBuilder.AppendLine(insertLine);
                                            sqlBuilder.AppendLine($@"WHERE NOT EXISTS(SELECT 1 FROM {WrapSQLObject("op_Events")} WHERE {WrapSQLObject("EventName")} = '{insert}')");
                                            commandList.Add(sqlBuilder.ToString());
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find alert insert for '{insert}'");
                                        }
                                    }
                                }

                                if (commands.Alerts.Updates?.Any() ?? false)
                                {
                                    foreach (var update in commands.Alerts.Updates)
                                    {
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + update + "'"));
                                        if (insertLine != null)
                                        {
                                            // Collects the first two quoted values after "SELECT "
                                            // and ignores everything outside quotes, including the
                                            // N prefixes. For example "SELECT N'DiskFull', N'Disk
                                            // is full', 5" gives DiskFull and Disk is full. The
                                            // second value becomes the new EventDescription.
                                            var values = insertLine.Substring(7, insertLine.Length - 7).ToCharArray();
                                            var aLines = new List<string>();
                                            string currLine = string.Empty;
                                            bool inQuote = false;
                                            int i = 0;
                                            bool escapedQuote = false;
                                            foreach (var character in values)
                                            {
                                                // A doubled quote inside the text is an escaped apostrophe and stays
                                                // doubled, since the description goes back between quotes.
                                                if (escapedQuote)
                                                {
                                                    escapedQuote = false;
                                                }
                                                else if (character == '\'' && inQuote && i + 1 < values.Length && values[i + 1] == '\'')
                                                {
                                                    currLine += "''";
                                                    escapedQuote = true;
                                                }
                                                else if (character == '\'')
                                                {
                                                    if (inQuote)
                                                    {
                                                        aLines.Add(currLine);
                                                        currLine = string.Empty;
                                                        inQuote = false;
                                                    }
                                                    else
                                                    {
                                                        inQuote = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (inQuote)
                                                    {
                                                        currLine += character;
                                                    }
                                                }
                                                // i follows the position in values for the
                                                // look-ahead at i + 1 and advances on every
                                                // character, including the skipped second quote.
                                                i++;
                                                if (aLines.Count >= 2)
                                                    break;
                                            }
                                            if (aLines.Count >= 2)
                                            {
                                                commandList.Add($@"UPDATE {WrapSQLObject("op_Events")} SET {WrapSQLObject("EventDescription")} = '{aLines[1]}' WHERE {WrapSQLObject("EventName")} = '{update}'");
                                            }
                                            else
                                            {
                                                messages.Add($"Unable to parse configuration insert '{update}' for update");
                                            }
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find configuration insert for '{update}'");
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            messages.Add(ex.Message);
                        }
                    }

                    // Registrations for the deleted events are removed before the events
                    // themselves.
                    if (commands.Alerts.Deletes?.Any() ?? false)
                    {
                        var sqlBuilder = new StringBuilder(128);
                        if (commands.Alerts.Deletes.Count == 1)
                        {
                            sqlBuilder.Append($@"= '{commands.Alerts.Deletes[0]}'");
                        }
                        else
                        {
                            sqlBuilder.Append("IN (");
                            for (int i = 0; i < commands.Alerts.Deletes.Count; i++)
                            {
                                sqlBuilder.Append($"{(i == 0 ? string.Empty : ",")}'{commands.Alerts.Deletes[i]}'");
                            }
                            sqlBuilder.Append(")");
                        }
                        commandList.Add($@"DELETE FROM  {WrapSQLObject("op_EventsUserRegistration")} WHERE {WrapSQLObject("EventName")} {sqlBuilder.ToString()}");

                        commandList.Add($@"DELETE FROM  {WrapSQLObject("op_Events")} WHERE {WrapSQLObject("EventName")} {sqlBuilder.ToString()}");


                    }
                }

                // Only tasks marked IsCluster are seeded from nortalia_Tasks.json. Other new tasks
                // produce no statement.
                if (commands.Tasks?.New?.Where(t => t.IsCluster)?.Count() > 0)
                {
                    var jsonFile = System.IO.Path.Combine(jsonDocFilePath, "Inserts", "nortalia_Tasks.json");
                    if (!File.Exists(jsonFile))
                    {
                        messages.Add($"JSON file {jsonFile} cannot be found");
                    }
                    else
                    {
                        try
                        {
                            var tableSQL = GetInsertSQLForTable(jsonFile);
                            if (!string.IsNullOrWhiteSpace(tableSQL))
                            {
                                var insertLines = tableSQL.Split(new char[] { '\r', '\n' });
                                foreach (var task in commands.Tasks.New.Where(t => t.IsCluster))
                                {
                                    // Unlike the other lookups, this one matches N'<name>'
                                    // anywhere in the line, not only as the first value, and the
                                    // first matching line wins.
                                    var insertLine = insertLines.FirstOrDefault(l => l.Contains("N'" + task.Name + "'"));
                                    if (insertLine != null)
                                    {
                                        if (insertLine.TrimEnd().EndsWith("UNION ALL", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            insertLine = insertLine.TrimEnd();
                                            insertLine = insertLine.Substring(0, insertLine.Length - "UNION ALL".Length);
                                        }
                                        var sqlBuilder = new StringBuilder(128);
                                        sqlBuilder.AppendLine(insertLines.First());
                                        sqlBuilder.AppendLine(insertLine);
                                        // The guard checks TaskName, so an existing task of that
                                        // name is not inserted again.
                                        sqlBuilder.AppendLine($@"WHERE NOT EXISTS(SELECT 1 FROM {WrapSQLObject("nortalia_Tasks")} WHERE {WrapSQLObject("TaskName")} = '{task.Name}')");
                                        commandList.Add(sqlBuilder.ToString());
                                    }
                                    else
                                    {
                                        messages.Add($"Unable to find cluster task insert for '{task.Name}'");
                                    }
                                }
                            }
                        }
                        catch (Exception ex) 
                        {
                            messages.Add(ex.Message);
                        }
                    }
                }
                if (commands.HealthChecks != null)
                {
                    // The Pulse database keeps health checks in nortalia_SystemHealthChecks. Every
                    // other identifier uses op_SystemHealthChecks, and this choice also selects
                    // which JSON file is read.
                    var table = dbIdentifier == "Pulse" ? "nortalia_SystemHealthChecks" : "op_SystemHealthChecks";
                    var jsonFile = System.IO.Path.Combine(jsonDocFilePath, "Inserts", $"{table}.json");
                    if (!File.Exists(jsonFile))
                    {
                        messages.Add($"JSON file {jsonFile} cannot be found");
                    }
                    else
                    {
                        try
                        {
                            var tableSQL = GetInsertSQLForTable(jsonFile);
                            if (!string.IsNullOrWhiteSpace(tableSQL))
                            {
                                var insertLines = tableSQL.Split(new char[] { '\r', '\n' });

                                if (commands.HealthChecks.Inserts?.Any() ?? false)
                                {
                                    foreach (var insert in commands.HealthChecks.Inserts)
                                    {
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + insert + "'"));
                                        if (insertLine != null)
                                        {
                                            if (insertLine.TrimEnd().EndsWith("UNION ALL", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                insertLine = insertLine.TrimEnd();
                                                insertLine = insertLine.Substring(0, insertLine.Length - "UNION ALL".Length);
                                            }
                                            var sqlBuilder = new StringBuilder(128);
                                            sqlBuilder.AppendLine(insertLines.First());
                                            sqlBuilder.AppendLine(insertLine);
                                            sqlBuilder.AppendLine($@"WHERE NOT EXISTS(SELECT 1 FROM {WrapSQLObject(table)} WHERE {WrapSQLObject("Name")} = '{insert}')");
                                            commandList.Add(sqlBuilder.ToString());
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find healthcheck insert for '{insert}'");
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex) 
                        {
                            messages.Add(ex.Message);
                        }
                    }

                    // These deletes are produced whether or not the JSON file exists, against the
                    // same table chosen above.
                    if (commands.HealthChecks.Deletes?.Any() ?? false)
                    {
                        var sqlBuilder = new StringBuilder(128);
                        sqlBuilder.Append($@"DELETE FROM  {WrapSQLObject(table)} WHERE {WrapSQLObject("Name")} ");
                        if (commands.HealthChecks.Deletes.Count == 1)
                        {
                            sqlBuilder.Append($@"= '{commands.HealthChecks.Deletes[0]}'");
                        }
                        else
                        {
                            sqlBuilder.Append("IN (");
                            for (int i = 0; i < commands.HealthChecks.Deletes.Count; i++)
                            {
                                sqlBuilder.Append($"{(i == 0 ? string.Empty : ",")}'{commands.HealthChecks.Deletes[i]}'");
                            }
                            sqlBuilder.Append(")");
                        }
                        commandList.Add(sqlBuilder.ToString());
                    }
                }

                // Task deletes run regardless of the cluster-task insert step or whether
                // nortalia_Tasks.json exists.
                if (commands.Tasks?.Deletes?.Any() ?? false)
                {
                    // Each task name gets its own DELETE rather than one IN list.
                    foreach(var taskDelete in commands.Tasks.Deletes)
                    {
                        commandList.Add($"Delete from {WrapSQLObject("nortalia_Tasks")} Where {WrapSQLObject("TaskName")} = '{taskDelete}'");
                    }
                }

                if (commands.HouseKeepers != null)
                {
                    var jsonFile = System.IO.Path.Combine(jsonDocFilePath, "Inserts", "op_Housekeepers.json");
                    if (!File.Exists(jsonFile))
                    {
                        messages.Add($"JSON file {jsonFile} cannot be found");
                    }
                    else
                    {
                        try
                        {
                            var tableSQL = GetInsertSQLForTable(jsonFile);
                            if (!string.IsNullOrWhiteSpace(tableSQL))
                            {
                                var insertLines = tableSQL.Split(new char[] { '\r', '\n' });
                                if (commands.HouseKeepers.Inserts?.Any() ?? false)
                                {
                                    foreach (var insert in commands.HouseKeepers.Inserts)
                                    {
                                        var insertLine = insertLines.FirstOrDefault(l => l.StartsWith("SELECT N'" + insert + "'"));
                                        if (insertLine != null)
                                        {
                                            if (insertLine.TrimEnd().EndsWith("UNION ALL", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                insertLine = insertLine.TrimEnd();
                                                insertLine = insertLine.Substring(0, insertLine.Length - "UNION ALL".Length);
                                            }
                                            var sqlBuilder = new StringBuilder(128);
                                            sqlBuilder.AppendLine(insertLines.First());
                                            sqlBuilder.AppendLine(insertLine);
                                            sqlBuilder.AppendLine($@"WHERE NOT EXISTS(SELECT 1 FROM {WrapSQLObject("op_Housekeepers")} WHERE {WrapSQLObject("Name")} = '{insert}')");
                                            commandList.Add(sqlBuilder.ToString());
                                        }
                                        else
                                        {
                                            messages.Add($"Unable to find housekeeper insert for '{insert}'");
                                        }
                                    }
                                }
                                // Unlike the other sections, housekeeper deletes are inside the
                                // file-exists and non-empty-SQL branch, so they are produced only
                                // when op_Housekeepers.json is present and generates SQL.
                                if(commands.HouseKeepers.Deletes?.Any() ?? false)
                                {
                                    foreach (var hkDeletes in commands.HouseKeepers.Deletes)
                                    {
                                        commandList.Add($"Delete from {WrapSQLObject("op_Housekeepers")} Where {WrapSQLObject("Name")} = '{hkDeletes}'");
                                    }
                                }
                            }
                        }
                        catch (Exception ex) 
                        {
                            messages.Add(ex.Message);
                        }
                    }
                }

                // Skipped in dev mode. Clears all plugin rows, then assembly rows with a non-empty
                // AssemblyName, then rows whose FileName ends in .config. Under SQL comparison
                // rules a NULL AssemblyName does not satisfy <> '', so such rows remain unless
                // their file name ends in .config.
                if ((commands.Cluster?.ClearPlugins ?? false) && !isDevMode) 
                {
                    commandList.Add($"Delete from {WrapSQLObject("op_Plugins")}");
                    commandList.Add($"Delete from {WrapSQLObject("op_PlugInAssemblies")} Where {WrapSQLObject("AssemblyName")} <> ''");
                    commandList.Add($"Delete from {WrapSQLObject("op_PlugInAssemblies")} Where {WrapSQLObject("FileName")} LIKE  '%.config'");
                }

                // Post-upgrade scripts come from the same Upgrades folder as the pre-upgrade
                // scripts and are appended last, after all generated statements.
                if (commands.PostUpgradeScripts?.Count > 0)
                {
                    foreach (var postUpgradeScript in commands.PostUpgradeScripts)
                    {
                        var sqlCommands = ParseSQLFile(new DBScript(System.IO.Path.Combine(sqlRootFilePath, "Upgrades"), postUpgradeScript + ".sql"));
                        commandList.AddRange(sqlCommands);
                    }
                }

                return commandList;      
            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Query text run by GetOnlineClients. Its first result set is what that method returns.
        /// </summary>
        protected abstract string GetSQL_OnlineClients { get; }

        public abstract void SetDatabaseSettingsFromConnectionString(string connectionString, ConnectionStringParameters dbParams);

        public abstract bool IsRetryException(Exception ex);

        /// <summary>
        /// Extracts the first five values from one generated row line, counting quoted text and
        /// bare NULL only. For example "SELECT N'Timeout', N'Wait', N'General', NULL,
        /// N'&lt;info/&gt;'" gives Timeout, Wait, General, NULL and &lt;info/&gt;. Unquoted values
        /// such as numbers or true are skipped, so the positions callers use count only text and
        /// NULL columns.
        /// </summary>
        private static List<string> ParseConfigurationInsertLine(string insertLine)
        {
            var values = insertLine.Substring(7, insertLine.Length - 7).ToCharArray();
            var aLines = new List<string>();
            string currLine = string.Empty;
            bool inQuote = false;
            int i = 0;
            // Characters before this index are ignored. It is used to skip the second quote of a
            // doubled pair and the last three letters of NULL.
            int skipTill = 0;
            foreach (var character in values)
            {
                if (i >= skipTill)
                {
                    // A quote closes the current value if one is open, otherwise opens one. A
                    // doubled quote inside a value (an escaped apostrophe) stays in the value,
                    // still doubled, since callers put the value back between quotes.
                    if (character == '\'' && inQuote && i + 1 < values.Length && values[i + 1] == '\'')
                    {
                        currLine += "''";
                        skipTill = i + 2;
                    }
                    else if (character == '\'')
                    {
                        if (inQuote)
                        {
                            aLines.Add(currLine);
                            currLine = string.Empty;
                            inQuote = false;
                        }
                        else
                        {
                            inQuote = true;
                        }
                    }
                    else
                    {
                        if (inQuote)
                        {                            
                            currLine += character;
                        }
                        else if (character == 'N')
                        {                            
                            // NULL is recognised only outside quotes. The N of an N'...' prefix is
                            // followed by a quote, so it does not match. The offset of 7 maps back
                            // from values to insertLine, and the bound keeps Substring within the
                            // line.
                            if ((i + 4 <= values.Length) && (insertLine.Substring(7 + i, 4) == "NULL"))
                            {
                                aLines.Add("NULL");
                                skipTill = i + 4;
                            }
                        }
                    }
                }
                i++;
                // Parsing stops after five values, and the rest of the line is never read.
                if (aLines.Count >= 5)
                    break;
            }
            return aLines;
        }
    }
}
