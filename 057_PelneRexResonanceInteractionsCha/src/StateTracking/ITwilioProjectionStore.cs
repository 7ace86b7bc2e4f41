using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking
{
    public interface ITwilioProjectionStore
    {
        /// <summary>
        /// Reads the next batch of un-projected events for <paramref name="correlationId"/>,
        /// capped at <paramref name="maxRows"/>.
        /// </summary>
        List<TwilioInboxEvent> ReadInbox(string correlationId, int maxRows);

        /// <summary>
        /// Returns the subset of <paramref name="eventKeys"/> that have already been processed
        /// under the same <paramref name="correlationId"/>.
        /// </summary>
        ISet<string> FindProcessedEventKeys(string correlationId, IReadOnlyCollection<string> eventKeys);

        /// <summary>
        /// Lists distinct correlation ids that have not been fully projected.
        /// </summary>
        IReadOnlyList<string> ReadPendingCorrelationIds();

        /// <summary>
        /// Persists projected state and marks inbox rows as read for <paramref name="channelExecution"/>.
        /// </summary>
        void CommitProjection(IReadOnlyList<TwilioState> stateRows, IReadOnlyList<TwilioInboxEvent> readRows, ChannelExecution channelExecution);

        /// <summary>
        /// Counts results rows bucketed by the configured Twilio state name. Returns a sparse map of
        /// <c>{ name → count }</c> for the names present in the results table.
        /// </summary>
        IReadOnlyDictionary<string, long> CountStatesByName(ChannelExecution channelExecution, IReadOnlyCollection<string> stateNames);

        /// <summary>
        /// Counts results rows per distinct survey response keyword.
        /// </summary>
        IReadOnlyDictionary<string, long> CountSurveyResponsesByKeyword(ChannelExecution channelExecution);

        /// <summary>
        /// Counts results rows whose state equals <paramref name="stateName"/>.
        /// </summary>
        long CountStateRows(ChannelExecution channelExecution, string stateName);

        /// <summary>
        /// Resolves the contact for each results record id.
        /// </summary>
        IReadOnlyDictionary<long, string> ResolveTriggerContacts(ChannelExecution channelExecution, IReadOnlyCollection<long> recordIds, DateTime sinceLocal);

        /// <summary>Deletes inbox rows that have already been projected and are older
        /// than <paramref name="olderThanUtc"/>, scoped to <paramref name="correlationId"/>.</summary>
        void PurgeProcessed(string correlationId, DateTime olderThanUtc);
    }
}
