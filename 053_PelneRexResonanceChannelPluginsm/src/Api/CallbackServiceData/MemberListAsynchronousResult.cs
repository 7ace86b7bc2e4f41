using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData
{
    /// <summary>
    /// A member an asynchronous import added (result "success"); imported into
    /// NORTALIA_MPulseAsynchronousResult.
    /// </summary>
    public class MemberListAsynchronousResult : IChannelCallbackServiceData
    {
        public string RequestId { get; set; } = default!;

        public string? MobilePhoneNumber { get; set; }

        public string? Result { get; set; }

        /// <summary>
        /// The member profile as mPulse stored it, as JSON.
        /// </summary>
        public string? Profile { get; set; }


        public DateTime? EntryDate { get; set; }
        public string Event { get; set; } = default!;

        [CallbackServiceDataPropertyIgnore]
        public string Email { get; set; } = default!;
        public int? ChannelExecutionId { get; set; }
        public string ChannelId { get; set; } = default!;
        public string ClientId { get; set; } = default!;
    }
}
