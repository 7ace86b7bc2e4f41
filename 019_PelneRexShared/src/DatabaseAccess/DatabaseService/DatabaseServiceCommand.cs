/*
 * An IDbCommand wrapper that forwards every operation to a provider command while recording a
 * lifecycle for monitoring. It tracks the state, the start and end times in UTC, and the failure
 * message. Each execute or cancel also stamps LastActivity on the owning
 * DatabaseServiceConnection. The connection id is copied from that connection, so a command can be
 * matched to its tracked connection.
 */
using System;
using System.Data;

namespace PelneRex.Shared.DatabaseAccess.DatabaseService;

public class DatabaseServiceCommand : IDbCommand
{
    private readonly IDbCommand _baseCommand;
    private DatabaseServiceConnection _connection;
    private readonly DateTime _created = DateTime.UtcNow;
    /// <summary>
    /// This is a per-command identity, fixed when the command is created and separate from the
    /// connection's id.
    /// </summary>
    private readonly Guid _commandID = Guid.NewGuid();

    public DatabaseServiceCommand(DatabaseServiceConnection connection, IDbCommand baseCommand)
    {
        _baseCommand = baseCommand;
        _connection = connection;
        // The connection must not be null here, because its id is read straight away.
        this.ConnectionId = connection.ConnectionId;
    }

    public Guid ConnectionCommandId
    {
        get
        {
            return _commandID;
        }
    }

    public DateTime Created
    {
        get
        {
            return _created;
        }
    }

    public CommandState State
    {
        // This stays at the enum's default value until an execute, cancel or dispose call changes
        // it.
        get; private set;
    }

    public DateTime? Started
    {
        get; private set;
    }

    public DateTime? Ended
    {
        get; private set;
    }

    public string FailureMessage
    {
        get; set;
    }

    public Guid ConnectionId
    {
        get; private set;
    }

    public string CommandText
    {
        get => _baseCommand.CommandText;
        set => _baseCommand.CommandText = value;
    }
    public int CommandTimeout
    {
        get => _baseCommand.CommandTimeout;
        set => _baseCommand.CommandTimeout = value;
    }
    public CommandType CommandType
    {
        get => _baseCommand.CommandType;
        set => _baseCommand.CommandType = value;
    }

    internal IDbCommand BaseCommand
    {
        get
        {
            return _baseCommand;
        }
    }

    internal DatabaseServiceConnection ServiceConnection
    {
        get
        {
            return _connection;
        }
    }

    public IDbConnection Connection
    {
        get
        {
            return _connection;
        }
        // Assigning a raw provider connection wraps it in a new DatabaseServiceConnection, which
        // nothing here registers with the operations service. Assigning null clears the connection
        // and sets the id to Guid.Empty.
        set
        {
            if (value == null)
            {
                _connection = null;
                ConnectionId = Guid.Empty;
            }
            else
            {
                var serviceConnection = value as DatabaseServiceConnection;
                if (serviceConnection != null)
                {
                    _connection = serviceConnection;
                    ConnectionId = serviceConnection.ConnectionId;
                }
                else
                {
                    _connection = new DatabaseServiceConnection(value);
                    ConnectionId = _connection.ConnectionId;
                }
            }
            // The inner command always receives the unwrapped connection, or null, so it can run
            // against the provider.
            _baseCommand.Connection = _connection?.BaseConnection;
        }
    }

    public IDataParameterCollection Parameters
    {
        get
        {
            return _baseCommand.Parameters;
        }
    }

    public IDbTransaction Transaction
    {
        get => _baseCommand.Transaction;
        set => _baseCommand.Transaction = value;
    }

    public UpdateRowSource UpdatedRowSource
    {
        get => _baseCommand.UpdatedRowSource;
        set => _baseCommand.UpdatedRowSource = value;
    }

    /// <summary>
    /// A failure to cancel is logged and recorded as CancelFailed instead of being thrown to the
    /// caller.
    /// </summary>
    public void Cancel()
    {
        try
        {
            RegisterActivity();
            _baseCommand?.Cancel();
            State = CommandState.Cancelled;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            State = CommandState.CancelFailed;
        }
    }

    public IDbDataParameter CreateParameter()
    {
        return _baseCommand.CreateParameter();
    }

    public void Dispose()
    {
        // Errors during dispose are swallowed, and the state becomes Disposed regardless of the
        // outcome.
        try
        {
            _baseCommand?.Dispose();
        }
        catch (Exception)
        {
            // Ignore.
        }
        finally
        {
            State = CommandState.Disposed;
        }
    }

    /// <summary>
    /// The execute methods share one pattern. State becomes Executing and Started is set before the
    /// call. Success sets Completed. An exception stores its message, sets Failed and is rethrown.
    /// Ended and the connection's activity time are set in finally, whatever the outcome.
    /// </summary>
    public int ExecuteNonQuery()
    {
        this.State = CommandState.Executing;
        this.Started = DateTime.UtcNow;
        try
        {
            RegisterActivity();
            var rc = _baseCommand.ExecuteNonQuery();
            State = CommandState.Completed;
            return rc;
        }
        catch (Exception ex)
        {
            FailureMessage = ex.Message;
            State = CommandState.Failed;
            throw;
        }
        finally
        {
            this.Ended = DateTime.UtcNow;
            RegisterActivity();
        }
    }

    public IDataReader ExecuteReader()
    {
        this.State = CommandState.Executing;
        this.Started = DateTime.UtcNow;
        try
        {
            RegisterActivity();
            var rc = _baseCommand.ExecuteReader();
            // For readers, Completed means the reader was returned, not that its rows have been
            // read.
            State = CommandState.Completed;
            RegisterActivity();
            return rc;
        }
        catch (Exception ex)
        {
            FailureMessage = ex.Message;
            State = CommandState.Failed;
            throw;
        }
        finally
        {
            this.Ended = DateTime.UtcNow;
            RegisterActivity();
        }
    }

    public IDataReader ExecuteReader(CommandBehavior behavior)
    {
        this.State = CommandState.Executing;
        this.Started = DateTime.UtcNow;
        try
        {
            RegisterActivity();
            var rc = _baseCommand.ExecuteReader(behavior);
            State = CommandState.Completed;
            return rc;
        }
        catch (Exception ex)
        {
            FailureMessage = ex.Message;
            State = CommandState.Failed;
            throw;
        }
        finally
        {
            this.Ended = DateTime.UtcNow;
            RegisterActivity();
        }
    }

    public object ExecuteScalar()
    {
        this.State = CommandState.Executing;
        this.Started = DateTime.UtcNow;
        try
        {
            RegisterActivity();
            var rc = _baseCommand.ExecuteScalar();
            State = CommandState.Completed;
            return rc;
        }
        catch (Exception ex)
        {
            FailureMessage = ex.Message;
            State = CommandState.Failed;
            throw;
        }
        finally
        {
            this.Ended = DateTime.UtcNow;
            RegisterActivity();
        }
    }

    /// <summary>
    /// Prepare does not change State or record activity.
    /// </summary>
    public void Prepare()
    {
        _baseCommand.Prepare();
    }

    /// <summary>
    /// A command whose connection was set to null records no activity.
    /// </summary>
    private void RegisterActivity()
    {
        if (_connection != null)
        {
            _connection.LastActivity = DateTime.UtcNow;
        }
    }
}
