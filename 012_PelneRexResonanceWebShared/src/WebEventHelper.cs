using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Sends realtime events to the web events queue (Queues.EventsQueuePath, one JSON
    /// RealtimeEvent a message, as the events queue reader reads them), and hands the events that
    /// also update the visitor's stored events to EventCacheSender in the background.
    /// </summary>
    public static class WebEventHelper
    {
        public const string ProfileMergeEventName = "ProfileMerge";

        private const string DefaultEventsQueuePath = "NORTALIAWebEvents";

        /// <summary>
        /// Queues one event; a null event sends nothing. Sending runs in the background, so errors
        /// are logged and never reach the caller.
        /// </summary>
        public static void SendEvent(RealtimeEvent realtimeEvent, Dictionary<string, string> queueProperties = null)
        {
            if (realtimeEvent == null)
            {
                return;
            }

            try
            {
                var queueName = WebConfigurationHelper.Configuration.Queues?.EventsQueuePath;
                if (string.IsNullOrWhiteSpace(queueName))
                {
                    queueName = DefaultEventsQueuePath;
                }

                WebQueueAccess.SendMessage(queueName, System.Text.Json.JsonSerializer.Serialize(realtimeEvent), "WebEvent",
                    WebConfigurationHelper.Configuration.AppSettings.MessageDaysExpiry, QueueType.Event, queueProperties);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError("Error sending event {0}", ex, realtimeEvent.VisitorID, LogLevel.Error, realtimeEvent.EventName);
            }
        }

        /// <summary>
        /// Queues each event as its own message, in list order.
        /// </summary>
        public static void SendEvents(List<RealtimeEvent> realtimeEvents, Dictionary<string, string> queueProperties = null)
        {
            if (realtimeEvents == null)
            {
                return;
            }

            foreach (var realtimeEvent in realtimeEvents)
            {
                SendEvent(realtimeEvent, queueProperties);
            }
        }

        /// <summary>
        /// Records the event on the visitor's events and sends it, on a background task; the caller
        /// returns at once.
        /// </summary>
        public static void SendEventAsyncNoWait(EventCacheArguments args)
        {
            VisitorRegistrationHelper.FireAndForgetSafeAsync(() => Task.Run(() => new EventCacheSender().SendEvent(args)), "Send Event");
        }

        /// <summary>
        /// Records a tracked link click (loading the profile from the identity when it is not given,
        /// and asserting the channel execution goal when isGoal) and sends it, on a background task.
        /// </summary>
        public static void RegisterLinkTracking(WebVisitor visitorDetails, IdentityLookup identity, Guid clientID, RealtimeEvent realtimeEvent, bool isGoal, RequestDetails requestDetails)
        {
            var args = new WebLinkTrackingArguments
            {
                VisitorDetails = visitorDetails,
                IdentityLookup = identity,
                ClientID = clientID,
                RealtimeEvent = realtimeEvent,
                IsGoal = isGoal,
                RequestDetails = requestDetails
            };
            VisitorRegistrationHelper.FireAndForgetSafeAsync(() => Task.Run(() => new EventCacheSender().SendEvent(args)), "Link Tracking");
        }

        /// <summary>
        /// Stores the goal that the event carries (GoalDetails.GoalName) on the visitor's events for
        /// the page publishID names (0 when it is not a number): a goal already held under that name
        /// and page only has its attained time refreshed. An event without a goal changes nothing.
        /// </summary>
        public static void ProcessGoal(WebEventsWrapper wrapper, RealtimeEvent realtimeEvent, string eventName, string publishID,
            string clientID, string visitorID, string eventDetail, string deviceID)
        {
            var goalName = realtimeEvent?.GoalDetails?.GoalName;
            if (string.IsNullOrWhiteSpace(goalName))
            {
                return;
            }

            int.TryParse(publishID, out int publishedInstanceID);
            var events = wrapper.LoadEventsAsync().GetAwaiter().GetResult();
            if (events == null)
            {
                return;
            }

            if (events.Goals == null)
            {
                events.Goals = new List<WebGoal>();
            }

            var goal = events.Goals.FirstOrDefault(g => g.Name != null && g.Name.Equals(goalName, StringComparison.InvariantCultureIgnoreCase)
                && g.PublishedInstanceID == publishedInstanceID);
            if (goal == null)
            {
                events.Goals.Add(new WebGoal
                {
                    Name = goalName,
                    DateAttained = DateTime.Now,
                    PublishedInstanceID = publishedInstanceID
                });
            }
            else
            {
                goal.DateAttained = DateTime.Now;
            }

            TraceLogHelper.SendTraceInformation("Goal {0} attained on event {1}", LogLevel.Information, visitorID, goalName, eventName);
            wrapper.IsSaveRequired = true;
        }
    }
}
