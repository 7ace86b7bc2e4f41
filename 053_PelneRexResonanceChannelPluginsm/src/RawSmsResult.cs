/*
 * Groups the results gathered for the mPulse channel: events, subscriptions, successful and failed
 * asynchronous member list uploads, and member import statuses. Each list is nullable and starts
 * null.
 */
using PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse;

public class RawSmsResult
{
#pragma warning disable CA1002, CA2227

    public List<MPulseEvent>? EventList { get; set; }
    public List<MPulseSubscription>? SubscriptionList { get; set; }
    public List<MemberListAsynchronousResult>? SuccessMemberListAsyncUploadResult { get; set; }
    public List<MemberListAsynchronousFailure>? FailureMemberListAsyncUploadResult { get; set; }
    public List<MemberListImportStatus>? MemberImportStatusResult { get; set; }
}
