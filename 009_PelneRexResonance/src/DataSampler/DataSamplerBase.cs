using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.DataSampler
{
    /// <summary>
    /// What every data sampler holds: the attributes read, the filters the records must pass,
    /// deduplication, sampling, ordering and indexes (IDataSampler). DataSamplerTable writes the
    /// sample to a table, DataSamplerSelect returns it as rows.
    /// </summary>
    [Serializable]
    public abstract class DataSamplerBase : SerializorBase, IDataSampler
    {
        /// <summary>The database the sampler reads; null for the main database.</summary>
        [SerializorProperty("dbid")]
        public Guid? DatabaseID { get; set; }

        #region IDataSampler

        public List<IDatabaseRule> Filters { get; set; } = new List<IDatabaseRule>();

        public List<IDatabaseRule> AuxDecisionRules { get; set; } = new List<IDatabaseRule>();

        public List<IDatabaseRule> AuxTransDecisionRules { get; set; } = new List<IDatabaseRule>();

        public List<UnwindOptions> AuxUnwindOptions { get; set; } = new List<UnwindOptions>();

        [SerializorProperty("attrs")]
        public AttributeGroup Attributes { get; set; } = new AttributeGroup();

        [SerializorProperty("adps")]
        public bool ApplyDedupePostSampling { get; set; }

        /// <summary>Deduplication after sampling applies only when it is asked for and there is a deduplication rule.</summary>
        public bool IsDedupePostSamplingRequired => ApplyDedupePostSampling && DeduplicationRule != eDeduplicationRule.NoDeduplication;

        [SerializorProperty("ddr")]
        public eDeduplicationRule DeduplicationRule { get; set; } = eDeduplicationRule.NoDeduplication;

        [SerializorProperty("ddpa")]
        public IAttribute? DeduplicationPriorityAttribute { get; set; }

        [SerializorProperty("sr")]
        public eSamplingRule SamplingRule { get; set; } = eSamplingRule.NoSampling;

        [SerializorProperty("sds")]
        public ObservableCollection<SampleDefinition> SampleDefinitions { get; set; } = new ObservableCollection<SampleDefinition>();

        [SerializorProperty("soa")]
        public OrderedCollection<OrderByAttribute> SamplingOrderAttributes { get; set; } = new OrderedCollection<OrderByAttribute>();

        /// <summary>
        /// None with no sampling and no deduplication after sampling; Simple for one sample (or none)
        /// taken by a random or top rule without it; Complex otherwise.
        /// </summary>
        public SamplingComplexity GetSamplingComplexity()
        {
            bool deduplicates = IsDedupePostSamplingRequired;
            if (SamplingRule == eSamplingRule.NoSampling && !deduplicates)
            {
                return SamplingComplexity.None;
            }
            if (!deduplicates && SampleDefinitions.Count <= 1 &&
                (SamplingRule == eSamplingRule.NoSampling || SamplingRule == eSamplingRule.Random || SamplingRule == eSamplingRule.RandomPickAndDuplicate || SamplingRule == eSamplingRule.Top))
            {
                return SamplingComplexity.Simple;
            }
            return SamplingComplexity.Complex;
        }

        [SerializorProperty("slf")]
        public string SampleLabelField { get; set; } = string.Empty;

        private DatabaseColumn? _overrideUniqueID;

        /// <summary>
        /// A column of the input that identifies its rows, taken as the unique ID in place of a generated one: the
        /// unique ID's name (the column the sampling queries read) becomes the column's.
        /// </summary>
        public DatabaseColumn? OverrideUniqueID
        {
            get => _overrideUniqueID;
            set
            {
                _overrideUniqueID = value;
                if (value != null)
                {
                    UniqueIDName = value.ColumnName;
                }
            }
        }

        [SerializorProperty("uidn")]
        public string? UniqueIDName { get; set; } = "RP_UniqueID";

        [SerializorProperty("nl")]
        public bool ApplyNoLock { get; set; }

        /// <summary>The column that identifies a row: the override when set, else the generated UniqueIDName column.</summary>
        public DatabaseColumn GetUniqueIDColumn(IQueryGenerator QG)
        {
            return OverrideUniqueID ?? new DatabaseColumn { ColumnName = UniqueIDName, DataType = ColumnDataType.BigInteger, DatabaseDataType = QG.GetDatabaseType(ColumnDataType.BigInteger) };
        }

        /// <summary>
        /// Whether reading the attributes can give a record more than one row: an attribute is read
        /// through a join that is one-to-many or many-to-many from the resolution level's table.
        /// </summary>
        public bool AreDuplicateValuesCreated(TableJoinList joins)
        {
            ResolutionLevel? resolution = Attributes.ResolutionLevel;
            if (resolution?.DefaultTable == null)
            {
                return false;
            }
            foreach (IAttribute attribute in Attributes)
            {
                ITableJoin? join = attribute.GetJoin(resolution, joins);
                if (join == null)
                {
                    continue;
                }
                JoinCardinality cardinality = join.GetRelativeCardinality(resolution.DefaultTable);
                if (cardinality == JoinCardinality.OneToMany || cardinality == JoinCardinality.ManyToMany)
                {
                    return true;
                }
            }
            return false;
        }

        public IAttribute? OrderByAttribute_Discontinued { get; set; }

        [SerializorProperty("oba")]
        public OrderedCollection<OrderByAttribute> OrderByAttributes { get; set; } = new OrderedCollection<OrderByAttribute>();

        [SerializorProperty("cscl")]
        public long? CumulativeSamplingCappingLimit { get; set; }

        public List<DataSamplerIndex> AddedIndexes { get; set; } = new List<DataSamplerIndex>();

        /// <summary>
        /// Adds an index unless one is already on the field. Only the first clustered index stays
        /// clustered; isIndexClustered tells whether this one is.
        /// </summary>
        public bool AddIndex(DataSamplerIndex index, out bool isIndexClustered)
        {
            isIndexClustered = false;
            if (AddedIndexes.Any(i => string.Equals(i.FieldName, index.FieldName, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }
            if (index.IsClustered && AddedIndexes.Any(i => i.IsClustered))
            {
                index.IsClustered = false;
            }
            isIndexClustered = index.IsClustered;
            AddedIndexes.Add(index);
            return true;
        }

        public List<SamplerJoinOverride> JoinOverrides { get; set; } = new List<SamplerJoinOverride>();

        public List<DatabaseMapping.DatabaseIndex> DedupeIndexes { get; set; } = new List<DatabaseMapping.DatabaseIndex>();

        public string ResolutionAlias { get; set; } = string.Empty;

        public string InitialWhereClause { get; set; } = string.Empty;

        #endregion

        #region IValidateDatabaseObjects

        public void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            foreach (IAttribute attribute in Attributes)
            {
                attribute.ValidateDatabaseObjects(currentTables, missingObjects, parentSource ?? this);
            }
            foreach (IValidateDatabaseObjects filter in Filters.OfType<IValidateDatabaseObjects>())
            {
                filter.ValidateDatabaseObjects(currentTables, missingObjects, parentSource ?? this);
            }
        }

        public List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            var issues = new List<string>();
            foreach (IAttribute attribute in Attributes)
            {
                issues.AddRange(attribute.RuntimeSessionIssues_Internal(sessionObjects));
            }
            foreach (IValidateDatabaseObjects filter in Filters.OfType<IValidateDatabaseObjects>())
            {
                issues.AddRange(filter.RuntimeSessionIssues_Internal(sessionObjects));
            }
            return issues;
        }

        #endregion
    }
}
