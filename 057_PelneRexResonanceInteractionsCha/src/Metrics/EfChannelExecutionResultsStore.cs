/*
 * Writes per-state count rollups for one channel execution into a client's operation database. The
 * injected resolver turns a client id into connection strings, and the factory builds a data
 * context from them. ApplyStateCountsAsync loads the execution with its existing results and
 * passes each count to PlanFulfillmentHelper.UpdateStateResults. It then submits all changes in
 * one call. A failed connection lookup or a missing execution is logged as a warning, and the
 * method returns without writing anything.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Metrics;

    public sealed class EfChannelExecutionResultsStore : IChannelExecutionResultsStore
    {
        public EfChannelExecutionResultsStore(
            Func<Guid, ConnectionStrings> connectionStringsResolver,
            Func<ConnectionStrings, InteractionWorkflowDataContext> dataContextFactory,
            ILogger<EfChannelExecutionResultsStore> logger)
        {
            ConnectionStringsResolver = connectionStringsResolver;
            DataContextFactory = dataContextFactory;
            Logger = logger;
        }

        private Func<Guid, ConnectionStrings> ConnectionStringsResolver { get; }

        private Func<ConnectionStrings, InteractionWorkflowDataContext> DataContextFactory { get; }

        private ILogger<EfChannelExecutionResultsStore> Logger { get; }

        /// <summary>
        /// Callers can pass these static defaults to the constructor; this one delegates client
        /// lookup to ClientAccessHelper.GetConnectionStrings.
        /// </summary>
        public static Func<Guid, ConnectionStrings> DefaultConnectionStringsResolver
            => ClientAccessHelper.GetConnectionStrings;

        public static Func<ConnectionStrings, InteractionWorkflowDataContext> DefaultDataContextFactory
            => cs => new InteractionWorkflowDataContext(cs.OperationDatabase, pooled: false);

        public async Task ApplyStateCountsAsync(
            Guid clientId,
            int channelExecutionId,
            IReadOnlyList<StateCount> counts,
            string stateCategory,
            CancellationToken cancellationToken)
        {
            // An empty list returns before any connection lookup or database work.
            if (counts.Count == 0)
            {
                return;
            }

            ConnectionStrings cs;
            // A resolver exception is logged and the method returns normally, so the caller sees
            // no error and none of the counts are written.
            try
            {
                cs = ConnectionStringsResolver(clientId);
            }
            catch (Exception ex)
            {
                Logger.LogWarning(
                    ex,
                    "Failed to resolve connection strings for client {ClientID}; skipping {Count} state counts for execution {ChannelExecutionID}.",
                    clientId,
                    counts.Count,
                    channelExecutionId);
                return;
            }

            // The context is disposed when the method exits, after SubmitChanges.
            using var dataContext = DataContextFactory(cs);

            var execution = await dataContext.Context.ChannelExecutions
                .Include(c => c.ChannelExecutionResults)
                .FirstOrDefaultAsync(c => c.ChannelExecutionID == channelExecutionId, cancellationToken)
                .ConfigureAwait(false);

            if (execution == null)
            {
                Logger.LogWarning(
                    "State-count rollup for missing ChannelExecutionID {ChannelExecutionID} (client {ClientID}); skipping.",
                    channelExecutionId,
                    clientId);
                return;
            }

            // A null, empty or whitespace category falls back to "Twilio"; for example, "  "
            // becomes "Twilio".
            var category = string.IsNullOrWhiteSpace(stateCategory) ? "Twilio" : stateCategory;
            // One timestamp is shared by every entry in the batch.
            var now = DateTime.UtcNow;
            foreach (var entry in counts)
            {
                // atRiskOverride is true only for positive counts (Count 3 gives true, 0 gives
                // false), dispatchedOverride is always false, and details are null when the entry
                // has no breakdown.
                PelneRex.Resonance.Planning.PlanFulfillmentHelper.UpdateStateResults(
                    dataContext,
                    execution,
                    entry.StateId,
                    entry.StateName,
                    category,
                    entry.Count,
                    now,
                    dispatchedOverride: false,
                    atRiskOverride: entry.Count > 0,
                    detailsOverride: entry.Breakdown?.ToXElement());
            }

            // Called once after the loop, so the updates from all entries are saved together.
            dataContext.SubmitChanges();
        }
    }
