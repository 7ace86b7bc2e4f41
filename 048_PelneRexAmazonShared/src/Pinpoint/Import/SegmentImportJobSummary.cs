namespace PelneRex.Amazon.Shared.Pinpoint.Import
{
    /// <summary>
    /// These are the aggregate import counts. They are long, so they can exceed the int range used
    /// by the per-segment results.
    /// </summary>
    public class SegmentImportJobSummary
    {
        /// <summary>
        /// Total failures
        /// </summary>
        public long TotalFailures { get; set; }

        /// <summary>
        /// Total processed
        /// </summary>
        public long TotalProcessed { get; set; }
    }
}
