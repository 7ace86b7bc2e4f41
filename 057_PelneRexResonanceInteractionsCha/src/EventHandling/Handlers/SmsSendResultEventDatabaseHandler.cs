/*
 * Stores the outcome of outbound SMS send attempts, sent or not, in each tenant's
 * NORTALIA_TwilioEvents. Unlike the other event handlers, it takes the tenant from the
 * IdempotencyKey rather than the CorrelationId. It drops any key result that is not seed,
 * realtime, test or main. HandleAsync groups rows per tenant and writes each group once at the
 * end. LogNonCampaignResult reports seed and test outcomes, and MapToRow turns an empty MessageSid
 * into a failed row keyed by the idempotency key.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public sealed class SmsSendResultEventDatabaseHandler(ITwilioEventStore store, ILogger<SmsSendResultEventDatabaseHandler> logger) : ISmsSendResultEventHandler
{
    private ITwilioEventStore Store { get; } = store;
    private ILogger<SmsSendResultEventDatabaseHandler> Logger { get; } = logger;

    public async Task HandleAsync(IReadOnlyList<ParseResult<SmsSendResultEvent>> batch, CancellationToken cancellationToken)
    {
        // The tenant is read from the IdempotencyKey envelope, never the event body. Group rows per tenant and write
        // each group to its own NORTALIA_TwilioEvents.
        var rowsByClient = new Dictionary<Guid, List<NortaliaTwilioEvent>>();

        foreach (var parsed in batch)
        {
            if (parsed is not ParseResult<SmsSendResultEvent>.Ok { Value: var sendResult })
            {
                UnusableEvent.LogDropped(Logger, parsed);
                continue;
            }

            // A send counts as succeeded only when MessageSid has non-whitespace text. Null, empty
            // or whitespace-only values all count as failed.
            var succeeded = !string.IsNullOrWhiteSpace(sendResult.MessageSid);

            // The envelope decides the tenant. Seed and test results are not campaign events, so they are logged and not
            // ingested into NORTALIA_TwilioEvents.
            Guid clientId;
            string? rpContactId = null;
            long? triggerRecordId = null;

            // clientId is set only in the Realtime and Main branches. Every other branch ends with
            // continue, so clientId is definitely assigned when the list lookup runs. Realtime
            // also supplies its RecordId, and Main its RpContactId.
            switch (IdempotencyKey.Parse(sendResult.IdempotencyKey))
            {
                case ParseIdempotencyKeyResult.Seed:
                    LogNonCampaignResult("Seed", sendResult, succeeded);
                    continue;
                case ParseIdempotencyKeyResult.Realtime realtime:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Realtime send-result: outcome={Outcome} to={To} sid={MessageSid} error={ErrorCode}/{ErrorMessage} idempotency={IdempotencyKey}.", succeeded ? "sent" : "failed", sendResult.To, sendResult.MessageSid, sendResult.ErrorCode, sendResult.ErrorMessage, sendResult.IdempotencyKey);
                    }
                    clientId = realtime.ClientId;
                    triggerRecordId = realtime.RecordId;
                    break;
                case ParseIdempotencyKeyResult.Test:
                    LogNonCampaignResult("Test", sendResult, succeeded);
                    continue;
                case ParseIdempotencyKeyResult.Main main:
                    clientId = main.Key.ClientId;
                    rpContactId = main.Key.RpContactId;
                    break;
                // Unlike the other handlers, an unrecognized key result is dropped here, because
                // without a Realtime or Main key there is no tenant to write to.
                default:
                    Logger.LogWarning("Dropping send-result event with unparseable IdempotencyKey '{IdempotencyKey}'.", sendResult.IdempotencyKey);
                    continue;
            }

            // The first result for a tenant creates its list, and later results append to it.
            if (!rowsByClient.TryGetValue(clientId, out var bucket))
            {
                bucket = [];
                rowsByClient[clientId] = bucket;
            }
            bucket.Add(MapToRow(sendResult, rpContactId, triggerRecordId));
        }

        foreach (var (clientId, rows) in rowsByClient)
        {
            // There is one awaited write per tenant after grouping. An exception stops the writes
            // for the remaining tenants.
            await Store.WriteNortaliaTwilioEventsAsync(clientId, rows);
        }
    }

    /// <summary>
    /// Failures are logged as warnings with the error code, message and correlation, and with no
    /// IsEnabled check. Successes log at Information behind a check, so their arguments are built
    /// only when that level is on.
    /// </summary>
    private void LogNonCampaignResult(string kind, SmsSendResultEvent ev, bool succeeded)
    {
        if (!succeeded)
        {
            Logger.LogWarning("{Kind} send was not sent: to={To} error={ErrorCode}/{ErrorMessage} correlation={CorrelationId} idempotency={IdempotencyKey}.", kind, ev.To, ev.ErrorCode, ev.ErrorMessage, ev.CorrelationId, ev.IdempotencyKey);
        }
        else
        {
            if (Logger.IsEnabled(LogLevel.Information))
            {
                Logger.LogInformation("{Kind} send-result: outcome=sent to={To} sid={MessageSid} idempotency={IdempotencyKey}.", kind, ev.To, ev.MessageSid, ev.IdempotencyKey);
            }
        }
    }

    // Both a sent and a not-sent outcome persist one row. A not-sent outcome has no MessageSid, so it is stored under a
    // deterministic "failed:<idempotencyKey>" pseudo-sid, with MessageStatus/SmsStatus carrying "failed" and the error
    // code/message recording the reason.
    private static NortaliaTwilioEvent MapToRow(SmsSendResultEvent ev, string? rpContactId, long? triggerRecordId)
    {
        // This applies the same non-whitespace test that HandleAsync uses, recomputed from the
        // event itself rather than passed in.
        var succeeded = !string.IsNullOrWhiteSpace(ev.MessageSid);
        // For example, IdempotencyKey "k1" with a blank MessageSid gives MessageSid and SmsSid
        // "failed:k1", so repeated failures for the same key produce the same sid.
        var messageSid = succeeded ? ev.MessageSid : $"failed:{ev.IdempotencyKey}";
        var messageStatus = succeeded ? "sent" : "failed";
        // The error columns are kept only on failure, with ErrorCode turned into text by ToString
        // and left null when absent. A successful send stores null errors even if the event
        // carried some.
        return new NortaliaTwilioEvent
        {
            EventType = "send-result",
            MessageStatus = messageStatus,
            SmsStatus = messageStatus,
            MessageSid = messageSid,
            SmsSid = messageSid,
            To = ev.To,
            MessagingServiceSid = ev.MessagingServiceSid,
            ErrorCode = succeeded ? null : ev.ErrorCode?.ToString(),
            ErrorMessage = succeeded ? null : ev.ErrorMessage,
            CorrelationId = ev.CorrelationId,
            RpContactId = rpContactId,
            TriggerRecordId = triggerRecordId,
            AccountSid = null,
            AccountSidFromEvent = null,
            ApiVersion = null,
            Body = null,
            ClickTime = null,
            From = null,
            FromCity = null,
            FromCountry = null,
            FromState = null,
            FromZip = null,
            Link = null,
            MessagingServiceSidFromEvent = null,
            NumMedia = null,
            NumSegments = null,
            SmsMessageSid = null,
            SmsSidFromEvent = null,
            StatusCallback = null,
            ToCity = null,
            ToCountry = null,
            ToState = null,
            ToZip = null,
            UserAgent = null,
        };
    }
}
