/*
 * A database access layer that forwards nearly all work to an inner IDatabaseAccess while wrapping
 * each connection and command it hands out in DatabaseServiceConnection and
 * DatabaseServiceCommand. Wrapped connections are registered with the shared
 * DatabaseOperationsService so their activity and current command can be observed. Before any call
 * reaches the inner access, a wrapper connection or command is unwrapped to the provider object it
 * holds, and connections the inner access creates are wrapped on the way back out. Session,
 * auditing, retry and configuration behaviour all come from the inner access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.DatabaseAccess.DatabaseService;

public class DatabaseServiceAccess : DatabaseAccessBase
{
    /// <summary>
    /// This is the inner access that does the real database work; it is dereferenced without a null
    /// check in most members.
    /// </summary>
    private readonly IDatabaseAccess _baseAccess;
    /// <summary>
    /// This service receives every connection created here; it is shared unchanged by clones.
    /// </summary>
    private readonly DatabaseOperationsService _opsService;
    /// <summary>
    /// A local copy is kept so the getter returns the value without asking the inner access.
    /// </summary>
    private Dictionary<string, string> _auditParameters;

    public DatabaseServiceAccess(
        DatabaseOperationsService opsService,
        IDatabaseAccess baseAccess,
        string sConnectionString)
        : base(sConnectionString)
    {
        _opsService = opsService;
        _baseAccess = baseAccess;
    }

    public DatabaseServiceAccess(
        DatabaseOperationsService opsService,
        IDatabaseAccess baseAccess,
        string sConnectionString,
        int connectionTimeout)
        : base(sConnectionString, connectionTimeout)
    {
        _opsService = opsService;
        _baseAccess = baseAccess;
    }

    public override bool IsTransactionDefaultBatchMode
    {
        get
        {
            return _baseAccess.IsTransactionDefaultBatchMode;
        }
    }

    public override Dictionary<string, string> AuditParameters
    {
        get
        {
            return _auditParameters;
        }
        set
        {
            _auditParameters = value;
            // The value is passed on because the commands are built and run by the inner access,
            // which needs the same audit data.
            _baseAccess.AuditParameters = value;
        }
    }

    public override void PerformBulkInsert(string schema, string tableName, DataTable dataToInsert)
    {
        _baseAccess.PerformBulkInsert(schema, tableName, dataToInsert);
    }

    protected override object Clone()
    {
        // The clone wraps a clone of the inner access and takes its connection string and timeout
        // from that inner access, not from this object's constructor arguments.
        return new DatabaseServiceAccess(
            _opsService, 
            (IDatabaseAccess)_baseAccess.Clone(), 
            _baseAccess.ConnectionString, 
            _baseAccess.ConnectionTimeout);
    }

    protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection)
    {
        try
        {
            // If the caller passes a raw provider connection, it is wrapped and registered here so
            // the command can still be linked to a tracked connection.
            var sqlConnection = connection as DatabaseServiceConnection;
            if (sqlConnection == null)
            {
                sqlConnection = new DatabaseServiceConnection(connection);
                _opsService?.AddConnection(sqlConnection);
            }

            // The inner access builds the command on the unwrapped connection, because it expects
            // the provider's own connection object rather than the wrapper.
            var baseCommand = _baseAccess.GetDbCommand(query, sqlConnection.BaseConnection);
            var command = new DatabaseServiceCommand(sqlConnection, baseCommand);
            // The connection records its most recent command, so disposing the connection also
            // disposes this command.
            sqlConnection.CurrentCommand = command;
            return command;
        }
        catch (Exception)
        {
            throw;
        }
    }

    protected override IDbCommand dbOverride_CreateNewCommand(string query, IDbConnection connection, IDbTransaction transaction)
    {
        try
        {
            var sqlConnection = connection as DatabaseServiceConnection;
            if (sqlConnection == null)
            {
                sqlConnection = new DatabaseServiceConnection(connection);
                _opsService?.AddConnection(sqlConnection);
            }

            var baseCommand = _baseAccess.GetDbCommand(query, sqlConnection.BaseConnection);
            // The transaction is set on the inner command, since that command is the one that
            // executes.
            baseCommand.Transaction = transaction;
            var command = new DatabaseServiceCommand(sqlConnection, baseCommand);
            sqlConnection.CurrentCommand = command;
            return command;
        }
        catch (Exception)
        {
            throw;
        }
    }

    protected override IDbConnection dbOverride_CreateNewConnection()
    {
        // The context is copied to the inner access first, so the provider connection it creates
        // carries the same context as the wrapper built around it.
        _baseAccess.ConnectionContext = ConnectionContext;
        var newConnection = new DatabaseServiceConnection(_baseAccess.Internal_CreateNewConnection())
        {
            Context = ConnectionContext
        };
        _opsService.AddConnection(newConnection);
        return newConnection;

    }

    protected override IDbDataAdapter dbOverride_CreateNewDataAdapter(IDbCommand command)
    {
        try
        {
            // The adapter is built from the inner command, because it runs against the provider's
            // command and not the wrapper.
            var serviceCommand = command as DatabaseServiceCommand;
            if (serviceCommand != null)
            {
                command = serviceCommand.BaseCommand;
            }

            return _baseAccess.GetDbAdapter(command);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Retry counting and delays are left to the inner access; without an inner access, the error
    /// is thrown again at once.
    /// </summary>
    protected override void dbOverride_HandleRetries(Exception ex, ref int reTries, string query)
    {
        if (_baseAccess != null)
        {
            _baseAccess.Internal_HandleRetries(ex, ref reTries, query);
        }
        else
        {
            throw ex;
        }
    }

    protected override void AddDataTable(DataSet dataset, ref string query, IDbConnection connection)
    {
        // The wrapper is stripped off before the call so the inner access receives its own
        // connection type.
        var nonServiceConnection = connection;
        var sConnection = connection as DatabaseServiceConnection;
        if (sConnection != null)
        {
            nonServiceConnection = sConnection.BaseConnection;
        }
        _baseAccess.Internal_AddDataTable(dataset, ref query, nonServiceConnection);
    }

    protected override void AddDataTableFromSession(DataSet dataset, string query)
    {
        _baseAccess.Internal_AddDataTableFromSession(dataset, query);
    }

    public override void CleanUp()
    {
        _baseAccess?.CleanUp();
    }

    public override bool IsSessionSupported
    {
        get
        {
            return _baseAccess.IsSessionSupported;
        }
    }

    public override bool IsSessionAvailable
    {
        get
        {
            return _baseAccess.IsSessionAvailable;
        }
    }

    public override void InitializeSession()
    {
        _baseAccess.InitializeSession();
    }

    protected override int ExecuteNonQueryUsingSession(string query)
    {
        return _baseAccess.Internal_ExecuteNonQueryUsingSession(query);
    }

    protected override object ExecuteScalarUsingSession(string query)
    {
        return _baseAccess.Internal_ExecuteScalarUsingSession(query);
    }

    public override object[] GetDataReaderValues(IDataReader reader)
    {
        return _baseAccess.GetDataReaderValues(reader);
    }

    public override string GetDataWarehouseVersion()
    {
        return _baseAccess.GetDataWarehouseVersion();
    }

    public override DataTable GetSchemaTable(IDataReader dataReader)
    {
        return _baseAccess.GetSchemaTable(dataReader);
    }

    protected override void OpenConnection(IDbConnection connection)
    {
        // The connection is unwrapped here as well, so the inner access opens the provider
        // connection directly.
        var nonServiceConnection = connection;
        var sConnection = connection as DatabaseServiceConnection;
        if (sConnection != null)
        {
            nonServiceConnection = sConnection.BaseConnection;
        }
        _baseAccess.Internal_OpenConnection(nonServiceConnection);
    }

    public override bool IsDatabaseQueryAuditingSupported
    {
        get
        {
            return _baseAccess.IsDatabaseQueryAuditingSupported;
        }
    }

    /// <summary>
    /// When the inner access has its own reader, the arguments are copied with the connection
    /// unwrapped and passed to it. Afterwards, the queries, query text and attempt count it may
    /// have changed are copied back to the caller's arguments.
    /// </summary>
    public override ISQLDataReader GetSQLDataReader(DatabaseReaderArguments readerArgs)
    {
        if (_baseAccess.HasCustomSQLDataReader)
        {
            var readerArgs2 = new DatabaseReaderArguments(readerArgs.Query)
            {
                Connection = ((readerArgs.Connection as DatabaseServiceConnection)?.BaseConnection ?? readerArgs.Connection),
                Queries = readerArgs.Queries,
                TidyUpQueries = readerArgs.TidyUpQueries,
                Attempts = readerArgs.Attempts,
            };
            var result = _baseAccess.GetSQLDataReader(readerArgs2);
            readerArgs.Queries = readerArgs2.Queries;
            readerArgs.TidyUpQueries = readerArgs2.TidyUpQueries;
            readerArgs.Query = readerArgs2.Query;
            readerArgs.Attempts = readerArgs2.Attempts;
            // The inner reader may have opened or replaced the connection. If the caller supplied
            // no connection, or a wrapper around a different provider connection, the new one is
            // wrapped, given this context, registered and handed back, so the caller still holds a
            // tracked wrapper.
            if (readerArgs2.Connection != null)
            {
                if (readerArgs.Connection == null || (readerArgs.Connection is DatabaseServiceConnection serviceConnection && serviceConnection.BaseConnection != readerArgs2.Connection))
                {
                    var newConnection = new DatabaseServiceConnection(readerArgs2.Connection)
                    {
                        Context = ConnectionContext
                    };
                    _opsService.AddConnection(newConnection);
                    readerArgs.Connection = newConnection;
                }
            }
            return result;
        }
        else
        {
            // Without a custom reader, the base class drives the read through the overrides above,
            // and so through the wrapped commands.
            return base.GetSQLDataReader(readerArgs);
        }
    }

    public override void InitializeConfiguration(ClientAccess.ConnectionStrings connectionSettings, Dictionary<string, object> configSettings)
    {
        _baseAccess.InitializeConfiguration(connectionSettings, configSettings);
    }

    protected override bool IsErrorIgnored(string query)
    {
        return _baseAccess.Internal_IsErrorIgnored(query);
    }

    protected override bool RecreateConnection(Exception ex)
    {
        return _baseAccess.Internal_RecreateConnection(ex);
    }
}
