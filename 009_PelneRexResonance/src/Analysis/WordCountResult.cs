using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Analysis
{
    /// <summary>
    /// One word of a word count analysis and the number of times it occurs.
    /// </summary>
    public class WordCountResult : SerializorBase
    {
        [SerializorProperty("w")]
        public string Word { get; set; } = string.Empty;

        [SerializorProperty("c")]
        public int WordCount { get; set; }
    }
}
