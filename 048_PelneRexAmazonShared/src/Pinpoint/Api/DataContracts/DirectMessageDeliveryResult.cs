using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts
{
    /// <summary>
    /// The answer to a direct message: the delivery result of each address, keyed by the address.
    /// </summary>
    public class DirectMessageDeliveryResult
    {
        [JsonProperty("ApplicationId")]
        public string ApplicationId { get; set; }

        [JsonProperty("RequestId")]
        public string RequestId { get; set; }

        [JsonProperty("Result")]
        public RecipientsMessageDeliveryResults Result { get; set; }
    }
}
