/*
 * Holds a campaign's id, name and call-to-action type, with JSON id and name mappings and short
 * serializer keys. The CampaignName and CallToActionType setters call ValidationStateChanged after
 * the change notification. The CampaignID setter only raises the notification, so assigning an id
 * alone never reaches the validation hook.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class Campaign : SerializorBase
    {
        [SerializorProperty("cmID")]
        [JsonProperty("id")]
        public string CampaignID
        {
            get
            {
                return this._campaignId;
            }
            set
            {
                if (this._campaignId == value)
                {
                    return;
                }
                this._campaignId = value;
                this.RaisePropertyChanged("CampaignID");
                return;
            }
        }

        [SerializorProperty("cmNm")]
        [JsonProperty("name")]
        public string CampaignName
        {
            get
            {
                return this._campaignName;
            }
            set
            {
                if (this._campaignName == value)
                {
                    return;
                }
                this._campaignName = value;
                this.RaisePropertyChanged("CampaignName");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// CallToActionType has no JsonProperty attribute and is compared as an enum value; until
        /// it is set it holds the enum's zero value.
        /// </summary>
        [SerializorProperty("cTAT")]
        public CallToActionType CallToActionType
        {
            get
            {
                return this._callToActionType;
            }
            set
            {
                if (this._callToActionType == value)
                {
                    return;
                }
                this._callToActionType = value;
                this.RaisePropertyChanged("CallToActionType");
                this.ValidationStateChanged();
                return;
            }
        }

        private string _campaignId;
        private string _campaignName;
        private CallToActionType _callToActionType;
    }
}
