using System;
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms
{
    /// <summary>
    /// One line of the event stream that Pinpoint writes to S3 (event type, time in milliseconds
    /// since 1970, the SMS attributes).
    /// </summary>
    public class SmsEvent
    {
        [JsonProperty("event_type")]
        public string EventType { get; set; }

        [JsonProperty("event_timestamp")]
        public long EventTimestamp { get; set; }

        [JsonProperty("attributes")]
        public SmsEventAttribute Attributes { get; set; }

        [JsonIgnore]
        public bool IsSmsEvent => EventType?.StartsWith("_SMS.", StringComparison.OrdinalIgnoreCase) == true;

        [JsonIgnore]
        public DateTime EventDateTime => DateTimeOffset.FromUnixTimeMilliseconds(EventTimestamp).UtcDateTime;
    }
}
