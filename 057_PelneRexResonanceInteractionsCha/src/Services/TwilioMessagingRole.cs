/*
 * Maps a host process name to its messaging role: the execution service sends and consumes, the
 * queue reader only sends, and any other name gets none.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services;

public abstract record TwilioMessagingRole
{
    internal const string ExecutionServiceProcessName = "Execution Service";
    internal const string QueueReaderProcessName = "Queue Reading Service";

    /// <summary>
    /// The private constructor makes the three nested records the only possible roles.
    /// </summary>
    private TwilioMessagingRole()
    {
    }

    /// <summary>
    /// Matching is exact and case-sensitive, so a differently cased name yields None.
    /// </summary>
    public static TwilioMessagingRole ForProcess(string processName) => processName switch
    {
        ExecutionServiceProcessName => new SendAndConsume(),
        QueueReaderProcessName => new SendOnly(),
        _ => new None(),
    };

    public sealed record SendAndConsume : TwilioMessagingRole;

    public sealed record SendOnly : TwilioMessagingRole;

    public sealed record None : TwilioMessagingRole;
}
