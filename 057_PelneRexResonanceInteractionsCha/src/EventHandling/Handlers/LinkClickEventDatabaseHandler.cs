/*
 * Records link clicks into each tenant's NORTALIA_TwilioEvents, using the same flow as the
 * delivery-status and inbound handlers: skip, classify, resolve the tenant, group, then write. It
 * differs in one respect. Realtime clicks are logged and skipped like seed and test clicks, so
 * stored rows come only from Main keys or from key results that match no case. No trigger record
 * id is passed along. MapToRow puts the event's own identifiers into the FromEvent columns and
 * tags rows "link-click".
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;

public sealed class LinkClickEventDatabaseHandler(ITwilioEventStore store, ILogger<LinkClickEventDatabaseHandler> logger) : ILinkClickEventHandler
{
    private ITwilioEventStore Store { get; } = store;
    private ILogger<LinkClickEventDatabaseHandler> Logger { get; } = logger;

    public async Task HandleAsync(IReadOnlyList<ParseResult<LinkClickEvent>> batch, CancellationToken cancellationToken)
    {
        // Link-click events carry the CorrelationId of the original message — group per tenant and write each group
        // to its own NORTALIA_TwilioEvents. Mirrors the DeliveryStatus/InboundMessage handlers.
        var rowsByClient = new Dictionary<Guid, List<NortaliaTwilioEvent>>();

        foreach (var parsed in batch)
        {
            // Non-Ok parse results go to UnusableEvent.LogDropped, and nothing else is done with
            // them.
            if (parsed is not ParseResult<LinkClickEvent>.Ok { Value: var linkClickEvent })
            {
                UnusableEvent.LogDropped(Logger, parsed);
                continue;
            }

            // Seed, realtime and test link clicks are logged only; only main keys are stored.
            string? rpContactId = null;

            // Only the Main case reaches the store with an RpContactId. A key result outside the
            // four cases passes the switch and continues with rpContactId null.
            switch (IdempotencyKey.Parse(linkClickEvent.IdempotencyKey))
            {
                case ParseIdempotencyKeyResult.Seed:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Seed link-click: link={Link} from={From} to={To} sid={SmsSid} idempotency={IdempotencyKey}.", linkClickEvent.Link, linkClickEvent.From, linkClickEvent.To, linkClickEvent.SmsSid, linkClickEvent.IdempotencyKey);
                    }
                    continue;
                // Unlike the delivery-status and inbound handlers, this Realtime case neither
                // keeps a RecordId nor stores the event. MapToRow takes no trigger record id at
                // all.
                case ParseIdempotencyKeyResult.Realtime:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Realtime link-click: link={Link} from={From} to={To} sid={SmsSid} idempotency={IdempotencyKey}.", linkClickEvent.Link, linkClickEvent.From, linkClickEvent.To, linkClickEvent.SmsSid, linkClickEvent.IdempotencyKey);
                    }
                    continue;
                case ParseIdempotencyKeyResult.Test:
                    if (Logger.IsEnabled(LogLevel.Information))
                    {
                        Logger.LogInformation("Test link-click: link={Link} from={From} to={To} sid={SmsSid} idempotency={IdempotencyKey}.", linkClickEvent.Link, linkClickEvent.From, linkClickEvent.To, linkClickEvent.SmsSid, linkClickEvent.IdempotencyKey);
                    }
                    continue;
                case ParseIdempotencyKeyResult.Main main:
                    rpContactId = main.Key.RpContactId;
                    break;
            }

            var correlation = PelneRex.Resonance.Interactions.Channels.Twilio.Models.CorrelationId.Parse(linkClickEvent.CorrelationId);
            // Only a parsed Main correlation yields a tenant. Anything else is dropped with a
            // warning that identifies the click by its SmsSid.
            if (correlation is not PelneRex.Resonance.Interactions.Channels.Twilio.Models.ParseCorrelationIdResult.Parsed { Value: PelneRex.Resonance.Interactions.Channels.Twilio.Models.CorrelationId.Main parsedCorrelation })
            {
                Logger.LogWarning("Dropping link-click event with unparseable CorrelationId '{CorrelationId}' (SmsSid={SmsSid}).", linkClickEvent.CorrelationId, linkClickEvent.SmsSid);
                continue;
            }

            // The first click for a ClientId creates that tenant's list, and later clicks append
            // to it.
            if (!rowsByClient.TryGetValue(parsedCorrelation.ClientId, out var bucket))
            {
                bucket = [];
                rowsByClient[parsedCorrelation.ClientId] = bucket;
            }
            bucket.Add(MapToRow(linkClickEvent, rpContactId));
        }

        foreach (var (clientId, rows) in rowsByClient)
        {
            // There is one awaited write per tenant after the batch is grouped. An exception here
            // stops the writes for the remaining tenants.
            await Store.WriteNortaliaTwilioEventsAsync(clientId, rows);
        }
    }

    private static NortaliaTwilioEvent MapToRow(LinkClickEvent ev, string? rpContactId)
    {
        // SmsSid is written to both SmsSid and SmsSidFromEvent. The event's MessagingServiceSid
        // and AccountSid go only to their FromEvent columns, so the plain MessagingServiceSid and
        // AccountSid columns stay null. Link, ClickTime and UserAgent carry the click details, and
        // the message, status and location columns are null.
        return new NortaliaTwilioEvent
        {
            EventType = "link-click",
            SmsSidFromEvent = ev.SmsSid,
            SmsSid = ev.SmsSid,
            To = ev.To,
            From = ev.From,
            Link = ev.Link,
            ClickTime = ev.ClickTime,
            MessagingServiceSidFromEvent = ev.MessagingServiceSid,
            AccountSidFromEvent = ev.AccountSid,
            UserAgent = ev.UserAgent,
            CorrelationId = ev.CorrelationId,
            RpContactId = rpContactId,
            AccountSid = null,
            ApiVersion = null,
            Body = null,
            ErrorCode = null,
            ErrorMessage = null,
            FromCity = null,
            FromCountry = null,
            FromState = null,
            FromZip = null,
            MessageSid = null,
            MessageStatus = null,
            MessagingServiceSid = null,
            NumMedia = null,
            NumSegments = null,
            SmsMessageSid = null,
            SmsStatus = null,
            StatusCallback = null,
            ToCity = null,
            ToCountry = null,
            ToState = null,
            ToZip = null,
        };
    }
}
