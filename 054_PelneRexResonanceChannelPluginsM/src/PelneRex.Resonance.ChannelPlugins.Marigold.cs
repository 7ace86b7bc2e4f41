/*
 * Moves offer contacts to Marigold through a producer and consumer pair, then reports how the run
 * went. ReadContacts walks the offer sampler, skips contacts covered by batches tracked in an
 * earlier attempt, turns each remaining row into a CSV row and pushes batches onto
 * _batchExportContactQueue, ending with a completion marker. WriteContacts drains that queue: it
 * writes each batch to a file, or for triggered campaigns puts it on the message queue, confirms
 * it and saves running totals to the internal cache. PrintCampaignSendReport combines the read,
 * queue and provider figures, preferring cached ones where allowed, logs them, and throws when
 * nothing was queued, nothing was sent, or BuildShortfallMessage finds records unaccounted for.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Marigold.Cache;
using PelneRex.Resonance.ChannelPlugins.Marigold.Csv;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public partial class ActionInstanceMarigold : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Builds the warning logged and reported when the run ends with fewer records accounted
        /// for than the queue held.
        /// </summary>
        /// <param name="totalSentToQueue">How many records were put onto the queue.</param>
        /// <param name="totalSent">How many of those Marigold accepted.</param>
        /// <param name="totalFailed">How many were sent and definitively not accepted.</param>
        /// <param name="totalOutcomeUnknown">How many timed out, so for those it is not known whether they were sent.</param>
        /// <param name="totalUnattempted">How many were read from the queue but never handed to a send task.</param>
        /// <param name="unreadableMessages">How many queue messages could not be read back.</param>
        /// <param name="totalRowUnconfirmed">How many contacts were deliberately not re-generated.</param>
        /// <param name="queueDrained">Whether the execution consumed the entire queue on this run.</param>
        internal static string? BuildShortfallMessage(
            long totalSentToQueue,
            long totalSent,
            long totalFailed,
            long totalOutcomeUnknown,
            long totalUnattempted,
            long unreadableMessages,
            long totalRowUnconfirmed,
            bool queueDrained)
        {
            // Shortfall is queued minus accepted; for example 100 queued and 90 sent gives 10. It
            // is zero or negative when the provider count meets or exceeds the queue count.
            long shortfall = totalSentToQueue - totalSent;
            // Null is returned only when nothing is missing and no contacts were skipped as
            // unconfirmed; a null result is what lets PrintCampaignSendReport finish without
            // throwing.
            if (shortfall <= 0 && totalRowUnconfirmed == 0)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            // The opening sentence is written for every message, even when the only issue is
            // unconfirmed rows and the shortfall is zero.
            sb.Append($"Not every targeted contact was sent to Marigold. Records placed on the queue:- {totalSentToQueue}, records sent to the provider:- {totalSent}");
            // The shortfall figure is added only when positive, so a message caused only by
            // unconfirmed rows shows no zero or negative shortfall.
            if (shortfall > 0)
            {
                sb.Append($", shortfall:- {shortfall}");
            }
            sb.Append('.');

            // The loss can only be explained by accounting for each piece of this run's own work.
            // What is reported must be a statement about this run, because the next run's counters
            // start from zero; describing every unaccepted contact as not yet processed would lead
            // to running the campaign a second time to no effect and to lost tracking.
            long identified = 0;
            // Each known cause is added to identified so that only the part of the shortfall with
            // no recorded cause remains; with 100 queued, 90 sent, 4 failed, 2 timed out and 1
            // unattempted, identified reaches 7.
            if (totalFailed > 0)
            {
                sb.Append($" Of those, {totalFailed} {(totalFailed == 1 ? "was" : "were")} not accepted by Marigold.");
                identified += totalFailed;
            }
            if (totalOutcomeUnknown > 0)
            {
                // Timed-out records are kept apart from failures because their trigger may have
                // reached Marigold; they also feed the separate warning added near the end.
                sb.Append($" For {totalOutcomeUnknown}, the request to Marigold timed out before it answered, so whether {(totalOutcomeUnknown == 1 ? "that contact was" : "those contacts were")} sent is not known.");
                identified += totalOutcomeUnknown;
            }
            if (totalUnattempted > 0)
            {
                sb.Append($" {totalUnattempted} {(totalUnattempted == 1 ? "was" : "were")} read from the queue but never sent, because the send task handling them failed.");
                identified += totalUnattempted;
            }

            // Continuing the example, a shortfall of 10 less 7 identified leaves 3 records with no
            // recorded cause; the result is never below zero.
            long undefined = ResolveUndeliveredRemainder(shortfall, identified);
            if (undefined > 0)
            {
                // The wording depends on whether this run consumed the whole queue, because that
                // decides whether a restart can still deliver the unexplained records.
                if (queueDrained)
                {
                    // The queue is consumed as it is read, so a drained run cannot still hold work.
                    sb.Append(unreadableMessages > 0
                        ? $" A further {undefined} cannot be accounted for individually because {unreadableMessages} queue message(s) could not be read. The queue was emptied, so restarting this activity will not deliver them."
                        : $" The remaining {undefined} were taken off the queue but never confirmed as sent, which is what an interrupted run leaves behind. The queue was emptied, so restarting this activity will not deliver them.");
                }
                else
                {
                    // With the queue retained and some messages unreadable, the unexplained
                    // records may be split between messages still queued and the unreadable ones,
                    // so no single outcome is promised.
                    sb.Append(unreadableMessages > 0
                        ? $" A further {undefined} cannot be accounted for individually because {unreadableMessages} queue message(s) could not be read: some are still on the retained queue and some were inside those messages."
                        : $" The remaining {undefined} are still on the retained queue and will be delivered if this activity is restarted.");
                }
            }

            // Unconfirmed rows are reported on their own and are not part of the shortfall,
            // because ReadContacts skipped them and they were never queued during this run.
            if (totalRowUnconfirmed > 0)
            {
                sb.Append($" A further {totalRowUnconfirmed} contact(s) were skipped because an earlier attempt could not confirm their content onto the queue; they were not re-generated to avoid sending to them twice.");
            }

            // The stronger re-targeting advice is chosen whenever some contacts were certainly not
            // delivered: failures, unattempted sends, unreadable messages, unconfirmed rows, or
            // unexplained records on a drained queue. Unexplained records on a retained queue
            // alone get only the milder note, since a restart may still deliver them.
            if ((totalFailed + totalUnattempted) > 0 || unreadableMessages > 0 || totalRowUnconfirmed > 0 || (queueDrained && undefined > 0))
            {
                sb.Append(" Contacts that were not accepted, never sent, or skipped are recorded in offer history as targeted but have not been contacted, and need to be re-targeted through a new channel execution.");
            }
            else if (undefined > 0)
            {
                sb.Append(" These contacts are recorded in offer history as targeted but have not been contacted.");
            }
            // The timeout warning is added independently of the branch above, so one message can
            // both advise re-targeting and caution against re-sending timed-out contacts.
            if (totalOutcomeUnknown > 0)
            {
                sb.Append(" Check the timed-out contacts against Marigold before re-targeting them: their trigger may have arrived, and re-sending would contact them twice.");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Decides what an empty read means.
        /// </summary>
        internal static EmptyReadVerdict ResolveEmptyRead(
            long? pendingMessageCount,
            int consecutiveEmptyReads,
            int emptyReadsWithContentPending)
        {
            // pendingMessageCount is nullable and a comparison with null is false, so an unknown
            // count skips this branch and the next and reaches the final rule, where three
            // consecutive empty reads are needed before Drained.
            if (pendingMessageCount > 0)
            {
                // Other executions still hold work, so the queue is not empty. The question is
                // only whether this execution should keep waiting for those messages to become
                // readable or count them as something it will never reach.
                return emptyReadsWithContentPending > MaxEmptyReadsWithContentPending
                    ? EmptyReadVerdict.Unreadable
                    : EmptyReadVerdict.ReadAgain;
            }

            if (pendingMessageCount == 0)
            {
                // The count is trustworthy and zero. Nothing is held anywhere, so stop now.
                return EmptyReadVerdict.Drained;
            }

            // The count could not be read, so nothing seen here proves anyone else still holds
            // content; a few empty reads are required before this execution may conclude it is finished.
            return consecutiveEmptyReads >= 3
                ? EmptyReadVerdict.Drained
                : EmptyReadVerdict.ReadAgain;
        }

        /// <summary>
        /// Returns the part of the shortfall left after subtracting records with a known cause,
        /// clamped at zero: shortfall 10 with 7 identified gives 3, while shortfall 10 with 12
        /// identified, or any negative shortfall, gives 0.
        /// </summary>
        internal static long ResolveUndeliveredRemainder(long shortfall, long identified)
        {
            long remainder = shortfall - identified;

            return remainder > 0 ? remainder : 0;
        }

        /// <summary>
        /// Writes the identity of contacts the run could not account for.
        /// </summary>
        private void LogCampaignTriggerContactGroup(List<string>? contacts, string heading, string callToAction = "to be re-targeted through a new channel execution")
        {
            // Null or empty groups write nothing, so callers can pass every group of a report
            // without checking which ones hold contacts.
            if (contacts == null || contacts.Count == 0)
            {
                return;
            }

            // At most 5000 identifiers are written; with 5200 contacts the heading shows 5200, the
            // first 5000 are listed and the text ends with '... and 200 more'.
            List<string> page = contacts.Take(5000).ToList();
            StringBuilder sb = new StringBuilder();
            sb.Append($"{heading} ({contacts.Count}), {callToAction}:-");
            sb.AppendLine();
            sb.Append(string.Join(", ", page));
            if (contacts.Count > page.Count)
            {
                sb.Append($" ... and {contacts.Count - page.Count} more");
            }
            // The group goes out as one log entry, with the heading on the first line and the
            // comma-separated identifiers on the next.
            LogCurrentActivity_FlushOnLargeOutput(sb.ToString());
        }

        /// <summary>
        /// Logs the three identifier groups of a send report in a fixed order: not accepted, never
        /// sent, timed out. A null report passes nulls, which the group logger ignores.
        /// </summary>
        private void LogFailedCampaignTriggerContacts(TriggeredCampaignSendResult? campaignTriggerSendReport)
        {
            LogCampaignTriggerContactGroup(
                campaignTriggerSendReport?.FailedRPContactIDs,
                "Contacts not accepted by Marigold on this attempt");
            LogCampaignTriggerContactGroup(
                campaignTriggerSendReport?.UnattemptedRPContactIDs,
                "Contacts read from the queue but never sent to Marigold on this attempt");
            // Timed-out contacts get a different call to action, since re-targeting them without a
            // check could contact them twice.
            LogCampaignTriggerContactGroup(
                campaignTriggerSendReport?.OutcomeUnknownRPContactIDs,
                "Contacts whose trigger timed out before Marigold answered, on this attempt",
                "to be checked against Marigold before any re-targeting, because re-sending to one whose trigger did arrive would contact them twice");
        }

        /// <summary>
        /// Builds and logs one report from the read, queue and provider results, then decides
        /// whether the run failed. Any argument may be null, and its section is then left out.
        /// </summary>
        private void PrintCampaignSendReport(BatchExportContactResult? readContactResult, BatchWriteExportResult? exportResult, TriggeredCampaignSendResult? campaignTriggerSendReport)
        {
            // The casts require the current action to be an ActionChannelExecution whose channel
            // is a ChannelMarigold; any other type throws InvalidCastException here.
            ChannelMarigold channelMarigold = (ChannelMarigold)((ActionChannelExecution)ProcessAction).Channel!;
            string clientId = ProcessInstance.DatabaseObjects.ClientID.ToString();

            using MarigoldInternalCacheManager cacheManager = MarigoldInternalCacheManager.Create(channelMarigold.GetChannelId(), clientId, ChannelExecutionID!);

            StringBuilder report = new StringBuilder("Processing Results:-");
            report.AppendLine();

            long totalSentToQueue = 0;
            long totalUnconfirmed = 0;
            // Read figures come only from this instance's walk of the offer; unconfirmed rows are
            // counted among the skipped ones and listed by the identifier range of each batch.
            if (readContactResult != null)
            {
                long totalRecordProcessed = readContactResult.TotalRowCount;
                // totalUnconfirmed lives outside this block because the shortfall check at the end
                // needs it.
                totalUnconfirmed = readContactResult.TotalRowUnconfirmed;
                long totalRecordSkipped = readContactResult.TotalRowSkipped;
                long totalInvalidSkipped = readContactResult.InvalidRowCount;

                report.Append($"Read Contact Results:- #Record Processed={totalRecordProcessed}, #Record Skipped={totalRecordSkipped}, #Record Invalid={totalInvalidSkipped}");
                if (totalUnconfirmed > 0)
                {
                    report.AppendLine();
                    report.Append($"  Of those skipped, {totalUnconfirmed} were not confirmed onto the queue by an earlier attempt and have NOT been sent:-");
                    // Each range comes from a tracked batch that ReadContacts found covering a
                    // skipped row whose batch was never confirmed.
                    foreach (RPContactIDTracker pendingBatch in readContactResult.UnconfirmedBatches)
                    {
                        report.AppendLine();
                        report.Append($"    ContactIDs from {pendingBatch.MinRPContactID} - {pendingBatch.MaxRPContactID}");
                    }
                }
            }

            long totalFileGenerate = 0;
            // Queue figures are reported only for triggered campaigns; a file export leaves
            // totalFileGenerate at zero, which does not matter because the failure checks below
            // also require a triggered campaign.
            if (exportResult != null && exportResult.IsTriggeredCampaign)
            {
                // WriteContacts stores its running export result through UpdateCache on a cache
                // manager created from the same channel, client and execution identifiers;
                // ShouldUseCachedExportResult chooses between that snapshot and this instance's
                // figures.
                BatchWriteExportResult? cachedExportResult = cacheManager.GetBatchWriteExportResult();

                totalFileGenerate = exportResult.TotalSentToQueue;
                int queueRuntimeErrorCount = exportResult.TotalErrors;
                string? queueRuntimeLastError = exportResult.LastErrorMessage;
                if (ShouldUseCachedExportResult(totalFileGenerate, cachedExportResult))
                {
                    totalFileGenerate = cachedExportResult!.TotalSentToQueue;
                    queueRuntimeErrorCount = cachedExportResult.TotalErrors;
                    // The cached last error is preferred, and this instance's error is kept only
                    // when the cache has none.
                    queueRuntimeLastError = cachedExportResult.LastErrorMessage ?? queueRuntimeLastError;
                }
                report.AppendLine();
                report.AppendLine($"Total Records Sent to Queue:- #Success={totalFileGenerate}, #Failed={queueRuntimeErrorCount}");
                if (!string.IsNullOrWhiteSpace(queueRuntimeLastError))
                {
                    report.AppendLine($"  Last error message:- '{queueRuntimeLastError}'");
                }
            }

            // The cached snapshot is used whenever it holds at least as many sent records as this
            // instance, which is the case when this instance is only resuming a run.
            long totalTriggeredCampaignSend = 0;
            long totalTriggeredCampaignError = 0;
            long totalTriggeredCampaignOutcomeUnknown = 0;
            long totalTriggeredCampaignUnattempted = 0;
            long totalTriggeredCampaignUnreadable = 0;
            if (campaignTriggerSendReport != null)
            {
                string? lastErrorMsg = campaignTriggerSendReport.LastErrorMessage;
                TriggeredCampaignSendResult? cachedTriggerResult = cacheManager.GetTriggeredCampaignSendResult();

                // The cached provider result replaces every counter of this instance's report when
                // its sent count is at least as large; a cache showing 900 sent beats a current
                // report of 400, while one showing 300 does not. The counters always come as a set
                // from one source.
                if (cachedTriggerResult != null && cachedTriggerResult.TotalSent >= campaignTriggerSendReport.TotalSent)
                {
                    totalTriggeredCampaignSend = cachedTriggerResult.TotalSent;
                    totalTriggeredCampaignError = cachedTriggerResult.TotalFailed;
                    totalTriggeredCampaignOutcomeUnknown = cachedTriggerResult.TotalOutcomeUnknown;
                    totalTriggeredCampaignUnattempted = cachedTriggerResult.TotalUnattempted;
                    totalTriggeredCampaignUnreadable = cachedTriggerResult.UnreadableMessageCount;
                    lastErrorMsg = cachedTriggerResult.LastErrorMessage ?? lastErrorMsg;
                }
                else
                {
                    // Without a usable cache, this instance's own figures are reported and its
                    // last error stays as read above.
                    totalTriggeredCampaignSend = campaignTriggerSendReport.TotalSent;
                    totalTriggeredCampaignError = campaignTriggerSendReport.TotalFailed;
                    totalTriggeredCampaignOutcomeUnknown = campaignTriggerSendReport.TotalOutcomeUnknown;
                    totalTriggeredCampaignUnattempted = campaignTriggerSendReport.TotalUnattempted;
                    totalTriggeredCampaignUnreadable = campaignTriggerSendReport.UnreadableMessageCount;
                }

                report.AppendLine($"Total Records Sent to Provider:- #Success={totalTriggeredCampaignSend}, #Failed={totalTriggeredCampaignError}");
                // The outcome-unknown, unattempted and unreadable lines appear only when non-zero,
                // which keeps ordinary reports short.
                if (totalTriggeredCampaignOutcomeUnknown > 0)
                {
                    report.AppendLine($"  #Outcome unknown (timed out)={totalTriggeredCampaignOutcomeUnknown}");
                }
                if (totalTriggeredCampaignUnattempted > 0)
                {
                    report.AppendLine($"  #Never attempted={totalTriggeredCampaignUnattempted}");
                }
                if (totalTriggeredCampaignUnreadable > 0)
                {
                    report.AppendLine($"  #Queue messages that could not be read={totalTriggeredCampaignUnreadable}");
                }
                if (!string.IsNullOrWhiteSpace(lastErrorMsg))
                {
                    report.AppendLine($"  Last error message:- '{lastErrorMsg}'");
                }
            }

            ((InstanceBase)this).LogCurrentActivity(report.ToString(), true);

            // Identifier lists are logged after the summary and before any exception below, so
            // they are written even when the run is then failed.
            LogFailedCampaignTriggerContacts(campaignTriggerSendReport);

            // A triggered campaign with nothing sent to the queue or the provider is an outright failure.
            if (exportResult != null && exportResult.IsTriggeredCampaign)
            {
                // An empty queue is checked first, so the provider check runs only when something
                // was queued.
                if (totalFileGenerate == 0)
                {
                    throw new MarigoldPelneRexException("No personalized content has been sent to the queue");
                }

                // Sending nothing at all fails with a plain message rather than a shortfall
                // breakdown.
                if (totalTriggeredCampaignSend == 0)
                {
                    throw new MarigoldPelneRexException(
                        $"No campaign trigger has been sent. Records placed on the queue:- {totalFileGenerate}, records sent to the provider:- 0");
                }

                // Fewer triggers reached Marigold than were queued, or contacts were skipped.
                string? shortfallMessage = BuildShortfallMessage(
                    totalSentToQueue: totalFileGenerate,
                    totalSent: totalTriggeredCampaignSend,
                    totalFailed: totalTriggeredCampaignError,
                    totalOutcomeUnknown: totalTriggeredCampaignOutcomeUnknown,
                    totalUnattempted: totalTriggeredCampaignUnattempted,
                    unreadableMessages: totalTriggeredCampaignUnreadable,
                    totalRowUnconfirmed: totalUnconfirmed,
                    campaignTriggerSendReport?.QueueDrained ?? false);
                // Any shortfall or unconfirmed skip fails the activity after logging the same
                // text, so a partial delivery never ends as a success.
                if (shortfallMessage != null)
                {
                    ((InstanceBase)this).LogCurrentActivity(shortfallMessage, true);
                    throw new MarigoldPelneRexException(shortfallMessage);
                }
            }
        }

        /// <summary>
        /// Finds the tracked batch for a row by its RPContactID value. The column name match is
        /// case-sensitive, and a missing column or a value that does not parse as a long returns
        /// null, so the caller treats such a row as not yet processed and exports it.
        /// </summary>
        private static RPContactIDTracker? FindProcessedBatch(
            List<OfferDataSamplerAttribute> row,
            List<RPContactIDTracker>? processedBatches)
        {
            if (row == null || processedBatches == null || processedBatches.Count == 0)
            {
                return null;
            }

            var field = row.FirstOrDefault(x => string.Equals(x.DatabaseColumnName, "RPContactID"));
            if (field is null || !long.TryParse(field.Value?.ToString(), out long rpContactId))
            {
                return null;
            }

            // The lookup itself is left to RPContactIDTracker.FindCovering over the batches loaded
            // from the cache.
            return RPContactIDTracker.FindCovering(processedBatches, rpContactId);
        }

        /// <summary>
        /// Walks the offer once and feeds the export queue.
        /// </summary>
        private BatchExportContactResult? ReadContacts(BatchExportContactArgs args, CancellationToken cancellationToken)
        {
            // This is the producer side: both the normal path and the exception path put a
            // completion marker on _batchExportContactQueue so that WriteContacts stops polling.
            try
            {
                IChannelMarigold channel = args.Channel;

                long totalInvalidSkipped = 0;
                long totalRecordSkipped = 0;
                List<CsvDataRow> cacheDataRows = new List<CsvDataRow>();

                // This limit bounds only the wait for queue space below; the read loop itself
                // carries on past it.
                DateTime maximumReadTime = DateTime.Now.AddHours(24d);
                BatchExportContactResult rtnResult = new BatchExportContactResult();

                // Batches recorded by an earlier attempt of this execution are loaded only for
                // triggered campaigns; file exports start with an empty list and export every
                // valid row.
                List<RPContactIDTracker> processedBatches = new List<RPContactIDTracker>();
                if (args.FileGenerator.IsTriggeredCampaign)
                {
                    using MarigoldInternalCacheManager cacheManager = MarigoldInternalCacheManager.Create(channel.GetChannelId(), args.ClientID, args.ChannelExecutionID);
                    ((InstanceBase)this).LogCurrentActivity("Processed batches are being tracked using an internal cache key:- " + cacheManager.ProcessedBatchesCacheKey, true);
                    processedBatches.AddRange(cacheManager?.GetLastProcessedBatches() ?? new List<RPContactIDTracker>());
                }

                // The first row is read before the loop, and every path through the loop reads the
                // next row before continuing; a path without that read would process the same row
                // forever.
                var row = args.OfferSampler.ReadNextRow();
                var emailTemplate = (EmailTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate!;

                // Dynamic sender addresses are collected only for non-triggered offers; for
                // triggered campaigns the column name stays null and the check inside the field
                // loop never matches.
                string? senderAddressAttribute = emailTemplate.UseDynamicSenderDetails && !args.FileGenerator.IsTriggeredCampaign ? emailTemplate.SenderAddressAttribute?.DatabaseColumnName : null;
                if (emailTemplate.UseDynamicSenderDetails &&
                    emailTemplate.SenderAddressAttribute != null &&
                    args.FileGenerator.IsTriggeredCampaign)
                {
                    ((InstanceBase)this).LogCurrentActivity("A dynamic sender email is not supported for this type of email offer, so the sender profile configured for the channel is used instead.", true);
                }

                while (row != null)
                {
                    // Cancellation leaves the loop but still reaches the partial batch and
                    // completion marker below, so the writer stops as well.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        LogCurrentActivity_FlushOnLargeOutput("Reading contacts have been cancelled.");
                        break;
                    }

                    // A contact covered by a batch tracked in an earlier attempt is not taken again.
                    RPContactIDTracker? processedBatch = processedBatches.Count > 0 ? FindProcessedBatch(row, processedBatches) : null;
                    // A row covered by a tracked batch counts as skipped; if that batch was never
                    // confirmed, the row also counts as unconfirmed and its batch is recorded for
                    // the report.
                    if (processedBatch != null)
                    {
                        row = args.OfferSampler.ReadNextRow();
                        totalRecordSkipped++;
                        rtnResult.TotalRowSkipped++;
                        if (!processedBatch.IsConfirmed)
                        {
                            rtnResult.TotalRowUnconfirmed++;
                            rtnResult.UnconfirmedBatches.Add(processedBatch);
                        }
                        continue;
                    }

                    var csvRow = args.FileGenerator.CreateCsvRow();
                    bool isInvalidRow = false;

                    // Fields are copied in row order; a null field is ignored, and an invalid
                    // contact key stops the loop so the half-filled CSV row is discarded.
                    foreach (var field in row)
                    {
                        if (field != null)
                        {
                            var attributeName = MarigoldHelper.ReformatAttributeName(field.DatabaseColumnName);

                            if (senderAddressAttribute != null &&
                                String.Equals(field.DatabaseColumnName, senderAddressAttribute, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Each distinct trimmed address is added once, and only a newly
                                // added address triggers a fresh resolution from the whole
                                // collected set.
                                string? senderAddress = field.Value?.ToString()?.Trim();
                                if (!string.IsNullOrEmpty(senderAddress) &&
                                    _exportedSenderAddresses.Add(senderAddress))
                                {
                                    DynamicSenderAddress = MarigoldHelper.ResolveDynamicSenderAddress(_exportedSenderAddresses);
                                }
                            }

                            // if the contact key has invalid value, the whole record is skipped
                            if (String.Equals(field.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The contact key must hold a valid email address; a null value
                                // counts as invalid without calling the validator.
                                if (field.Value == null || !MarigoldHelper.IsEmailAddressValid(field.Value?.ToString()))
                                {
                                    totalInvalidSkipped++;
                                    isInvalidRow = true;
                                    break;
                                }
                            }

                            ColumnDataType dataType = field!.DataType;
                            object? value = field?.Value;
                            // String values of Date or DateTime columns are parsed through the
                            // query generator; the other branches leave the value as read.
                            if (value is string strValue)
                            {
                                if (dataType == ColumnDataType.Date || dataType == ColumnDataType.DateTime)
                                {
                                    value = base.ProcessInstance.QueryGenerator.TryParseFormattedDatetime(strValue);
                                }
                            }
                            else if (value is DateTime dateTimeValue)
                            {
                                if (dataType == ColumnDataType.Date || dataType == ColumnDataType.DateTime)
                                {
                                    value = dateTimeValue;
                                }
                                else if (dataType == ColumnDataType.DateTime)
                                {
                                    value = dateTimeValue;
                                }
                            }
                            else if (value is double doubleValue)
                            {
                                if (dataType == ColumnDataType.Money)
                                {
                                    value = doubleValue;
                                }
                                else if (dataType == ColumnDataType.Double)
                                {
                                    value = doubleValue;
                                }
                            }
                            else if (value is decimal decimalValue)
                            {
                                if (dataType == ColumnDataType.Money)
                                {
                                    value = decimalValue;
                                }
                                else if (dataType == ColumnDataType.Double)
                                {
                                    value = decimalValue;
                                }
                            }

                            // String or XML columns named as table assets are parsed as XML and
                            // stored as an array of their child elements, and continue skips the
                            // ordinary field add. Malformed XML throws, which ends reading through
                            // the catch below.
                            if (dataType == ColumnDataType.String || dataType == ColumnDataType.XML)
                            {
                                if (IsTableAsset(attributeName))
                                {
                                    if (value == null)
                                    {
                                        csvRow.AddExtendedProperty(attributeName, null);
                                    }
                                    else
                                    {
                                        XElement element = XElement.Parse(value.ToString()!);
                                        csvRow.AddExtendedProperty(attributeName, element.Elements().ToArray());
                                    }
                                    continue;
                                }
                            }
                            // RPContactID is written as a string whatever its column type, and a
                            // null value stays null.
                            if (String.Equals(attributeName, "RPContactID", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // For RPContactID, always use String.
                                // Its value needs to be tracked.
                                csvRow.AddDataFieldValue(attributeName, ColumnDataType.String, value != null ? value.ToString() : null);
                            }
                            else
                            {
                                csvRow.AddDataFieldValue(attributeName, field.DataType, value);
                            }
                        }
                    }

                    // An invalid row adds to both counters, refreshes LastInvalidRowCount and is
                    // added to no batch.
                    if (isInvalidRow)
                    {
                        LastInvalidRowCount = totalInvalidSkipped;
                        row = args.OfferSampler.ReadNextRow();
                        totalRecordSkipped++;
                        continue;
                    }

                    // Every emitted row carries this execution's identifier as a reference column.
                    csvRow.AddDataFieldValue("ChannelExecutionID", ColumnDataType.Reference, base.ChannelExecutionID);
                    cacheDataRows.Add(csvRow);

                    // A batch is handed over once it reaches MaxBatchImport rows; with 500 and
                    // 1,250 valid rows, two full batches go out here and the last 250 after the
                    // loop.
                    if (cacheDataRows.Count >= channel.MaxBatchImport)
                    {
                        _batchExportContactQueue.Enqueue(
                                new BatchProcessedContactsArgs()
                                {
                                    IsCompleted = false,
                                    CacheDataRows = cacheDataRows
                                });
                        cacheDataRows = new List<CsvDataRow>();

                        // While more than 10 batches wait, reading pauses in 2-second steps; the
                        // pause ends once the consumer brings the count to 10 or less, or the
                        // 24-hour limit passes.
                        while (true)
                        {
                            // 20231023 PIM-1552 : when content pending, it may cause memory overflow, make thread sleep could overcome the issue
                            // reader to write event should take higher priority and thread should not wait when there is any contact queue consumption
                            if (_batchExportContactQueue.Count <= 10 || DateTime.Now >= maximumReadTime)
                            {
                                break;
                            }

                            LogCurrentActivity_FlushOnLargeOutput("Internal queue is full. Reading contacts will be temporarily put into sleep. Attempt to re-try in 2s...");
                            Thread.Sleep(2000);
                        }
                    }

                    row = args.OfferSampler.ReadNextRow();
                    // totalRecordSkipped rises for every row read, whether skipped, invalid or
                    // queued, so once invalid rows are subtracted below it becomes the
                    // processed-row total.
                    totalRecordSkipped++;
                }

                if (totalInvalidSkipped < LastInvalidRowCount)
                {
                    // LastInvalidRowCount track all invalid records from previous process instance, since record will be reloaded. So need to ensure total record skipped has at least this number.
                    totalInvalidSkipped = LastInvalidRowCount;
                }
                // The subtraction is guarded so the total never goes negative; if 5 invalid rows
                // carry over but only 3 rows were read this run, the total stays 3.
                if (totalInvalidSkipped > 0)
                {
                    // Ensure total record skipped does not include invalid records
                    if (totalRecordSkipped >= totalInvalidSkipped)
                    {
                        totalRecordSkipped -= totalInvalidSkipped;
                    }
                }
                rtnResult.TotalRowCount = totalRecordSkipped;
                rtnResult.InvalidRowCount = totalInvalidSkipped;

                // 20231220 : there could be remaining records when exported records is not even number for maximum batch import.
                // Ensure remaining records are converted to read contact args to make sure all records are being processed
                if (cacheDataRows.Any())
                {
                    _batchExportContactQueue.Enqueue(
                            new BatchProcessedContactsArgs()
                            {
                                IsCompleted = false,
                                CacheDataRows = cacheDataRows
                            });
                }

                // The completion marker is enqueued after any partial batch, so it is the last
                // item this run adds.
                _batchExportContactQueue.Enqueue(
                        new BatchProcessedContactsArgs() { IsCompleted = true });

                return rtnResult;
            }
            catch (Exception exception)
            {
                // On failure the marker carries the exception, so the writer stops instead of
                // waiting for its timeout; the exception is then logged and rethrown to the
                // caller.
                _batchExportContactQueue.Enqueue(
                    new BatchProcessedContactsArgs()
                    {
                        IsCompleted = true,
                        Error = exception
                    });

                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This is the consumer side: it polls _batchExportContactQueue until a completion or error
        /// marker arrives, cancellation is requested, or the configured timeout in hours passes,
        /// and returns the totals gathered so far in each of those cases.
        /// </summary>
        private BatchWriteExportResult? WriteContacts(BatchWriteExportArgs args, CancellationToken cancellationToken)
        {
            try
            {
                // Each triggered batch is tracked, confirmed and counted through this cache
                // manager, keyed by channel, client and execution.
                using var cacheManager = MarigoldInternalCacheManager.Create(args.Channel.GetChannelId(), args.ClientID, args.ChannelExecutionID);
                BatchWriteExportResult rtnResult = new BatchWriteExportResult()
                {
                    IsTriggeredCampaign = args.FileGenerator.IsTriggeredCampaign
                };

                DateTime maximumWriteTime = DateTime.Now.AddHours(PelneRex.Shared.AppSettingsConfig.Plugins.Marigold.BatchWriteExportContactTimeout);
                bool stopWriteProcessing = false;

                while (!stopWriteProcessing && DateTime.Now < maximumWriteTime)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        ((InstanceBase)this).LogCurrentActivity(args.FileGenerator.IsTriggeredCampaign ? "Sending batches to the queue have been cancelled" : "Writing batches to the file have been cancelled");
                        break;
                    }

                    if (_batchExportContactQueue.TryDequeue(out BatchProcessedContactsArgs? result))
                    {
                        // An error marker also ends the loop; the reader's exception is not copied
                        // into this result.
                        if (result.IsCompleted || result.Error != null)
                        {
                            stopWriteProcessing = true;
                        }
                        else
                        {
                            try
                            {
                                if (args.FileGenerator.IsTriggeredCampaign)
                                {
                                    // Tracking comes before the send and ConfirmBatch only after
                                    // it, so a batch whose send fails or throws stays tracked
                                    // without confirmation.
                                    var trackedBatch = cacheManager.TrackBatch(result, out var queueHandlingType);
                                    LogCurrentActivity_FlushOnLargeOutput($"Sending batch containing {result.Count} record(s) to the queue, {queueHandlingType}");

                                    int sendRuntimeQueueErrorCount = 0;
                                    string? sendRuntimeQueueLastError = null;
                                    int sendRuntimeQueueSegmentCount = 0;

                                    QueueCampaignTrigger(
                                        args.Channel,
                                        args.QueueInstance,
                                        args.QueuePath,
                                        args.Templates,
                                        args.FileGenerator,
                                        result.CacheDataRows.ToArray(),
                                        out sendRuntimeQueueErrorCount,
                                        out sendRuntimeQueueLastError,
                                        out sendRuntimeQueueSegmentCount);
                                    // A batch may be split by size into several queue messages;
                                    // that is logged but does not change the counts.
                                    if (sendRuntimeQueueSegmentCount > 1)
                                    {
                                        LogCurrentActivity_FlushOnLargeOutput($"Batch was sent as {sendRuntimeQueueSegmentCount} queue messages to stay within the message size limit");
                                    }

                                    // Confirmation requires every segment to succeed; a single
                                    // failed segment leaves the whole batch unconfirmed.
                                    if (sendRuntimeQueueErrorCount == 0)
                                    {
                                        cacheManager.ConfirmBatch(trackedBatch);
                                    }
                                    else
                                    {
                                        var messageContent = $"Batch could not be confirmed onto the queue and will not be re-sent automatically ({queueHandlingType}):- '{sendRuntimeQueueLastError}'";
                                        ((InstanceBase)this).LogCurrentActivity(messageContent, true);
                                    }

                                    // Counting is all or nothing per batch: a batch of 500 with
                                    // one failed segment adds 0 sent and 500 errors, even though
                                    // some segments may have reached the queue.
                                    int totalSentToQueue = sendRuntimeQueueErrorCount > 0 ? 0 : result.Count;
                                    int totalFailedToQueue = sendRuntimeQueueErrorCount > 0 ? result.Count : 0;

                                    // Distinguish records sent to the queue from records not sent.
                                    rtnResult.TotalSentToQueue += totalSentToQueue;
                                    rtnResult.TotalErrors += totalFailedToQueue;
                                    // Queue errors keep the first message seen, while an exception
                                    // in the catch below replaces it with the latest.
                                    if (string.IsNullOrEmpty(rtnResult.LastErrorMessage) &&
                                        !string.IsNullOrEmpty(sendRuntimeQueueLastError))
                                    {
                                        rtnResult.LastErrorMessage = sendRuntimeQueueLastError;
                                    }

                                    // The running totals are saved after each batch, so the cache
                                    // holds the figures up to the last batch that finished.
                                    cacheManager.UpdateCache(rtnResult);
                                }
                                else
                                {
                                    int totalWriteRecords = result.CacheDataRows.Count;

                                    // Non-triggered exports write the batch to the current file;
                                    // no tracking or cache update happens on this path.
                                    args.FileGenerator.WriteBatch(result.CacheDataRows);
                                    LogCurrentActivity_FlushOnLargeOutput($"Writing {totalWriteRecords} record(s) into {args.FileGenerator.CurrentFileName}...");
                                }
                            }
                            catch (Exception e)
                            {
                                // An exception while handling one batch counts all its rows as
                                // errors and records its message, and the loop moves on to the
                                // next batch.
                                rtnResult.TotalErrors += result.Count;
                                rtnResult.LastErrorMessage = e.Message;
                            }
                        }
                    }
                    else
                    {
                        // An empty queue is polled every 100 ms, and the timeout and cancellation
                        // checks still run on each pass.
                        Thread.Sleep(100);   // avoid polling too fast until result is returned
                    }
                }

                return rtnResult;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
    }
}
