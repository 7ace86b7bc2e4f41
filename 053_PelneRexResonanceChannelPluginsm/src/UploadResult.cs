/*
 * Totals from an upload run: batches processed and failed, event upload errors, and collected
 * error messages.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse;

public class UploadResult
{
    public long TotalBatchProcessed { get; set; }

    public long TotalBatchFailed { get; set; }

    public long TotalEventUploadsErrorCount { get; set; }

    public string[]? Errors { get; set; }
}
