/*
 * Dataflow block contract built on the audience block. It exposes output attribute groups and
 * filters, lets callers add auxiliary and transaction filters, tracks whether deduplication has
 * been applied, and carries the data sampler table and waterfall report files.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using System;
    using System.Collections.Generic;
    using Attribute;
    using Base.ProcessInstance;
    using DataSampler;
    using DatabaseObjects;
    using Interactions;
    using Interactions.Workflow;
    using QueryGenerator;
    using Resonance;
    using SelectionRules;
    using Shared;
    using global::PelneRex.Shared.SessionStorage;

    /// <summary>
    /// Defines the <see cref="IBlockInstanceDataflow" />
    /// </summary>
    public interface IBlockInstanceDataflow : IBlockInstanceAudience
    {
        AttributeGroup GetOutputAttributeGroup();

        AttributeGroup GetOutputTransactionalAttributeGroup(DatabaseTable tableOutput);

        SelectionRule GetOutputFilter();

        /// <summary>
        /// Takes the same DataSamplerTable type as the DataSampler property below.
        /// </summary>
        void AddAuxilliaryOutputFilter(DataSamplerTable dst);

        /// <summary>
        /// Scoped by a database collection ID and a single block output.
        /// </summary>
        void AddAllCollectionAuxilliaryOutputFilters(List<IDatabaseRule> rules, Guid databaseCollectionID, IBlockOutput blockOutput);

        void CumulateNonLocalAttributes(List<NonLocalAttribute> nonLocals);

        /// <summary>
        /// Gets or sets OutputTableName.
        /// </summary>
        string OutputTableName { get; set; }

        bool DedupeApplied { get; set; }

        List<WaterfallReportFile> WaterfallFiles { get; set; }

        bool HasAnyDedupeBeenApplied();

        /// <summary>
        /// Asks about one resolution key and deduplication rule, whereas HasAnyDedupeBeenApplied
        /// takes no arguments.
        /// </summary>
        bool HasBlockDedupeBeenApplied(string ResolutionKey, eDeduplicationRule dedupeRule);

        /// <summary>
        /// Gets a value indicating whether IsProcessingPending.
        /// </summary>
        bool IsProcessingPending { get; }

        void AddTransactionFilters(List<SelectionRule> filters);

        DataSamplerTable DataSampler { get; set; }
    }
}
