/*
 * Counts of messages sent and failed in one send run.
 */
namespace PelneRex.Azure.Shared.AzurePushDirect;

public sealed record AzurePushDirectSendResultSummary
{
    public long TotalSent { get; set; }

    public long TotalFailed { get; set; }
}
