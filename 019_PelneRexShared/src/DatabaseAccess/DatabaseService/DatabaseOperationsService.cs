using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Shared.DatabaseAccess.DatabaseService;

/// <summary>
/// Keeps the connections that a DatabaseServiceAccess hands out, by connection ID, so they can be
/// inspected while they live.
/// </summary>
public class DatabaseOperationsService
{
    private readonly ConcurrentDictionary<Guid, DatabaseServiceConnection> _connections = new();

    public void AddConnection(DatabaseServiceConnection connection)
    {
        if (connection != null)
        {
            _connections[connection.ConnectionId] = connection;
        }
    }

    public IReadOnlyList<DatabaseServiceConnection> Connections => _connections.Values.ToList();
}
