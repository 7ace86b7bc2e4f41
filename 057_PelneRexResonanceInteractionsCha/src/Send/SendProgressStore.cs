using Microsoft.Extensions.Logging;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// Selects the <see cref="ISendProgressStore"/> that reads and writes the per-execution resume markers, by the
/// flavor of the operation database. SQL Server is the default, PostgreSQL the exception. The resolver is evaluated
/// per call, so the store is chosen from the connection strings it is given rather than fixed at registration.
/// </summary>
public static class SendProgressStore
{
    /// <summary>
    /// The default resolver: PostgreSQL when the operation database is PostgreSQL, SQL Server otherwise.
    /// </summary>
    /// <param name="loggerFactory">Creates a category logger for the chosen store.</param>
    public static Func<ConnectionStrings, ISendProgressStore> DefaultResolver(ILoggerFactory loggerFactory)
    {
        // The helper's concrete type decides the store; any helper that is not the PostgreSQL one,
        // including an unrecognised flavor, falls through to SQL Server, which then gets only the
        // raw connection string rather than a helper.
        return connectionStrings => ContextHelper.GetContextHelper(connectionStrings.OperationDatabase) is OpsDatabaseContextHelperPostgreSQL postgres
            ? new PostgresSendProgressStore(postgres, loggerFactory.CreateLogger<PostgresSendProgressStore>())
            : new SqlServerSendProgressStore(connectionStrings.OperationDatabase, loggerFactory.CreateLogger<SqlServerSendProgressStore>());
    }
}
