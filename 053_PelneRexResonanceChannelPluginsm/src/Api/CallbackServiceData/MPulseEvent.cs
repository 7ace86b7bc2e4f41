using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData
{
    /// <summary>
    /// A message event mPulse posts back (sent, delivered, failed, reply); imported into
    /// NORTALIA_MPulseEvents, where the tracking import reads it by event instance and phone number.
    /// </summary>
    public class MPulseEvent : IChannelCallbackServiceData
    {
        [JsonProperty("event_instance_id")]
        public string EventInstanceId { get; set; } = default!;

        [JsonProperty("mobile_phone_number")]
        public string MobilePhoneNumber { get; set; } = default!;

        [JsonProperty("list_id")]
        public string ListId { get; set; } = default!;

        [JsonProperty("member_id")]
        public int? MemberId { get; set; }

        [JsonProperty("client_member_id")]
        public string? ClientMemberId { get; set; }

        /// <summary>
        /// The message event, for example "sent", "delivered", "undelivered" or "mo" for a reply.
        /// </summary>
        [JsonProperty("Action")]
        public string Action { get; set; } = default!;

        [JsonProperty("content")]
        public string? Content { get; set; }

        [JsonProperty("received_datetime")]
        public DateTime? ReceivedDatetime { get; set; }


        public DateTime? EntryDate { get; set; }
        public string Event { get; set; } = default!;

        [CallbackServiceDataPropertyIgnore]
        public string Email { get; set; } = default!;
        public int? ChannelExecutionId { get; set; }
        public string ChannelId { get; set; } = default!;
        public string ClientId { get; set; } = default!;
    }
}
