namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

using System.ComponentModel;
using System.Data;
using PelneRex.Resonance.ClusterShared.Deployment;

/// <summary>
/// Read-only schema checks for one database vendor. DatabaseType has only a getter here, unlike the
/// setter in IOpsDatabaseInstallAid. It compares the live tables, indexes and field types against
/// the JSON documents that describe them. ValidateFieldType accepts nullable types on both sides,
/// so an implementation must decide what a missing actual or expected type means.
/// </summary>
[Localizable(false)]
public interface IOpsDatabaseValidator
{
    /// <summary>
    /// For the pack interface to implement
    /// </summary>
    OpDatabaseType DatabaseType { get; }

    /// <summary>
    /// Gets the database name from the connection string
    /// </summary>
    /// <param name="connectionString">A string formated in a way native to database server</param>
    /// <returns>Database Name</returns>
    string GetDatabaseName(string connectionString);

    /// <summary>
    /// Determines whether a database exists on a target instance of SQL Server.
    /// </summary>
    /// <param name="connection">Database connection that will be used to validate the database.</param>
    /// <param name="dbName">Name of the database.</param>
    /// <returns><c>true</c> if the database exists; otherwise <c>false</c>.</returns>
    bool DatabaseExists(IDbConnection connection, string dbName);

    /// <summary>
    /// Gets the Operational tables / indexes for core and logging
    /// </summary>
    /// <param name="connection">An IDbConnection to issue the specified commands against.</param>
    /// <returns>List of the core tables and indexes</returns>
    OperationalTables GetOperationalTables(IDbConnection connection);

    /// <summary>
    /// Given a filepath, convert it from an Insert JSON doc into a data class
    /// </summary>
    /// <param name="filePath">The path to the file</param>
    /// <returns></returns>
    TableInsertData GetTableInsertData(string filePath);

    /// <summary>
    /// Gets the database Table structure for a table name.
    /// </summary>
    /// <param name="connection">Database connection that will be used to validate the database.</param>
    /// <param name="tablename">Name of the database table to validate.</param>
    /// <param name="primaryKey">Primary Key of the database table to validate.</param>
    /// <returns>Returns the field values used in insert syntax for a given table</returns>
    List<TableInsertDataValue> GetTableInsertValues(IDbConnection connection, string tablename, string primaryKey);

    /// <summary>
    /// Gets the database Table structure for a given file
    /// </summary>
    /// <param name="filePath">Path to JSON file that defines a table</param>
    /// <returns>Table creation data</returns>
    CreateTableConfig GetCreateTableDoc(string filePath);

    /// <summary>
    /// Indicate whether the two types are a variation.
    /// </summary>
    /// <param name="actual">The actual table type</param>
    /// <param name="expected">The expected JSON</param>
    /// <returns></returns>
    bool ValidateFieldType(FieldType? actual, FieldType? expected);

    /// <summary>
    /// Indicate if this database validator can validate the index order
    /// </summary>
    bool ValidateIndexDirection
    {
        // When false, callers should skip index sort-order comparisons for this vendor.
        get;
    }
}
