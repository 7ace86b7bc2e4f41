using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The count of one sample of IExecutionContext.ApplySampleDefinitions.
    /// </summary>
    [Serializable]
    public class DocDBSampleResult
    {
        public string? SampleName { get; set; }

        public long Count { get; set; }
    }
}
