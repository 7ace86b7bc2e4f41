namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

using System.ComponentModel;
using System.Data;
using System.Text.Json.Nodes;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;

/// <summary>
/// Contract for one database vendor's install work: connection strings, provider objects, existence
/// checks and the script lists that build and upgrade the operational database. Each vendor
/// supplies its own implementation, picked by DatabaseType. Callers should go through this
/// interface rather than issue vendor-specific SQL, so the same install job can run against every
/// value of OpDatabaseType. Existence checks take an already open connection and report on the
/// database it points at, so the connection's target decides what is checked. Methods with an out
/// messages list return validation messages alongside the SQL, so callers should read the list as
/// well as the statements before running anything. RemoveConnectionPrefix exists because a stored
/// connection string can carry a Metadata prefix that the provider itself cannot parse. The create
/// script lists are split into main and post-create lists, and the post-create list is meant to run
/// after the database has been built.
/// </summary>
[Localizable(false)]
public interface IOpsDatabaseInstallAid
{
    /// <summary>
    /// For the pack interface to implement
    /// </summary>
    OpDatabaseType DatabaseType { get; set; }

    /// <summary>
    /// Needed for setting the provider in the Common connection string
    /// </summary>
    string ProviderName { get; }

    /// <summary>
    /// Gets the connection string to connect to the database as master.
    /// </summary>
    /// <param name="opsDatabase">A reference to the operational database information.</param>
    /// <returns>A connection string.</returns>
    string GetMasterConnectionString(DatabaseConnectionParameters opsDatabase);

    /// <summary>
    /// Gets the connection string to connect to the database as SA.
    /// </summary>
    /// <param name="opsDatabase">A reference to the operational database information.</param>
    /// <param name="databaseName">Name of the database.</param>
    /// <param name="isInteractionDB">Should it connect to IDB or UDB</param>
    /// <param name="databaseNameSuffix">Optional suffix for getting tenant databases</param>
    /// <returns>A connection string.</returns>
    string GetSysAdminConnectionString(DatabaseConnectionParameters opsDatabase, string databaseName, bool isInteractionDB, string databaseNameSuffix);
    string GetSysAdminConnectionString(DatabaseConnectionParameters opsDatabase, string databaseName, bool isInteractionDB) => GetSysAdminConnectionString(opsDatabase, databaseName, isInteractionDB, string.Empty);

    /// <summary>
    /// Removes the Metadata prefix
    /// </summary>
    /// <param name="connectionString">Connection string with Metadata prefix</param>
    /// <returns>Connection string without Metadata prefix</returns>
    string RemoveConnectionPrefix(string connectionString);

    /// <summary>
    /// Gets an IDbConnection for the provider.
    /// </summary>
    /// <param name="connectionString">Connection String</param>
    /// <returns>An IDbConnection</returns>
    IDbConnection GetConnection(string connectionString);

    /// <summary>
    /// Gets an IDbCommand for the provider.
    /// </summary>
    /// <param name="connection">An IDbConnection to issue the specified commands against.</param>
    /// <param name="commandSQL">A SQL statement for the new IDbCommand to execute.</param>
    /// <returns>An IDbCommand Interface</returns>
    IDbCommand GetCommand(IDbConnection connection, string commandSQL);

    /// <summary>
    /// Gets the IDbDataAdapter for the provider.
    /// </summary>
    /// <param name="command">An IDbCommand object.</param>
    /// <returns>An IDbDataAdapter interface.</returns>
    IDbDataAdapter GetDataAdapter(IDbCommand command);

    /// <summary>
    /// Determines whether a database exists on a target instance of SQL Server.
    /// </summary>
    /// <param name="connection">Database connection that will be used to validate the database.</param>
    /// <param name="dbName">Name of the database.</param>
    /// <returns><c>true</c> if the database exists; otherwise <c>false</c>.</returns>
    bool DatabaseExists(IDbConnection connection, string dbName);

    /// <summary>
    /// Checks if a table exists in the database that the provided connection is connected to
    /// </summary>
    /// <param name="connection">An IDbConnection that will be used to query for the specified table.</param>
    /// <param name="tablename">The name of the table to check for</param>
    /// <param name="schema">Database Schema</param>
    /// <returns>Boolean indicating if the table exists</returns>
    bool TableExists(IDbConnection connection, string tablename, string schema);

    /// <summary>
    /// Checks if a procedure exists in the database that the provided connection is connected to
    /// </summary>
    /// <param name="connection">An IDbConnection that will be used to query for the specified procedure.</param>
    /// <param name="schema">Database Schema</param>
    /// <param name="procName">The Name of the procedure to check for</param>
    /// <returns>Boolean indicating if the procedure exists</returns>
    bool ProcedureExists(IDbConnection connection, string schema, string procName);

    /// <summary>
    /// Checks if a plugin exists in the database that the provided connection is connected to
    /// </summary>
    /// <param name="connection">An IDbConnection that will be used to query for the specified plugin.</param>
    /// <param name="schema">Database Schema</param>
    /// <param name="pluginName">The Name of the plugin database</param>
    /// <returns>Boolean indicating if the plugin exists</returns>
    bool PluginExists(IDbConnection connection, string schema, string pluginName);

    /// <summary>
    /// Checks if a username exists in the database that the provided connection is connected to
    /// </summary>
    /// <param name="connection">An IDbConnection that will be used to query for the specified username.</param>
    /// <param name="schema">Database Schema</param>
    /// <param name="username">The Name of the username</param>
    /// <returns>Boolean indicating if the username exists</returns>
    bool UsernameExists(IDbConnection connection, string schema, string username);

    /// <summary>
    /// Checks if a specific operations database table has at least one row of data.
    /// </summary>
    /// <param name="connection">An IDbConnection that will be used to query for the specified table.</param>
    /// <param name="tablename">The name of the table to check for</param>
    /// <param name="schema">Database Schema</param>
    /// <returns>Boolean indicating if the table has at least one row of data</returns>
    bool TableHasRows(IDbConnection connection, string tablename, string schema);

    /// <summary>
    /// Gets all clients that are currently connected to this TA.
    /// </summary>
    /// <param name="pulseConnectionString">Pulse Database connection string.</param>
    /// <returns>A DataTable with one row per client.</returns>
    DataTable GetOnlineClients(string pulseConnectionString);

    /// <summary>
    /// Convert a connection string into the component parts for connection strings
    /// </summary>
    /// <param name="connectionString">A string formated in a way native to SQL server</param>
    /// <param name="dbParams">Connection string parameters</param>
    void SetDatabaseSettingsFromConnectionString(string connectionString, ConnectionStringParameters dbParams);

    /// <summary>
    /// Get a list of the Script files to run to build a new database for the specific database vendor
    /// </summary>
    /// <param name="folderPath">main folder where all scripts are</param>
    /// <param name="dbArgs">User Installation Database Parameters</param>
    /// <returns>List of database scripts</returns>
    List<DBScript> GetCreateDatabaseScriptFileNames(string folderPath, CreateDatabaseArguments dbArgs);

    /// <summary>
    /// Get a list of the Post-Script files to run to build a new database for the specific database vendor
    /// Normally where RULs are done or CLR Assemblies are loaded
    /// </summary>
    /// <param name="folderPath">main folder where all scripts are</param>
    /// <param name="dbArgs">User Installation Database Parameters</param>
    /// <returns>List of database scripts</returns>
    List<DBScript> GetPostCreateDatabaseScriptFileNames(string folderPath, CreateDatabaseArguments dbArgs);

    /// <summary>
    /// When a databse has issues connecting, sometimes the cause is a minor hiccup that will clear on retry
    /// </summary>
    /// <param name="ex">The original database error.</param>
    /// <returns></returns>
    bool IsRetryException(Exception ex);

    /// <summary>
    /// Checks if the database server version is supported
    /// </summary>
    /// <param name="connection"></param>
    /// <param name="message"></param>
    /// <returns></returns>
    bool IsVersionSupported(IDbConnection connection, out InfoMessage message);

    /// <summary>
    /// Checks the SQL file format for batch statements, the file content might not be formatted
    /// correctly with newlines or other special characters, this does not validate the SQL syntax
    /// </summary>
    /// <param name="file">The file details</param>
    /// <returns>A list of SQL statements to run in batch.</returns>
    List<string> ParseSQLFile(DBScript file);

    /// <summary>
    /// Returns the formatted SQL commands.
    /// </summary>
    /// <param name="commands">List of commands</param>
    /// <param name="dbIdentifier">Name for error messages</param>
    /// <param name="sqlRootFilePath">Root path of the SQL files</param>
    /// <param name="jsonDocFilePath">Root path of the JSON files</param>
    /// <param name="isDevMode">Overwrite SQL/Skip JSON doc validation</param>
    /// <param name="messages">A list of validation messages</param>
    /// <returns>List of SQL Statements</returns>
    List<string> GetUpgradeSQL(DatabaseUpgradeCommands commands, string dbIdentifier, string sqlRootFilePath, string jsonDocFilePath, bool isDevMode, out List<string> messages);

    /// <summary>
    /// Returns the formatted SQL commands from insert file path.
    /// </summary>
    /// <param name="insertFile">Insert file path</param>
    /// <param name="messages">A list of validation messages</param>
    /// <returns>List of SQL Statements</returns>
    List<string> GetInsertSQL(string insertFile, out List<string> messages);

    /// <summary>
    /// Returns the formatted SQL commands.
    /// </summary>
    /// <param name="tableFile">Table file path</param>
    /// <param name="messages">A list of validation messages</param>
    /// <returns>List of SQL Statements</returns>
    List<string> GetCreateTableSQL(string tableFile, out List<string> messages);
}
