/*
 * Holds the queue names for forms, events, cache output, listener and recommendations, an on/off
 * flag for cache output, and two blocks that name a queue factory.
 */
using System;
using System.Collections.Generic;


namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class QueuesConfig
    {
        #region __ Constructor __

        public QueuesConfig()
        {
            this.FormQueuePath = "NORTALIAWebFormSubmission";
            this.EventsQueuePath = "NORTALIAWebEvents";
            this.CacheOutputQueueEnabled = false;
            this.CacheOutputQueuePath = "NORTALIAWebCacheData";
            this.ListenerQueuePath = "NORTALIAListenerQueue";
            this.RecommendationsQueuePath = "NORTALIAWebRecommendations";

            // Both blocks start with null assembly and type, so GetQueueInstanceFactory returns
            // null for them until they are filled in.
            this.ClientQueueSettings = new QueueSettingsConfig();
            this.ListenerQueueSettings = new QueueSettingsConfig();
        }

        #endregion

        #region -- Public Properties --

        public string FormQueuePath { get; set; }

        public string EventsQueuePath { get; set; }

        public bool CacheOutputQueueEnabled { get; set; }

        public string CacheOutputQueuePath { get; set; }

        public string ListenerQueuePath { get; set; }

        public string RecommendationsQueuePath { get; set; }

        public QueueSettingsConfig ClientQueueSettings { get; set; }

        public QueueSettingsConfig ListenerQueueSettings { get; set; }

        #endregion
    }

    /// <summary>
    /// GetQueueInstanceFactory loads Assembly, creates Type and passes Settings to Initialize.
    /// Settings has no default and may be null.
    /// </summary>
    public class QueueSettingsConfig
    {
        public string Assembly { get; set; }

        public string Type { get; set; }

        public List<KeyValueConfig> Settings { get; set; }
    }
}
