/*
 * Holds one batch of cached export rows, along with an optional error and a flag marking the batch
 * as completed.
 */
namespace PelneRex.Amazon.Shared.Pinpoint.Export
{
    public class BatchProcessedContactsArgs
    {
        public List<ExportDataRow> CacheDataRows { get; set; }
        public Exception? Error { get; set; }
        public bool IsCompleted { get; set; }
    }
}
