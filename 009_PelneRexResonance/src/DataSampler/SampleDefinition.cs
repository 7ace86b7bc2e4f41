using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// One sample that a data sampler draws: its name (the sample label's value), its size as a
    /// number of rows (Volume) or a percentage (Percent), and an optional filter that the sample's
    /// rows must pass, joined through TableJoinOverride when one is given.
    /// </summary>
    [Serializable]
    public class SampleDefinition : SerializorBase
    {
        [SerializorProperty("sn")]
        public string SampleName { get; set; } = string.Empty;

        [SerializorProperty("pv")]
        public ePercentVolume SamplePercentVolume { get; set; }

        [SerializorProperty("v")]
        public double? Value { get; set; }

        [SerializorProperty("f")]
        public SelectionRule? Filter { get; set; }

        [SerializorProperty("jo")]
        public ITableJoin? TableJoinOverride { get; set; }

        /// <summary>
        /// Rules on other databases (auxiliary or document) that the sample's rows must pass; they
        /// are applied by the block that reads that database.
        /// </summary>
        public List<IDatabaseRule> AuxilliaryFilters { get; set; } = new List<IDatabaseRule>();
    }
}
