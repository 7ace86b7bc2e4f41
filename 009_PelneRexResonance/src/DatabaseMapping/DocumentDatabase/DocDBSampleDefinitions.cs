using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// A split of a document audience into samples (IExecutionContext.ApplySampleDefinitions): how
    /// documents are picked and ordered, the volume cap, and the entry the samples are written
    /// under, each sample marked with this split's SampleID (a new id per split).
    /// </summary>
    [Serializable]
    public class DocDBSampleDefinitions
    {
        /// <summary>The element name the sample id is written under.</summary>
        public const string SampleIDName = "SampleID";

        /// <summary>The element name the output (sample) name is written under.</summary>
        public const string OutputIDName = "OutputID";

        public string SampleID { get; set; } = Guid.NewGuid().ToString();

        public eSamplingRule SamplingRule { get; set; } = eSamplingRule.NoSampling;

        public long? MaxVolumeCap { get; set; }

        public List<OrderByAttribute> OrderAttributes { get; set; } = new List<OrderByAttribute>();

        public UnwindOptions? UnwindConfig { get; set; }

        /// <summary>The name and id of the document entry the samples are written to.</summary>
        public string? EntryName { get; set; }

        public Guid EntryID { get; set; }

        /// <summary>The samples, in the order they are drawn.</summary>
        public List<DocDBSampleDefinition> SampleDefinitions { get; set; } = new List<DocDBSampleDefinition>();

        /// <summary>
        /// The decision that picks the documents of one split: those written under
        /// <see cref="SampleIDName"/> with <paramref name="sampleID"/> and, when <paramref name="outputName"/> is given,
        /// under <see cref="OutputIDName"/> with that output (one port of the block).
        /// </summary>
        public static DocumentDatabaseDecision GetSelectionFilter(string sampleID, string? outputName)
        {
            var decision = new DocumentDatabaseDecision();
            decision.AddDecisionItem(SampleIDName, null, sampleID);
            if (!string.IsNullOrEmpty(outputName))
            {
                decision.AddDecisionItem(OutputIDName, null, outputName);
            }
            return decision;
        }
    }
}
