using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Analysis
{
    /// <summary>
    /// The results of a word cloud panel's analysis: its most frequent words, most frequent first.
    /// </summary>
    public class WordCountResults : SerializorBase, IClientJobResults
    {
        [SerializorProperty("r")]
        public List<WordCountResult> Results { get; set; } = new List<WordCountResult>();

        public bool IsPagingSupported => false;

        public IClientJobResults? GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
