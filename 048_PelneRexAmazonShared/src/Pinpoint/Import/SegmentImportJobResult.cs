/*
 * Holds the error and success counts for one segment, plus the last error message, which stays
 * null unless it is set.
 */
namespace PelneRex.Amazon.Shared.Pinpoint.Import
{
    internal class SegmentImportJobResult
    {
        public string SegmentId { get; set; }
        public int TotalErrors { get; set; }
        public int TotalSuccess { get; set; }
        public string? LastErrorMessage { get; set; }
    }
}
