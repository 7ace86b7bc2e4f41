/*
 * Holds an ad account's identifier, name and owning Business. Each value is bound both to a JSON
 * field (account_id, name, business) through Newtonsoft attributes and to a short key for the
 * SerializorBase serializer. Each setter stores the value and calls RaisePropertyChanged with the
 * property name only when the value differs, so assigning the same value twice raises nothing.
 * Unlike most of the ad-setup classes beside it, none of these setters calls
 * ValidationStateChanged.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [Serializable]
    public class AdAccountData : SerializorBase
    {
        [SerializorProperty("acID")]
        [JsonProperty("account_id")]
        public string AccountID
        {
            get
            {
                return this._accountID;
            }
            set
            {
                // String == compares contents, so a new string with the same characters counts as
                // unchanged and raises no notification.
                if (this._accountID == value)
                {
                    return;
                }
                this._accountID = value;
                this.RaisePropertyChanged("AccountID");
                return;
            }
        }

        [SerializorProperty("nm")]
        [JsonProperty("name")]
        public string AccountName
        {
            get
            {
                return this._accountName;
            }
            set
            {
                if (this._accountName == value)
                {
                    return;
                }
                this._accountName = value;
                this.RaisePropertyChanged("AccountName");
                return;
            }
        }

        [SerializorProperty("aBs")]
        [JsonProperty("business")]
        public Business AdBusiness
        {
            get
            {
                return this._adBusiness;
            }
            set
            {
                if (this._adBusiness == value)
                {
                    return;
                }
                this._adBusiness = value;
                this.RaisePropertyChanged("AdBusiness");
                return;
            }
        }

        public AdAccountData()
        {
        }

        private string _accountID;
        private string _accountName;
        private Business _adBusiness;
    }
}
