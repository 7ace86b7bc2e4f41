/*
 * Holds one subscription callback's fields, each filled from its JSON key by the Newtonsoft
 * attributes, next to channel and client identifiers that carry no JSON attribute. The request
 * time arrives as a string through RequestDatetimeTemp: its setter swaps any matching key from
 * MPulseTimezone.TimeZones for that key's value, parses the result, and stores it in
 * RequestDatetime, which the getter formats back with the current culture.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Globalization;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData
{
    public class MPulseSubscription : IChannelCallbackServiceData
    {
        [JsonProperty("mobile_phone_number")]
        public string MobilePhoneNumber { get; set; } = default!;

        [JsonProperty("list_id")]
        public string ListId { get; set; } = default!;

        [JsonProperty("member_id")]
        public int MemberId { get; set; }

        [JsonProperty("request_datetime")]
        public string RequestDatetimeTemp
        {
            get
            {
                return RequestDatetime.ToString(CultureInfo.CurrentCulture);
            }
            set
            {
                string modifiedDateTime = value;
                // Each replacement starts again from the raw value, so when several keys match,
                // only the last match's replacement reaches the parse.
                foreach (var timeZone in MPulseTimezone.TimeZones.Where(timeZone => value.Contains(timeZone.Key)))
                {
                    modifiedDateTime = value.Replace(timeZone.Key, timeZone.Value);
                }
                
                DateTime requestDateTime;
                // When parsing fails, RequestDatetime keeps its earlier value, DateTime.MinValue
                // if it was never set, and no error is raised.
                if(DateTime.TryParse(modifiedDateTime, out requestDateTime))
                {
                    RequestDatetime = requestDateTime;
                }
            }
        }
        public DateTime RequestDatetime { get; set; }

        [JsonProperty("api_username")]
        public string ApiUsername { get; set; } = default!;

        [JsonProperty("Action")]
        public string Action { get; set; } = default!;

        [JsonProperty("client_member_id")]
        public string? ClientMemberId { get; set; }

        public DateTime? EntryDate { get; set; }
        public string Event { get; set; } = default!;

        [CallbackServiceDataPropertyIgnore]
        public string Email{ get; set; } = default!;
        public int? ChannelExecutionId { get; set; }
        public string ChannelId { get; set; } = default!;
        public string ClientId { get; set; } = default!;
    }
}
