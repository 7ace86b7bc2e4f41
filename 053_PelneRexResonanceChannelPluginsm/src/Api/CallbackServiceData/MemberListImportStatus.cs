using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData
{
    /// <summary>
    /// The outcome of one asynchronous member list import (X-Ms-Async), posted back by mPulse under the
    /// job's request_id; imported into NORTALIA_MPulseMemberImportStatus, where the execution watches
    /// its jobs complete.
    /// </summary>
    public class MemberListImportStatus : IChannelCallbackServiceData
    {
        [JsonProperty("request_id")]
        public string RequestId { get; set; } = default!;

        [JsonProperty("http_status")]
        public string? HttpStatus { get; set; }

        /// <summary>
        /// The import kind, for example "BULKADD".
        /// </summary>
        [JsonProperty("action")]
        public string? Action { get; set; }

        public int Success { get; set; }

        public int Failure { get; set; }


        public DateTime? EntryDate { get; set; }
        public string Event { get; set; } = default!;

        [CallbackServiceDataPropertyIgnore]
        public string Email { get; set; } = default!;
        public int? ChannelExecutionId { get; set; }
        public string ChannelId { get; set; } = default!;
        public string ClientId { get; set; } = default!;
    }
}
