/*
 * Turns each JSON message from the realtime events queue into up to four items on the reader's
 * cache: an audit update, an interaction event, a web event and the raw event as a result. The
 * base class supplies the reader, the channel id and the call into ReadJsonMessageAsync. This
 * class only states that JSON reading is supported and maps fields. The audit item is queued
 * before any check on the event name, so an audit-only message still reaches the cache, while the
 * other three items need a non-blank name. Any failure is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal class EventMessageDrainer : MessageDrainerBase<EventQueueReader>
    {
        public EventMessageDrainer(EventQueueReader reader, string queueName, DateTime? queuesUpdated) : base(reader, queueName, queuesUpdated)
        {
        }

        protected override bool SupportsJsonRead
        {
            get
            {
                return true;
            }
        }

        protected override string QueueType
        {
            get
            {
                return "Realtime Events";
            }
        }

        protected override async Task ReadJsonMessageAsync(string jsonMessage)
        {
            try
            {
                var eventDetails = System.Text.Json.JsonSerializer.Deserialize<PelneRex.Resonance.Web.Shared.RealtimeServiceModels.RealtimeEvent>(jsonMessage);

                // Queue the audit item if populated
                if (eventDetails.AuditUpdate != null)
                {
                    // Placed ahead of the name check so that a message with an audit update and a
                    // blank EventName still has its audit queued.
                    await _reader.Cache.EnqueueAuditItemAsync(eventDetails.AuditUpdate, _internalQueueChannelId);
                }

                // A blank EventName ends the message here, so the interaction, web event and
                // result queues get no entry for it.
                if(string.IsNullOrWhiteSpace(eventDetails.EventName))
                {
                    // Nothing else to do
                    return;
                }

                string stateName = eventDetails.EventName;

                if(string.IsNullOrWhiteSpace(stateName))
                {
                    return;
                }

                // Names are capped at 100 characters, so a 130-character name keeps its first 100.
                // The filters below compare against this capped value, not the raw EventName.
                if(stateName.Length > 100)
                {
                    stateName = stateName.Substring(0, 100);
                }

                // A missing metric is recorded as zero.
                decimal metricValue = default(decimal);

                if(eventDetails.MetricValue != null)
                {
                    metricValue = Convert.ToDecimal(eventDetails.MetricValue.Value);
                }

                // Local DateTime.Now is the fallback. An EventTime that is blank or fails
                // DateTime.TryParse under the current culture, such as "not-a-date", leaves this
                // value in place.
                DateTime eventTime = DateTime.Now;

                if(!string.IsNullOrWhiteSpace(eventDetails.EventTime) && DateTime.TryParse(eventDetails.EventTime, out DateTime dt))
                {
                    eventTime = dt;
                }

                // Write the interaction event if populated
                if (eventDetails.ChannelExecutionID.HasValue &&
                    eventDetails.ChannelExecutionID > 0 &&
                    stateName != "RealtimeDecision" &&
                    stateName != "GoalDrivenAsset" &&
                    stateName != "IdentityMapping")
                {
                    // Only log interactions from known web events
                   var e = new RealtimeInteractionEvent
                    {
                        RPContactID = eventDetails.RPContactID,
                        ChannelExecutionID = eventDetails.ChannelExecutionID.Value,
                        StateName = stateName,
                        MetricValue = metricValue,
                        EventName = eventDetails.EventDetail,
                        EventDate = eventTime
                    };

                    // Reached only when ChannelExecutionID is positive, so null, 0 or -1 skip the
                    // interaction. The name must also be none of RealtimeDecision, GoalDrivenAsset
                    // or IdentityMapping.
                    await _reader.Cache.EnqueueInteractionEventAsync(e, _internalQueueChannelId);
                }

                // Queue the web event if populated
                if (!string.IsNullOrWhiteSpace(eventDetails.VisitorID) &&
                    stateName != "RealtimeDecision" &&
                    stateName != "GoalDrivenAsset")
                {
                    // IdentityMapping is excluded from interactions but not here, so an
                    // IdentityMapping event with a VisitorID still becomes a web event.
                    // ChannelExecutionID is passed on as nullable, and a null or zero value does
                    // not block this item.
                    await _reader.Cache.EnqueueRealtimeEventAsync(new RealtimeWebEvent
                    {
                        ChannelExecutionID = eventDetails.ChannelExecutionID,
                        DeviceID = eventDetails.DeviceID,
                        SessionID = eventDetails.SessionID,
                        EventDetail = eventDetails.EventDetail,
                        EventName = stateName,
                        EventTime = eventTime,
                        ImpressionID = eventDetails.ImpressionID,
                        MetricValue = metricValue,
                        PageInstanceID = eventDetails.PagePublishedID,
                        RPContactID = eventDetails.RPContactID,
                        PageReferral = eventDetails.PageReferral,
                        SourceReference = eventDetails.RequestURL,
                        VisitorID = eventDetails.VisitorID,
                        EventMetadata = eventDetails.Metadata,
                        ProfileMerge = eventDetails.MergeDetails
                    }, _internalQueueChannelId);
                }

                // Enqueue the result so the web app runtime can read it
                await _reader.Cache.EnqueueRealtimeResultAsync(eventDetails, _internalQueueChannelId);
            }
            catch (Exception ex)
            {
                // The exception is rethrown after logging, so the original error reaches the
                // caller of ReadJsonMessageAsync.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
