using System.Collections.Concurrent;
using System.Diagnostics;
using PelneRex.Resonance.Interactions.Channels.Twilio.Metrics;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Send;
using PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.LockProvider;
using PelneRex.Resonance.Interactions.Channels.Twilio.Suppression;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using Microsoft.Extensions.Logging;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// Serializes projection per <c>(ClientID, ChannelExecutionID)</c> using an advisory lock;
/// on contention with a peer pod (or a parallel callback batch on this pod) we skip without
/// waiting — another caller is already handling the same data.
/// </summary>
public sealed class TwilioStateProjector : ITwilioStateProjector
{
    /// <summary>
    /// Upper bound on inbox rows read and committed per loop pass; a chunk shorter than this ends
    /// the drain loop.
    /// </summary>
    private const int ReadChunkSize = 10_000;

    /// <summary>
    /// Days back used for the first trigger-contact resolve of an execution's trigger records.
    /// Records that don't resolve in this window are retried against the wider
    /// <see cref="TriggerWindowDays"/> window.
    /// </summary>
    internal const int RecentTriggerWindowDays = 7;

    /// <summary>
    /// Wider lookback window for the fallback trigger-contact resolve. Catches contacts whose last
    /// interaction with the record was outside <see cref="RecentTriggerWindowDays"/>.
    /// </summary>
    internal const int TriggerWindowDays = 90;

    /// <summary>Purge rows processed before this cutoff.</summary>
    private static readonly TimeSpan ProcessedRetention = TimeSpan.FromHours(24);

    /// <summary>
    /// Only the lock provider resolver and logger are required; the optional stores default to
    /// null, the system clock, or the built-in resolvers.
    /// </summary>
    public TwilioStateProjector(
        Func<ConnectionStrings, IAdvisoryLockProvider> lockProviderResolver,
        ILogger<TwilioStateProjector> logger,
        TimeProvider? timeProvider = null,
        IOfferKeywordStore? offerKeywordStore = null,
        IChannelExecutionResultsStore? channelExecutionResultsStore = null,
        Func<ConnectionStrings, DatabaseAdapterObjects, ITwilioProjectionStore>? projectionStoreResolver = null,
        Func<ConnectionStrings, DatabaseAdapterObjects, ITwilioSuppressionStore>? suppressionStoreResolver = null)
    {
        LockProviderResolver = lockProviderResolver;
        Logger = logger;
        Clock = timeProvider ?? TimeProvider.System;
        OfferKeywordStore = offerKeywordStore;
        ResultsStore = channelExecutionResultsStore;
        StoreResolver = projectionStoreResolver ?? TwilioProjectionStore.DefaultResolver;
        SuppressionStoreResolver = suppressionStoreResolver ?? TwilioSuppressionStore.ForTenant;
    }

    private Func<ConnectionStrings, IAdvisoryLockProvider> LockProviderResolver { get; }

    private ILogger<TwilioStateProjector> Logger { get; }

    private TimeProvider Clock { get; }

    private IOfferKeywordStore? OfferKeywordStore { get; }

    private IChannelExecutionResultsStore? ResultsStore { get; }

    private Func<ConnectionStrings, DatabaseAdapterObjects, ITwilioProjectionStore> StoreResolver { get; }

    private Func<ConnectionStrings, DatabaseAdapterObjects, ITwilioSuppressionStore> SuppressionStoreResolver { get; }

    /// <summary>
    /// Default lock resolver: <see cref="PostgresAdvisoryLockProvider"/> when the operations
    /// database is PostgreSQL, <see cref="SqlServerAdvisoryLockProvider"/> otherwise.
    /// </summary>
    public static Func<ConnectionStrings, IAdvisoryLockProvider> DefaultLockProviderResolver(
        global::Microsoft.Extensions.Logging.ILoggerFactory loggerFactory)
    {
        // The provider is picked per call from the tenant's operations database, so one projector
        // can serve tenants on different database engines.
        return cs =>
        {
            var ctx = PelneRex.Shared.DataModels.ContextHelper.GetContextHelper(
                cs.OperationDatabase);
            if (ctx is PelneRex.Shared.DataModels.OpsDatabaseContextHelperPostgreSQL npg)
            {
                return new PostgresAdvisoryLockProvider(
                    npg,
                    loggerFactory.CreateLogger<PostgresAdvisoryLockProvider>());
            }

            return new SqlServerAdvisoryLockProvider(
                cs.OperationDatabase,
                loggerFactory.CreateLogger<SqlServerAdvisoryLockProvider>());
        };
    }

    /// <summary>
    /// The client id is formatted with "N" (32 hex digits, no hyphens), so an execution 42 gives a
    /// key like "twilio-projection:&lt;32 hex&gt;:42"; every caller must build the key the same way
    /// to contend on the same lock.
    /// </summary>
    internal static string BuildLockKey(Guid clientId, int channelExecutionId)
    {
        return $"twilio-projection:{clientId:N}:{channelExecutionId}";
    }

    /// <summary>
    /// Most-recent purge-processed time per correlation id. Used to rate-limit the delete.
    /// Best-effort — a pod restart resets the cadence, but the purge is idempotent and the
    /// worst case is one extra delete.
    /// </summary>
    private ConcurrentDictionary<string, DateTimeOffset> LastJanitorRunByCorrelation { get; } = new(StringComparer.Ordinal);

    /// <summary>
    /// Minimum wall-clock gap between <see cref="ReapProcessedRows"/> calls for a given
    /// correlation id.
    /// </summary>
    private static readonly TimeSpan JanitorInterval = TimeSpan.FromMinutes(15);

    public async Task ProjectAsync(
        ConnectionStrings connectionStrings,
        ChannelExecution channelExecution,
        DatabaseAdapterObjects databaseObjects,
        string channelName,
        CancellationToken cancellationToken)
    {
        var clientId = connectionStrings.ClientID;
        var key = BuildLockKey(clientId, channelExecution.ChannelExecutionID);
        var lockProvider = LockProviderResolver(connectionStrings);

        var lockResult = await lockProvider.TryAcquireAsync(key, cancellationToken).ConfigureAwait(false);
        // Contention means a peer already owns this execution, so returning without waiting is the
        // intended outcome rather than a failure.
        if (lockResult is AcquireAdvisoryLockResult.Contended)
        {
            if (Logger.IsEnabled(LogLevel.Debug))
            {
                Logger.LogDebug(
                    "Projection skipped for {Key}; another pod holds the lock.",
                    key);
            }
            return;
        }

        // Any outcome other than Acquired or Contended also ends the cycle without projecting.
        if (lockResult is not AcquireAdvisoryLockResult.Acquired acquired)
        {
            return;
        }

        // Disposing at method exit releases the lock after all projection, roll-up and purge work
        // below, including on exceptions.
        await using var advisoryLock = acquired.Lock;

        // Offer keywords are resolved outside the store, once per cycle.
        OfferKeywords? offerKeywords = null;
        if (OfferKeywordStore != null)
        {
            offerKeywords = await OfferKeywordStore
                .ResolveAsync(clientId, channelExecution.ChannelExecutionID, cancellationToken)
                .ConfigureAwait(false);
            // Checked after the keyword lookup so a cancelled cycle stops before any store is
            // written.
            cancellationToken.ThrowIfCancellationRequested();
        }

        // Resolved once per cycle.
        var store = StoreResolver(connectionStrings, databaseObjects);
        var suppressionStore = SuppressionStoreResolver(connectionStrings, databaseObjects);
        await ProjectUnderLockAsync(
                clientId,
                channelExecution,
                channelName,
                store,
                suppressionStore,
                offerKeywords,
                cancellationToken)
            .ConfigureAwait(false);
    }

    private async Task ProjectUnderLockAsync(
        Guid clientId,
        ChannelExecution channelExecution,
        string channelName,
        ITwilioProjectionStore store,
        ITwilioSuppressionStore suppressionStore,
        OfferKeywords? offerKeywords,
        CancellationToken cancellationToken)
    {
        var correlationIdResult = Models.CorrelationId.Build(clientId, channelExecution.ChannelExecutionID);
        if (correlationIdResult is not BuildCorrelationIdResult.Success success)
        {
            Logger.LogWarning(
                "Cannot build a correlation id for client {ClientID} / execution {ChannelExecutionID}; skipping projection.",
                clientId, channelExecution.ChannelExecutionID);
            return;
        }

        var correlationId = success.Value.ToString();

        // One timestamp is captured for the whole cycle, so every chunk's plan and the purge
        // cutoff share the same "now".
        var nowOffset = Clock.GetUtcNow();
        var now = nowOffset.UtcDateTime;
        var cycleSw = Stopwatch.StartNew();
        long totalInboxRows = 0;
        long totalStateRows = 0;
        long totalUnattributed = 0;
        long chunks = 0;
        var anyState = false;

        while (true)
        {
            // Reads the inbox again on each pass; committed rows must leave the unread set or the
            // loop would reread the same chunk.
            var chunk = store.ReadInbox(correlationId, ReadChunkSize);
            if (chunk.Count == 0)
            {
                break;
            }

            cancellationToken.ThrowIfCancellationRequested();

            // Drop events a previous cycle already applied.
            var alreadyProcessed = store.FindProcessedEventKeys(
                correlationId,
                chunk.Select(r => r.EventKey).ToList());
            // Duplicates are removed before attribution and planning so a repeated event key
            // cannot produce two state rows.
            var newChunk = DedupeNewEvents(chunk, alreadyProcessed);
            var (attributed, unattributed) = AttributeTriggerEvents(newChunk, channelExecution, store);
            totalUnattributed += unattributed;

            var plan = TwilioProjectionPlan.FromInboxEvents(
                attributed, channelExecution.ChannelExecutionID, offerKeywords, now);

            if (plan.SuppressionRows.Count > 0)
            {
                // Suppression rows are appended before the stream commit below.
                suppressionStore.Append(plan.SuppressionRows);
                cancellationToken.ThrowIfCancellationRequested();
            }

            // The full chunk, not only the deduplicated events, is committed so already-processed
            // and duplicate rows are also marked and not read again.
            store.CommitProjection(plan.AllStateRows, chunk, channelExecution);

            if (plan.AllStateRows.Count > 0)
            {
                anyState = true;
                totalStateRows += plan.AllStateRows.Count;
            }

            totalInboxRows += chunk.Count;
            chunks++;

            // A short chunk means the inbox is drained, which saves one extra empty read.
            if (chunk.Count < ReadChunkSize)
            {
                break;
            }
        }

        // With nothing drained there is nothing to roll up or purge, so the purge timer is not
        // advanced either.
        if (totalInboxRows == 0)
        {
            if (Logger.IsEnabled(LogLevel.Debug))
            {
                Logger.LogDebug("No inbox events for {CorrelationId}.", correlationId);
            }

            return;
        }

        // Counts are rolled up only when a chunk produced state rows; a cycle of only duplicates
        // leaves reported totals alone.
        if (anyState)
        {
            await RollUpStateCountsAsync(
                    clientId, channelExecution, channelName, store, offerKeywords, cancellationToken)
                .ConfigureAwait(false);
        }

        // Runs after roll-up, and it is rate-limited per correlation id by JanitorInterval.
        ReapProcessedRows(correlationId, store, nowOffset);

        cycleSw.Stop();

        if (Logger.IsEnabled(LogLevel.Information))
        {
            Logger.LogInformation(
                "Projection cycle [{CorrelationId}]: drained inbox={InboxRows} stateRows={StateRows} " +
                "unattributedTriggerEvents={Unattributed} over chunks={Chunks} (cap {Cap}) in {TotalMs}ms.",
                correlationId, totalInboxRows, totalStateRows, totalUnattributed, chunks, ReadChunkSize, cycleSw.ElapsedMilliseconds);
        }
    }

    /// <summary>
    /// Resolves each distinct trigger record id of the events to its contact id, stamping the
    /// resolved id onto the event in-memory. Two-window policy: the first pass uses the
    /// <see cref="RecentTriggerWindowDays"/> window; ids that don't resolve there are retried
    /// against the wider <see cref="TriggerWindowDays"/> lookback.
    /// </summary>
    private (IReadOnlyList<TwilioInboxEvent> Events, int UnattributedCount) AttributeTriggerEvents(
        IReadOnlyList<TwilioInboxEvent> events,
        ChannelExecution channelExecution,
        ITwilioProjectionStore store)
    {
        // Each distinct trigger record id is resolved once, however many events share it.
        var triggerRecordIds = events
            .Where(e => e.TriggerRecordId != null)
            .Select(e => e.TriggerRecordId!.Value)
            .Distinct()
            .ToList();
        if (triggerRecordIds.Count == 0)
        {
            return (events, UnattributedCount: 0);
        }

        // Local-time "now" as the window baseline.
        var now = Clock.GetLocalNow().DateTime;
        var contacts = new Dictionary<long, string>(
            store.ResolveTriggerContacts(
                channelExecution,
                triggerRecordIds,
                now.AddDays(-RecentTriggerWindowDays)));

        // Fall back to the wider window for trigger records that didn't resolve in the recent one.
        var unresolved = triggerRecordIds.Where(id => !contacts.ContainsKey(id)).ToList();
        if (unresolved.Count > 0)
        {
            var widerWindowBaseline = now.AddDays(-TriggerWindowDays);
            var older = store.ResolveTriggerContacts(channelExecution, unresolved, widerWindowBaseline);
            foreach (var (id, contact) in older)
            {
                // The wider pass only fills ids the recent pass left unresolved, so a recent match
                // always wins.
                contacts[id] = contact;
            }
        }

        var enriched = new List<TwilioInboxEvent>(events.Count);
        var unattributed = 0;
        foreach (var e in events)
        {
            // Events that already carry a contact id are passed through unchanged even if they
            // also have a trigger record id.
            if (e.RpContactId is null && e.TriggerRecordId is { } triggerId)
            {
                if (contacts.TryGetValue(triggerId, out var contactCol))
                {
                    enriched.Add(e with { RpContactId = contactCol });
                    continue;
                }

                // Trigger record id that didn't resolve to any contact — counted so a sudden
                // spike is visible in projection cycle logs.
                unattributed++;
            }

            enriched.Add(e);
        }

        return (enriched, unattributed);
    }

    /// <summary>
    /// Drops rows whose event key was already applied in a prior cycle, and collapses
    /// duplicate event keys within the batch.
    /// </summary>
    private static List<TwilioInboxEvent> DedupeNewEvents(
        IReadOnlyList<TwilioInboxEvent> rows,
        ISet<string> alreadyProcessedKeys)
    {
        var seen = new HashSet<string>(StringComparer.Ordinal);
        var fresh = new List<TwilioInboxEvent>(rows.Count);
        foreach (var row in rows)
        {
            var key = row.EventKey;
            // Keys already applied in an earlier cycle are dropped before the in-batch check, so
            // they never enter the seen set.
            if (alreadyProcessedKeys.Contains(key))
            {
                continue;
            }

            // For a key repeated within the batch, the first occurrence in read order is kept.
            if (!seen.Add(key))
            {
                continue;
            }

            fresh.Add(row);
        }

        return fresh;
    }

    /// <summary>Rate-limited caller into <see cref="ITwilioProjectionStore.PurgeProcessed"/>.</summary>
    private void ReapProcessedRows(
        string correlationId,
        ITwilioProjectionStore store,
        DateTimeOffset nowOffset)
    {
        // A correlation id with no recorded run uses MinValue, so its first cycle always purges.
        var lastRun = LastJanitorRunByCorrelation.TryGetValue(correlationId, out var previous)
            ? previous
            : DateTimeOffset.MinValue;

        // Example: a purge at 10:00 skips cycles until 10:15.
        if (nowOffset - lastRun < JanitorInterval)
        {
            return;
        }

        // Example: at 12:00 UTC today, rows processed before 12:00 UTC yesterday are purged.
        var cutoff = (nowOffset - ProcessedRetention).UtcDateTime;
        store.PurgeProcessed(correlationId, cutoff);
        LastJanitorRunByCorrelation[correlationId] = nowOffset;
    }

    /// <summary>
    /// Reads state counts by name for the execution (plus a survey-response keyword breakdown
    /// and a separate mobile-originated count) and hands the aggregate to
    /// <see cref="IChannelExecutionResultsStore.ApplyStateCountsAsync"/>.
    /// </summary>
    internal async Task RollUpStateCountsAsync(
        Guid clientId,
        ChannelExecution channelExecution,
        string channelName,
        ITwilioProjectionStore store,
        OfferKeywords? offerKeywords,
        CancellationToken cancellationToken)
    {
        // Without a results store, roll-up is disabled and no counts are read.
        if (ResultsStore == null)
        {
            return;
        }

        var counts = store.CountStatesByName(channelExecution, TwilioFulfillmentStateIds.AllStateNames);
        cancellationToken.ThrowIfCancellationRequested();

        var stateCounts = new List<StateCount>(counts.Count);
        foreach (var (name, count) in counts)
        {
            if (!TwilioFulfillmentStateIds.AllStateIdsByName.TryGetValue(name, out var stateTypeId))
            {
                // Defensive: AllStateNames should match the dict, but skip any unknown
                // name rather than emitting a row with a zero/invalid GUID downstream.
                continue;
            }

            // Survey responses replace the plain count with a keyword tally built from the offer
            // keywords, which may be null.
            if (stateTypeId == TwilioFulfillmentStateIds.SurveyResponse)
            {
                var keywordCounts = store.CountSurveyResponsesByKeyword(channelExecution);
                cancellationToken.ThrowIfCancellationRequested();

                var tally = SurveyResponseTally.FromKeywordCounts(offerKeywords, keywordCounts);
                stateCounts.Add(tally.ToStateCount());
            }
            else if (stateTypeId == TwilioFulfillmentStateIds.MobileOriginated)
            {
                // Mobile-originated states are counted by a dedicated store query.
                var coalescedCount = store.CountStateRows(channelExecution, name);
                cancellationToken.ThrowIfCancellationRequested();

                stateCounts.Add(new StateCount(stateTypeId, name, coalescedCount, null));
            }
            else
            {
                // No per-state breakdown is computed; pass null.
                stateCounts.Add(new StateCount(stateTypeId, name, count, null));
            }
        }

        // Skips the results store call when no known state names were counted.
        if (stateCounts.Count == 0)
        {
            return;
        }

        await ResultsStore.ApplyStateCountsAsync(
                clientId,
                channelExecution.ChannelExecutionID,
                stateCounts,
                channelName,
                cancellationToken)
            .ConfigureAwait(false);
    }
}
