/*
 * Pairs a segment identifier with an import job identifier, as two plain settable strings.
 */
namespace PelneRex.Amazon.Shared.Pinpoint
{
    public class SegmentImportJobInfo
    {
        public string SegmentId { get; set; }

        public string ImportJobId { get; set; }
    }
}
