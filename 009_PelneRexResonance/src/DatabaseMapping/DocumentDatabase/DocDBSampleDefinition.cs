using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// One sample of a document audience split: its name, the documents it may take (a filter, or
    /// none for whatever is left), and its size, as a percentage or an absolute count of the
    /// documents, taken from all documents or from those left after the filter.
    /// </summary>
    [Serializable]
    public class DocDBSampleDefinition
    {
        /// <summary>
        /// Name of the sample (the output it fills).
        /// </summary>
        public string SampleName { get; set; }

        /// <summary>
        /// Whether <see cref="Value"/> is a percentage or a count.
        /// </summary>
        public ePercentVolume SamplePercentVolume { get; set; }

        /// <summary>
        /// The percentage or count of documents; null for no limit.
        /// </summary>
        public decimal? Value { get; set; }

        /// <summary>
        /// The documents the sample may take; null for any.
        /// </summary>
        public DocumentDatabaseDecision Filter { get; set; }

        /// <summary>
        /// True: the percentage or count applies to the documents the filter leaves, not to all.
        /// </summary>
        public bool ApplyPercentageAfterFilter { get; set; }
    }
}
