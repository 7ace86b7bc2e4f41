/*
 * Holds one member that an asynchronous member import rejected, as parsed from a callback and
 * stored as a row of the asynchronous failure table. Each property matches a column of that table
 * by name.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData
{
    /// <summary>
    /// A member an asynchronous import rejected (result "failure"), with the first error; imported into
    /// NORTALIA_MPulseAsynchronousFailure.
    /// </summary>
    public class MemberListAsynchronousFailure : IChannelCallbackServiceData
    {
        public string RequestId { get; set; } = default!;

        public string? MobilePhoneNumber { get; set; }

        public string? Result { get; set; }

        public string? ErrorCode { get; set; }

        public string? ErrorMessage { get; set; }


        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// AddRawSmsResult copies the member's result into this property as well as into Result.
        /// </summary>
        public string Event { get; set; } = default!;

        [CallbackServiceDataPropertyIgnore]
        public string Email { get; set; } = default!;
        public int? ChannelExecutionId { get; set; }
        public string ChannelId { get; set; } = default!;
        public string ClientId { get; set; } = default!;
    }
}
