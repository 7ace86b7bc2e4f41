using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Order;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// What a document reader reads: the attributes (columns) of each row, the rules that filter
    /// the documents, their order and how many are taken.
    /// </summary>
    [Serializable]
    public class DataReaderOptions : IDatabaseSampler
    {
        public List<IAttribute> Attributes { get; } = new List<IAttribute>();

        /// <summary>The attributes read, as the data sampler interface names them (same list as Attributes).</summary>
        public List<IAttribute> AttributeList => Attributes;

        public List<DocumentDatabaseDecision> Filters { get; } = new List<DocumentDatabaseDecision>();

        /// <summary>The arrays of the document unwound in the read (one row an array element).</summary>
        public List<UnwindOptions> UnwindConfig { get; } = new List<UnwindOptions>();

        public OrderedCollection<OrderByAttribute> OrderByAttributes { get; set; } = new OrderedCollection<OrderByAttribute>();

        public eSamplingRule SamplingRule { get; set; } = eSamplingRule.NoSampling;

        public ePercentVolume SamplePercentVolume { get; set; }

        /// <summary>The number (or percentage, as SamplePercentVolume says) of documents taken.</summary>
        public long Volume { get; set; }
    }
}
