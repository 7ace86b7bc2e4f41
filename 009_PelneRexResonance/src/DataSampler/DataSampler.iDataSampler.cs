/*
 * Holds a data sampler's whole configuration as one serializable, validatable object. It covers
 * filter rules, auxiliary decision rules and unwind options, output attributes, deduplication and
 * sampling rules with their priority and ordering attributes, and sample definitions. It also
 * holds the capping limit, added and dedupe indexes, join overrides, and the resolution alias and
 * initial WHERE clause text. GetUniqueIDColumn and AreDuplicateValuesCreated need a query
 * generator or the current join list from the caller.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Order;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.QueryGenerator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.DataSampler
{
    public interface IDataSampler : ISerializor, IValidateDatabaseObjects
    {
        /// <summary>
        /// List of rules in this DS that are connected with an OR
        /// </summary>
        List<IDatabaseRule> Filters { get; set; }

        List<IDatabaseRule> AuxDecisionRules { get; set; }

        List<IDatabaseRule> AuxTransDecisionRules { get; set; }

        List<UnwindOptions> AuxUnwindOptions { get; set; }

        AttributeGroup Attributes { get; set; }

        /// <summary>
        /// The database the sampler reads; null for the main database.
        /// </summary>
        Guid? DatabaseID { get; set; }

        bool ApplyDedupePostSampling { get; set; }

        /// <summary>
        /// Denotes logically if the table being sampled into has duplicates.
        /// </summary>
        bool IsDedupePostSamplingRequired { get; }

        /// <summary>
        /// The aliases DeduplicateRecords, ExcludeAlreadySeenContacts and Deduplicate store as
        /// Random, and DesiredCountMaintainOrder stores as FilterOnly, so the property read back
        /// compares equal to those base members.
        /// </summary>
        eDeduplicationRule DeduplicationRule { get; set; }

        IAttribute? DeduplicationPriorityAttribute { get; set; }

        eSamplingRule SamplingRule { get; set; }

        /// <summary>
        /// An ObservableCollection, so adding or removing sample definitions raises change
        /// notifications.
        /// </summary>
        ObservableCollection<SampleDefinition> SampleDefinitions { get; set; }

        OrderedCollection<OrderByAttribute> SamplingOrderAttributes { get; set; }

        SamplingComplexity GetSamplingComplexity();

        string SampleLabelField { get; set; }

        DatabaseColumn? OverrideUniqueID { get; set; }

        string? UniqueIDName { get; set; }

        bool ApplyNoLock { get; set; }

        DatabaseColumn GetUniqueIDColumn(IQueryGenerator QG);

        bool AreDuplicateValuesCreated(TableJoinList joins);

        IAttribute? OrderByAttribute_Discontinued { get; set; }

        OrderedCollection<OrderByAttribute> OrderByAttributes { get; set; }

        long? CumulativeSamplingCappingLimit { get; set; }

        List<DataSamplerIndex> AddedIndexes { get; set; }

        /// <summary>
        /// Returns a bool and also sets isIndexClustered, an out parameter every implementation
        /// must assign.
        /// </summary>
        bool AddIndex(DataSamplerIndex index, out bool isIndexClustered);

        List<SamplerJoinOverride> JoinOverrides { get; set; }

        List<DatabaseMapping.DatabaseIndex> DedupeIndexes { get; set; }

        string ResolutionAlias { get; set; }

        string InitialWhereClause { get; set; }
    }
}
