/*
 * Maps the snake_case JSON keys onto PascalCase properties; note that record_status binds to
 * Status, not to a RecordStatus property.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms
{
    public class SmsEventAttribute
    {
        [JsonProperty("campaign_id")]
        public string CampaignId { get; set; }

        [JsonProperty("record_status")]
        public string Status { get; set; }

        [JsonProperty("destination_phone_number")]
        public string DestinationPhoneNumber { get; set; }
    }
}
