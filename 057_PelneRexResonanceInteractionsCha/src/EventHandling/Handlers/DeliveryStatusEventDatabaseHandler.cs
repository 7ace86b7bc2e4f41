/*
 * Stores SMS delivery-status events as rows in each tenant's NORTALIA_TwilioEvents. HandleAsync
 * goes through the batch once: it skips events that failed to parse, classifies each event by its
 * idempotency key, takes the tenant from the CorrelationId, and puts the mapped rows into one list
 * per tenant. Nothing is written until the whole batch is grouped, and then each tenant gets one
 * store write. MapToRow is a static mapping step that tags rows "delivery-status" and sets to null
 * the columns this event kind does not fill.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public sealed class DeliveryStatusEventDatabaseHandler(ITwilioEventStore store, ILogger<DeliveryStatusEventDatabaseHandler> logger) : IDeliveryStatusEventHandler
{
    private ITwilioEventStore Store { get; } = store;
    private ILogger<DeliveryStatusEventDatabaseHandler> Logger { get; } = logger;

    /// <summary>
    /// Grouping first keeps it to one store call per tenant. For example, three usable events whose
    /// correlations name tenants A, A and B produce one write of two rows for A and one write of
    /// one row for B. The writes are awaited one after another, so an exception from one write
    /// stops the writes of any tenants after it.
    /// </summary>
    public async Task HandleAsync(IReadOnlyList<ParseResult<DeliveryStatusEvent>> batch, CancellationToken cancellationToken)
    {
        // The tenant is taken from the event's CorrelationId, never from the event body. Group rows per tenant and
        // write each group to its own NORTALIA_TwilioEvents.
        var rowsByClient = new Dictionary<Guid, List<NortaliaTwilioEvent>>();

        foreach (var parsed in batch)
        {
            // Only the Ok case carries a value. Every other parse outcome goes to
            // UnusableEvent.LogDropped and is skipped before the key or correlation is looked at.
            if (parsed is not ParseResult<DeliveryStatusEvent>.Ok { Value: var deliveryEvent })
            {
                UnusableEvent.LogDropped(Logger, parsed);
                continue;
            }

            // Trigger correlation: seed and test events are logged only; realtime events carry a record id.
            long? triggerRecordId = null;
            string? rpContactId = null;

            // Seed and Test keys end the iteration with continue, so those events never reach the
            // store. Realtime keeps its RecordId and Main keeps its RpContactId. Any other parse
            // result matches no case, and the event goes on with both values null.
            switch (IdempotencyKey.Parse(deliveryEvent.IdempotencyKey))
            {
                case ParseIdempotencyKeyResult.Seed:
                    // The IsEnabled check avoids building and boxing the log arguments when
                    // Information logging is off.
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Seed delivery-status: status={MessageStatus} to={To} sid={MessageSid} idempotency={IdempotencyKey}.", deliveryEvent.MessageStatus, deliveryEvent.To, deliveryEvent.MessageSid, deliveryEvent.IdempotencyKey);
                    }
                    continue;
                case ParseIdempotencyKeyResult.Realtime realtime:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Realtime delivery-status: status={MessageStatus} to={To} sid={MessageSid} idempotency={IdempotencyKey}.", deliveryEvent.MessageStatus, deliveryEvent.To, deliveryEvent.MessageSid, deliveryEvent.IdempotencyKey);
                    }
                    triggerRecordId = realtime.RecordId;
                    break;
                case ParseIdempotencyKeyResult.Test:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Test delivery-status: status={MessageStatus} to={To} sid={MessageSid} idempotency={IdempotencyKey}.", deliveryEvent.MessageStatus, deliveryEvent.To, deliveryEvent.MessageSid, deliveryEvent.IdempotencyKey);
                    }
                    continue;
                case ParseIdempotencyKeyResult.Main main:
                    rpContactId = main.Key.RpContactId;
                    break;
            }

            var correlation = PelneRex.Resonance.Interactions.Channels.Twilio.Models.CorrelationId.Parse(deliveryEvent.CorrelationId);
            // The pattern needs both a successful parse and a Main correlation. A parsed
            // correlation of any other kind is dropped with the same warning as an unparseable
            // one.
            if (correlation is not PelneRex.Resonance.Interactions.Channels.Twilio.Models.ParseCorrelationIdResult.Parsed { Value: PelneRex.Resonance.Interactions.Channels.Twilio.Models.CorrelationId.Main parsedCorrelation })
            {
                Logger.LogWarning("Dropping delivery-status event with unparseable CorrelationId '{CorrelationId}' (MessageSid={MessageSid}).", deliveryEvent.CorrelationId, deliveryEvent.MessageSid);
                continue;
            }

            // The first event seen for a ClientId creates that tenant's list, and later events of
            // the same tenant append to it.
            if (!rowsByClient.TryGetValue(parsedCorrelation.ClientId, out var bucket))
            {
                bucket = [];
                rowsByClient[parsedCorrelation.ClientId] = bucket;
            }
            bucket.Add(MapToRow(deliveryEvent, rpContactId, triggerRecordId));
        }

        foreach (var (clientId, rows) in rowsByClient)
        {
            await Store.WriteNortaliaTwilioEventsAsync(clientId, rows);
        }
    }

    private static NortaliaTwilioEvent MapToRow(DeliveryStatusEvent ev, string? rpContactId, long? triggerRecordId)
    {
        // MessageSid fills both MessageSid and SmsSid, and MessageStatus fills both MessageStatus
        // and SmsStatus. Received is stored as its UtcDateTime. Every column this event does not
        // supply is set to null explicitly.
        return new NortaliaTwilioEvent
        {
            MessagingServiceSid = ev.MessagingServiceSid,
            ApiVersion = ev.ApiVersion,
            MessageStatus = ev.MessageStatus,
            SmsSid = ev.MessageSid,
            SmsStatus = ev.MessageStatus,
            To = ev.To,
            From = ev.From,
            MessageSid = ev.MessageSid,
            AccountSid = ev.AccountSid,
            ErrorMessage = ev.ErrorMessage,
            ErrorCode = ev.ErrorCode,
            EventType = "delivery-status",
            CorrelationId = ev.CorrelationId,
            RpContactId = rpContactId,
            ReceivedUtc = ev.Received.UtcDateTime,
            TriggerRecordId = triggerRecordId,
            AccountSidFromEvent = null,
            Body = null,
            ClickTime = null,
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
