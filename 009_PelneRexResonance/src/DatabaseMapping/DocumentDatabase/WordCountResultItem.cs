using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// One word of IExecutionContext.GetWordCount and the number of times it occurs.
    /// </summary>
    [Serializable]
    public class WordCountResultItem
    {
        public string? Word { get; set; }

        public long Count { get; set; }
    }
}
