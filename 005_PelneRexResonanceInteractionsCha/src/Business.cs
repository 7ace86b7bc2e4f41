/*
 * Holds a business's id and name, mapped to the JSON id and name fields and to short serializer
 * keys. Setters store and announce a change only when the new string differs, and neither calls
 * ValidationStateChanged. AdAccountData references an instance of this class through its
 * AdBusiness property.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [Serializable]
    public class Business : SerializorBase
    {
        [SerializorProperty("bId")]
        [JsonProperty("id")]
        public string BusinessId
        {
            get
            {
                return this._businessId;
            }
            set
            {
                if (this._businessId == value)
                {
                    return;
                }
                this._businessId = value;
                this.RaisePropertyChanged("BusinessId");
                return;
            }
        }

        [SerializorProperty("bN")]
        [JsonProperty("name")]
        public string BusinessName
        {
            get
            {
                return this._businessName;
            }
            set
            {
                if (this._businessName == value)
                {
                    return;
                }
                this._businessName = value;
                this.RaisePropertyChanged("BusinessName");
                return;
            }
        }

        /// <summary>
        /// An instance built with this constructor has both values null until they are set.
        /// </summary>
        public Business()
        {
        }

        private string _businessId;
        private string _businessName;
    }
}
