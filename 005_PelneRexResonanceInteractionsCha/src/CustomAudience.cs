using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Custom Audience info class depicting Audience Name, ID and SubType.
    /// </summary>
    [Serializable]
    public class CustomAudience : SerializorBase
    {
        private string _audienceID;
        /// <summary>
        /// shows the ID of the Custom audience
        /// </summary>
        [JsonProperty("id")]
        [SerializorProperty("adID")]
        public string AudienceID
        {
            get
            {
                return _audienceID;
            }
            set
            {
                if (_audienceID == value)
                {
                    return;
                }
                _audienceID = value;
                this.RaisePropertyChanged("AudienceID");
            }
        }

        private string _audienceName;
        /// <summary>
        /// Shows the name of the Custom Audience.
        /// </summary>
        [JsonProperty("name")]
        [SerializorProperty("adN")]
        public string AudienceName
        {
            get
            {
                return _audienceName;
            }
            set
            {
                if (_audienceName == value)
                {
                    return;
                }
                _audienceName = value;
                this.RaisePropertyChanged("AudienceName");
            }
        }

        private string _audienceSubType;
        /// <summary>
        /// Shows the sub type of custom audience.
        /// </summary>
        [JsonProperty("subtype")]
        [SerializorProperty("aSt")]
        public string AudienceSubType
        {
            get
            {
                return _audienceSubType;
            }
            set
            {
                if(_audienceSubType == value)
                {
                    return;
                }
                _audienceSubType = value;
                this.RaisePropertyChanged("AudienceSubType");
            }
        }

        private CustomAudienceStatus _operationStatus;
        /// <summary>
        /// Status of the custom audience Operation.
        /// </summary>
        [SerializorProperty("oPs")]
        public CustomAudienceStatus OperationStatus
        {
            get
            {
                return _operationStatus;
            }
            set
            {
                // The equality check skips the change notification when the status is unchanged.
                if(_operationStatus == value)
                {
                    return;
                }
                _operationStatus = value;
                this.RaisePropertyChanged("OperationStatus");
            }
        }

        /// <summary>
        /// Shows the approximate count of the custom audience.
        /// </summary>
        [JsonProperty("approximate_count_upper_bound")]
        public int ApproximateCount
        {
            get;
            set;
        }
    }
}
