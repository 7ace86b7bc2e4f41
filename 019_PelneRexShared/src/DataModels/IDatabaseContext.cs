/*
 * Contracts that hide differences between database engines: a helper creates connections,
 * commands, parameters and adapters through the System.Data interfaces and builds engine-specific
 * SQL text, and IDBContextWithHelper lets a data context hold such a helper. A caller gets a
 * connection, then a command on that connection, then adds parameters to the command, so it works
 * through the interface types. The string builders return fragments for the caller to embed in its
 * own queries.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PelneRex.Shared.DataModels;

public interface IOpsDatabaseContextHelper
{
    string ConnectionString { get; set; }
    IDbConnection GetConnection();
    IDbCommand GetCommand(IDbConnection connection, string commandSQL);
    IDbDataParameter GetParameter(string name, object value, DbType? dbType = default);
    IDbDataAdapter GetDataAdapter(IDbCommand cmd);
    string GetStoreProcedureQuery(string procedureName, string paramString);
    void AddInputParameter(IDbCommand cmd, string key, object value);

    /// <summary>
    /// Returns the parameter it adds so the caller can read its Value once the command has run.
    /// </summary>
    IDbDataParameter AddOutputParameter(IDbCommand cmd, Type outputType, string outParameter, int outSize);

    string ProviderName { get; }
    string GetDatabaseFromConnectionString();
    string GetDatabaseServerFromConnectionString();
    string WrapDatabaseObject(string item);

    string GetXPathExistsFunction(string xmlFieldName, string nodeName, string elementName, string value, bool isExists,
        bool isParameter, string nonParameterValue);

    string GetSQLStringContains(string fieldName, string value);
    /// <summary>
    /// Rewrites a whole query to cap its rows, since engines differ in the syntax for this.
    /// </summary>
    string AddSelectLimit(string query, int limit);
    string GetUTCDateFunction();
    string GetDateBucketExpression(string columnExpression, DateBucketGranularity granularity);
    /// <summary>
    /// Returns object so each engine can supply its own representation of true and false.
    /// </summary>
    Object GetBoolConstant(bool value);
    string GetFileMetaSearchString(List<SearchCriteria> searchCritera);
    string GetFileMetaAllAttributeSearchString(String searchString);
    string GetHousekeepingBatchDeleteQuery(string tableName, string keyName, string dateFieldName,string paramName, int limit);

    string GetSchema(string schema);

    string ConvertSQLServerQuery(string qry);
    /// <summary>
    /// Both create-table builders also hand back, through the out parameter, the temp table name as
    /// reformatted for the engine.
    /// </summary>
    string GetCreateTableAsScript(string select, string from, string tempTableName, out string tempTableReformatted);

    string GetCreateTableScript(string tableName, bool isTempTable, List<OpsFieldDefinition> fields,
        out string tempTableReformatted);

    /// <summary>
    /// Returns the compatibility result and puts the text to log in the out parameter.
    /// </summary>
    bool ValidateDatabaseCompatability(out string logMessage);
    /// <summary>
    /// Lets retry logic ask the engine helper whether a given exception may be retried.
    /// </summary>
    bool CanRetryException(Exception ex);
}

/// <summary>
/// Bucket sizes passed to GetDateBucketExpression to group a date column by day, week or month.
/// </summary>
public enum DateBucketGranularity
{
    Day,
    Week,
    Month
}

public interface IDBContextWithHelper
{
    IOpsDatabaseContextHelper OpsDatabaseContextHelper { get; set; }
}

public enum FieldType
{
    String,
    Integer,
    GUID,
    DateTime
}
