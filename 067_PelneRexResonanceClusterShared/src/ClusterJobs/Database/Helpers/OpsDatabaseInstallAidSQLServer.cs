/*
 * Supplies the SQL Server dialect for a shared database install and upgrade helper by overriding
 * its base-class hooks. The inherited DatabaseType selects between plain SQL Server, Azure SQL
 * Database, Amazon RDS and Google Cloud SQL wherever connection strings, setup scripts or retry
 * rules differ. Connection strings are built for the master catalog or a named database, and can
 * also be parsed back into connection parameters. The class picks the ordered setup script files
 * with their text replacements and creates the SqlClient connection, command and adapter objects.
 * The remaining members emit T-SQL fragments for existence checks, guarded schema changes, stored
 * procedure replacement and column type and default clauses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.Exceptions;
using System.Data;
using System.Data.Common;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    public class OpsDatabaseInstallAidSQLServer : OpsDatabaseInstallAidBase
    {
        /// <summary>
        /// Names the SqlClient provider, which matches the SqlConnection, SqlCommand and
        /// SqlDataAdapter types this class creates.
        /// </summary>
        public override string ProviderName { get => "Microsoft.Data.SqlClient"; }

        /// <summary>
        /// Builds a connection string to the master catalog, using a different format for each
        /// DatabaseType. An unmatched type, or Google Cloud SQL without credentials, leaves the
        /// result as an empty string.
        /// </summary>
        public override string GetMasterConnectionString(DatabaseConnectionParameters opsDatabase)
        {
            string connectionString = string.Empty;
            if (DatabaseType == OpDatabaseType.SQLServer)
            {
                // Plain SQL Server goes through SqlConnectionStringBuilder, which quotes any value
                // that contains separators, instead of the hand-built strings used in the other
                // branches.
                SqlConnectionStringBuilder connstring = new SqlConnectionStringBuilder();
                if (opsDatabase.IsUsingCredentials)
                {
                    connstring.IntegratedSecurity = false;
                    connstring.UserID = opsDatabase.Username;
                    connstring.Password = opsDatabase.Password;
                }
                else
                {
                    connstring.IntegratedSecurity = true;
                }

                connstring.DataSource = opsDatabase.Server;
                connstring.InitialCatalog = "master";
                // The stored Encrypt setting is turned into the builder's encryption option by an
                // explicit cast, and SQLServerSettings is read directly on this path.
                connstring.Encrypt = (SqlConnectionEncryptOption)opsDatabase.SQLServerSettings.Encrypt;
                connstring.TrustServerCertificate = opsDatabase.SQLServerSettings.TrustServerCertificate;

                connectionString = connstring.ToString();
            }
            else if (DatabaseType == OpDatabaseType.AzureSQLDatabase)
            {
                if (opsDatabase.IsUsingCredentials)
                {
                    // Connection Timeout=0 makes SqlClient wait without limit for a connection.
                    // Encrypt and TrustServerCertificate are written from the settings' own text
                    // forms.
                    connectionString = $"Server={opsDatabase.Server};Database=master;User ID={opsDatabase.Username};Password={opsDatabase.Password};Trusted_Connection=False;Encrypt={opsDatabase.SQLServerSettings.Encrypt};Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings.TrustServerCertificate};";
                }
                else
                {
                    // https://learn.microsoft.com/en-us/azure/azure-sql/database/authentication-aad-overview?view=azuresql#on-azure-app-service
                    string authType = opsDatabase.SQLServerSettings.AzureSQLAuthentication;
                    // A blank or missing AzureSQLAuthentication falls back to managed identity, so
                    // no user name or password ends up in the string.
                    if (string.IsNullOrWhiteSpace(authType))
                    {
                        authType = "Active Directory Managed Identity";
                    }
                    // ConnectRetryCount=3 and ConnectRetryInterval=10 let SqlClient reconnect an
                    // idle broken connection up to three times, ten seconds apart, on top of the
                    // unlimited open timeout.
                    connectionString = $"Server={opsDatabase.Server};Database=master;Encrypt={opsDatabase.SQLServerSettings.Encrypt};Authentication={authType};Connection Timeout=0;ConnectRetryCount=3;ConnectRetryInterval=10;TrustServerCertificate={opsDatabase.SQLServerSettings.TrustServerCertificate};";
                }
            }
            else if (DatabaseType == OpDatabaseType.AmazonRDSSQL)
            {
                if (opsDatabase.IsUsingCredentials)
                {
                    // On RDS encryption is forced on whatever the settings say. The "== true"
                    // comparison makes a missing SQLServerSettings yield
                    // TrustServerCertificate=False instead of throwing.
                    connectionString = $"Server={opsDatabase.Server};Database=master;User ID={opsDatabase.Username};Password={opsDatabase.Password};Trusted_Connection=False;Encrypt=True;Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings?.TrustServerCertificate == true};";
                }
                else
                {
                    // The interpolated "master" literal produces Database=master. Windows
                    // authentication is requested through both Integrated Security and
                    // Trusted_Connection.
                    connectionString = $"Server={opsDatabase.Server};Database={"master"};Integrated Security=True;Trusted_Connection=True;Encrypt=True;Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings?.TrustServerCertificate == true};";
                }
            }
            else if (DatabaseType == OpDatabaseType.GoogleCloudSQL)
            {
                // Only the credentials form exists for Google Cloud SQL; without credentials this
                // method returns the empty string.
                if (opsDatabase.IsUsingCredentials)
                {
                    connectionString = $"Server={opsDatabase.Server};Database=master;User ID={opsDatabase.Username};Password={opsDatabase.Password};Trusted_Connection=False;Encrypt=True;Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings?.TrustServerCertificate == true};";
                }
            }

            return connectionString;
        }

        /// <summary>
        /// Same per-type branching as GetMasterConnectionString, but aimed at a named database,
        /// optionally suffixed, for administrative work.
        /// </summary>
        public override string GetSysAdminConnectionString(
            DatabaseConnectionParameters opsDatabase,
            string databaseName,
            bool isInteractionDB,
            string databaseNameSuffix
            )
        {
            // Despite its name, connectionString holds the target database name here. For example
            // databaseName "Ops", isInteractionDB true and suffix "EU" give "Ops_EU"; a false flag
            // or an empty suffix keeps "Ops".
            string connectionString = databaseName;
            if (isInteractionDB && !string.IsNullOrEmpty(databaseNameSuffix))
            {
                connectionString = databaseName + "_" + databaseNameSuffix;
            }

            // Assigning fresh settings changes the caller's opsDatabase object. It lets every
            // branch below read SQLServerSettings without null checks.
            if (opsDatabase.SQLServerSettings == null)
            {
                opsDatabase.SQLServerSettings = new SQLServerSettings();
            }

            string connectionStr = string.Empty;
            if (DatabaseType == OpDatabaseType.SQLServer)
            {
                SqlConnectionStringBuilder connstring = new SqlConnectionStringBuilder();
                if (opsDatabase.IsUsingCredentials)
                {
                    connstring.IntegratedSecurity = false;
                    connstring.UserID = opsDatabase.Username;
                    connstring.Password = opsDatabase.Password;
                }
                else
                {
                    connstring.IntegratedSecurity = true;
                }

                connstring.DataSource = opsDatabase.Server;
                connstring.InitialCatalog = connectionString;
                connstring.Encrypt = (SqlConnectionEncryptOption)opsDatabase.SQLServerSettings.Encrypt;
                connstring.TrustServerCertificate = opsDatabase.SQLServerSettings.TrustServerCertificate;

                // ConnectionString returns the same text the master method gets from ToString.
                connectionStr = connstring.ConnectionString;
            }
            else if (DatabaseType == OpDatabaseType.AzureSQLDatabase)
            {
                if (opsDatabase.IsUsingCredentials)
                {
                    connectionStr = $"Server={opsDatabase.Server};Database={connectionString};User ID={opsDatabase.Username};Password={opsDatabase.Password};Trusted_Connection=False;Encrypt={opsDatabase.SQLServerSettings.Encrypt};Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings.TrustServerCertificate};";
                }
                else
                {
                    // https://learn.microsoft.com/en-us/azure/azure-sql/database/authentication-aad-overview?view=azuresql#on-azure-app-service
                    string authType = opsDatabase.SQLServerSettings.AzureSQLAuthentication;
                    if (string.IsNullOrWhiteSpace(authType))
                    {
                        authType = "Active Directory Managed Identity";
                    }
                    connectionStr = $"Server={opsDatabase.Server};Database={connectionString};Encrypt={opsDatabase.SQLServerSettings.Encrypt};Authentication={authType};Connection Timeout=0;ConnectRetryCount=3;ConnectRetryInterval=10;TrustServerCertificate={opsDatabase.SQLServerSettings.TrustServerCertificate};";
                }
            }
            else if (DatabaseType == OpDatabaseType.AmazonRDSSQL)
            {
                if (opsDatabase.IsUsingCredentials)
                {
                    // SQLServerSettings is non-null at this point, so TrustServerCertificate is
                    // read directly, unlike the null-tolerant form in the master method.
                    // Encryption is still forced on.
                    connectionStr = $"Server={opsDatabase.Server};Database={connectionString};User ID={opsDatabase.Username};Password={opsDatabase.Password};Trusted_Connection=False;Encrypt=True;Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings.TrustServerCertificate};";
                }
                else
                {
                    connectionStr = $"Server={opsDatabase.Server};Database={connectionString};Integrated Security=True;Trusted_Connection=True;Encrypt=True;Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings.TrustServerCertificate};";
                }
            }
            else if (DatabaseType == OpDatabaseType.GoogleCloudSQL)
            {
                if (opsDatabase.IsUsingCredentials)
                {
                    // Unlike the master method, this Google branch takes Encrypt from the settings
                    // rather than forcing True.
                    connectionStr = $"Server={opsDatabase.Server};Database={connectionString};User ID={opsDatabase.Username};Password={opsDatabase.Password};Trusted_Connection=False;Encrypt={opsDatabase.SQLServerSettings.Encrypt};Connection Timeout=0;TrustServerCertificate={opsDatabase.SQLServerSettings.TrustServerCertificate};";
                }
            }

            return connectionStr;
        }

        /// <summary>
        /// Reverses the connection-string builders: it fills dbParams from an existing SQL Server
        /// connection string. The builder constructor throws ArgumentException on malformed input.
        /// </summary>
        public override void SetDatabaseSettingsFromConnectionString(string connectionString, ConnectionStringParameters dbParams)
        {
            SqlConnectionStringBuilder connstring = new SqlConnectionStringBuilder(connectionString);

            dbParams.Server = connstring.DataSource;
            // The database name is always set to this fixed value; any Initial Catalog in the
            // parsed string is ignored.
            dbParams.DatabaseName = "Pulse";
            if (connstring.IntegratedSecurity)
            {
                dbParams.IsUsingCredentials = false;
            }
            else
            {
                // Any mode other than these four directory-based ones counts as using credentials.
                // For example "Authentication=Active Directory Managed Identity" gives false,
                // while plain "User ID=x;Password=y" (authentication not specified) gives true.
                dbParams.IsUsingCredentials = connstring.Authentication != SqlAuthenticationMethod.ActiveDirectoryIntegrated
                    && connstring.Authentication != SqlAuthenticationMethod.ActiveDirectoryServicePrincipal
                    && connstring.Authentication != SqlAuthenticationMethod.ActiveDirectoryDeviceCodeFlow
                    && connstring.Authentication != SqlAuthenticationMethod.ActiveDirectoryManagedIdentity;
            }

            // Without credentials, Username and Password on dbParams are left as they were rather
            // than cleared.
            if (dbParams.IsUsingCredentials)
            {
                dbParams.Username = connstring.UserID;
                dbParams.Password = connstring.Password;
            }
        }

        /// <summary>
        /// Returns the ordered scripts that create a database. Outside Azure a login script comes
        /// first, then exactly one CREATE DATABASE variant. Azure gets only its own create script.
        /// </summary>
        public override List<DBScript> GetCreateDatabaseScriptFileNames(
            string folderPath,
            CreateDatabaseArguments dbArgs)
        {
            List<DBScript> scripts = new List<DBScript>();

            // The {dbsuffix} and {dbname} entries are added only when their values are non-blank,
            // so otherwise those placeholders stay in the script text. This dictionary is handed
            // to the default and Azure create scripts.
            Dictionary<string, string> replaceString = new Dictionary<string, string>();
            if (!string.IsNullOrWhiteSpace(dbArgs.InstallDatabaseSuffix))
            {
                replaceString.Add("{dbsuffix}", dbArgs.InstallDatabaseSuffix);
            }

            if (!string.IsNullOrWhiteSpace(dbArgs.CreateDatabaseName))
            {
                replaceString.Add("{dbname}", dbArgs.CreateDatabaseName);
            }

            // Without custom service credentials a non-Azure server gets the network-service login
            // script. The else branch covers custom credentials, and Azure gets no login script at
            // all.
            if (DatabaseType != OpDatabaseType.AzureSQLDatabase
                && !dbArgs.IsUsingCustomServiceCredentials)
            {
                scripts.Add(new DBScript(folderPath, "Login Network Service.sql"));
            }
            else if (DatabaseType != OpDatabaseType.AzureSQLDatabase)
            {
                DBScript loginScript = new DBScript(folderPath, "Login Custom.sql");
                if (dbArgs.IsUsingDBCreds)
                {
                    // Each entry maps text in the script file to the value that replaces it, here
                    // the placeholder login name and password.
                    loginScript.ReplaceStrings.Add("ResonanceUser", dbArgs.DBUsername);
                    loginScript.ReplaceStrings.Add("ResonancePassword", dbArgs.DBPassword);
                }
                else
                {
                    // When the custom account is not a database login, the password clause is
                    // rewritten to FROM WINDOWS. This turns the script's SQL login into a Windows
                    // login with the same default database and language.
                    loginScript.ReplaceStrings.Add("WITH PASSWORD=N'ResonancePassword', DEFAULT_DATABASE=[master], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION = OFF, CHECK_POLICY = OFF", $"FROM WINDOWS WITH DEFAULT_DATABASE=[master], DEFAULT_LANGUAGE=[us_english]");
                }
                scripts.Add(loginScript);
            }

            if (DatabaseType != OpDatabaseType.AzureSQLDatabase
                && dbArgs.UseCustomDataFolder)
            {
                // With a custom data folder, the default SQL Server data path in the script is
                // replaced. The name and suffix placeholders are copied into this script's own
                // ReplaceStrings.
                DBScript createScript2 = new DBScript(folderPath, "CREATE DATABASE.sql", true);
                createScript2.ReplaceStrings.Add(@"C:\Program Files\Microsoft SQL Server\MSSQL.1\MSSQL\Data", dbArgs.CustomDataFolder);
                if (!string.IsNullOrWhiteSpace(dbArgs.InstallDatabaseSuffix))
                {
                    createScript2.ReplaceStrings.Add("{dbsuffix}", dbArgs.InstallDatabaseSuffix);
                }

                if (!string.IsNullOrWhiteSpace(dbArgs.CreateDatabaseName))
                {
                    createScript2.ReplaceStrings.Add("{dbname}", dbArgs.CreateDatabaseName);
                }

                scripts.Add(createScript2);
            }
            else if (DatabaseType != OpDatabaseType.AzureSQLDatabase)
            {
                // The initializer swaps in the shared replaceString dictionary. Only one create
                // script is added per call, so no other script in this list holds that same
                // instance.
                scripts.Add(new DBScript(folderPath, "CREATE DATABASE Default.sql", true) { ReplaceStrings = replaceString });
            }
            else
            {
                scripts.Add(new DBScript(folderPath, "Azure SQLDatabase CREATE DATABASE.sql", true) { ReplaceStrings = replaceString });
            }

            return scripts;
        }

        /// <summary>
        /// Lists the scripts run after creation: a database user script, then a role membership
        /// script. Both are flagged IgnoreError, and Azure gets an empty list.
        /// </summary>
        public override List<DBScript> GetPostCreateDatabaseScriptFileNames(
            string folderPath,
            CreateDatabaseArguments dbArgs)
        {
            List<DBScript> scripts = new List<DBScript>();
            if (DatabaseType != OpDatabaseType.AzureSQLDatabase
                && !dbArgs.IsUsingCustomServiceCredentials)
            {
                scripts.Add(new DBScript(folderPath, "WCFService.user.sql") { IgnoreError = true });
            }
            else if (DatabaseType != OpDatabaseType.AzureSQLDatabase)
            {
                DBScript wcfServiceScript = new DBScript(folderPath, "ResonanceUser.user.sql") { IgnoreError = true };
                if (dbArgs.IsUsingDBCreds)
                {
                    wcfServiceScript.ReplaceStrings.Add("ResonanceUser", dbArgs.DBUsername);
                }
                else
                {
                    // Without database credentials, the standardized service account name fills
                    // the user placeholder.
                    wcfServiceScript.ReplaceStrings.Add("ResonanceUser", dbArgs.ServiceCredentialsUsernameStandardized);
                }
                scripts.Add(wcfServiceScript);
            }

            if (DatabaseType != OpDatabaseType.AzureSQLDatabase
                && !dbArgs.IsUsingCustomServiceCredentials)
            {
                scripts.Add(new DBScript(folderPath, "Role Memberships Network Service.sql") { IgnoreError = true });
            }
            else if (DatabaseType != OpDatabaseType.AzureSQLDatabase)
            {
                DBScript roleMemberScript = new DBScript(folderPath, "Role Memberships Custom.sql") { IgnoreError = true };
                if (dbArgs.IsUsingDBCreds)
                {
                    roleMemberScript.ReplaceStrings.Add("ResonanceUser", dbArgs.DBUsername);
                }
                else
                {
                    // Uses the same name choice as the user script above, so the role memberships
                    // name the account that script created.
                    roleMemberScript.ReplaceStrings.Add("ResonanceUser", dbArgs.ServiceCredentialsUsernameStandardized);
                }
                scripts.Add(roleMemberScript);
            }

            return scripts;
        }

        /// <summary>
        /// SQL Server connection strings carry no prefix to strip, so the input is returned
        /// unchanged.
        /// </summary>
        public override string RemoveConnectionPrefix(string connectionString)
        {
            return connectionString;
        }

        public override IDbConnection GetConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }

        public override IDbCommand GetCommand(IDbConnection connection, string commandSQL)
        {
            // The "as" cast yields null for a connection that is not a SqlConnection, so the
            // command is then created without a connection.
            return new SqlCommand(commandSQL, connection as SqlConnection);
        }

        public override IDbDataAdapter GetDataAdapter(IDbCommand command)
        {
            // This direct cast throws InvalidCastException if the command is not a SqlCommand.
            return new SqlDataAdapter((SqlCommand)command);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a T-SQL '...' literal, turning O'Brien
        /// into O''Brien. Null stays null and interpolates as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Each existence query returns a single COUNT(*) value, which is zero when no match is
        /// found.
        /// </summary>
        protected override string GetSQL_DatabaseExists(string dbName)
        {
            return $"SELECT COUNT(*) FROM sys.databases WHERE name = '{EscapeSqlLiteral(dbName)}'";
        }

        protected override string GetSQL_TableExists(string tablename, string schema)
        {
            return $"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '{EscapeSqlLiteral(schema)}' AND  TABLE_NAME = '{EscapeSqlLiteral(tablename)}'";
        }

        protected override string GetSQL_ProcedureExists(string schema, string procedureName)
        {
            // object_id takes the schema and procedure as one escaped "schema.name" string, and
            // OBJECTPROPERTY limits matches to stored procedures.
            return $"SELECT COUNT(*) FROM dbo.sysobjects where id = object_id(N'{EscapeSqlLiteral(schema)}.{EscapeSqlLiteral(procedureName)}') and OBJECTPROPERTY(id, N'IsProcedure') = 1";
        }

        protected override string GetSQL_PluginExists(string schema, string pluginName)
        {
            // The schema goes into brackets, and the plug-in file name is compared as an escaped
            // literal.
            return $"SELECT COUNT(*) FROM [{schema}].[op_PlugInAssemblies] where [FileName] = '{EscapeSqlLiteral(pluginName)}'";
        }

        protected override string GetSQL_UsernameExists(string schema, string username)
        {
            return $"SELECT COUNT(*) FROM [{schema}].[aspnet_Users] where [UserName] = '{EscapeSqlLiteral(username)}'";
        }

        protected override string GetSQL_TableHasRows(string tablename, string schema)
        {
            // Counts every row of the bracketed table in the given schema.
            return $"SELECT COUNT(*) FROM [{schema}].[{tablename}]";
        }

        protected override string GetSQL_OnlineClients
        {
            get
            {
                // Reads each client's operational and audit connection strings, keeping both
                // Installed and Offline clients.
                return "Select [OperationalConnection], [AuditConnection], [Name] From dbo.nortalia_Clients Where [Status] IN ('Installed','Offline')";
            }
        }

        /// <summary>
        /// Decides whether a failure is worth retrying. Only a SqlException whose Number is in the
        /// list qualifies, and null or any other exception type gives false.
        /// </summary>
        public override bool IsRetryException(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            var retryNumbers = new List<int> { -2, 2, 233, 1204, 4060, 18452 };
            // Azure and RDS add more error numbers. For example a SqlException with Number 40613
            // is retried on Azure but not on plain SQL Server.
            if (DatabaseType == OpDatabaseType.AzureSQLDatabase || DatabaseType == OpDatabaseType.AmazonRDSSQL)
            {
                retryNumbers.AddRange(new List<int> { 4060, 10928, 10929, 40197, 40501, 40544, 40549, 40550, 40551, 40552, 40553, 40613 });
            }

            if (ex is SqlException ex2 && retryNumbers.Contains(ex2.Number))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Never rejects a server version: it ignores the connection, sets no message and returns
        /// true.
        /// </summary>
        public override bool IsVersionSupported(IDbConnection connection, out InfoMessage message)
        {
            message = null;
            return true;
        }

        protected override string WrapSQLObject(string item)
        {
            // Wraps an identifier in brackets, so Order becomes [Order].
            return "[" + item + "]";
        }

        protected override string SQL_Upgrade_CreateTableIfNotExists(CreateTableConfig tableDoc)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            // A T-SQL IF without BEGIN guards only the next statement, so the generated CREATE
            // TABLE must be a single statement. The lookup matches on table name only, in any
            // schema.
            sql.AppendLine($"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES WITH(NOLOCK) WHERE TABLE_NAME = '{tableDoc.table}')");
            sql.Append(ConvertCreateTableDocToSQL(tableDoc));
            return sql.ToString();
        }

        protected override string SQL_Upgrade_UpdatePrimaryKey(
            CreateTableConfig tableDoc,
            string oldKeyName,
            bool alterDataTypes)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            // The whole replacement runs only when the old primary key constraint exists on this
            // table. If it is missing, nothing changes and the new key is not added either.
            sql.AppendLine($"IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS A INNER JOIN INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE B ON A.CONSTRAINT_NAME = B.CONSTRAINT_NAME  WHERE A.CONSTRAINT_TYPE='PRIMARY KEY' AND A.TABLE_NAME = '{tableDoc.table}' AND B.CONSTRAINT_NAME = '{oldKeyName}')");
            sql.AppendLine("BEGIN");
            sql.AppendLine($"ALTER TABLE {tableDoc.table} DROP CONSTRAINT {oldKeyName}");

            // Also alter the existing data types for the primary key columns to the new values.
            if (alterDataTypes)
            {
                // Each key field's definition is found by a case-insensitive name match. Key
                // fields with no matching definition are skipped.
                foreach (var f in tableDoc.primaryKey.fields)
                {
                    var columnDefinition = tableDoc.fields.FirstOrDefault(f2 => f2.field.Equals(f.field, StringComparison.InvariantCultureIgnoreCase));
                    if (columnDefinition != null)
                    {
                        sql.AppendLine($"ALTER TABLE [dbo].[{tableDoc.table}] ALTER COLUMN {ConvertCreateTableFieldDocToSQL(columnDefinition, false, true)}");
                    }
                }
            }

            // An empty option string from a null isClustered leaves the choice to SQL Server's
            // default.
            sql.Append($"ALTER TABLE {tableDoc.table} ADD CONSTRAINT {tableDoc.primaryKey.name} PRIMARY KEY {GetCreateTablePrimaryKeyOptions(tableDoc.primaryKey)}");
            sql.Append("(");
            foreach (var p in tableDoc.primaryKey.fields)
            {
                // A comma follows every field except the last. For example Id ascending and Ver
                // with no direction give ([Id] ASC,[Ver]).
                sql.Append($"{GetCreateTableKeyString(p)}{(p != tableDoc.primaryKey.fields.Last() ? "," : string.Empty)}");
            }

            sql.AppendLine(")");

            sql.AppendLine("END");
            return sql.ToString();
        }

        /// <summary>
        /// Adds a column only when it is missing, and optionally back-fills it from another column
        /// inside the same BEGIN...END block.
        /// </summary>
        protected override string SQL_Upgrade_AddColumnIfNotExists(SQLColumnItem item, CreateTableField columnSQL)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            sql.AppendLine($"IF NOT EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WITH(NOLOCK) WHERE TABLE_NAME = '{item.Table}' AND COLUMN_NAME = '{item.Column}')");
            sql.AppendLine($"BEGIN");

            sql.AppendLine($"   ALTER TABLE [dbo].[{item.Table}] Add {ConvertCreateTableFieldDocToSQL(columnSQL, false, false)}");

            if (!string.IsNullOrWhiteSpace(item.UpdateFrom))
            {
                var updateFrom = $"[{item.UpdateFrom}]";
                if (!string.IsNullOrWhiteSpace(item.UpdateFunction))
                {
                    // Apply a function to the data from the "update from" column
                    updateFrom = string.Format(item.UpdateFunction, updateFrom);
                }
                // The UPDATE runs through sp_executesql because a batch that names a column added
                // in that same batch fails to compile. Dynamic SQL delays compiling until after
                // the ALTER has run.
                sql.AppendLine($"   DECLARE @sql NVARCHAR(2048) = 'UPDATE [dbo].[{item.Table}] SET [{item.Column}] = {updateFrom};'");
                sql.AppendLine($"   EXEC sys.sp_executesql @stmt = @sql;");
            }

            sql.AppendLine("END");
            return sql.ToString();
        }

        protected override string SQL_Upgrade_DropColumnIfExists(SQLColumnItem item)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            // The IF guards only the single DROP COLUMN statement that follows it.
            sql.AppendLine($"IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WITH(NOLOCK) WHERE TABLE_NAME = '{item.Table}' AND COLUMN_NAME = '{item.Column}')");
            sql.AppendLine($"ALTER TABLE [dbo].[{item.Table}] Drop Column [{item.Column}]");
            return sql.ToString();
        }


        protected override string SQL_Upgrade_ModifyColumn(SQLColumnItem item, CreateTableField columnSQL)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            // Not guarded: the column must already exist, or the ALTER fails.
            sql.AppendLine($"ALTER TABLE [dbo].[{item.Table}] ALTER COLUMN {ConvertCreateTableFieldDocToSQL(columnSQL, false, true)}");
            return sql.ToString();
        }

        protected override string SQL_Upgrade_CreateIndexIfNotExists(string tableName, KeyConstraint sqlCreateIndex)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            // sys.indexes is matched by index name alone, so a same-named index on another table
            // also counts as existing.
            sql.AppendLine($"IF NOT EXISTS (SELECT name FROM sys.indexes WITH (NOLOCK) WHERE name = '{sqlCreateIndex.name}')");
            sql.Append(ConvertCreateIndexDocToSQL(tableName, sqlCreateIndex));
            return sql.ToString();
        }

        protected override string SQL_Upgrade_DropIndexIfExists(string tableName, string indexName)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            sql.AppendLine($"IF EXISTS (SELECT name FROM sys.indexes WITH (NOLOCK) WHERE name = '{indexName}')");
            // Uses the same name-only check, while the DROP names the table explicitly.
            sql.AppendLine($"DROP INDEX [{indexName}] ON [dbo].[{tableName}]");
            return sql.ToString();
        }

        /// <summary>
        /// The conditional drop goes in as its own command, ahead of the procedure files. CREATE
        /// PROCEDURE has to be the first statement in its batch, so it cannot follow the drop in
        /// one string.
        /// </summary>
        protected override void SQL_Upgrade_CreateProc(List<string> sqlCommands, string procName, List<string> procSQLFiles)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            sql.AppendLine($"IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = '{procName}')");
            sql.AppendLine($"DROP PROCEDURE [dbo].[{procName}]");
            sqlCommands.Add(sql.ToString());
            sqlCommands.AddRange(procSQLFiles);
        }

        protected override void SQL_Upgrade_AlterProc(List<string> sqlCommands, string procName, List<string> procSQLFiles)
        {
            foreach (var f in procSQLFiles)
            {
                // Only text that begins exactly with CREATE PROCEDURE (any case) is rewritten.
                // Leading whitespace or comments leave it as CREATE, and null entries are passed
                // through unchanged.
                if (f?.StartsWith("CREATE PROCEDURE", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    // Keeps everything after the first six characters, so "create procedure dbo.X"
                    // becomes "ALTER procedure dbo.X".
                    sqlCommands.Add("ALTER" + f.Substring("CREATE".Length, f.Length - "CREATE".Length));
                }
                else
                {
                    sqlCommands.Add(f);
                }
            }
        }

        /// <summary>
        /// Opens an IF ... BEGIN block that stays open until SQL_Upgrade_EndIF appends the matching
        /// END, so the two calls must be paired.
        /// </summary>
        protected override void SQL_Upgrade_StartIF(System.Text.StringBuilder sqlBuilder, string clause)
        {
            sqlBuilder.AppendLine($"IF {clause}");
            sqlBuilder.AppendLine("BEGIN");
        }

        protected override void SQL_Upgrade_EndIF(System.Text.StringBuilder sqlBuilder)
        {
            sqlBuilder.AppendLine("END");
        }

        protected override string GetSQLInsertValue_Bool(bool value)
        {
            // BIT columns take 1 and 0 rather than true or false literals.
            return value ? "1" : "0";
        }

        protected override string GetSQLCAST_XMLtoString(string value)
        {
            // Turns an XML expression into NVARCHAR(MAX) text so it can be compared or used as a
            // string.
            return "CAST(" + value + " AS NVARCHAR(MAX))";
        }

        /// <summary>
        /// T-SQL NewID() function text, which is also used for GUID column defaults below.
        /// </summary>
        protected override string NewGUIDString => "NewID()";

        protected override string GetFullyQualifiedName(string objectName)
        {
            // Every object name is qualified with the fixed dbo schema.
            return "[dbo].[" + objectName + "]";
        }

        protected override string GetIfStatement(string innerSQL, string ifLogic)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder(128);
            sql.AppendLine($"IF {ifLogic}");
            sql.AppendLine($"BEGIN");
            sql.AppendLine($"{innerSQL}");
            sql.AppendLine($"END");
            return sql.ToString();
        }

        /// <summary>
        /// Maps a field's FieldType to its T-SQL type text and throws when no type is set. For Text
        /// and Binary a max-length flag beats an explicit length, and if neither is set the type
        /// text stays empty.
        /// </summary>
        protected override string GetCreateTableFieldDataType(CreateTableField field, bool ignoreIdentity = false)
        {
            if (field.type == null) { throw PelneRexException.WithMessage("Field is missing a datatype"); }

            string sqlText = string.Empty;
            switch (field.type.Value)
            {
                case FieldType.GUID:
                    sqlText = "UNIQUEIDENTIFIER";
                    break;
                case FieldType.Text:
                    if (field.isMaxLength != null && field.isMaxLength == true)
                    {
                        sqlText = "NVARCHAR(MAX)";
                    }
                    else if (field.length != null)
                    {
                        sqlText = $"NVARCHAR({field.length})";
                    }
                    break;
                case FieldType.Char:
                    if (field.length != null)
                    {
                        sqlText = $"NCHAR({field.length})";
                    }
                    break;
                case FieldType.Boolean:
                    sqlText = "BIT";
                    break;
                case FieldType.DateTime:
                    sqlText = "DATETIME";
                    break;
                case FieldType.DateTime2:
                    sqlText = "DATETIME2";
                    break;
                case FieldType.DateTimeOffset:
                    sqlText = "DATETIMEOFFSET";
                    break;
                case FieldType.Date:
                    sqlText = "DATE";
                    break;
                case FieldType.TinyInt:
                    sqlText = "TINYINT";
                    break;
                case FieldType.SmallInt:
                    sqlText = "SMALLINT";
                    break;
                case FieldType.Int:
                    sqlText = "INT";
                    break;
                case FieldType.BigInt:
                    sqlText = "BIGINT";
                    break;
                case FieldType.XML:
                    sqlText = "XML";
                    break;
                case FieldType.Decimal:
                    if (field.length != null)
                    {
                        // For Decimal and Numeric, length wins over precision and scale: length 10
                        // gives DECIMAL(10), while precision 18 with scale 4 gives DECIMAL(18,4).
                        sqlText = $"DECIMAL({field.length})";
                    }
                    else if (field.precision != null && field.scale != null)
                    {
                        sqlText = $"DECIMAL({field.precision},{field.scale})";
                    }
                    else if (field.precision != null)
                    {
                        sqlText = $"DECIMAL({field.precision})";
                    }
                    break;
                case FieldType.Numeric:
                    if (field.length != null)
                    {
                        sqlText = $"NUMERIC({field.length})";
                    }
                    else if (field.precision != null && field.scale != null)
                    {
                        sqlText = $"NUMERIC({field.precision},{field.scale})";
                    }
                    else if (field.precision != null)
                    {
                        sqlText = $"NUMERIC({field.precision})";
                    }
                    break;
                case FieldType.Binary:
                    if (field.isMaxLength != null && field.isMaxLength == true)
                    {
                        sqlText = "VARBINARY(MAX)";
                    }
                    else if (field.length != null)
                    {
                        sqlText = $"VARBINARY({field.length})";
                    }
                    break;
                case FieldType.Computed:
                    // Computed fields take their SQLServer text as written, in place of a type
                    // name.
                    sqlText = field.SQLServer;
                    break;
                default:
                    throw PelneRexException.WithMessage($"Unknown field datatype. {field.field}");
            }
            // The suffixes are added after the type, so a BigInt identity field becomes BIGINT
            // IDENTITY(1,1). ignoreIdentity drops IDENTITY, for example when an existing column is
            // altered.
            string rowguidcol = (field.globalUniqueGuid != null && field.globalUniqueGuid == true) ? " ROWGUIDCOL" : string.Empty;
            string identity = (field.isIdentity != null && field.isIdentity == true && ignoreIdentity == false) ? " IDENTITY(1,1)" : string.Empty;
            return sqlText + rowguidcol + identity;
        }

        /// <summary>
        /// Builds the DEFAULT clause, and the order of the checks matters. A boolean value becomes
        /// DEFAULT 1 or 0 whatever the field type, and integer types use the value's text, so 5
        /// gives DEFAULT 5.
        /// </summary>
        protected override string GetCreateTableFieldDefaultValue(CreateTableField field)
        {
            if (field.defaultValue == null)
            {
                return string.Empty;
            }

            switch (field.defaultValue)
            {
                case bool defaultValue2:
                    return "DEFAULT " + (defaultValue2 ? "1" : "0");
            }

            if (field.type == FieldType.Int
                || field.type == FieldType.SmallInt
                || field.type == FieldType.TinyInt
                || field.type == FieldType.BigInt)
            {
                return "DEFAULT " + field.defaultValue;
            }

            if (field.type == FieldType.GUID)
            {
                // For GUID fields, "newid()" in any case becomes DEFAULT (NewID()). Any other
                // string falls through and is quoted as a literal.
                if (field.defaultValue is string defaultValue2 &&
                    defaultValue2?.Equals("NewID()", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    return "DEFAULT (" + NewGUIDString + ")";
                }
            }

            switch (field.defaultValue)
            {
                case string defaultValue2:
                    switch (defaultValue2)
                    {
                        // Only the exact lowercase "utcnow" maps to GETUTCDATE(). Other strings
                        // become quoted literals, and non-string values of other types throw.
                        case "utcnow":
                            return "DEFAULT GETUTCDATE()";
                    }
                    return "DEFAULT '" + defaultValue2 + "'";
            }

            throw PelneRexException.WithMessage($"{field.field} - Unknown default value");
        }

        protected override string GetCreateTablePrimaryKeyOptions(KeyConstraint keyConstraint)
        {
            if (keyConstraint.isClustered != null)
            {
                // When isClustered is null no keyword is emitted, leaving the choice to SQL
                // Server.
                return keyConstraint.isClustered.Value ? "CLUSTERED" : "NONCLUSTERED";
            }
            return string.Empty;
        }

        protected override string GetCreateIndexOptions(KeyConstraint keyConstraint)
        {
            string options = string.Empty;
            if (keyConstraint.isUnique != null)
            {
                if (keyConstraint.isUnique.Value)
                {
                    // The trailing spaces let the options run straight into the following text.
                    // For example unique and non-clustered give "UNIQUE NONCLUSTERED ".
                    options = "UNIQUE ";
                }
            }

            if (keyConstraint.isClustered != null)
            {
                return options + (keyConstraint.isClustered.Value ? "CLUSTERED " : "NONCLUSTERED ");
            }
            return options;
        }

        protected override string GetCreateTableKeyString(KeyField keyField)
        {
            // A null isAsc omits the direction: [Id] ASC, [Id] DESC or just [Id].
            return "[" + keyField.field + "]" + (keyField.isAsc == null ? string.Empty : (keyField.isAsc == true ? " ASC" : " DESC"));
        }
    }
}
