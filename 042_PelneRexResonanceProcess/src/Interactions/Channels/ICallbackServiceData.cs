/*
 * Describes callback data: entry date, event, email, channel and client IDs; the date and
 * execution ID are nullable.
 */
using System;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public interface ICallbackServiceData
    {
        DateTime? EntryDate { get; set; }
        string Event { get; set; }
        string Email { get; set; }
        int? ChannelExecutionId { get; set; }
        string ChannelId { get; set; }
        string ClientId { get; set; }
    }
}
