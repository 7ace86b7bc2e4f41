/*
 * Models the delivery outcome for one recipient, plus a dictionary of those outcomes keyed by
 * string, which Newtonsoft reads from a JSON object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts
{
    public class RecipientMessageDeliveryResult
    {
        [JsonProperty("DeliveryStatus")]
        public string DeliveryStatus { get; set; }

        [JsonProperty("StatusCode")]
        public int StatusCode { get; set; }

        [JsonProperty("StatusMessage")]
        public string StatusMessage { get; set; }
    }

    /// <summary>
    /// An empty subclass that gives the dictionary a named type.
    /// </summary>
    public class RecipientsMessageDeliveryResults : Dictionary<string, RecipientMessageDeliveryResult>
    {

    }
}
