/*
 * Identifies one Pinpoint import job, and optionally its segment, for a status check, with a slot
 * for an error and a completion flag.
 */
namespace PelneRex.Amazon.Shared.Pinpoint.Import
{
    public class ImportJobStatusArgs
    {
        public IChannelAmazonPinpoint Channel { get; set; }
        public string OpsConnectionString { get; set; }
        public string? SegmentId { get; set; }
        public string ImportJobId { get; set; }
        public Exception? Error { get; set; }
        public bool IsCompleted { get; set; }
    }
}
