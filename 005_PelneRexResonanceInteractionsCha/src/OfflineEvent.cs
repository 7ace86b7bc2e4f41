using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// This class represents the data managed for an offline event.
    /// </summary>
    [Serializable]
    public class OfflineEvent : SerializorBase
    {
        /// <summary>
        /// The fields map directly to the API's id, name and flag fields. Changes raise
        /// notifications only.
        /// </summary>
        private string _offlineEventID;
        /// <summary>
        /// Offline Event ID
        /// </summary>
        [JsonProperty("id")]
        [SerializorProperty("oEid")]
        public string OfflineEventID
        {
            get { return _offlineEventID; }
            set
            {
                if (_offlineEventID == value)
                    return;
                _offlineEventID = value;
                RaisePropertyChanged("OfflineEventID");
            }
        }

        private string _offlineEventName;
        /// <summary>
        /// Offline Event Name
        /// </summary>
        [JsonProperty("name")]
        [SerializorProperty("oEn")]
        public string OfflineEventName
        {
            get { return _offlineEventName; }
            set
            {
                if (_offlineEventName == value)
                    return;
                _offlineEventName = value;
                RaisePropertyChanged("OfflineEventName");
            }
        }

        private bool _enableAutoAssignToAccounts;
        /// <summary>
        /// Enable Auto Assign self to Offline Event
        /// </summary>
        [JsonProperty("enable_auto_assign_to_accounts")]
        [SerializorProperty("eAs")]
        public bool EnableAutoAssignToAccounts
        {
            get { return _enableAutoAssignToAccounts; }
            set
            {
                if (_enableAutoAssignToAccounts == value)
                    return;
                _enableAutoAssignToAccounts = value;
                RaisePropertyChanged("EnableAutoAssignToAccounts");
            }
        }

        private bool _isRestrictedUse;
        /// <summary>
        /// Is Restricted Use with Offline Event 
        /// </summary>
        [JsonProperty("is_restricted_use")]
        [SerializorProperty("iRu")]
        public bool IsRestrictedUse
        {
            get { return _isRestrictedUse; }
            set
            {
                if (_isRestrictedUse == value)
                    return;
                _isRestrictedUse = value;
                RaisePropertyChanged("IsRestrictedUse");
            }
        }

        private bool _autoTrackForAds;
        /// <summary>
        /// This is to track Auto Ads for Offline Event
        /// </summary>
        [JsonProperty("auto_track_for_ads")]
        [SerializorProperty("aTa")]
        public bool AutoTrackForAds
        {
            get { return _autoTrackForAds; }
            set
            {
                if (_autoTrackForAds == value)
                    return;
                _autoTrackForAds = value;
                RaisePropertyChanged("AutoTrackForAds");
            }
        }
    }
    /// <summary>
    /// This class represents the list of Offline event Data.
    /// </summary>
    public class OfflineEventDataSet
    {
        /// <summary>
        /// ID for Offline Event Data Set
        /// </summary>
        [JsonProperty("offline_conversion_data_sets")]
        public OfflineEventDataSetDetails OfflineEventDataSets { get; set; }
    }
}
