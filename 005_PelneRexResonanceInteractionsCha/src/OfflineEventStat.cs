using Newtonsoft.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// This class is to manage the Event Stat data of an Offline Event  
    /// </summary>
    public class OfflineEventStat
    {
        /// <summary>
        /// The ViewContent
        /// </summary>
        [JsonProperty("ViewContent")]
        public long ViewContent { get; set; }

        /// <summary>
        /// The Search
        /// </summary>
        [JsonProperty("Search")]
        public long Search { get; set; }

        /// <summary>
        /// The AddToCart
        /// </summary>
        [JsonProperty("AddToCart")]
        public long AddToCart { get; set; }

        /// <summary>
        /// The AddToWishlist
        /// </summary>
        [JsonProperty("AddToWishlist")]
        public long AddToWishlist { get; set; }

        /// <summary>
        /// The InitiateCheckout
        /// </summary>
        [JsonProperty("InitiateCheckout")]
        public long InitiateCheckout { get; set; }

        /// <summary>
        /// The AddPaymentInfo
        /// </summary>
        [JsonProperty("AddPaymentInfo")]
        public long AddPaymentInfo { get; set; }

        /// <summary>
        /// The Purchase
        /// </summary>
        [JsonProperty("Purchase")]
        public long Purchase { get; set; }

        /// <summary>
        /// The Lead
        /// </summary>
        [JsonProperty("Lead")]
        public long Lead { get; set; }

        /// <summary>
        /// The CompleteRegistration
        /// </summary>
        [JsonProperty("CompleteRegistration")]
        public long CompleteRegistration { get; set; }

        /// <summary>
        /// The Other
        /// </summary>
        [JsonProperty("Other")]
        public long Other { get; set; }

        /// <summary>
        /// The Contact
        /// </summary>
        [JsonProperty("Contact")]
        public long Contact { get; set; }

        /// <summary>
        /// The CustomizeProduct
        /// </summary>
        [JsonProperty("CustomizeProduct")]
        public long CustomizeProduct { get; set; }

        /// <summary>
        /// The Donate
        /// </summary>
        [JsonProperty("Donate")]
        public long Donate { get; set; }

        /// <summary>
        /// The FindLocation
        /// </summary>
        [JsonProperty("FindLocation")]
        public long FindLocation { get; set; }

        /// <summary>
        /// The Schedule
        /// </summary>
        [JsonProperty("Schedule")]
        public long Schedule { get; set; }

        /// <summary>
        /// The StartTrial
        /// </summary>
        [JsonProperty("StartTrial")]
        public long StartTrial { get; set; }

        /// <summary>
        /// The SubmitApplication
        /// </summary>
        [JsonProperty("SubmitApplication")]
        public long SubmitApplication { get; set; }

        /// <summary>
        /// The Subscribe
        /// </summary>
        [JsonProperty("Subscribe")]
        public long Subscribe { get; set; }
    }
}
