namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

using global::Microsoft.EntityFrameworkCore;
using global::Microsoft.Extensions.Logging;
using PelneRex.Resonance.Process.Interactions.Channels;
using Channels = PelneRex.Resonance.Process.Interactions.Channels.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;

/// <summary>
/// EF-backed lookup that reads <c>op_ChannelExecution</c> filtered to the discovered set of Twilio execution identifiers.
/// A data context is opened per call. The channel name is resolved by reading the Interactions collection in a separate
/// <see cref="Channels" /> lookup so the descriptor can carry it.
/// </summary>
public sealed class EfTwilioExecutionLookup : ITwilioExecutionLookup
{
    /// <summary>
    /// Constructs the lookup with the resolved per-call factories and logger.
    /// </summary>
    /// <param name="dataContextFactory">Factory that opens a fresh data context per call. See <see cref="DefaultDataContextFactory" />.</param>
    /// <param name="channelsResolver">Resolver that loads the per-client Interactions collection from the ops database. See <see cref="DefaultChannelsResolver" />.</param>
    /// <param name="logger">Logger for diagnostics.</param>
    public EfTwilioExecutionLookup(
        Func<ConnectionStrings, InteractionWorkflowDataContext> dataContextFactory,
        Func<string, Channels> channelsResolver,
        ILogger<EfTwilioExecutionLookup> logger)
    {
        this.DataContextFactory = dataContextFactory;
        this.ChannelsResolver = channelsResolver;
        this.Logger = logger;
    }

    private Func<ConnectionStrings, InteractionWorkflowDataContext> DataContextFactory { get; }

    private Func<string, Channels> ChannelsResolver { get; }

    private ILogger<EfTwilioExecutionLookup> Logger { get; }

    /// <summary>
    /// The default data context factory: opens a fresh <see cref="InteractionWorkflowDataContext" /> against the supplied connection strings' operation database. Non-tracked.
    /// </summary>
    public static Func<ConnectionStrings, InteractionWorkflowDataContext> DefaultDataContextFactory =>
        static (cs) => new InteractionWorkflowDataContext(cs.OperationDatabase, trackEfEntities: false);

    /// <summary>
    /// The default channels resolver: loads the per-client Interactions collection from the supplied
    /// operation database via <see cref="CollectionPersistence.GetObjectCollection{T}" />.
    /// </summary>
    public static Func<string, Channels> DefaultChannelsResolver =>
        static (opsConnectionString) => CollectionPersistence.GetObjectCollection<Channels>(opsConnectionString, linked: false);

    /// <inheritdoc />
    public async Task<IReadOnlyList<TwilioExecutionDescriptor>> ResolveAsync(
        Guid clientId,
        ConnectionStrings connectionStrings,
        IReadOnlyCollection<int> channelExecutionIds,
        CancellationToken cancellationToken)
    {
        // An empty id set returns before any data context is opened, so no database work happens.
        if (channelExecutionIds.Count == 0)
        {
            return [];
        }

        // The ids are copied to a list so the Contains filter can be translated into an IN clause
        // over a concrete collection.
        var ids = channelExecutionIds.ToList();
        using var dataContext = this.DataContextFactory(connectionStrings);
        // The query is read-only and projects just the three columns the descriptor needs. Ids
        // with no matching row are simply absent from the result.
        var rows = await dataContext.Context.ChannelExecutions
            .AsNoTracking()
            .Where((c) => ids.Contains(c.ChannelExecutionID))
            .Select(
                (c) => new
                {
                    c.ChannelExecutionID,
                    c.ResultsTableName,
                    c.ChannelID,
                })
            .ToListAsync(cancellationToken)
            .ConfigureAwait(false);

        if (rows.Count == 0)
        {
            // The level check skips building the log arguments when debug logging is off.
            if (this.Logger.IsEnabled(LogLevel.Debug))
            {
                this.Logger.LogDebug("No op_ChannelExecution rows for {Count} discovered execution(s) on client {ClientID}.", ids.Count, clientId);
            }
            return [];
        }

        // The Interactions collection is loaded only when at least one execution row exists, and
        // once per call rather than once per row.
        var channels = this.ChannelsResolver(connectionStrings.OperationDatabase);
        var result = new List<TwilioExecutionDescriptor>(rows.Count);
        foreach (var row in rows)
        {
            // Rows without a results table are dropped, so the result can hold fewer descriptors
            // than rows. Callers must not assume one descriptor per requested id.
            if (string.IsNullOrWhiteSpace(row.ResultsTableName))
            {
                continue;
            }

            // Coalesce so the descriptor's ChannelName is always populated.
            var channelName = channels?.GetObject(row.ChannelID)?.Name ?? string.Empty;
            // Descriptors follow the database row order, not the order of the requested ids.
            result.Add(new TwilioExecutionDescriptor(row.ChannelExecutionID, row.ResultsTableName, channelName));
        }
        return result;
    }
}
