/*
 * Turns a batch of Twilio inbox event rows into rows to write: delivery status states, inbound
 * reply states and opt-out suppression records. FromInboxEvents splits the rows by event type. It
 * sends delivery and send-result rows through MapDeliveryEvents and inbound messages through
 * ClassifyInboundMessages, then wraps the resulting lists in a read-only plan. Event names built
 * from error details or message bodies are capped at 255 UTF-16 code units without splitting a
 * surrogate pair. A separate static resolver picks the relational projection store and rejects
 * document-database mode.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Configuration;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Enums;
using PelneRex.Resonance.Interactions.Channels.Twilio.Suppression;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking
{
    public sealed record TwilioProjectionPlan : IEquatable<TwilioProjectionPlan>
    {
        private const int EventNameMaxLength = 255;

        private TwilioProjectionPlan(System.Collections.Generic.IReadOnlyList<TwilioState> deliveryStateRows, System.Collections.Generic.IReadOnlyList<TwilioState> inboundStateRows, System.Collections.Generic.IReadOnlyList<PelneRex.Resonance.Interactions.Channels.Twilio.Suppression.TwilioSuppression> suppressionRows)
        {
            DeliveryStateRows = deliveryStateRows;
            InboundStateRows = inboundStateRows;
            // Built once at construction as a new list, with delivery rows first and inbound rows
            // after them.
            AllStateRows = [.. deliveryStateRows, .. inboundStateRows];
            SuppressionRows = suppressionRows;
        }

        public System.Collections.Generic.IReadOnlyList<TwilioState> DeliveryStateRows { get; }
        public System.Collections.Generic.IReadOnlyList<TwilioState> InboundStateRows { get; }
        public System.Collections.Generic.IReadOnlyList<TwilioState> AllStateRows { get; }
        public System.Collections.Generic.IReadOnlyList<PelneRex.Resonance.Interactions.Channels.Twilio.Suppression.TwilioSuppression> SuppressionRows { get; }

        /// <summary>
        /// Rows whose EventType matches none of the three cases, including null, produce no output.
        /// nowUtc stamps inbound states and suppressions, and fills in for delivery rows that have
        /// no ReceivedUtc.
        /// </summary>
        public static PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.TwilioProjectionPlan FromInboxEvents(System.Collections.Generic.IReadOnlyList<PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.TwilioInboxEvent> rows, int channelExecutionId, PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.OfferKeywords offerKeywords, DateTime nowUtc)
        {
            var deliveryEvents = new List<TwilioInboxEvent>();
            var inboundEvents = new List<TwilioInboxEvent>();

            foreach (var row in rows)
            {
                switch (row.EventType)
                {
                    case "delivery-status":
                    case "send-result":
                        deliveryEvents.Add(row);
                        break;
                    case "inbound-message":
                        inboundEvents.Add(row);
                        break;
                }
            }

            var deliveryStates = MapDeliveryEvents(deliveryEvents, channelExecutionId, nowUtc);
            var (inboundStates, suppressions) = ClassifyInboundMessages(inboundEvents, channelExecutionId, nowUtc, offerKeywords);

            return new TwilioProjectionPlan(deliveryStates, inboundStates, suppressions);
        }

        private static System.Collections.Generic.List<TwilioState> MapDeliveryEvents(System.Collections.Generic.IReadOnlyList<PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.TwilioInboxEvent> rows, int channelExecutionId, DateTime nowUtc)
        {
            var states = new List<TwilioState>(rows.Count);

            foreach (var row in rows)
            {
                // A row missing either its status or its contact id yields no state, so it is
                // skipped rather than failing the batch.
                if (string.IsNullOrWhiteSpace(row.MessageStatus) || string.IsNullOrWhiteSpace(row.RpContactId))
                {
                    continue;
                }

                // Trimming and upper-casing make matching case-insensitive, so " delivered "
                // becomes "DELIVERED" and maps to "Delivered".
                var status = row.MessageStatus.Trim().ToUpperInvariant();
                var state = MapStatusToState(status, row.ErrorCode);
                // Statuses outside the known set map to null and are dropped.
                if (state == null)
                {
                    continue;
                }

                // Only these three terminal statuses carry an error event name. For example,
                // FAILED with code "E1" and message "Bad" gives "E1 : Bad".
                var isError = status == "FAILED" || status == "UNDELIVERED" || status == "CANCELED";
                var eventName = isError ? BuildErrorEventName(row.ErrorCode, row.ErrorMessage) : null;

                states.Add(new TwilioState(row.RpContactId, channelExecutionId, state, eventName, row.ReceivedUtc ?? nowUtc));
            }

            return states;
        }

        private static (System.Collections.Generic.List<TwilioState>, System.Collections.Generic.List<PelneRex.Resonance.Interactions.Channels.Twilio.Suppression.TwilioSuppression>) ClassifyInboundMessages(System.Collections.Generic.IReadOnlyList<PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.TwilioInboxEvent> rows, int channelExecutionId, DateTime nowUtc, PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.OfferKeywords offerKeywords)
        {
            var states = new List<TwilioState>();
            var suppressions = new List<TwilioSuppression>();

            foreach (var row in rows)
            {
                // The suppression check runs first, so a suppression body never reaches survey
                // matching. The row is finished here even when both From and RpContactId are
                // blank.
                if (InboundMessageClassification.FromBody(row.Body) is InboundMessageClassification.Suppression suppression)
                {
                    if (!string.IsNullOrWhiteSpace(row.From))
                    {
                        // The suppression is keyed by the sender number and records the messaging
                        // service and the recipient number it arrived on.
                        suppressions.Add(new TwilioSuppression(row.From, nowUtc, row.MessagingServiceSid, row.To, suppression.Activity));
                    }

                    if (!string.IsNullOrWhiteSpace(row.RpContactId))
                    {
                        states.Add(new TwilioState(row.RpContactId, channelExecutionId, suppression.StateName, null, nowUtc));
                    }

                    continue;
                }

                // A reply that is not a suppression still needs a contact id, because every state
                // row is keyed by one.
                if (string.IsNullOrWhiteSpace(row.RpContactId))
                {
                    continue;
                }

                switch (SurveyResponseClassification.FromBody(row.Body, offerKeywords))
                {
                    case SurveyResponseClassification.Matches matches:
                        // Adds one state per matched additional keyword, with the keyword as the
                        // event name. A match with no additional keywords adds nothing.
                        foreach (var keyword in matches.MatchedAdditionalKeywords)
                        {
                            states.Add(new TwilioState(row.RpContactId, channelExecutionId, "SurveyResponse", keyword, nowUtc));
                        }
                        break;
                    // A result that is neither Matches nor NoMatch adds no state.
                    case SurveyResponseClassification.NoMatch:
                        // The trimmed, capped body becomes the event name. A blank body gives a
                        // null name, but the state is still added.
                        states.Add(new TwilioState(row.RpContactId, channelExecutionId, "Mobile Originated", MobileOriginatedEventName(row.Body), nowUtc));
                        break;
                }
            }

            return (states, suppressions);
        }

        private static string? MapStatusToState(string status, string? errorCode)
        {
            // FAILED is split further: it becomes "InvalidNumber" when
            // TwilioErrorCodes.IsInvalidNumber accepts the code, and "Failed" otherwise.
            return status switch
            {
                "QUEUED" => "Queued",
                "SENT" => "Sent",
                "DELIVERED" => "Delivered",
                "READ" => "Read",
                "UNDELIVERED" => "Undelivered",
                "FAILED" => TwilioErrorCodes.IsInvalidNumber(errorCode) ? "InvalidNumber" : "Failed",
                "CANCELED" => "Canceled",
                _ => null,
            };
        }

        private static string? BuildErrorEventName(string? errorCode, string? errorMessage)
        {
            var hasCode = !string.IsNullOrWhiteSpace(errorCode);
            var hasMessage = !string.IsNullOrWhiteSpace(errorMessage);

            // With neither a code nor a message, the state keeps a null event name instead of an
            // empty string.
            if (!hasCode && !hasMessage)
            {
                return null;
            }

            string name;
            if (hasCode && hasMessage)
            {
                name = errorCode + " : " + errorMessage;
            }
            else if (hasCode)
            {
                name = errorCode!;
            }
            else
            {
                name = errorMessage!;
            }

            return CapEventName(name);
        }

        private static string? MobileOriginatedEventName(string? body)
        {
            if (string.IsNullOrWhiteSpace(body))
            {
                return null;
            }

            return CapEventName(body.Trim());
        }

        private static string CapEventName(string name)
        {
            if (name.Length <= EventNameMaxLength)
            {
                return name;
            }

            // If the last kept character (index 254) is a high surrogate, the cut moves back one
            // so the pair is not broken. For example, a 300-character name with a high surrogate
            // at index 254 yields 254 characters; otherwise it yields 255.
            var length = char.IsHighSurrogate(name[EventNameMaxLength - 1]) ? EventNameMaxLength - 1 : EventNameMaxLength;
            return name.Substring(0, length);
        }
    }

    public static class TwilioProjectionStore
    {
        public static PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking.ITwilioProjectionStore DefaultResolver(PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings, PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects)
        {
            // Document-database mode fails immediately with NotSupportedException instead of
            // returning a store.
            if (databaseObjects.IsDocumentDatabaseMode)
            {
                throw new NotSupportedException("The Twilio channel does not support a document-database warehouse.");
            }

            return new RdbmsTwilioProjectionStore(databaseObjects);
        }
    }

    /// <summary>
    /// One fulfillment-state row for a contact within a channel execution. EventName carries the
    /// error text, matched keyword or reply body and may be null.
    /// </summary>
    public sealed record TwilioState(string RpContactId, int ChannelExecutionID, string FulfillmentState, string? EventName, DateTime Timestamp);
}
