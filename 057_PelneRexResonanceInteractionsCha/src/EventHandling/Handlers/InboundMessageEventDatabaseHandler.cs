/*
 * Stores inbound SMS messages as rows in each tenant's NORTALIA_TwilioEvents, with the same flow
 * as the delivery-status handler. It skips unparsed events, classifies the idempotency key, takes
 * the tenant from the CorrelationId, groups rows per tenant, and writes each group once. It logs
 * more than that handler: the batch size on entry, the sender, recipient and body of each
 * realtime, seed, test and main message, and a row count after each tenant's write. MapToRow fills
 * the body and the sender and recipient location columns and tags rows "inbound-message".
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public sealed class InboundMessageEventDatabaseHandler(ITwilioEventStore store, ILogger<InboundMessageEventDatabaseHandler> logger) : IInboundMessageHandler
{
    private ITwilioEventStore Store { get; } = store;
    private ILogger<InboundMessageEventDatabaseHandler> Logger { get; } = logger;

    public async Task HandleAsync(IReadOnlyList<ParseResult<InboundMessageEvent>> batch, CancellationToken cancellationToken)
    {
        // Log the batch size before processing.
        if (Logger.IsEnabled(LogLevel.Information))
        {
            // batch.Count includes events that are dropped later, so it can be larger than the
            // number of rows written. A batch of five with one parse failure and one seed event
            // logs 5 here but writes at most 3 rows.
            Logger.LogInformation("Inbound-message batch received from TMS: {Count} event(s).", batch.Count);
        }

        // The tenant is taken from the CorrelationId the inbound message carries, never from the event body. Group rows
        // per tenant and write each group to its own NORTALIA_TwilioEvents.
        var rowsByClient = new Dictionary<Guid, List<NortaliaTwilioEvent>>();

        foreach (var parsed in batch)
        {
            // Parse failures are reported through UnusableEvent.LogDropped and skipped before any
            // key or correlation work.
            if (parsed is not ParseResult<InboundMessageEvent>.Ok { Value: var inboundEvent })
            {
                UnusableEvent.LogDropped(Logger, parsed);
                continue;
            }

            // Trigger correlation: seed and test events are logged only; realtime events carry a record id.
            long? triggerRecordId = null;
            string? rpContactId = null;

            // Seed and Test events are only logged and then skipped. Realtime supplies its
            // RecordId and Main its RpContactId. A parse result outside these four cases passes
            // the switch, and the event continues with both values null.
            switch (IdempotencyKey.Parse(inboundEvent.IdempotencyKey))
            {
                case ParseIdempotencyKeyResult.Seed:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Seed inbound-message: from={From} to={To} body={Body} idempotency={IdempotencyKey}.", inboundEvent.From, inboundEvent.To, inboundEvent.Body, inboundEvent.IdempotencyKey);
                    }
                    continue;
                case ParseIdempotencyKeyResult.Realtime realtime:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Realtime inbound-message: from={From} to={To} body={Body} messageSid={MessageSid} correlationId={CorrelationId} idempotency={IdempotencyKey}.", inboundEvent.From, inboundEvent.To, inboundEvent.Body, inboundEvent.MessageSid, inboundEvent.CorrelationId, inboundEvent.IdempotencyKey);
                    }
                    triggerRecordId = realtime.RecordId;
                    break;
                case ParseIdempotencyKeyResult.Test:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Test inbound-message: from={From} to={To} body={Body} idempotency={IdempotencyKey}.", inboundEvent.From, inboundEvent.To, inboundEvent.Body, inboundEvent.IdempotencyKey);
                    }
                    continue;
                // Main is the only case whose log line includes the RpContactId that is then
                // stored on the row.
                case ParseIdempotencyKeyResult.Main main:
                    rpContactId = main.Key.RpContactId;
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Inbound-message reply: from={From} to={To} body={Body} messageSid={MessageSid} correlationId={CorrelationId} rpContactId={RpContactId}.", inboundEvent.From, inboundEvent.To, inboundEvent.Body, inboundEvent.MessageSid, inboundEvent.CorrelationId, rpContactId);
                    }
                    break;
            }

            var correlation = PelneRex.Resonance.Interactions.Channels.Twilio.Models.CorrelationId.Parse(inboundEvent.CorrelationId);
            // The event needs a parsed Main correlation. A parse failure, or a parsed correlation
            // of another kind, drops the event, so those inbound messages are never stored.
            if (correlation is not PelneRex.Resonance.Interactions.Channels.Twilio.Models.ParseCorrelationIdResult.Parsed { Value: PelneRex.Resonance.Interactions.Channels.Twilio.Models.CorrelationId.Main parsedCorrelation })
            {
                Logger.LogWarning("Dropping inbound-message event with unparseable CorrelationId '{CorrelationId}' (MessageSid={MessageSid}).", inboundEvent.CorrelationId, inboundEvent.MessageSid);
                continue;
            }

            // The first event for a ClientId creates that tenant's list, and later events append
            // to it.
            if (!rowsByClient.TryGetValue(parsedCorrelation.ClientId, out var bucket))
            {
                bucket = [];
                rowsByClient[parsedCorrelation.ClientId] = bucket;
            }
            bucket.Add(MapToRow(inboundEvent, rpContactId, triggerRecordId));
        }

        foreach (var (clientId, rows) in rowsByClient)
        {
            // The count is logged only after the awaited write returns. If a write throws, the
            // tenants after it are neither written nor logged.
            await Store.WriteNortaliaTwilioEventsAsync(clientId, rows);
            if (Logger.IsEnabled(LogLevel.Information))
            {
                Logger.LogInformation("Inbound-message ingested: {Count} row(s) written to NORTALIA_TwilioEvents for tenant {ClientId}.", rows.Count, clientId);
            }
        }
    }

    private static NortaliaTwilioEvent MapToRow(InboundMessageEvent ev, string? rpContactId, long? triggerRecordId)
    {
        // MessageSid is copied into MessageSid, SmsSid and SmsMessageSid. NumMedia and NumSegments
        // are stored as their ToString text. The status, error, link and click columns are set to
        // null.
        return new NortaliaTwilioEvent
        {
            EventType = "inbound-message",
            MessageSid = ev.MessageSid,
            SmsSid = ev.MessageSid,
            SmsMessageSid = ev.MessageSid,
            AccountSid = ev.AccountSid,
            MessagingServiceSid = ev.MessagingServiceSid,
            From = ev.From,
            To = ev.To,
            Body = ev.Body,
            NumMedia = ev.NumMedia.ToString(),
            NumSegments = ev.NumSegments.ToString(),
            ApiVersion = ev.ApiVersion,
            FromCity = ev.FromCity,
            FromState = ev.FromState,
            FromZip = ev.FromZip,
            FromCountry = ev.FromCountry,
            ToCity = ev.ToCity,
            ToState = ev.ToState,
            ToZip = ev.ToZip,
            ToCountry = ev.ToCountry,
            CorrelationId = ev.CorrelationId,
            RpContactId = rpContactId,
            TriggerRecordId = triggerRecordId,
            AccountSidFromEvent = null,
            ClickTime = null,
            ErrorCode = null,
            ErrorMessage = null,
            Link = null,
            MessageStatus = null,
            MessagingServiceSidFromEvent = null,
            SmsSidFromEvent = null,
            SmsStatus = null,
            StatusCallback = null,
            UserAgent = null,
        };
    }
}
