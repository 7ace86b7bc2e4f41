/*
 * Holds sent and failed totals as mutable 64-bit counts.
 */
namespace PelneRex.Google.Shared.GoogleFirebase
{
    public sealed record GoogleFirebaseDirectSendResultSummary
    {
        public long TotalSent { get; set; }
        public long TotalFailed { get; set; }

    }
}
