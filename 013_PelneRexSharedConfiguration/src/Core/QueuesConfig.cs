/*
 * Names the queues for form submissions, events, cache output, listening and recommendations, with
 * per-queue settings for events, clients and listeners.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public class QueuesConfig
    {
        public bool CacheOutputQueueEnabled { get; set; }
        public string FormQueuePath { get; set; } = "NORTALIAWebFormSubmission";
        public string EventsQueuePath { get; set; } = "NORTALIAWebEvents";
        public string CacheOutputQueuePath { get; set; } = "NORTALIAWebCacheData";
        public string ListenerQueuePath { get; set; } = "NORTALIAListenerQueue";
        public string RecommendationsQueuePath { get; set; } = "NORTALIAWebRecommendations";

        /// <summary>
        /// Unlike the other two queue settings, this one has no default and stays null unless
        /// configured.
        /// </summary>
        public QueueSettingsConfig? EventQueueSettings { get; set; }
        public QueueSettingsConfig ClientQueueSettings { get; set; } = new();
        public QueueSettingsConfig ListenerQueueSettings { get; set; } = new();
    }
}
