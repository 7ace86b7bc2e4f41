using System;
using System.ComponentModel;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// Which row is kept when duplicates are removed.
    /// </summary>
    public enum eDeduplicationRule
    {
        NoDeduplication,

        Random,

        AscendingPriorityField,

        DescendingPriorityField,

        /// <summary>The sampler only filters: no deduplication and no unique ID of its own.</summary>
        FilterOnly,
        FirstWins,
        FilterKeyDuplicates,
        ApplyDedupe,
        DedupeByKeyFields,
        RPContactID,
        /// <summary>Duplicates on the data set key are removed before the sampling.</summary>
        ByDataSetKeyBeforeSampling,
        // The channels' words for the rules above: one row per contact key (Random, the generator's
        // own), and the rows filtered in their order with no deduplication (FilterOnly).
        DeduplicateRecords = Random,
        ExcludeAlreadySeenContacts = Random,
        DesiredCountMaintainOrder = FilterOnly,
        Deduplicate = Random
    }

    /// <summary>
    /// How the query generator keeps one row per key under the key-only rules: the row of the
    /// highest unique ID, or of the lowest under FirstWins.
    /// </summary>
    public static class DeduplicationRuleExtensions
    {
        /// <summary>Rules that keep one row per key without a priority field (Random is the generator's own).</summary>
        public static bool IsKeyOnlyRule(this eDeduplicationRule rule) =>
            rule is eDeduplicationRule.Random or eDeduplicationRule.FirstWins or eDeduplicationRule.DedupeByKeyFields
                or eDeduplicationRule.RPContactID or eDeduplicationRule.FilterKeyDuplicates or eDeduplicationRule.ApplyDedupe;
    }

    public enum eOrderBy
    {
        NoOrderBy,

        Ascending,

        Descending,
    }

    public enum eOutputMode
    {
        /// <summary>
        /// The Description text is the label shown for each option.
        /// </summary>
        [Description("Add to Selected Table")]
        Insert,

        [Description("Create New Table")]
        CreateNew,
        Snapshot,
        View
    }

    /// <summary>
    /// Hidden from property browsers. Chooses whether a sample size is a row count or a percentage.
    /// </summary>
    [Browsable(false)]
    public enum ePercentVolume
    {
        Volume,

        [Description("%")]
        Percent,

        /// <summary>A fixed number of records: Volume, under the name the dataflow designer reads.</summary>
        Value = Volume
    }

    /// <summary>
    /// How rows are chosen when a sample is taken.
    /// </summary>
    public enum eSamplingRule
    {
        NoSampling,

        Random,

        PriorityFieldAscending,

        PriorityFieldDescending,

        Top,

        CapOnAttributeOrder,

        Nthing,

        /// <summary>A percentage sample (document audience modelling blocks); without a set percentage the block falls back to Top.</summary>
        Percent,
        TransactionBased,
        /// <summary>A random sample (a data processing block's default), taken like Random.</summary>
        RandomPickAndDuplicate,
        /// <summary>Rows taken in the order of the sampler's priority field.</summary>
        OrderedSampling,

        /// <summary>Rows taken in the order of the priority field, spread over equal buckets (NTILE).</summary>
        OrderedSamplingNtile,
    }
}
