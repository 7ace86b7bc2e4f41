/*
 * Holds an offer's ID, name and redemption link. Its JsonProperty names match the keys that
 * JSONHelper.ExtractJson writes for facebookofferwrapper, so those responses deserialize straight
 * into these properties. Each setter ignores an unchanged value; otherwise it raises a change
 * notification and then calls ValidationStateChanged.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class Offer : SerializorBase
    {
        private string _offerId;
        /// <summary>
        /// ID for offer.
        /// </summary>
        [JsonProperty("OfferID")]
        [SerializorProperty("oID")]
        public string OfferID
        {
            get { return this._offerId; }
            set
            {
                // This is plain string equality, so setting null on a property that is already
                // null counts as unchanged and triggers nothing.
                if (this._offerId == value)
                    return;
                this._offerId = value;
                this.RaisePropertyChanged("OfferID");
                this.ValidationStateChanged();
            }
        }

        private string _offerName;
        /// <summary>
        /// Name field for offer.
        /// </summary>
        [JsonProperty("OfferName")]
        [SerializorProperty("oN")]
        public string OfferName
        {
            get { return this._offerName; }
            set
            {
                if (this._offerName == value)
                    return;
                this._offerName = value;
                this.RaisePropertyChanged("OfferName");
                this.ValidationStateChanged();
            }
        }

        private string _redemptionLink;
        /// <summary>
        /// Redemption link for offer.
        /// </summary>
        [JsonProperty("RedemptionLink")]
        [SerializorProperty("rLnk")]
        public string RedemptionLink
        {
            get { return this._redemptionLink; }
            set
            {
                if (this._redemptionLink == value)
                    return;
                this._redemptionLink = value;
                this.RaisePropertyChanged("RedemptionLink");
                this.ValidationStateChanged();
            }
        }
    }
}
