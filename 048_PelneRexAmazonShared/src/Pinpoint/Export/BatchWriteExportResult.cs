/*
 * Holds an error count and the most recent error message from a batch write.
 */
namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    internal class BatchWriteExportResult
    {
        public int TotalErrors { get; set; }
        public string? LastErrorMessage { get; set; }
    }
}
