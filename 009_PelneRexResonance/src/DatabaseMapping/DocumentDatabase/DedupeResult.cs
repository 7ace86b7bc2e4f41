using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The counts of IExecutionContext.DedupeAndPushDocument: the documents matched before the
    /// dedupe, and the documents left after it (so the duplicates removed are the difference).
    /// </summary>
    [Serializable]
    public class DedupeResult
    {
        public long PreDedupeCount { get; set; }

        public long DedupeCount { get; set; }
    }
}
