/*
 * Describes an SMS payload for Newtonsoft and leaves out optional sender fields that are unset.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms
{
    public class SmsMessage
    {
        [JsonProperty("Body")]
        public string Body { get; set; }

        [JsonProperty("MessageType")]
        public string MessageType { get; set; }

        [JsonProperty("OriginationNumber")]
        public string OriginationNumber { get; set; }

        [JsonProperty("SenderId")]
        public string SenderId { get; set; }

        /// <summary>
        /// Newtonsoft finds ShouldSerialize methods by name, so an OriginationNumber or SenderId
        /// that is null or empty (for example "") produces no key in the JSON.
        /// </summary>
        public bool ShouldSerializeOriginationNumber()
        {
            return !string.IsNullOrEmpty(OriginationNumber);
        }

        public bool ShouldSerializeSenderId()
        {
            return !string.IsNullOrEmpty(SenderId);
        }
    }
}
