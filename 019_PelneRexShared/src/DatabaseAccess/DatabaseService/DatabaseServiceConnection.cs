/*
 * An IDbConnection wrapper that forwards to a provider connection and gives it a fixed id, a
 * creation time and a LastActivity time in UTC. Each operation updates LastActivity, and
 * TimeSinceLastActivity lets an observer find idle connections. The wrapper also holds the most
 * recent command and a connection context, so a tracked connection can be tied to what it is
 * running.
 */
using System;
using System.Collections.Concurrent;
using System.Data;

namespace PelneRex.Shared.DatabaseAccess.DatabaseService;

public class DatabaseServiceConnection : IDbConnection
{
    private readonly IDbConnection _connection;
    private readonly Guid _connectionID = Guid.NewGuid();
    private DateTime _created = DateTime.UtcNow;

    public DatabaseServiceConnection(IDbConnection baseConnection)
    {
        this._connection = baseConnection;
    }

    public Guid ConnectionId
    {
        get
        {
            return _connectionID;
        }
    }

    public DateTime Created
    {
        get
        {
            return _created;
        }
    }

    public DateTime LastActivity
    {
        // Only code in this assembly sets this value. It is DateTime.MinValue until the first
        // operation, so a connection that was never used reports a very large
        // TimeSinceLastActivity.
        get; internal set;
    }

    /// <summary>
    /// These properties read the provider connection directly and do not count as activity.
    /// </summary>
    public string ConnectionString { get => this.BaseConnection.ConnectionString; set => this.BaseConnection.ConnectionString = value; }

    public int ConnectionTimeout { get => this.BaseConnection.ConnectionTimeout; }

    public string Database { get => this.BaseConnection.Database; }

    public ConnectionState State { get => this.BaseConnection.State; }

    internal IDbConnection BaseConnection
    {
        get
        {
            return _connection;
        }
    }

    /// <summary>
    /// DatabaseServiceAccess sets this when it builds a command; CreateCommand below does not.
    /// </summary>
    public DatabaseServiceCommand CurrentCommand { get; set; }

    public DatabaseConnectionContext Context { get; set; }

    public IDbTransaction BeginTransaction()
    {
        LastActivity = DateTime.UtcNow;
        return _connection.BeginTransaction();
    }

    public IDbTransaction BeginTransaction(IsolationLevel il)
    {
        LastActivity = DateTime.UtcNow;
        return _connection.BeginTransaction(il);
    }

    public void ChangeDatabase(string databaseName)
    {
        LastActivity = DateTime.UtcNow;
        _connection.ChangeDatabase(databaseName);
    }

    public void Close()
    {
        LastActivity = DateTime.UtcNow;
        _connection.Close();
    }

    public IDbCommand CreateCommand()
    {
        LastActivity = DateTime.UtcNow;
        return new DatabaseServiceCommand(this, _connection.CreateCommand());
    }

    /// <summary>
    /// The current command is disposed first, ignoring any error, so the provider connection is
    /// always disposed even if that step fails.
    /// </summary>
    public void Dispose()
    {
        try
        {
            this.CurrentCommand?.Dispose();
            this.CurrentCommand = null;
        }
        catch (Exception)
        {
            // Ignore.
        }
        LastActivity = DateTime.UtcNow;
        _connection?.Dispose();
    }

    public void Open()
    {
        LastActivity = DateTime.UtcNow;
        _connection.Open();
    }

    public TimeSpan TimeSinceLastActivity { get => DateTime.UtcNow.Subtract(LastActivity); }
}
