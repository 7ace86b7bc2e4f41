/*
 * Turns each dataflow block's input into a new output table. The input is the parent block's
 * output, or the campaign field list for a top-level block. GetDataSamplerBase builds a
 * DataSamplerTable from input attributes, non-local attributes, dedupe settings, a unique ID and
 * the target, exclusion and inclusion filters; a subclass stores it in DataSampler and
 * ExecuteDataSampler runs it. For transactional dataflows a second sampler then fills a "_Trans"
 * table. Dedupe state, exclusions, non-local attributes and transactional groups are found by
 * walking up ParentInstanceBlock. Waterfall selections gathered during the run become worksheet
 * files in GenerateReports.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Process.General.ProcessBlock;
using PelneRex.Resonance.Process.ProcessManager;
using PelneRex.Resonance.Process.General.ProcessInstance;
using PelneRex.Resonance.Process.General;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.DatabaseMapping;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    /// <summary>
    /// Abstract base for dataflow block instances. Every member casts ProcessBlock to
    /// IBlockDataflow and ProcessInstance to DataflowInstance, and casts any parent instance to
    /// IBlockInstanceDataflow or BlockInstanceDataflowBase. A different type therefore fails at the
    /// first cast. Subclasses must supply AutoAddDataflowTableIndex. They may override the virtual
    /// hooks GetOutputFilter, AddAuxilliaryOutputFilter, AddTransactionFilters, SelectTransactions,
    /// DropContactsPostTransactionsFilters, HasBlockLevelCrossResolutionJoin and
    /// IsCustomSampleNameFieldAdded to change filtering and dedupe behaviour.
    /// </summary>
    public abstract class BlockInstanceDataflowBase : BlockInstanceAudienceBase, IBlockInstanceDataflow
    {

        /// <summary>
        /// Sets the same starting state as the other constructor: no dedupe applied, an empty
        /// exclusion list and empty waterfall and non-local lists. Later code then appends to these
        /// lists without null checks.
        /// </summary>
        protected BlockInstanceDataflowBase()
            : base()
        {
            // DedupeApplied starts false, so HasAnyDedupeBeenApplied and HasBlockDedupeBeenApplied
            // report nothing for this block until GetDataSamplerBase decides a dedupe is required.
            this.DedupeApplied = false;
            // The exclusion list starts empty. A child's GetExclusionFilter reads it as the set of
            // outputs already excluded upstream, so an empty list means the child must apply every
            // exclusion it has.
            this.ExclusionsApplied = new BlockOutputList((IBlockDataflow)this.ProcessBlock);
            this._waterfallSelections = new List<BlockWaterfallDetails>();
            this._waterfallFiles = new List<WaterfallReportFile>();
            this.NonLocalAttributes = new List<NonLocalAttribute>();
        }
        /// <summary>
        /// Binds the instance to its block definition and owning dataflow instance through the base
        /// constructor, then sets the same empty per-instance state as the parameterless
        /// constructor.
        /// </summary>
        protected BlockInstanceDataflowBase(IBlock newProcessBlock, DataflowInstance procInst)
            : base(newProcessBlock, procInst)
        {
            this.DedupeApplied = false;
            this.ExclusionsApplied = new BlockOutputList((IBlockDataflow)this.ProcessBlock);
            this._waterfallSelections = new List<BlockWaterfallDetails>();
            this._waterfallFiles = new List<WaterfallReportFile>();
            this.NonLocalAttributes = new List<NonLocalAttribute>();
        }

        /// <summary>
        /// Name of the table this block's sampler writes. It stays empty until GetDataSamplerBase
        /// or ExecuteDataSampler takes one from GetNextTableName. GenerateSampleCounts, the
        /// "_Trans" sampler name, DropContactsPostTransactionsFilters and TidyUp all derive their
        /// table names from it, and it round-trips through the "otn" XML attribute.
        /// </summary>
        public string OutputTableName { get; set; }

        /// <summary>
        /// Report files produced by GenerateWaterfallReports, serialized under "wF". The setter
        /// raises a property change only when a different list reference is assigned; adding items
        /// to the current list raises nothing.
        /// </summary>
        [SerializorProperty("wF")]
        public List<WaterfallReportFile> WaterfallFiles
        {
            get { return _waterfallFiles; }
            set
            {
                if (_waterfallFiles == value)
                    return;
                _waterfallFiles = value;
                this.RaisePropertyChanged(nameof(WaterfallFiles));
            }
        }
        /// <summary>
        /// Snapshot of DedupeApplied taken by StoreRollbackSettings and restored by Rollback; it is
        /// also serialized as "rda".
        /// </summary>
        private bool _RollbackDedupeApplied;
        /// <summary>
        /// Snapshot of the dataflow instance's UniqueID taken by StoreRollbackSettings, so Rollback
        /// can undo the name GetDataSamplerBase may assign; it is serialized as "ruid".
        /// </summary>
        private string _UniqueID;
        /// <summary>
        /// Non-local attributes this block adds on top of its ancestors. They are rebuilt by
        /// SetNonLocalAttributes, inspected by IsDedupeRequired and collected by descendants
        /// through CumulateNonLocalAttributes.
        /// </summary>
        [SerializorProperty("nlA")]
        public List<NonLocalAttribute> NonLocalAttributes { get; set; }

        /// <summary>
        /// When true, ExecuteDataSampler calls AddDataflowTableIndex after the main sampler runs,
        /// before transactions are selected.
        /// </summary>
        protected abstract bool AutoAddDataflowTableIndex { get; }

        /// <summary>
        /// Describes this block's output as an attribute group keyed on ResolutionKey. It needs
        /// DataSampler to be set and ResolutionKey to be filled; GetDataSamplerBase fills
        /// ResolutionKey, and LoadXML can restore both. Child blocks call it as their input source.
        /// </summary>
        public virtual AttributeGroup GetOutputAttributeGroup()
        {
            try
            {
                DataflowTemplate dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                DatabaseTable tblContact = this.DataSampler.GetDatabaseTable(this.ProcessInstance.QueryGenerator);
                // This sets the primary key on the table object just obtained from the sampler, so
                // callers receive a table whose PrimaryKey equals ResolutionKey.
                tblContact.PrimaryKey = this.ResolutionKey;

                return tblContact.GetAsAttributeGroup(this.ResolutionKey);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// True while this block's output resolution is not settled yet. Once the block has its own
        /// sampler the answer is false. With no sampler, a resolution key override or the lack of a
        /// parent makes it true; otherwise the parent's answer is used. For example, a child
        /// without a sampler under a parent that has one reports false.
        /// </summary>
        public bool IsProcessingPending
        {
            get
            {
                if (this.DataSampler != null)
                {
                    return false;
                }
                // A block that overrides its resolution key cannot inherit a settled state from
                // its parent, so it stays pending until its own sampler exists.
                if (((IBlockDataflow)this.ProcessBlock).ResolutionKeyOverride != null)
                {
                    return true;
                }
                if (this.ParentInstanceBlock == null)
                {
                    return true;
                }
                return ((IBlockInstanceDataflow)this.ParentInstanceBlock).IsProcessingPending;
            }
        }

        /// <summary>
        /// Finds the transactional attributes for this block by walking up the tree. The nearest
        /// block that has a TransactionalDataSampler describes its table. If no block up to the top
        /// has one, the top block builds the group from the dataflow's output definition for the
        /// given table.
        /// </summary>
        public virtual AttributeGroup GetOutputTransactionalAttributeGroup(DatabaseTable tableOutput)
        {
            try
            {
                if (this.TransactionalDataSampler == null)
                {
                    if (ParentInstanceBlock != null)
                        return ((BlockInstanceDataflowBase)ParentInstanceBlock).GetOutputTransactionalAttributeGroup(tableOutput);
                    else
                        return GetDefinitionTransactionalAttributeGroup(tableOutput);
                }

                DataflowTemplate dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                DatabaseTable tblContact = this.TransactionalDataSampler.GetDatabaseTable(this.ProcessInstance.QueryGenerator);
                // The transactional table is keyed on the dataflow's default resolution key, not
                // on this block's ResolutionKey, so transactional joins always use that column
                // name.
                tblContact.PrimaryKey = dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName;

                return tblContact.GetAsAttributeGroup(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the rule that picks this block's input rows. It combines the optional additional
        /// filter, parameter overrides, the parent's output filter and the exclusion and inclusion
        /// filters. A top-level block filters its own resolution table directly. A child may need a
        /// join from the block's resolution table to the parent's output table. applyParentFilter
        /// controls whether the parent's GetOutputFilter result is added.
        /// </summary>
        protected SelectionRule GetInputFilter(SelectionRule additionalFilter, bool applyParentFilter)
        {
            try
            {
                var block = (IBlockDataflow)this.ProcessBlock;
                var dataflow = (DataflowTemplate)block.Process;
                var parent = (IBlockInstanceDataflow)ParentInstanceBlock;
                var piDataflow = (DataflowInstance)this.ProcessInstance;
                var resolutionKey = block.GetBlockResolutionLevel();
                DatabaseTable tblResolutionKey = resolutionKey.DefaultTable;

                // The base rule sits at the block's resolution level. The additional filter is
                // nested inside it, so the parameter overrides applied next also reach the
                // additional filter's meta items.
                SelectionRule srFilter = new SelectionRule("Filter execution", resolutionKey);
                if (additionalFilter != null)
                {
                    srFilter.AddCriteria(additionalFilter);
                }

                // Apply parameter overrides to our filter criteria
                var inputData = block.BlockOutputs.First();
                ApplyFilterParameterOverrides(srFilter, inputData);

                if (parent == null)
                {
                    if ((this.ProcessBlock is BlockFilter) && !((BlockFilter)this.ProcessBlock).IsTempTableCreated) //The block input table and output table are identical
                    {
                        // On a later iteration or wave, a top-level filter block that reads and
                        // writes the same table wraps its filter inside the rule that excludes
                        // rows written by earlier runs. On the first run
                        // GetExcludePreviousIterationsFilter would return null, and this guard
                        // keeps it from being used.
                        if (piDataflow.IterationNumber > 1 || piDataflow.Wave > 1)
                        {
                            SelectionRule srExcludePreviousIterations = GetExcludePreviousIterationsFilter();
                            srExcludePreviousIterations.AddCriterion(srFilter);
                            return srExcludePreviousIterations;
                        }
                    }
                    return srFilter;
                }
                else
                {
                    // Get the output attribute group from the parent
                    var parentOutputAttributes = parent.GetOutputAttributeGroup();

                    // The parent's output resolution level decides which table the child reads
                    // from. When it is the block's own resolution table, no join is needed.
                    var srInput = parentOutputAttributes.ResolutionLevel;
                    DatabaseTable tblInput = srInput.DefaultTable;

                    SelectionRule inputSelection;

                    if (tblInput.TableName == tblResolutionKey.TableName)
                    {
                        //Same table, no need for a join
                        inputSelection = srFilter;
                    }
                    else
                    {
                        //Output table of an earlier activity to be refreshed
                        inputSelection = new SelectionRule("Filter", srInput);

                        // The join to the parent's output table is built only when an additional
                        // filter is supplied; srFilter is nested under the parent-level rule only
                        // in that case.
                        if (additionalFilter != null)
                        {
                            TableJoinSimple tj = new TableJoinSimple(tblResolutionKey, tblInput);
                            DatabaseColumn joinKey1 = null;
                            DatabaseColumn joinKey2 = null;
                            // The join key is chosen in order. First comes the resolution table's
                            // primary key, if the input table has a column of that name. Next is
                            // the resolution key, whose column is added to the input table
                            // definition when missing. For example, with PrimaryKey "CustomerID"
                            // absent from the input table, the resolution key column is used
                            // instead.
                            if (!String.IsNullOrEmpty(tblResolutionKey.PrimaryKey))
                            {
                                joinKey1 = tblResolutionKey.GetColumn(tblResolutionKey.PrimaryKey);
                                if (joinKey1 != null)
                                {
                                    joinKey2 = tblInput.GetColumn(joinKey1.ColumnName);
                                }
                            }
                            if (joinKey1 == null || joinKey2 == null)
                            {
                                joinKey1 = resolutionKey.ResolutionKey;
                                if (joinKey1 != null)
                                {
                                    joinKey2 = tblInput.GetColumn(joinKey1.ColumnName);
                                    if (joinKey2 == null)
                                    {
                                        // This adds the column only to the in-memory table
                                        // description, so the join can be expressed. The column is
                                        // created with the same name and data types as the
                                        // resolution key.
                                        joinKey2 = tblInput.AddColumn(joinKey1.ColumnName, joinKey1.DataType, joinKey1.DatabaseDataType, 0);
                                    }
                                }
                            }
                            // Without a resolution key there is nothing to join on, so the filter
                            // cannot be built and a dataflow exception is raised.
                            if (joinKey1 == null)
                                throw DataflowException.BlockFilterResolutionKeyIsNull();
                            tj.AddJoinKeyPair(joinKey1, joinKey2);
                            // The override makes the nested filter evaluate through this explicit
                            // join rather than any join the query generator would otherwise pick
                            // between the two tables.
                            inputSelection.AddCriteria(srFilter).TableJoinOverride = tj;
                        }
                    }

                    // The parent's output filter limits input to the rows the parent's target
                    // selection produced. It is skipped when the caller asks not to apply it or
                    // the parent defines none.
                    if (applyParentFilter && parent.GetOutputFilter() != null)
                    {
                        // Get outputs from the parent's target filter
                        inputSelection.AddCriteria(parent.GetOutputFilter());
                    }

                    // Get SelectionRule for the Exclusion filter
                    SelectionRule srExclusionFilter = GetExclusionFilter(srInput);
                    // The exclusion filter also updates ExclusionsApplied on this instance as a
                    // side effect. Calling this method therefore changes what child blocks later
                    // treat as already excluded.
                    if (srExclusionFilter != null)
                    {
                        inputSelection.AddCriteria(srExclusionFilter);
                    }

                    // Get SelectionRule for the Inclusion filter
                    var srInclusionFilter = GetInclusionFilter(parentOutputAttributes.ResolutionLevel);
                    if (srInclusionFilter != null)
                    {
                        inputSelection.AddCriteria(srInclusionFilter);
                    }

                    return inputSelection;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public virtual SelectionRule GetOutputFilter()
        {
            return null;
        }

        /// <summary>
        /// Fills each meta item on the rule from the instance's parameter override of the same
        /// name. When there is no override, an IMetaItem computes its own default from the given
        /// output; a meta item that is not an IMetaItem keeps its current value. An override that
        /// is itself an IMetaItem is evaluated against the output; otherwise its plain Value is
        /// copied.
        /// </summary>
        protected void ApplyFilterParameterOverrides(SelectionRule srFilter, IBlockOutput output)
        {
            try
            {
                // Check input parameters against both defaults and any overrides
                foreach (var param in srFilter.RuleMetaItems)
                {
                    var paramOverride = this.ProcessInstance.GetParameterOverride(param.Name);
                    if (paramOverride == null) // If no overrides, then use defaults defined on the rule
                    {
                        if (param is IMetaItem)
                            ((IMetaItem)param).SetValue(output, this.ProcessInstance);
                    }
                    else
                        param.Value = (paramOverride is IMetaItem ? ((IMetaItem)paramOverride).GetValue(output, this.ProcessInstance) : paramOverride.Value);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Set by GetDataSamplerBase when this block's sampler deduplicates. Descendants read it
        /// through HasAnyDedupeBeenApplied and HasBlockDedupeBeenApplied to avoid deduplicating
        /// again. It is restored by Rollback and serialized as "da".
        /// </summary>
        public virtual bool DedupeApplied { get; set; }
        /// <summary>
        /// Main sampler for this block. While it is set, IsProcessingPending is false and
        /// GetOutputAttributeGroup can describe the output; ExecuteDataSampler and
        /// SetTransactionalDataSamplerBase both need it.
        /// </summary>
        public DataSamplerTable DataSampler { get; set; }
        /// <summary>
        /// Second sampler that writes the "_Trans" table. It is null when the dataflow is not
        /// transactional or SetTransactionalDataSamplerBase has not run yet.
        /// </summary>
        protected DataSamplerTable TransactionalDataSampler { get; set; }
        /// <summary>
        /// Output key column name taken from the output definition by GetDataSamplerBase.
        /// GetOutputAttributeGroup uses it as the key of the output table; it is serialized as
        /// "rk".
        /// </summary>
        protected string ResolutionKey { get; set; }

        private List<WaterfallReportFile> _waterfallFiles;
        /// <summary>
        /// Waterfall selections queued by AddWaterfallSelection during execution and rendered by
        /// GenerateWaterfallReports.
        /// </summary>
        private readonly List<BlockWaterfallDetails> _waterfallSelections;
        /// <summary>
        /// Lazily built query generator used only for waterfall queries; see
        /// WaterfallQueryGenerator.
        /// </summary>
        private IQueryGenerator _waterfallQueryGenerator;

        /// <summary>
        /// Decides whether this block's sampler must deduplicate. The out flag tells
        /// GetDataSamplerBase to ignore the instance's current unique ID and use the fixed
        /// "RP_UniqueID" column name. A cross-resolution join, or any non-local attribute that
        /// could multiply rows, forces dedupe with the flag set. Otherwise dedupe follows
        /// AreDuplicatesAtResolutionLevel, unless the same key and rule were already applied
        /// upstream.
        /// </summary>
        protected bool IsDedupeRequired(out bool ignoreUniqueID)
        {
            if (this.HasBlockLevelCrossResolutionJoin)
            {
                ignoreUniqueID = true;
                return true;
            }

            var bd = (IBlockDataflow)this.ProcessBlock;
            ignoreUniqueID = false;
            // Each non-local attribute is checked in turn and the first risky one ends the loop.
            // NoSQL sources, tables with no known join from the source table, joins that are not
            // one-to-one, and attributes without a table name all return true. Only one-to-one
            // joins let the loop continue.
            if (this.NonLocalAttributes != null && this.NonLocalAttributes.Any())
            {
                foreach (var nl in this.NonLocalAttributes)
                {
                    if (nl.IsNoSQL)
                    {
                        ignoreUniqueID = true;
                        return true;
                    }
                    if (!string.IsNullOrWhiteSpace(nl.TableName))
                    {
                        if (this.ProcessInstance.QueryGenerator.JoinList.JoinExists(bd.CampaignProcess.SourceTable.DatabaseID, bd.CampaignProcess.SourceTable.TableName, nl.DatabaseCollectionID, nl.TableName))
                        {
                            var join = this.ProcessInstance.QueryGenerator.JoinList.GetJoin(bd.CampaignProcess.SourceTable.DatabaseID, bd.CampaignProcess.SourceTable.TableName, nl.DatabaseCollectionID, nl.TableName);
                            if (join.GetRelativeCardinality(bd.CampaignProcess.SourceTable) == JoinCardinality.OneToOne)
                            {
                                continue;
                            }
                            ignoreUniqueID = true;
                            return true;
                        }
                        else
                        {
                            ignoreUniqueID = true;
                            return true;
                        }
                    }
                    // An attribute reaches this line only when it is not NoSQL and has no table
                    // name; it is treated as able to create duplicates.
                    ignoreUniqueID = true;
                    return true;
                }
            }

            // When every non-local attribute joins one-to-one, or there are none, the decision
            // falls to the resolution-level check with ignoreUniqueID still false.
            if (this.AreDuplicatesAtResolutionLevel())
            {
                if (HasBlockDedupeBeenApplied(bd.GetDeduplicationKeyName(), bd.GetBlockDeduplicationRule()))
                    return false;

                // Even when duplicates are possible, the dedupe runs here only if the block asks
                // to dedupe before processing or has no children. A leaf block therefore always
                // deduplicates at this point.
                if (bd.DedupeBeforeProcess() || bd.Children.Count == 0)
                    return true; //Run sampler to dedupe and to add attributes as required
                else
                    return false;
            }


            return false;
        }

        /// <summary>
        /// Subclasses return true when the block joins across resolutions itself, which always
        /// forces a dedupe with the unique ID ignored.
        /// </summary>
        protected virtual bool HasBlockLevelCrossResolutionJoin => false;

        /// <summary>
        /// True when rows at the block's dedupe key may repeat. No dedupe rule means false. When
        /// the dedupe key equals the source table's primary key and no external resolution key
        /// override applies, rows are unique unless attributes can create duplicates and no dedupe
        /// has yet run anywhere up the chain. Any other key is assumed to need deduplication.
        /// </summary>
        protected bool AreDuplicatesAtResolutionLevel()
        {
            var bd = (IBlockDataflow)ProcessBlock;
            if (bd.GetBlockDeduplicationRule() == eDeduplicationRule.NoDeduplication)
                return false;
            string deduplicationKeyName = bd.GetDeduplicationKeyName();
            if (bd.CampaignProcess.SourceTable.PrimaryKey == deduplicationKeyName && !bd.IsExternalResolutionKeyOverride)
            {
                if (this.HasAnyDedupeBeenApplied() || !((DataflowInstance)this.ProcessInstance).AttributesCreateDuplicates)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True if this block or any ancestor applied a dedupe whose own key name and rule equal
        /// the arguments. Each level compares its own block's settings, so a parent that
        /// deduplicated on a different key does not count.
        /// </summary>
        public bool HasBlockDedupeBeenApplied(string resolutionKey, eDeduplicationRule dedupeRule)
        {
            var bd = (IBlockDataflow)ProcessBlock;
            if (DedupeApplied && bd.GetDeduplicationKeyName() == resolutionKey && bd.GetBlockDeduplicationRule() == dedupeRule)
                return true;

            if (ParentInstanceBlock != null)
                return ((BlockInstanceDataflowBase)ParentInstanceBlock).HasBlockDedupeBeenApplied(resolutionKey, dedupeRule);

            return false;
        }
        /// <summary>
        /// True if any dedupe ran on this block or any ancestor, regardless of key or rule.
        /// </summary>
        public bool HasAnyDedupeBeenApplied()
        {
            if (DedupeApplied)
                return true;

            if (ParentInstanceBlock != null)
                return ((IBlockInstanceDataflow)ParentInstanceBlock).HasAnyDedupeBeenApplied();

            return false;
        }

        /// <summary>
        /// Returns a rule that drops rows earlier runs of this dataflow instance already wrote to
        /// the contact table. It returns null on the first iteration of the first wave. Rows are
        /// matched where the process ID field equals this instance's InstanceID.
        /// </summary>
        protected SelectionRule GetExcludePreviousIterationsFilter()
        {
            try
            {
                DataflowInstance dataflowInstance = (DataflowInstance)ProcessInstance;

                //No filtering required as this is the first execution
                if (dataflowInstance.IterationNumber == 1 && dataflowInstance.Wave <= 1)
                    return null;

                DataflowTemplate dataflow = dataflowInstance.DataflowTemplate;
                var bd = (IBlockDataflow)ProcessBlock;
                var resolutionKey = bd.GetBlockResolutionLevel();
                var srIgnorePrior = new SelectionRule("Exclude previous interations", resolutionKey);
                // The instance ID is compared as a decimal constant against the output
                // definition's process ID field of the contact table. The association is marked
                // Exclude, so matching rows are removed.
                var criterionExcludePreviousIterations = new CriterionAssociation(new CriterionAttributeComparison(dataflowInstance.ContactTable.GetAsAttributeGroup().Item(dataflow.OutputDefinition.ProcessIDField), new AttributeConstant(dataflowInstance.InstanceID, ColumnDataType.Decimal), CriterionOperator.EqualTo))
                {
                    InclusionRule = InclusionRule.Exclude
                };

                // When the instance supplies re-entry carve-out filters, the exclusion and each
                // carve-out filter are ANDed inside one sub-rule. Without carve-outs the exclusion
                // is added directly.
                var carveOutFilters = dataflowInstance.GetReEntryCandidateCarveOutFilters();
                if (carveOutFilters.Count == 0)
                {
                    srIgnorePrior.Add(criterionExcludePreviousIterations);
                }
                else
                {
                    var subRule = new SelectionRule("Exclude previous iterations or re-entry candidate", resolutionKey);
                    subRule.Add(criterionExcludePreviousIterations);
                    foreach (var carveOutFilter in carveOutFilters)
                    {
                        subRule.AddCriteria(carveOutFilter).AndOr = AndOr.And;
                    }
                    srIgnorePrior.AddCriteria(subRule);
                }

                return srIgnorePrior;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a rule that removes rows already assigned to outputs this block must exclude,
        /// joining the given resolution table to each earlier block's instance table on the
        /// campaign key. Only exclusions not already applied by the parent are added, and the full
        /// list is stored in ExclusionsApplied for children. In this class it is called only when a
        /// parent instance exists, since it reads parent.ExclusionsApplied.
        /// </summary>
        protected SelectionRule GetExclusionFilter(ResolutionLevel resolutionLevel)
        {
            try
            {
                var block = (IBlockDataflow)this.ProcessBlock;
                var piDataflow = (DataflowInstance)this.ProcessInstance;
                var dataflow = (DataflowTemplate)piDataflow.Process;
                var parent = (IBlockInstanceDataflow)ParentInstanceBlock;

                Guid blockID = block.ID;
                // A block missing from the sample tree falls back to its parent block's ID. When
                // neither is in the tree the method returns null and ExclusionsApplied keeps its
                // earlier value.
                if (!piDataflow.SampleTreeTopNode.BlockExists(blockID) && block.Parent != null)
                {
                    // we're exiting a collection process block
                    blockID = block.Parent.ID;
                    if (!piDataflow.SampleTreeTopNode.BlockExists(blockID))
                    {
                        return null;
                    }
                }

                var exclusions = new ObservableCollection<IBlockOutput>();
                // ExcludeAllPreviousOutputs gathers every end output reachable from the dataflow's
                // initial block up to this block's ID; otherwise the block's explicit exclusion
                // list is used.
                if (block.ExcludeAllPreviousOutputs)
                {
                    ((IBlockDataflow)dataflow.IntialProcessBlock).GetEndOutputs(exclusions, blockID);
                }
                else
                {
                    exclusions = block.ExclusionList;
                }

                if (exclusions.Count == 0)
                    return null;

                // The new applied list starts as a copy of the parent's list and gains only the
                // outputs whose sample names the parent had not excluded. For example, with parent
                // {A} and exclusions {A, B}, finalListApplied becomes {A, B} and only B is
                // filtered here.
                var alreadyExcluded = parent.ExclusionsApplied;
                BlockOutputList additionalExclude = new BlockOutputList(block);
                BlockOutputList finalListApplied = new BlockOutputList(block);
                foreach (var excl in alreadyExcluded)
                {
                    finalListApplied.Add(excl);
                }

                foreach (var excl in exclusions)
                {
                    // Is the output in the list of upstream outputs? Has it already been excluded
                    if (alreadyExcluded.GetCampaignSampleDefinition(excl.SampleName) == null)
                    {
                        finalListApplied.Add(excl);
                        additionalExclude.Add(excl);
                    }
                }
                // ExclusionsApplied is replaced even when nothing new is added, so children see
                // the cumulative set from this block.
                this.ExclusionsApplied = finalListApplied;

                if (additionalExclude.Count == 0)
                {
                    return null;
                }

                // Each excluded output is grouped by the instance table of the block that produced
                // it. Outputs with no table name, or whose table is the resolution table being
                // filtered, are skipped because no join to another table is needed for them.
                string idfld = piDataflow.GetCampaignFieldList().ResolutionLevel.ResolutionKey.ColumnName;
                Dictionary<string, List<string>> samples = new Dictionary<string, List<string>>();
                foreach (var item in additionalExclude)
                {
                    Guid processID = item.ProcessBlock.ID;
                    string processTblName = piDataflow.GetInstanceTableName(processID);
                    if (!String.IsNullOrEmpty(processTblName) && processTblName != resolutionLevel.DefaultTable.TableName)
                    {
                        if (!samples.ContainsKey(processTblName))
                        {
                            samples.Add(processTblName, new List<string>());
                        }
                        samples[processTblName].Add(item.SampleName);
                    }
                }

                if (samples.Count == 0)
                    return null;

                // One Exclude association is added per instance table. Each one removes rows whose
                // campaign key appears in that table with a sample name in the table's list.
                var excludePreviouslyApplied = new SelectionRule("Exclude records assigned to outputs", resolutionLevel);

                foreach (var item in samples)
                {
                    // The join table is described in memory from the audience database, the
                    // contact table's schema and the campaign key as its primary key. It holds
                    // only the two columns the filter needs.
                    DatabaseTable tblJoin = new DatabaseTable()
                    {
                        DatabaseID = dataflow.AudienceDatabaseID,
                        TableName = item.Key,
                        Schema = piDataflow.ContactTable.Schema,
                        PrimaryKey = idfld
                    };
                    DatabaseColumn colJoinResoultion = tblJoin.AddColumn(idfld, piDataflow.GetCampaignFieldList().ResolutionLevel.ResolutionKey.DataType);
                    DatabaseColumn colJoinOutput = tblJoin.AddColumn(dataflow.OutputDefinition.SampleNameField, ColumnDataType.String);
                    ResolutionLevel srFilterJoin = tblJoin.GetAsDefaultResolutionLevel(tblJoin.PrimaryKey);

                    CriterionAttributeInList criteria = new CriterionAttributeInList(new AttributeColumn(colJoinOutput.ColumnName, colJoinOutput));
                    // Builds a short label for the filter from the first three sample names and
                    // marks any more with an ellipsis. For samples A, B, C, D, E the label becomes
                    // "A, B, C,...": counts 2 and 3 append, count 4 adds ",..." and later names
                    // leave it unchanged. Every name still goes into the IN list.
                    int count = 1;
                    string outstr = String.Empty;
                    foreach (string id in item.Value)
                    {
                        criteria.AddConstant(id);
                        if (count == 1)
                            outstr = id;
                        else if (count < 4)
                            outstr = string.Format("{0}, {1}", outstr, id);
                        else if (count == 4)
                            outstr = string.Format("{0},...", outstr);
                        count++;
                    }

                    SelectionRule srFilter = tblJoin.GetAsEmptySelection(string.Format("Select outputs ({0})", outstr));
                    srFilter.AddCriterion(criteria).Criterion.Name = outstr;
                    // The join's left key is a column description of the campaign key placed on
                    // the filtered resolution table. It is paired with the key column of the
                    // instance table.
                    TableJoinSimple tj = new TableJoinSimple(resolutionLevel.DefaultTable, tblJoin);
                    tj.AddJoinKeyPair(new DatabaseColumn() { ColumnName = idfld, Schema = resolutionLevel.DefaultTable.Schema, TableName = resolutionLevel.DefaultTable.TableName, DataType = piDataflow.GetCampaignFieldList().ResolutionLevel.ResolutionKey.DataType, DatabaseTable = resolutionLevel.DefaultTable },
                                    colJoinResoultion);

                    var association = excludePreviouslyApplied.AddCriteria(srFilter);
                    association.InclusionRule = InclusionRule.Exclude;
                    association.TableJoinOverride = tj;
                }
                return excludePreviouslyApplied;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Restricts input to the rows the parent tagged with this block's input sample name, by
        /// comparing the sample name field on the input resolution table. It returns null when the
        /// block has no input, and when the parent has fewer than two outputs and does not force
        /// output filtering, since then every parent row already belongs to this block.
        /// </summary>
        protected SelectionRule GetInclusionFilter(ResolutionLevel inputResolution)
        {
            try
            {
                var block = (IBlockDataflow)this.ProcessBlock;
                DataflowTemplate dataflow = (DataflowTemplate)((DataflowInstance)this.ProcessInstance).Process;

                var parentBlock = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                var parent = (IBlockDataflow)block.Parent;
                if (block.BlockInput == null)
                    return null;

                // the assumption here is we only need to apply the filter when we have more than one
                // siblings
                if (parent != null && parent.BlockOutputs.Count < 2 && !parent.AlwaysApplyOutputFilter)
                {
                    return null;
                }

                // Looks up the parent output by sample name, or by matching non-empty OutputID,
                // and assigns the match back to block.BlockInput. This updates the block
                // definition so the sample name compared below is the parent's current one.
                var origOutputData = parent.BlockOutputs.Where(blk => blk.SampleName == block.BlockInput.SampleName || (blk.OutputID != Guid.Empty && blk.OutputID == block.BlockInput.OutputID)).FirstOrDefault();
                if (origOutputData != null)
                {
                    block.BlockInput = origOutputData;
                }

                // The sample name column is described on the input resolution's default table, so
                // the comparison reads the tag written into the parent's output table.
                DatabaseColumn colData = new DatabaseColumn()
                {
                    ColumnName = dataflow.OutputDefinition.SampleNameField,
                    DataType = ColumnDataType.String,
                    Schema = inputResolution.DefaultTable.Schema,
                    TableName = inputResolution.DefaultTable.TableName,
                    DatabaseTable = inputResolution.DefaultTable
                };
                var srInclusionRule = inputResolution.DefaultTable.GetAsEmptySelection("Input from parent block");
                var crit = srInclusionRule.AddColumnComparison(colData, block.BlockInput.SampleName, CriterionOperator.EqualTo);

                if (crit != null && crit.Criterion != null)
                {
                    crit.Criterion.Name = "Input criteria";
                }
                return srInclusionRule;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds an exists rule linking the input attributes' resolution table to this block's
        /// output table, so only input rows that also have a row in the sampled output remain. It
        /// needs DataSampler to be set.
        /// </summary>
        protected SelectionRule GetTransactionInclusionFilter(AttributeGroup InputAttributes)
        {
            try
            {
                SelectionRule srAttributesExist = new SelectionRule("", InputAttributes.ResolutionLevel);
                CriterionExists criterion = new CriterionExists(new AttributeExists(InputAttributes.ResolutionLevel.DefaultTable, this.DataSampler.GetDatabaseTable(this.ProcessInstance.QueryGenerator)));
                srAttributesExist.Add(criterion);
                return srAttributesExist;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Records per-output row counts in the results and sets _totalCount. The fast path counts
        /// the whole table for a single-output block. The grouped path counts by sample name field,
        /// and outputs absent from the result get 0. _totalCount stays -1 when neither path
        /// applies. Errors are logged and noted on the activity, not rethrown.
        /// </summary>
        protected override void GenerateSampleCounts()
        {
            try
            {
                SetSQLLoggingContext(this.ProcessBlock.SubTypeName);

                var dataflow = (DataflowTemplate)this.ProcessInstance.Process;
                var block = (IBlockDataflow)this.ProcessBlock;
                AttributeGroup outputAttributes = GetOutputAttributeGroup();
                _totalCount = -1;
                // With one output and no forced output filter, every row in the output table
                // belongs to that output, so one COUNT query over the write schema is enough.
                if (block.BlockOutputs.Count == 1 && !string.IsNullOrEmpty(this.OutputTableName) && !block.AlwaysApplyOutputFilter)
                {
                    string query = string.Format("Select {0}(*) From {1}.{2}", this.ProcessInstance.QueryGenerator.StandardCountSyntax, this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(this.ProcessInstance.QueryGenerator.WriteSchema), this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(this.OutputTableName));
                    long count = this.ProcessInstance.MainDatabase.GetCount(query);
                    this.Results.AddResultSet("Output counts", "Output", "Count").AddRow(block.BlockOutputs.First().SampleName, count);
                    _totalCount = count;
                }
                else if (outputAttributes != null && outputAttributes.Exists(dataflow.OutputDefinition.SampleNameField) && !string.IsNullOrEmpty(this.OutputTableName))
                {
                    // With several outputs, or a forced filter, counts are grouped by the sample
                    // name field. The first column is renamed "Output" so the DataTable Select
                    // below can refer to it.
                    string query = this.ProcessInstance.QueryGenerator.GetQueryString_GetCountGroupBy(outputAttributes.Item(dataflow.OutputDefinition.SampleNameField), null);
                    DataTable dtCounts = this.ProcessInstance.MainDatabase.GetDatatable(query);
                    dtCounts.Columns[0].ColumnName = "Output";
                    var resultSet = this.Results.AddResultSet("Output counts", "Output", "Count");
                    _totalCount = 0;
                    foreach (IBlockOutput output in block.BlockOutputs)
                    {
                        long count = 0;
                        // The sample name goes through ValidateStringConstant before being placed
                        // in the Select expression, and only the first matching row is used. For
                        // outputs X and Y with grouped rows X=10 and Y=5, the results show 10 and
                        // 5 and _totalCount is 15.
                        var rows = dtCounts.Select(string.Format("Output = '{0}'", this.ProcessInstance.QueryGenerator.ValidateStringConstant(output.SampleName)));
                        if (rows.Length > 0)
                        {
                            count = Convert.ToInt64(rows[0][1]);
                            _totalCount += Convert.ToInt64(rows[0][1]);
                        }
                        resultSet.AddRow(output.SampleName, count);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                this.LogCurrentActivity("Error querying output counts: " + ex.Message);
            }
            finally
            {
                SetSQLLoggingContext("");
            }
        }

        /// <summary>
        /// Runs the base reports first, then renders any queued waterfall selections.
        /// </summary>
        protected override void GenerateReports()
        {
            base.GenerateReports();
            this.GenerateWaterfallReports();
        }

        /// <summary>
        /// Collects the non-local attributes already provided above this block: the instance-level
        /// list followed by every ancestor's own list. This block's list is not included, so
        /// SetNonLocalAttributes can compare new candidates against what upstream already provides.
        /// </summary>
        protected List<NonLocalAttribute> GetExistingNonLocalAttributes()
        {
            try
            {
                List<NonLocalAttribute> nonLocals = new List<NonLocalAttribute>();
                if ((this.ProcessInstance as DataflowInstance).NonLocalAttributes != null)
                {
                    nonLocals.AddRange((this.ProcessInstance as DataflowInstance).NonLocalAttributes);
                }
                IBlockInstanceDataflow parentDataflow = (IBlockInstanceDataflow)ParentInstanceBlock;
                if (parentDataflow != null)
                {
                    parentDataflow.CumulateNonLocalAttributes(nonLocals);
                }
                return nonLocals;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Appends this block's non-local attributes to the given list, then recurses to the
        /// parent. The result is ordered from this block up to the top.
        /// </summary>
        public void CumulateNonLocalAttributes(List<NonLocalAttribute> nonLocals)
        {
            if (this.NonLocalAttributes != null)
            {
                nonLocals.AddRange(this.NonLocalAttributes);
            }
            IBlockInstanceDataflow parentDataflow = (IBlockInstanceDataflow)ParentInstanceBlock;
            if (parentDataflow != null)
            {
                parentDataflow.CumulateNonLocalAttributes(nonLocals);
            }
        }
        /// <summary>
        /// Rebuilds NonLocalAttributes for this block. It returns the attributes that must be added
        /// to the sampler's input. An attribute is non-local when it pulls document content, or
        /// when it comes from a database other than the audience database. Candidates already
        /// provided upstream, or already added here, are skipped; a match needs the same collection
        /// ID and the same name ignoring case.
        /// </summary>
        private List<IAttribute> SetNonLocalAttributes()
        {
            try
            {
                var dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                var block = (IBlockDataflow)this.ProcessBlock;
                var dataflowInstance = this.ProcessInstance as DataflowInstance;

                ObservableCollection<IBlockOutput> endOutputs = new ObservableCollection<IBlockOutput>();
                // If this block is one of its own end outputs, it must also carry the
                // instance-level non-local attributes, so they appear in the final output.
                block.GetEndOutputs(endOutputs, null);
                bool requireAllAttributes = false;
                foreach (var eOutput in endOutputs)
                {
                    if (eOutput.ProcessBlock == block)
                    {
                        requireAllAttributes = true;
                        break;
                    }
                }

                var existingNonLocals = GetExistingNonLocalAttributes();

                // get raw list of required non-local attributes from block
                var allRequired = block.GetRequiredInputAttributes(this.ProcessInstance.QueryGenerator.JoinList, false);
                if (requireAllAttributes)
                {
                    allRequired.AddRange(dataflowInstance.GetNonLocalAttributes());
                }

                // A priority-field dedupe override needs its priority field in the sampler input;
                // it is added only when the block does not already hold it locally.
                if (block.OverrideDefaultDedupeSettings)
                {
                    if (block.DeduplicationRuleOverride == eDeduplicationRule.DescendingPriorityField ||
                        block.DeduplicationRuleOverride == eDeduplicationRule.AscendingPriorityField)
                    {
                        if (block.DeduplicationPriorityFieldOverride != null)
                        {
                            if (!block.IsLocalAttribute((block.DeduplicationPriorityFieldOverride)))
                                allRequired.Add(block.DeduplicationPriorityFieldOverride);
                        }
                    }
                }

                // The list is replaced rather than appended to, so calling this again for the same
                // instance does not duplicate entries.
                this.NonLocalAttributes = new List<NonLocalAttribute>();
                List<IAttribute> addedAttributes = new List<IAttribute>();
                // search list of required attributes for database objects that differ from the Audience
                foreach (var att in allRequired)
                {
                    NonLocalAttribute newNL = null;
                    // A document-path parameter is always treated as non-local, even if its
                    // database matches the audience. The block's existing comment explains why
                    // such attributes are kept apart from NoSQL handling.
                    if (att is AttributeParameter && ((AttributeParameter)att).DocumentDefinitionID != null &&
                        !string.IsNullOrWhiteSpace(((AttributeParameter)att).DocumentPath))
                    {
                        // We're pulling content from a document in the context of a particular resolution.
                        // We still want to pass through NonLocal properties to ensure that the join
                        // will be defined and handle passing through the document content.
                        // Importantly, we do not treat these the same as NoSQL tables
                        newNL = new NonLocalAttribute(att);
                    }
                    else if (att.DatabaseID != null && att.DatabaseID != dataflow.AudienceDatabaseID)
                    {
                        newNL = new NonLocalAttribute(att);
                    }

                    // For example, with "Score" from collection C already provided by a parent, a
                    // second "score" from C is skipped; "Score" from another collection is added.
                    if (newNL != null &&
                        !existingNonLocals.Any(a => a.DatabaseCollectionID == newNL.DatabaseCollectionID && a.Name.Equals(newNL.Name, StringComparison.InvariantCultureIgnoreCase)) &&
                        !this.NonLocalAttributes.Any(a => a.DatabaseCollectionID == newNL.DatabaseCollectionID && a.Name.Equals(newNL.Name, StringComparison.InvariantCultureIgnoreCase))
                        )
                    {
                        this.NonLocalAttributes.Add(newNL);
                        addedAttributes.Add(att);
                    }
                }
                return addedAttributes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// The table the main sampler reads as its source. The output definition's resolution table
        /// is returned when the sampler attributes include that table's resolution key column.
        /// Otherwise the sampler's own resolution table is returned, and null when there is no
        /// sampler.
        /// </summary>
        protected DatabaseTable DataSamplerSourceTable
        {
            get
            {
                if (DataSampler == null)
                {
                    return null;
                }

                var dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                DataflowTemplateDefinition def = dataflow?.OutputDefinition;
                if (def?.ResolutionLevel?.ResolutionKey != null &&
                    DataSampler.Attributes?.Attributes?.Any(
                        a => a.DatabaseTable?.TableName == def.ResolutionLevel.DefaultTable?.TableName &&
                             a.DatabaseColumnName == def.ResolutionLevel.ResolutionKey.ColumnName) == true)
                {
                    return def.ResolutionLevel.DefaultTable;
                }

                return DataSampler.Attributes.ResolutionLevel.DefaultTable;
            }
        }
        /// <summary>
        /// Registers temporary joins so the sampler's tables can reach a temporary table through
        /// tempKeyCol. The joining side is the output definition's resolution table when the
        /// sampler attributes include its key, otherwise the sampler's resolution table. The method
        /// also adds a multi-step join from the sampler's resolution table when a join to the
        /// definition table already exists.
        /// </summary>
        protected void AddTemporaryJoinToSampler(AttributeGroup samplerAttributes, DatabaseTable tempTable, DatabaseColumn tempKeyCol, JoinCardinality cardinality)
        {
            try
            {
                var dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                DataflowTemplateDefinition def = dataflow?.OutputDefinition;
                var piDataflow = (DataflowInstance)this.ProcessInstance;

                DatabaseTable tblJoin = null;
                ITableJoin tempJoin = null;
                if (def?.ResolutionLevel?.ResolutionKey != null &&
                    samplerAttributes?.Attributes?.Any(
                       a => a.DatabaseTable?.TableName == def.ResolutionLevel.DefaultTable?.TableName &&
                            a.DatabaseColumnName == def.ResolutionLevel.ResolutionKey.ColumnName) == true)
                {
                    tblJoin = def.ResolutionLevel.DefaultTable;

                    // An existing join from the definition table to the sampler's resolution table
                    // is kept only when the two tables differ, and is chained below.
                    if (tblJoin != null && samplerAttributes.ResolutionLevel.DefaultTable != null && tblJoin.TableName != samplerAttributes.ResolutionLevel.DefaultTable.TableName &&
                        piDataflow.QueryGenerator.JoinList.JoinExists(tblJoin.DatabaseID, tblJoin.TableName, samplerAttributes.ResolutionLevel.DefaultTable.TableName))
                    {
                        tempJoin = piDataflow.QueryGenerator.JoinList.GetJoin(tblJoin.DatabaseID, tblJoin.TableName, samplerAttributes.ResolutionLevel.DefaultTable.TableName);
                    }
                }

                if (tblJoin == null)
                {
                    tblJoin = samplerAttributes.ResolutionLevel.DefaultTable;
                }

                // The direct join pairs the column of the same name on tblJoin with tempKeyCol,
                // using the caller's cardinality. GetColumn must find that column on tblJoin for
                // the pair to be useful.
                TableJoinSimple tj = new TableJoinSimple(tblJoin, tempTable) { Cardinality = cardinality };
                tj.AddJoinKeyPair(tblJoin.GetColumn(tempKeyCol.ColumnName), tempKeyCol);
                piDataflow.QueryGenerator.AddTemporaryJoin(tj);

                // The chained join lets the sampler's own resolution table reach the temporary
                // table through the definition table. A simple existing join becomes the first
                // link; a multi join has its links copied in before tj is appended.
                if (tempJoin != null)
                {
                    if (tempJoin is TableJoinSimple)
                    {
                        TableJoinSimple temp = tempJoin as TableJoinSimple;
                        TableJoinMultiple tjm = new TableJoinMultiple(samplerAttributes.ResolutionLevel.DefaultTable, tempTable);
                        tjm.TableJoinList.Add(temp);
                        tjm.TableJoinList.Add(tj);
                        piDataflow.QueryGenerator.AddTemporaryJoin(tjm);
                    }
                    else if (tempJoin is TableJoinMultiple)
                    {
                        TableJoinMultiple temp = tempJoin as TableJoinMultiple;
                        TableJoinMultiple tjm = new TableJoinMultiple(samplerAttributes.ResolutionLevel.DefaultTable, tempTable);
                        // If the first link of the existing multi join touches tblJoin, the links
                        // are copied in reverse. That puts the tblJoin end last, next to tj, which
                        // starts at tblJoin.
                        if (temp.TableJoinList.FirstOrDefault()?.Table1?.TableName == tblJoin.TableName ||
                           temp.TableJoinList.FirstOrDefault()?.Table2?.TableName == tblJoin.TableName)
                        {
                            foreach (TableJoinSimple tjs in temp.TableJoinList.Reverse())
                            {
                                tjm.TableJoinList.Add(tjs);
                            }
                        }
                        else
                        {
                            foreach (TableJoinSimple tjs in temp.TableJoinList)
                            {
                                tjm.TableJoinList.Add(tjs);
                            }
                        }
                        tjm.TableJoinList.Add(tj);
                        piDataflow.QueryGenerator.AddTemporaryJoin(tjm);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Assembles, but does not store or run, this block's main sampler. The steps are: input
        /// attributes, non-local attributes and their joins, the sample name column, the output
        /// table name, dedupe settings, the unique ID and the filters. It also sets DedupeApplied,
        /// OutputTableName, ResolutionKey, NonLocalAttributes, ExclusionsApplied and possibly the
        /// instance's UniqueID. Callers assign the result to DataSampler before ExecuteDataSampler.
        /// </summary>
        protected DataSamplerTable GetDataSamplerBase()
        {
            try
            {
                var dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                DataflowInstance pbc = (DataflowInstance)this.ProcessInstance;
                var block = (IBlockDataflow)this.ProcessBlock;
                var parent = (IBlockInstanceDataflow)this.ParentInstanceBlock;

                AttributeGroup agInput;
                SelectionRule filterInput = null;
                SelectionRule filterTarget = null;

                // A top-level block reads the campaign field list at its own resolution level and
                // excludes rows from earlier runs. A child reads its parent's output attributes
                // under the parent's target filter.
                if (parent == null)
                {
                    //This block is a top level block
                    agInput = pbc.GetCampaignFieldList();
                    agInput.ResolutionLevel = block.GetBlockResolutionLevel();

                    filterInput = GetExcludePreviousIterationsFilter();
                }
                else
                {
                    //This block has a parent
                    agInput = parent.GetOutputAttributeGroup();
                    filterTarget = parent.GetOutputFilter();
                }

                // This updates NonLocalAttributes and returns the attributes that must also be
                // sampled. Join repair and attribute addition below run only when there are any.
                var datasamplerFields = this.SetNonLocalAttributes(); // this will update NonLocalAttributes with complete content for post-query processing
                if (datasamplerFields.Any())
                {
                    try
                    {
                        // When input is not at the dataflow's default resolution table, joins are
                        // added so non-local attributes reached from the default table can also be
                        // reached from the input table. The first join links both tables on the
                        // column named by PrimaryOrResolutionKey.
                        if (!agInput.ResolutionLevel.DefaultTable.TableName.Equals(dataflow.DefaultResolutionLevel.DefaultTable.TableName))
                        {
                            if (!this.ProcessInstance.QueryGenerator.JoinList.JoinExists(agInput.ResolutionLevel.DefaultTable.TableName, dataflow.DefaultResolutionLevel.DefaultTable.TableName))
                                this.ProcessInstance.QueryGenerator.AddTemporaryJoin(dataflow.DefaultResolutionLevel.DefaultTable, dataflow.DefaultResolutionLevel.DefaultTable.GetColumn(this.PrimaryOrResolutionKey.ColumnName), agInput.ResolutionLevel.DefaultTable, agInput.ResolutionLevel.DefaultTable.GetColumn(this.PrimaryOrResolutionKey.ColumnName));

                            // Add any table joins that are required for the redirected request
                            foreach (var jA in datasamplerFields)
                            {
                                // Parameters are skipped here because they carry no table join of
                                // their own to redirect.
                                if (jA is AttributeParameter)
                                    continue;
                                if (jA.DatabaseID != null && jA.DatabaseTable != null)
                                {
                                    if (this.ProcessInstance.QueryGenerator.JoinList.JoinExists(dataflow.AudienceDatabaseID, dataflow.DefaultResolutionLevel.DefaultTable.TableName, jA.DatabaseID.Value, jA.DatabaseTable.TableName))
                                    {
                                        var exJoin = this.ProcessInstance.QueryGenerator.JoinList.GetJoin(dataflow.AudienceDatabaseID, dataflow.DefaultResolutionLevel.DefaultTable.TableName, jA.DatabaseID.Value, jA.DatabaseTable.TableName);
                                        if (exJoin is TableJoinSimple)
                                        {
                                            TableJoinSimple exTjs = exJoin as TableJoinSimple;
                                            bool swap = false;
                                            // An existing simple join from the default table is
                                            // swapped to start from the input table only when the
                                            // input attributes hold every key used on the default
                                            // table's side. If any key is missing the swap is
                                            // abandoned and the original join is left as is.
                                            if (exTjs.Table1.TableName.Equals(dataflow.DefaultResolutionLevel.DefaultTable.TableName, StringComparison.InvariantCultureIgnoreCase) && exTjs.Table1.DatabaseID == dataflow.DefaultResolutionLevel.DefaultTable.DatabaseID)
                                            {
                                                swap = true;
                                                foreach (var jp in exTjs.JoinKeyPairs)
                                                {
                                                    if (jp.JoinKey1 == null || !agInput.ContainsAttributeWithDatabaseName(new AttributeColumn(jp.JoinKey1), this.ProcessInstance.QueryGenerator))
                                                    {
                                                        swap = false; //Don't have the right pivot point fields
                                                        break;
                                                    }
                                                }
                                            }
                                            else if (exTjs.Table2.TableName.Equals(dataflow.DefaultResolutionLevel.DefaultTable.TableName, StringComparison.InvariantCultureIgnoreCase) && exTjs.Table2.DatabaseID == dataflow.DefaultResolutionLevel.DefaultTable.DatabaseID)
                                            {
                                                swap = true;
                                                foreach (var jp in exTjs.JoinKeyPairs)
                                                {
                                                    if (jp.JoinKey2 == null || !agInput.ContainsAttributeWithDatabaseName(new AttributeColumn(jp.JoinKey2), this.ProcessInstance.QueryGenerator))
                                                    {
                                                        swap = false; //Don't have the right pivot point fields
                                                        break;
                                                    }
                                                }
                                            }

                                            //Correct pivot point of the existing join to be from the input's table.
                                            if (swap)
                                            {
                                                // The swapped join is registered only when no join
                                                // between its two tables exists yet, so an explicit
                                                // join already present is not replaced.
                                                ITableJoin reverseJoin = exTjs.SwapTables(dataflow.DefaultResolutionLevel.DefaultTable, agInput.ResolutionLevel.DefaultTable);

                                                if (!this.ProcessInstance.QueryGenerator.JoinList.JoinExists(reverseJoin.Table1.DatabaseID, reverseJoin.Table1.TableName, reverseJoin.Table2.DatabaseID, reverseJoin.Table2.TableName))
                                                {
                                                    this.ProcessInstance.QueryGenerator.AddTemporaryJoin(reverseJoin);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exx)
                    {
                        // A failure while repairing joins is logged and not rethrown; the
                        // non-local attributes are still added to the input below.
                        LoggerHelper.HandleException(exx, "Business Error");
                    }

                    // Add any of the required attributes to the source list for the first outputs
                    foreach (var att in datasamplerFields)
                    {
                        // The attributes are added after the joins are attempted, so they become
                        // part of the sampler's input for the first outputs.
                        agInput.Add(att);
                    }
                }

                // Applies when the sample name is written after sampling with no custom field, or
                // when the database cannot alter tables. Any input attribute already on the sample
                // name column is removed first, so the constant added next is the only one writing
                // that column.
                if (IsSampleNameFieldAddedPostSampler && !IsCustomSampleNameFieldAdded || !this.ProcessInstance.QueryGenerator.IsAlterTableSupported)
                {
                    string sampleName = block.BlockOutputs.First().SampleName;
                    // If there's an existing attribute that will conflict with our output name remove it
                    IAttribute attExist = agInput.GetAttributeonDatabaseColumnName(dataflow.OutputDefinition.SampleNameField);
                    if (attExist != null)
                    {
                        agInput.Remove(attExist);
                    }

                    // A single-output block tags every row with its one sample name. Otherwise the
                    // column is created with an empty string, since the table cannot be altered to
                    // add it later.
                    if (IsSampleNameFieldAddedPostSampler && !IsCustomSampleNameFieldAdded)
                    {
                        agInput.Add(new AttributeConstant(dataflow.OutputDefinition.SampleNameField, sampleName, ColumnDataType.String));
                    }
                    else
                    {
                        agInput.Add(new AttributeConstant(dataflow.OutputDefinition.SampleNameField, String.Empty, ColumnDataType.String));
                    }

                }
                // The inclusion filter is computed here from the input resolution, but it is only
                // added to the sampler when the block has a parent.
                var filterSelection = GetInclusionFilter(agInput.ResolutionLevel);

                // Define the DataSampler details
                if (String.IsNullOrEmpty(OutputTableName))
                {
                    // The name is allocated only once, so a later call reuses the same output
                    // table name; ExecuteDataSampler can still replace it when the table must not
                    // be overwritten.
                    OutputTableName = pbc.GetNextTableName();
                }
                DataSamplerTable ds = new DataSamplerTable(agInput, OutputTableName, false);

                bool ignoreUniqueID;
                // Setting DedupeApplied here is what descendants read through
                // HasAnyDedupeBeenApplied and HasBlockDedupeBeenApplied, and what Rollback can
                // restore.
                if (this.IsDedupeRequired(out ignoreUniqueID))
                {
                    this.DedupeApplied = true;
                    ds.DeduplicationRule = block.GetBlockDeduplicationRule();
                    var priorityField = block.GetBlockDeduplicationPriorityAttribute();
                    // For a child, the priority field is replaced by the input group's attribute
                    // with the same column name, so the dedupe orders by the column as it appears
                    // in the parent's output.
                    if (parent != null && priorityField != null)
                    {
                        var priorityFieldInAttributes = agInput.GetAttributeonDatabaseColumnName(priorityField.DatabaseColumnName);
                        if (priorityFieldInAttributes != null)
                        {
                            priorityField = priorityFieldInAttributes;
                        }
                    }
                    ds.DeduplicationPriorityAttribute = priorityField;
                    // The dedupe resolution starts as a copy of the input resolution. It is then
                    // keyed on the dedupe key column when the input table has one.
                    ResolutionLevel rlDedup = new ResolutionLevel(agInput.ResolutionLevel.DefaultTable, agInput.ResolutionLevel.ResolutionKey) { Name = agInput.ResolutionLevel.Name };
                    var dcDedupCol = rlDedup.DefaultTable.GetColumn(block.GetDeduplicationKeyName());
                    if (dcDedupCol == null)
                    {
                        // When the input table lacks the dedupe key column, a key attribute from
                        // the output definition may supply it. This is tried for a top-level
                        // block, or when the input carries the definition's resolution key. The
                        // attribute's column name must equal the key exactly, and its table must
                        // not be the source table.
                        if (parent == null || agInput.Attributes?.Any(
                            a => a.DatabaseTable?.TableName == dataflow.OutputDefinition.ResolutionLevel.DefaultTable?.TableName &&
                                 a.DatabaseColumnName == dataflow.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName) == true)
                        {
                            AttributeColumn attrbuteDedupColumn = (AttributeColumn)dataflow.OutputDefinition.KeyAttributes.FirstOrDefault(
                                k => k is AttributeColumn && k.DatabaseColumnName != null && k.DatabaseColumnName.Equals(block.GetDeduplicationKeyName(), StringComparison.InvariantCulture));
                            if (attrbuteDedupColumn != null && attrbuteDedupColumn.DatabaseTable != null && !attrbuteDedupColumn.DatabaseTable.TableName.Equals(dataflow.SourceTable.TableName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                dcDedupCol = attrbuteDedupColumn.Column;
                                rlDedup = new ResolutionLevel(dcDedupCol.DatabaseTable, dcDedupCol) { Name = agInput.ResolutionLevel.Name };
                            }
                        }

                        if (dcDedupCol == null)
                        {
                            // As a last resort the resolution key column is copied and renamed to
                            // the block's resolution key column name, then added to the input
                            // table's column list so the dedupe has a key to use.
                            dcDedupCol = (DatabaseColumn)rlDedup.ResolutionKey.CopySerializorObject();
                            dcDedupCol.ColumnName = block.GetBlockResolutionLevel().ResolutionKey.ColumnName;
                            rlDedup.DefaultTable.DatabaseColumns.Add(dcDedupCol);
                        }
                    }
                    rlDedup.ResolutionKey = dcDedupCol;
                    ds.Attributes.ResolutionLevel = rlDedup;
                }

                // Every main sampler adds a unique ID column; the code below decides whether it
                // uses a new column name or an existing input column.
                ds.AddUniqueID = true;

                // With no unique ID yet, or when the dedupe decision said to ignore it, the
                // instance's UniqueID becomes "RP_UniqueID". With ignoreUniqueID, an existing
                // column of that name on the input table is reused, and a new column is named only
                // when none exists.
                if (string.IsNullOrEmpty(pbc.UniqueID) | ignoreUniqueID)
                {
                    pbc.UniqueID = "RP_UniqueID";
                    if (ignoreUniqueID)
                    {
                        AttributeColumn attInputResolution = agInput.GetColumnAttribute(agInput.ResolutionLevel.DefaultTable.TableName, pbc.UniqueID);
                        if (attInputResolution == null)
                        {
                            ds.UniqueIDName = pbc.UniqueID;
                        }
                        else
                        {
                            ds.OverrideUniqueID = attInputResolution.Column;
                        }
                    }
                    else
                    {
                        ds.UniqueIDName = pbc.UniqueID;
                    }
                }
                else
                {
                    // Later blocks reuse the instance's established unique ID. The input column is
                    // reused when the input carries it, otherwise a column of that name is added.
                    AttributeColumn attInputResolution = agInput.GetColumnAttribute(pbc.UniqueID);
                    if (attInputResolution != null)
                    {
                        ds.OverrideUniqueID = attInputResolution.Column;
                    }
                    else
                    {
                        ds.UniqueIDName = pbc.UniqueID;
                    }
                }

                // Children apply filters in this order: the parent target filter, exclusions not
                // yet applied, the inclusion filter and then any subclass auxiliary filter. A
                // top-level block only gets the filter excluding earlier iterations, when there is
                // one.
                if (parent != null)
                {
                    if (filterTarget != null)
                        ds.Filters.Add(filterTarget);
                    var filterExclusion = GetExclusionFilter(agInput.ResolutionLevel);
                    if (filterExclusion != null)
                        ds.Filters.Add(filterExclusion);

                    if (filterSelection != null)
                        ds.Filters.Add(filterSelection);

                    AddAuxilliaryOutputFilter(ds);
                }
                else if (filterInput != null)
                {
                    ds.Filters.Add(filterInput);
                }

                // Stores the output key name that GetOutputAttributeGroup will use for this
                // block's output table.
                ResolutionKey = dataflow.OutputDefinition.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName;

                return ds;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Called from GetDataSamplerBase only for blocks with a parent, after the standard filters
        /// are in place.
        /// </summary>
        public virtual void AddAuxilliaryOutputFilter(DataSamplerTable dst)
        {
            // This does nothing - children classes of BlockInstanceDataflowBase should override this method to add additional filters
        }

        /// <summary>
        /// The base implementation adds no rules of its own and only forwards the request to the
        /// parent. Subclasses that add rules for a database collection therefore combine with every
        /// ancestor's rules. With no parent, the list is left unchanged.
        /// </summary>
        public virtual void AddAllCollectionAuxilliaryOutputFilters(List<IDatabaseRule> rules, Guid databaseCollectionID, IBlockOutput blockOutput)
        {
            IBlockInstanceDataflow parentDataflow = (IBlockInstanceDataflow)this.ParentInstanceBlock;
            if (parentDataflow != null)
            {
                parentDataflow.AddAllCollectionAuxilliaryOutputFilters(rules, databaseCollectionID, blockOutput);
            }
        }

        /// <summary>
        /// Query generator for waterfall reports, built once from a clone of the instance's
        /// generator with a cloned join list, then cached. Temporary joins added for waterfall
        /// queries go to this generator. If cloning throws, the instance's own generator is
        /// returned and not cached, so the next access tries again.
        /// </summary>
        protected IQueryGenerator WaterfallQueryGenerator
        {
            get
            {
                try
                {
                    if (this._waterfallQueryGenerator == null)
                    {
                        this._waterfallQueryGenerator = this.ProcessInstance.QueryGenerator.Clone(this.ProcessInstance.QueryGenerator.JoinList.Clone());
                    }
                    return this._waterfallQueryGenerator;
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    return this.ProcessInstance.QueryGenerator;
                }
            }
        }
        /// <summary>
        /// Builds the starting rule for a waterfall report, at the same resolution and with the
        /// same target, exclusion, inclusion and earlier-iteration filters as the block's input.
        /// Temporary joins needed to evaluate it are added to WaterfallQueryGenerator.
        /// GetExclusionFilter, called here, also updates ExclusionsApplied.
        /// </summary>
        protected SelectionRule GetWaterfallBaseSelection(string filterName)
        {
            try
            {
                DataflowInstance dataflowInstance = (DataflowInstance)this.ProcessInstance;
                IBlockDataflow block = (IBlockDataflow)this.ProcessBlock;
                IBlockInstanceDataflow parentDataflow = (IBlockInstanceDataflow)this.ParentInstanceBlock;

                ResolutionLevel targetResolutionLevel = null;
                AttributeGroup outputAttributes = GetOutputAttributeGroup();
                IQueryGenerator queryGenerator = WaterfallQueryGenerator;
                DataflowTemplate dataflow = dataflowInstance.DataflowTemplate;

                if (outputAttributes != null && outputAttributes.Exists(dataflowInstance.DataflowTemplate.OutputDefinition.SampleNameField) && !string.IsNullOrEmpty(this.OutputTableName))
                {
                    AttributeColumn colSampleName = (AttributeColumn)outputAttributes.GetAttributeonDatabaseColumnName(dataflowInstance.DataflowTemplate.OutputDefinition.SampleNameField);
                }

                // A top-level block reports at its own resolution level; a child reports at its
                // parent's output resolution.
                if (parentDataflow == null)
                {
                    //The Top Level Block
                    targetResolutionLevel = block.GetBlockResolutionLevel();
                }
                else
                {
                    //The block is a child
                    targetResolutionLevel = parentDataflow.GetOutputAttributeGroup().ResolutionLevel;

                    // When the parent's output table is not the default resolution table, the two
                    // are joined on the default resolution key column name.
                    if (!targetResolutionLevel.DefaultTable.TableName.Equals(dataflow.DefaultResolutionLevel.DefaultTable.TableName))
                    {
                        queryGenerator.AddTemporaryJoin(dataflow.DefaultResolutionLevel.DefaultTable, dataflow.DefaultResolutionLevel.DefaultTable.GetColumn(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName), targetResolutionLevel.DefaultTable, targetResolutionLevel.DefaultTable.GetColumn(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName));
                    }
                }

                SelectionRule srTargetFilter = null;
                SelectionRule srInputFilter = null;
                SelectionRule srInclusionFilter = null;
                SelectionRule srExclusionFilter = null;

                if (outputAttributes != null) //Ensure the join between the max resolution key fields of block input and output attributes is present
                {
                    // Both sides are looked up by the target resolution key's column name, so the
                    // output table must contain a column of that name for the join key to resolve.
                    queryGenerator.AddTemporaryJoin(targetResolutionLevel.DefaultTable, targetResolutionLevel.DefaultTable.GetColumn(targetResolutionLevel.ResolutionKey.ColumnName), outputAttributes.ResolutionLevel.DefaultTable, outputAttributes.ResolutionLevel.DefaultTable.GetColumn(targetResolutionLevel.ResolutionKey.ColumnName));
                }
                if (parentDataflow == null)
                {
                    srInputFilter = GetExcludePreviousIterationsFilter();
                }
                else
                {
                    // Children start from the parent's target filter and add their own inclusion
                    // and exclusion filters. The top level uses only the filter excluding earlier
                    // iterations.
                    srTargetFilter = parentDataflow.GetOutputFilter();
                    srInclusionFilter = GetInclusionFilter(targetResolutionLevel);
                    srExclusionFilter = GetExclusionFilter(targetResolutionLevel);
                    if (srTargetFilter != null)
                    {
                        srTargetFilter.Name = "Initial target filter";
                        // The target filter is renamed for the report. When it sits on another
                        // table, that table is joined to the default resolution table on the
                        // default key.
                        if (!srTargetFilter.ResolutionLevel.DefaultTable.TableName.Equals(dataflow.DefaultResolutionLevel.DefaultTable.TableName))
                        {
                            queryGenerator.AddTemporaryJoin(dataflow.DefaultResolutionLevel.DefaultTable, dataflow.DefaultResolutionLevel.DefaultTable.GetColumn(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName), srTargetFilter.ResolutionLevel.DefaultTable, srTargetFilter.ResolutionLevel.DefaultTable.GetColumn(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName));
                        }
                    }
                }

                // Initial Inclusion and exclusion SelectionRule
                SelectionRule srFilter = new SelectionRule(filterName, targetResolutionLevel);
                // The report rule nests the target filter, the exclusion, the inclusion and the
                // earlier-iteration filter in this order, skipping any that are null.
                if (srTargetFilter != null)
                    srFilter.AddCriteria(srTargetFilter);
                if (srExclusionFilter != null)
                    srFilter.AddCriteria(srExclusionFilter);
                if (srInclusionFilter != null)
                    srFilter.AddCriteria(srInclusionFilter);
                if (srInputFilter != null)
                    srFilter.AddCriteria(srInputFilter);

                return srFilter;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the transactional attribute group from the output definition when no
        /// transactional sampler exists up the block tree. tableOutput is this block's output
        /// table. Missing key columns are added so the transactional rows can be joined back to the
        /// output.
        /// </summary>
        private AttributeGroup GetDefinitionTransactionalAttributeGroup(DatabaseTable tableOutput)
        {
            try
            {
                DataflowTemplate dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                DataflowInstance pbc = (DataflowInstance)this.ProcessInstance;
                DataflowTemplateDefinition definition = dataflow.OutputDefinition;
                AttributeGroup agInput = null;

                // A transactional table in the audience database is read at its own resolution.
                // Otherwise reading starts at the definition's resolution, joined to the output
                // table on the activity's resolution key when no join exists yet.
                if (definition.TransactionalResolutionLevel.DefaultTable.DatabaseID == dataflow.AudienceDatabaseID)
                {
                    agInput = new AttributeGroup(definition.TransactionalResolutionLevel);
                }
                else
                {
                    agInput = new AttributeGroup(definition.ResolutionLevel);
                    ResolutionLevel activityResolution = (this.ProcessBlock as IBlockDataflow).GetBlockResolutionLevel();
                    if (definition.ResolutionLevel.DatabaseID.HasValue)
                    {
                        if (!pbc.QueryGenerator.JoinList.JoinExists(definition.ResolutionLevel.DatabaseID.Value, definition.ResolutionLevel.DefaultTable.TableName, tableOutput.TableName))
                        {
                            pbc.QueryGenerator.AddTemporaryJoin(definition.ResolutionLevel.DefaultTable, definition.ResolutionLevel.DefaultTable.GetColumn(activityResolution.ResolutionKey.ColumnName), tableOutput, tableOutput.GetColumn(activityResolution.ResolutionKey.ColumnName));
                        }
                    }
                }

                // Every transactional attribute from the definition is added to the group.
                foreach (IAttribute attr in definition.TransactionalAttributes)
                {
                    agInput.Add(attr);
                }

                // When the transactional table differs from the definition's resolution table, the
                // keys of the join between them are added, so the transactional rows can be linked
                // back. When the tables match, the definition's resolution key is enough.
                if (definition.TransactionalResolutionLevel.DefaultTable.TableName != definition.ResolutionLevel.DefaultTable.TableName)
                {
                    // Add all key fields at the transactional resolution's key
                    foreach (var dc in pbc.QueryGenerator.JoinList.GetTableJoinKeys((Guid?)definition.ResolutionLevel.DefaultTable.DatabaseID, definition.TransactionalResolutionLevel.DefaultTable.TableName, definition.ResolutionLevel.DefaultTable.TableName))
                    {
                        if (agInput.GetAttributeonDatabaseColumnName(dc.ColumnName) == null)
                        {
                            agInput.Add(new AttributeColumn(dc));
                        }
                    }
                }
                else
                {
                    if (agInput.GetAttributeonDatabaseColumnName(definition.ResolutionLevel.ResolutionKey.ColumnName) == null)
                    {
                        agInput.Add(new AttributeColumn(definition.ResolutionLevel.ResolutionKey));
                    }
                }

                if (agInput.GetAttributeonDatabaseColumnName(definition.TransactionalResolutionLevel.ResolutionKey.ColumnName) == null)
                {
                    agInput.Add(new AttributeColumn(definition.TransactionalResolutionLevel.ResolutionKey));
                }

                if (agInput.GetAttributeonDatabaseColumnName(definition.TransactionalResolutionLevel.ResolutionKey.ColumnName) == null)
                {
                    agInput.Add(new AttributeColumn(definition.TransactionalResolutionLevel.ResolutionKey));
                }
                // The default resolution key is taken from the output table. If that table lacks
                // it, the situation is only logged on the activity and the group is returned
                // without it.
                if (agInput.GetAttributeonDatabaseColumnName(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName) == null)
                {
                    DatabaseColumn dc = tableOutput.GetColumn(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName);
                    if (dc != null)
                    {
                        agInput.Add(new AttributeColumn(dc));
                    }
                    else
                    {
                        LogCurrentActivity($"Resolution key '{dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName}' was not found on table '{tableOutput.TableName}' while building the transactional attribute group, so it cannot be added to the transactional output. The transactional join may not resolve for this configuration (see ADO #27092).");
                    }
                }

                // Priority-based transactional dedupe needs its priority field in the group. It is
                // added only when no attribute of that name is present.
                if (definition.TransactionalDeduplicationRule == eDeduplicationRule.DescendingPriorityField || definition.TransactionalDeduplicationRule == eDeduplicationRule.AscendingPriorityField)
                {
                    if (definition.TransactionalDeduplicationPriorityField != null)
                    {
                        if (agInput.Item(definition.TransactionalDeduplicationPriorityField.Name) == null)
                            agInput.Add(definition.TransactionalDeduplicationPriorityField);
                    }
                }

                return agInput;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds TransactionalDataSampler for a transactional dataflow, or clears it otherwise.
        /// The rows come from the transactional master data at this block's resolution, restricted
        /// to rows linked to this block's output table. hasAddedAuxFilters reports whether
        /// auxiliary database filters were attached, so SelectTransactions does not add them twice.
        /// DataSampler must already be set.
        /// </summary>
        protected void SetTransactionalDataSamplerBase(out bool hasAddedAuxFilters)
        {
            try
            {
                hasAddedAuxFilters = false;
                DataflowTemplate dataflow = (DataflowTemplate)this.ProcessBlock.Process;
                DataflowInstance pbc = (DataflowInstance)this.ProcessInstance;
                var block = (IBlockDataflow)this.ProcessBlock;
                DataflowTemplateDefinition definition = dataflow.OutputDefinition;
                IBlockInstanceDataflow parentDataflow = (IBlockInstanceDataflow)this.ParentInstanceBlock;

                // A non-transactional dataflow leaves no transactional sampler, and
                // SelectTransactions then stops early.
                if (!definition.IsTransactionalDataflow)
                {
                    this.TransactionalDataSampler = null;
                    return;
                }

                // Get transactional attribute group
                // Transactional is the client's master data. We need to extract their master data with the correct
                // resolution for the Audience being currently processed
                AttributeGroup agInput;
                // The output table described by the main sampler is the anchor all transactional
                // joins below lead to.
                DatabaseTable tableOutput = this.DataSampler.GetDatabaseTable(pbc.QueryGenerator);
                if (parentDataflow == null)
                {
                    agInput = this.GetDefinitionTransactionalAttributeGroup(tableOutput);
                }
                else
                {
                    // If the parent has a DataSampler, then the transactional should go on that. Otherwise it goes on the
                    // definition of THIS dataflow
                    agInput = parentDataflow.GetOutputTransactionalAttributeGroup(tableOutput);

                    // The parent's sample name attribute is dropped, since the sample name for
                    // these rows comes from this block's own output table later in this method.
                    IAttribute outputAttr = agInput.GetAttributeonDatabaseColumnName(definition.SampleNameField);
                    if (outputAttr != null)
                    {
                        agInput.Remove(outputAttr.Name);
                    }

                    // Make sure the join to the instance collection is kept
                    if (agInput.ResolutionLevel.DefaultTable.TableName != definition.TransactionalResolutionLevel.DefaultTable.TableName)
                    {
                        // Many instance rows can join to many transactions unless the transactional key is unique
                        JoinCardinality card = JoinCardinality.ManyToMany;
                        if (definition.TransactionalResolutionLevel.IsKeyUnique)
                            card = JoinCardinality.ManyToOne;

                        // Join to the activity table
                        pbc.QueryGenerator.AddTemporaryJoin(agInput.ResolutionLevel.DefaultTable, agInput.ResolutionLevel.DefaultTable.GetColumn(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName), tableOutput, tableOutput.GetColumn(dataflow.DefaultResolutionLevel.ResolutionKey.ColumnName), card);

                        // Join from the actvity table to the transactional at their resolutions
                        if (agInput.ResolutionLevel.DefaultTable.TableName != definition.ResolutionLevel.DefaultTable.TableName)
                        {
                            pbc.QueryGenerator.AddTemporaryJoin(agInput.ResolutionLevel.DefaultTable, agInput.ResolutionLevel.DefaultTable.GetColumn(definition.TransactionalResolutionLevel.ResolutionKey.ColumnName), definition.TransactionalResolutionLevel.DefaultTable, definition.TransactionalResolutionLevel.ResolutionKey, card);
                        }
                    }
                }

                // Set the transactional resolution to the default resolution if not already
                if (definition.TransactionalResolutionLevel.DefaultTable.TableName != dataflow.DefaultResolutionLevel.DefaultTable.TableName)
                {
                    // The first join between the top level transactional table and the incoming input table
                    pbc.QueryGenerator.JoinList.CopyReplaceJoin(definition.TransactionalResolutionLevel.DefaultTable, dataflow.DefaultResolutionLevel.DefaultTable, tableOutput);
                }
                else
                {
                    // At the default resolution, any existing join between the transactional table
                    // and the output table is removed. It is replaced by a join on the
                    // definition's resolution key, which is added to the output table description
                    // when missing.
                    if (pbc.QueryGenerator.JoinList.JoinExists(definition.TransactionalResolutionLevel.DefaultTable.TableName, tableOutput.TableName))
                    {
                        pbc.QueryGenerator.JoinList.Remove(pbc.QueryGenerator.JoinList.GetJoin(definition.TransactionalResolutionLevel.DefaultTable.TableName, tableOutput.TableName));
                    }
                    var colint = tableOutput.GetColumn(definition.ResolutionLevel.ResolutionKey.ColumnName);
                    if (colint == null)
                    {
                        colint = tableOutput.AddColumn(definition.ResolutionLevel.ResolutionKey.ColumnName, definition.ResolutionLevel.ResolutionKey.DataType);
                    }
                    pbc.QueryGenerator.AddTemporaryJoin(definition.ResolutionLevel.DefaultTable, definition.ResolutionLevel.ResolutionKey, tableOutput, colint);
                }

                // The sample name column comes from the output table. When it is absent but will
                // be written after sampling or by a custom step, an in-memory column description
                // stands in for it.
                DatabaseColumn tempColSampleName = tableOutput.GetColumn(definition.SampleNameField);
                if (tempColSampleName == null)
                {
                    if (this.IsSampleNameFieldAddedPostSampler || this.IsCustomSampleNameFieldAdded)
                    {
                        tempColSampleName = new DatabaseColumn()
                        {
                            DatabaseTable = tableOutput,
                            ColumnName = definition.SampleNameField,
                            DataType = ColumnDataType.String,
                        };
                    }
                }

                SelectionRule filterSampleData = null;
                // With a sample name column available, transactions pick up each row's output tag.
                // Without one, an exists filter against the output table keeps only transactions
                // for rows that reached this block's output.
                if (tempColSampleName != null)
                {
                    agInput.Add(new AttributeColumn(tempColSampleName));
                }
                else
                {
                    var exists = new CriterionExists(new AttributeExists(agInput.ResolutionLevel.DefaultTable, tableOutput));
                    SelectionRule srFilter = new SelectionRule("", agInput.ResolutionLevel);
                    srFilter.Add(exists);
                    filterSampleData = srFilter;
                }

                // Create DataSampler
                DataSamplerTable ds = new DataSamplerTable(agInput, string.Format("{0}_Trans", this.OutputTableName), false)
                {
                    DeduplicationRule = eDeduplicationRule.NoDeduplication
                };
                // The sampler writes to the output table name plus "_Trans" and never
                // deduplicates; TidyUp drops that table later.
                if (filterSampleData != null)
                {
                    ds.Filters.Add(filterSampleData);
                }

                // Add any additional filters to be applied
                var audDB = agInput.Attributes.FirstOrDefault(a => a.DatabaseID.HasValue && a.DatabaseID.Value != dataflow.AudienceDatabaseID);
                // Only the first attribute from a database other than the audience database is
                // used to choose the auxiliary filters. A document parameter selects by its
                // document definition ID instead of its database ID.
                List<IDatabaseRule> ruleAux = new List<IDatabaseRule>();
                if (audDB != null)
                {
                    hasAddedAuxFilters = true;
                    if (audDB is AttributeParameter && ((AttributeParameter)audDB).DocumentDefinitionID.HasValue)
                    {
                        AddAllCollectionAuxilliaryOutputFilters(ruleAux, ((AttributeParameter)audDB).DocumentDefinitionID.Value, null);
                    }
                    else
                    {
                        AddAllCollectionAuxilliaryOutputFilters(ruleAux, audDB.DatabaseID.Value, null);
                    }
                    ds.AuxDecisionRules.AddRange(ruleAux);
                }

                // The sampler is stored only after every join and filter is in place, so
                // SelectTransactions sees either a complete sampler or null.
                this.TransactionalDataSampler = ds;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Key column used to run samplers and to join non-local data. It is the primary key column
        /// of the output definition's resolution table, falling back to that resolution's key. It
        /// is null when the output definition or its resolution level is missing.
        /// </summary>
        protected DatabaseColumn PrimaryOrResolutionKey
        {
            get
            {
                var block = (this.ProcessBlock as IBlockDataflow);

                DatabaseColumn returnCol = null;
                if (block.CampaignProcess != null && block.CampaignProcess.OutputDefinition != null &&
                    block.CampaignProcess.OutputDefinition.ResolutionLevel != null)

                {
                    if (block.CampaignProcess.OutputDefinition.ResolutionLevel.DefaultTable != null)
                    {
                        returnCol = block.CampaignProcess.OutputDefinition.ResolutionLevel.DefaultTable.PrimaryKeyColumn;
                    }

                    if (returnCol == null)
                    {
                        returnCol = block.CampaignProcess.OutputDefinition.ResolutionLevel.ResolutionKey;
                    }
                    return returnCol;
                }
                return null;
            }
        }

        /// <summary>
        /// Runs the stored main sampler through a DataSamplerContext, then optionally indexes the
        /// output table and selects transactions. The command invoker is always released and the
        /// logging handler detached, even when execution fails.
        /// </summary>
        protected void ExecuteDataSampler()
        {
            try
            {
                DataflowInstance dataflowInstance = (DataflowInstance)this.ProcessInstance;
                IBlockInstanceDataflow parentDataflow = (IBlockInstanceDataflow)this.ParentInstanceBlock;

                // When this sampler would write into the parent's output table and the sampler
                // reports it cannot overwrite it, a new table name is taken. The name is set on
                // both OutputTableName and the sampler, so later steps and TidyUp use the new
                // table.
                if (parentDataflow != null
                    && !String.IsNullOrEmpty(parentDataflow.OutputTableName)
                    && parentDataflow.OutputTableName == DataSampler.TableName
                    && !DataSampler.CanOverwrite(dataflowInstance.QueryGenerator.JoinList)) // table can't be overwritten as the same block defined instance is used for subsequent execution
                {
                    OutputTableName = dataflowInstance.GetNextTableName();
                    DataSampler.TableName = OutputTableName;
                }

                CommandInvokerContext invoker = this.ProcessInstance.GetCommandInvokerContext();
                // The context is keyed on PrimaryOrResolutionKey and is given a document loader
                // built from the operation database connection.
                DataSamplerContext ctx = new DataSamplerContext(dataflowInstance.ConnectionStrings, dataflowInstance.DatabaseObjects, this.DataSampler, new DocumentAudienceDefinitionLoader(dataflowInstance.ConnectionStrings.OperationDatabase), this.PrimaryOrResolutionKey, invoker);

                try
                {
                    // Auxiliary filter messages are forwarded to the activity log. Removing a new
                    // delegate for the same method and target detaches the handler added here.
                    ctx.OnLoggingMessage += new EventHandler<AuxFilterLogMessageArgs>(Context_OnLoggingMessage);
                    // Auxiliary import filters must be attached before Execute, because they are
                    // read while the joins run.
                    SetAuxDMImportFilters(ctx, invoker);
                    ctx.Execute();
                }
                finally
                {
                    ctx.OnLoggingMessage -= new EventHandler<AuxFilterLogMessageArgs>(Context_OnLoggingMessage);
                    if (invoker != null)
                    {
                        this.ProcessInstance.ReleaseCommandInvokerContext(invoker);
                    }
                }

                // Indexing runs before SelectTransactions, so the transactional joins against this
                // table can use the index.
                if (AutoAddDataflowTableIndex)
                    AddDataflowTableIndex();
                SelectTransactions();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes auxiliary filter log messages into the current activity log.
        /// </summary>
        protected void Context_OnLoggingMessage(object sender, AuxFilterLogMessageArgs e)
        {
            LogCurrentActivity(e.Message);
        }

        /// <summary>
        /// Adds a unique index on the block's resolution key to the output table, when the database
        /// supports indexes and builds them on temporary tables. Any exception is caught and
        /// discarded, so indexing never stops execution.
        /// </summary>
        protected void AddDataflowTableIndex()
        {
            try
            {
                IBlockDataflow block = (IBlockDataflow)ProcessBlock;
                var dataflowInstance = (DataflowInstance)this.ProcessInstance;
                if (dataflowInstance.QueryGenerator.IsIndexingSupported && dataflowInstance.QueryGenerator.IsCreatingIndexOnTempTables)
                {
                    DatabaseColumn dcResolKey = block.GetBlockResolutionLevel().ResolutionKey;
                    if (dcResolKey != null)
                    {
                        DataSamplerIndex index = new DataSamplerIndex()
                        {
                            FieldName = dcResolKey.ColumnName,
                            IsUnique = true
                        };
                        bool isClustered;
                        // The SQL is generated and run only when AddIndex returns true. The
                        // clustered flag it returns is passed on to the index definition.
                        bool doesIndexExist = this.DataSampler.AddIndex(index, out isClustered);

                        if (doesIndexExist)
                        {
                            List<string> queries = new List<string>();
                            dataflowInstance.QueryGenerator.GetQueryStrings_IndexColumn(queries, dataflowInstance.QueryGenerator.WriteSchema, this.DataSampler.TableName, new DatabaseIndex(index.FieldName) { IsClustered = isClustered, IsUnique = index.IsUnique });

                            dataflowInstance.MainDatabase.Execute(queries);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the transactional sampler, sorts the block's transaction filters by database and
        /// runs the sampler. Filters on another database go into both auxiliary rule lists, and the
        /// first such database ID is remembered. Filters on the transactional table's database are
        /// applied as plain filters.
        /// </summary>
        protected virtual void SelectTransactions()
        {
            try
            {
                bool transHasAudienceAuxFilters;
                this.SetTransactionalDataSamplerBase(out transHasAudienceAuxFilters);

                if (this.TransactionalDataSampler == null)
                {
                    // There isn't any transactions to retrieve
                    return;
                }

                List<SelectionRule> filters = new List<SelectionRule>();
                this.AddTransactionFilters(filters);

                Guid? auxTransID = null;

                foreach (var f in filters)
                {
                    if (f.DatabaseID.HasValue && f.DatabaseID.Value != TransactionalDataSampler.Attributes.ResolutionLevel.DefaultTable.DatabaseID)
                    {
                        this.TransactionalDataSampler.AuxDecisionRules.Add(f);
                        this.TransactionalDataSampler.AuxTransDecisionRules.Add(f);
                        if (!auxTransID.HasValue)
                            auxTransID = f.DatabaseID.Value;
                        continue;
                    }
                    this.TransactionalDataSampler.Filters.Add(f);
                }

                // When transaction filters reach another database and no auxiliary filters were
                // attached during setup, that database's collection filters are gathered. Rules
                // already at the transactional resolution are added as they are. The others are
                // combined into one rule at the transactional resolution, so they apply together.
                if (auxTransID.HasValue && !transHasAudienceAuxFilters)
                {
                    DataflowInstance dataflowInstance = (this.ProcessInstance as DataflowInstance);
                    List<IDatabaseRule> tempRule = new List<IDatabaseRule>();
                    AddAllCollectionAuxilliaryOutputFilters(tempRule, auxTransID.Value, null);

                    SelectionRule srAuxRule = null;
                    foreach (var temp in tempRule)
                    {
                        if (temp is SelectionRule)
                        {
                            var sr = temp as SelectionRule;
                            if (sr.ResolutionLevel.Name == dataflowInstance.DataflowTemplate.OutputDefinition.TransactionalResolutionLevel.Name)
                            {
                                this.TransactionalDataSampler.AuxDecisionRules.Add(sr);
                            }
                            else
                            {
                                if (srAuxRule == null)
                                {
                                    srAuxRule = new SelectionRule(String.Empty, dataflowInstance.DataflowTemplate.OutputDefinition.TransactionalResolutionLevel);
                                }
                                srAuxRule.AddCriteria(sr);
                            }
                        }
                    }

                    if (srAuxRule != null)
                    {
                        this.TransactionalDataSampler.AuxDecisionRules.Add(srAuxRule);
                    }
                }

                // Runs with whatever filters were attached; a missing transactional sampler is
                // handled inside.
                this.ExecuteTransactionDataSampler();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the transactional sampler, if any, through the same context pattern as the main
        /// sampler. It queues DropContactsPostTransactionsFilters queries as post-execution queries
        /// and keys the run on the transactional resolution key column when the sampler's table has
        /// it.
        /// </summary>
        protected void ExecuteTransactionDataSampler()
        {
            if (this.TransactionalDataSampler == null)
            {
                return;
            }

            DataflowInstance dataflowInstance = (DataflowInstance)this.ProcessInstance;
            DataflowTemplateDefinition definition = dataflowInstance.DataflowTemplate.OutputDefinition;
            List<string> additionalQueries = new List<string>();
            this.DropContactsPostTransactionsFilters(additionalQueries);

            DatabaseTable tableOutput = this.TransactionalDataSampler.Attributes.ResolutionLevel.DefaultTable;
            DatabaseColumn idCol = this.TransactionalDataSampler.Attributes.ResolutionLevel.ResolutionKey;

            // The sampler's resolution key is the fallback. The definition's transactional key
            // column is preferred when present on the sampler's own table.
            if (definition != null && definition.TransactionalResolutionLevel != null && definition.TransactionalResolutionLevel.ResolutionKey != null)
            {
                DatabaseColumn tempCol = tableOutput.GetColumn(definition.TransactionalResolutionLevel.ResolutionKey.ColumnName);
                if (tempCol != null)
                {
                    idCol = tempCol;
                }
            }

            CommandInvokerContext invoker = this.ProcessInstance.GetCommandInvokerContext();
            DataSamplerContext ctx = new DataSamplerContext(dataflowInstance.ConnectionStrings, dataflowInstance.DatabaseObjects, this.TransactionalDataSampler, new DocumentAudienceDefinitionLoader(dataflowInstance.ConnectionStrings.OperationDatabase), idCol, invoker);

            try
            {
                ctx.OnLoggingMessage += new EventHandler<AuxFilterLogMessageArgs>(Context_OnLoggingMessage);
                ctx.PostExecutionQueries = additionalQueries;
                SetAuxDMImportFilters(ctx, invoker);
                ctx.Execute();
            }
            finally
            {
                ctx.OnLoggingMessage -= new EventHandler<AuxFilterLogMessageArgs>(Context_OnLoggingMessage);
                if (invoker != null)
                {
                    this.ProcessInstance.ReleaseCommandInvokerContext(invoker);
                }
            }
        }
        /// <summary>
        /// Asks the context to work out its overall joins, then attaches auxiliary filters to each
        /// one. Only joins with a DMProject, not in document-database mode and with one key column
        /// on each side qualify. For each such join, this block's collection filters for the join's
        /// database are turned into an import rule on the auxiliary table's key and added to its
        /// TransFilters.
        /// </summary>
        protected void SetAuxDMImportFilters(DataSamplerContext context, CommandInvokerContext invoker)
        {
            context.SetOverallJoinDetails();
            if (context.OverallJoinDetails != null)
            {
                foreach (var join in context.OverallJoinDetails)
                {
                    if (join.DMProject != null && !join.DBObjects.IsDocumentDatabaseMode)
                    {
                        if (join.MainDBColumns.Count == 1 && join.AuxDBColumns.Count == 1)
                        {
                            List<IDatabaseRule> rules = new List<IDatabaseRule>();
                            AddAllCollectionAuxilliaryOutputFilters(rules, join.DatabaseID, null);
                            if (rules.Any())
                            {
                                ResolutionLevel resolutionLevel = new ResolutionLevel(join.AuxDBTable, join.AuxDBColumns.First());
                                SelectionRule srFilter = new SelectionRule(String.Empty, resolutionLevel);

                                // Only SelectionRule entries from the gathered rules are passed to
                                // the import context; other IDatabaseRule types are left out.
                                var importContext = AuxFilterImportContext.GetContextForSelectionRules(this.ProcessInstance.ConnectionStrings, this.ProcessInstance.DatabaseObjects, join.DBObjects, srFilter, ((DataflowInstance)this.ProcessInstance).DataflowTemplate.DefaultResolutionLevel.ResolutionKey, rules.Where(f => f is SelectionRule).Select(f => f as SelectionRule).ToList(), invoker);
                                join.TransFilters.Add(importContext.Rule);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds delete queries for the output table, aliased "o", to the given list. They are built
        /// from two conditions comparing the default resolution key with the "_Trans" table in the
        /// write schema: one with EXISTS and one with NOT EXISTS. ExecuteTransactionDataSampler
        /// hands the list to the context as PostExecutionQueries.
        /// </summary>
        protected virtual void DropContactsPostTransactionsFilters(List<string> queries)
        {
            try
            {
                this.ProcessInstance.QueryGenerator.AddDeleteRowsQueries(this.ProcessInstance.QueryGenerator.WriteSchema, this.OutputTableName, string.Format("EXISTS (SELECT 1 FROM {2}.{0} t WHERE o.{1}=t.{1})", this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(this.TransactionalDataSampler.TableName), this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(((DataflowTemplate)this.ProcessInstance.Process).DefaultResolutionLevel.ResolutionKey.ColumnName), this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(this.ProcessInstance.QueryGenerator.WriteSchema)), string.Format("NOT EXISTS (SELECT 1 FROM {2}.{0} t WHERE o.{1}=t.{1})", this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(this.TransactionalDataSampler.TableName), this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(((DataflowTemplate)this.ProcessInstance.Process).DefaultResolutionLevel.ResolutionKey.ColumnName), this.ProcessInstance.QueryGenerator.GetDatabaseObjectIndentifier(this.ProcessInstance.QueryGenerator.WriteSchema)), "o", queries, new List<DataSamplerIndex>());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// True when the block's single sample name can be written as a constant while sampling. It
        /// is false for blocks with more than one output, and for blocks that cannot create several
        /// outputs and have children.
        /// </summary>
        private bool IsSampleNameFieldAddedPostSampler
        {
            get
            {
                if ((ProcessBlock as IBlockDataflow).BlockOutputs.Count > 1 ||
                    (!(ProcessBlock as IBlockDataflow).SupportsMultipleOutputCreation() && ProcessBlock.Children.Count > 0))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Subclasses return true when they write the sample name column themselves, which stops
        /// GetDataSamplerBase adding the constant.
        /// </summary>
        protected virtual bool IsCustomSampleNameFieldAdded => false;

        /// <summary>
        /// Snapshots the values GetDataSamplerBase changes outside this instance's own table state:
        /// DedupeApplied and the instance's UniqueID.
        /// </summary>
        public override void StoreRollbackSettings()
        {
            var dataflowInstance = (DataflowInstance)this.ProcessInstance;
            this._RollbackDedupeApplied = this.DedupeApplied;
            this._UniqueID = dataflowInstance.UniqueID;
        }
        /// <summary>
        /// Restores DedupeApplied and the dataflow instance's UniqueID from the last
        /// StoreRollbackSettings call, or from the values restored by LoadXML.
        /// </summary>
        public override void Rollback()
        {
            var dataflowInstance = (DataflowInstance)this.ProcessInstance;
            this.DedupeApplied = this._RollbackDedupeApplied;
            dataflowInstance.UniqueID = this._UniqueID;
        }

        /// <summary>
        /// Collects filters for the transactional sampler. The base adds none itself; when the
        /// parent has no sampler, the parent's filters are added, because this block's attributes
        /// are then sampled at the parent's level.
        /// </summary>
        public virtual void AddTransactionFilters(List<SelectionRule> filters)
        {
            try
            {
                IBlockInstanceDataflow parentDataflow = (IBlockInstanceDataflow)this.ParentInstanceBlock;
                if (parentDataflow != null && parentDataflow.DataSampler == null)
                {
                    // if the block has no sampler, then we want to add transaction filters from it's parents as well,
                    // since that is where the attributes are getting sampled from
                    // attributes will be at the resolution of the highest block for that
                    parentDataflow.AddTransactionFilters(filters);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs the base tidy-up, then removes this block's tables. The main output table is
        /// recorded in the audit database when temp tables are persisted, and dropped otherwise.
        /// For transactional dataflows the "_Trans" and "_TransDedupe" tables are always dropped.
        /// Errors are logged and not rethrown.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                base.TidyUp(tidyUpCurrentInstancesOnly);
                if (this.OutputTableName != "" && this.OutputTableName != null)
                {
                    DataflowInstance dataflowInstance = (DataflowInstance)this.ProcessInstance;
                    List<string> queries = new List<string>();
                    if (dataflowInstance.DataflowTemplate != null &&
                        dataflowInstance.DataflowTemplate.OutputDefinition != null &&
                        dataflowInstance.DataflowTemplate.OutputDefinition.IsPersistTempTablesEnabled)
                    {
                        var auditHelper = new DataflowAuditHelper(this.ProcessInstance.ConnectionStrings.AuditDatabase);
                        auditHelper.AddTempTableLookupRecord(dataflowInstance, this.ProcessBlock.Name, this.OutputTableName);
                    }
                    else
                    {
                        this.ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(queries, this.ProcessInstance.QueryGenerator.WriteSchema, this.OutputTableName);
                    }
                    // The transactional tables are dropped whether or not temp tables are
                    // persisted.
                    if (dataflowInstance.DataflowTemplate.OutputDefinition.IsTransactionalDataflow)
                    {
                        this.ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(queries, this.ProcessInstance.QueryGenerator.WriteSchema, string.Format("{0}_Trans", this.OutputTableName));
                        this.ProcessInstance.QueryGenerator.GetQueryStrings_DropTable(queries, this.ProcessInstance.QueryGenerator.WriteSchema, string.Format("{0}_TransDedupe", this.OutputTableName));
                    }
                    this.SetSQLLoggingContext("Tidying up temporary tables");
                    if (queries.Count > 0)
                        this.ProcessInstance.MainDatabase.Execute(queries);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.Log(String.Format("Error encountered while tidying up activity {0}", exception.Message), TraceEventType.Error, "Business Error");
            }
            finally
            {
                this.SetSQLLoggingContext("");
            }
        }

        /// <summary>
        /// Adds both samplers, when present, to the shared object list, so references to them
        /// serialize once.
        /// </summary>
        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            base.GetSharedObjects(objects, param, isTopObject);
            if (this.DataSampler != null)
            {
                this.DataSampler.GetSharedObjects(objects, new Dictionary<string, object>(), false);
            }
            if (this.TransactionalDataSampler != null)
            {
                this.TransactionalDataSampler.GetSharedObjects(objects, new Dictionary<string, object>(), false);
            }
        }

        /// <summary>
        /// Writes the base XML and then this class's state: output table name, dedupe flags,
        /// resolution key, rollback unique ID and the serialized samplers as "ds" and "tds".
        /// </summary>
        public override XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            var elemRoot = this.GetBaseXML(param, SharedObjects, out bool hasBeenSerialized);
            // When the base reports the element was not serialized, it is returned without this
            // class's attributes or samplers.
            if (!hasBeenSerialized)
                return elemRoot;

            elemRoot.SetAttributeValue("otn", this.OutputTableName);
            elemRoot.SetAttributeValue("da", this.DedupeApplied.ToString());
            elemRoot.SetAttributeValue("rk", this.ResolutionKey);
            elemRoot.SetAttributeValue("rda", this._RollbackDedupeApplied.ToString());
            elemRoot.SetAttributeValue("ruid", this._UniqueID);
            if (this.DataSampler != null)
            {
                elemRoot.Add(new XElement("ds", this.DataSampler.GetXML(new Dictionary<string, object>(), _SharedObjects), LoadOptions.None));
            }
            if (this.TransactionalDataSampler != null)
            {
                elemRoot.Add(new XElement("tds", this.TransactionalDataSampler.GetXML(new Dictionary<string, object>(), _SharedObjects), LoadOptions.None));
            }
            return elemRoot;
        }

        /// <summary>
        /// Restores the state written by GetXML. "da" and "rda" are read unconditionally, so the
        /// element must contain them. "otn", "rk", "ruid", "ds" and "tds" are optional, and a
        /// missing one leaves the field as it was.
        /// </summary>
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, SharedObjects);

                if (elemRoot.Attribute("otn") != null)
                {
                    this.OutputTableName = elemRoot.Attribute("otn").Value;
                }
                this.DedupeApplied = Convert.ToBoolean(elemRoot.Attribute("da").Value);
                this._RollbackDedupeApplied = Convert.ToBoolean(elemRoot.Attribute("rda").Value);
                if (elemRoot.Attribute("rk") != null)
                {
                    this.ResolutionKey = elemRoot.Attribute("rk").Value;
                }
                if (elemRoot.Attribute("ruid") != null)
                {
                    this._UniqueID = elemRoot.Attribute("ruid").Value;
                }
                if (elemRoot.Element("ds") != null)
                {
                    // Each sampler is deserialized from the first child element of its wrapper.
                    this.DataSampler = (DataSamplerTable)base.Deserialize(elemRoot.Element("ds").Elements().First(), new Dictionary<string, object>(), _SharedObjects);
                }
                if (elemRoot.Element("tds") != null)
                {
                    this.TransactionalDataSampler = (DataSamplerTable)base.Deserialize(elemRoot.Element("tds").Elements().First(), new Dictionary<string, object>(), _SharedObjects);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Queues a selection for a waterfall report, only when the dataflow instance requires
        /// selection waterfalls. Failures are logged and not rethrown, so block execution
        /// continues.
        /// </summary>
        protected void AddWaterfallSelection(SelectionRule filter, string reportDescription, string outputName, int nestedLevel = 1, string additionalInfo = "")
        {
            try
            {
                if (((DataflowInstance)this.ProcessInstance).AreSelectionWaterfallsRequired)
                {
                    BlockWaterfallDetails details = new BlockWaterfallDetails();
                    details.Rule = filter;
                    details.OutputName = outputName;
                    details.Title = reportDescription;
                    details.NestedLevel = nestedLevel;
                    details.AdditionalInformation = additionalInfo;
                    this._waterfallSelections.Add(details);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Builds a worksheet name from the block name with file-name-unsafe characters removed. It
        /// keeps a bounded prefix and appends the sheet number in brackets.
        /// </summary>
        private string GetWorksheetName(int sheetCount)
        {
            string name = this.ProcessBlock.Name;
            // Removes backslash, slash, colon, asterisk, question mark, double quote, angle
            // brackets and the pipe character from the block name.
            var rg = new Regex("[\\\\/:*?\"<>|]");
            name = rg.Replace(name, "");
            int length = 26;
            // The prefix shrinks by one character per extra digit, so a truncated name is 30
            // characters long. For example, sheet 5 gives 26 + " (5)" = 30, sheet 12 gives 25 + "
            // (12)" = 30 and sheet 100 gives 24 + " (100)" = 30.
            if (sheetCount > 9)
            {
                length = 26 - (int)Math.Floor(Math.Log10(sheetCount));
            }

            if (name != null && name.Length > length)
            {
                name = name.Substring(0, length);
            }

            name = string.Format("{0} ({1})", name, sheetCount.ToString());
            return name;
        }

        /// <summary>
        /// Renders each queued waterfall selection into a file and records it in WaterfallFiles.
        /// Each selection's failure is logged separately, so the others still run.
        /// </summary>
        private void GenerateWaterfallReports()
        {
            try
            {
                DataflowInstance instance = (DataflowInstance)this.ProcessInstance;
                if (!(instance.AreSelectionWaterfallsRequired))
                    return;
                // A clone of the instance's connection details is given the waterfall query
                // generator, so report queries see the temporary joins added for waterfalls.
                DatabaseConnectionDetails waterfallConnectionDetails = instance.ConnectionDetails.Clone(true);
                waterfallConnectionDetails.DatabaseObjects.QueryGenerator = this.WaterfallQueryGenerator;

                this.SetSQLLoggingContext("Waterfall reporting");

                foreach (var sr in this._waterfallSelections)
                {
                    try
                    {
                        string localPath = this.RunWaterfallReport(waterfallConnectionDetails, sr.Rule, instance, sr.Title, sr.NestedLevel);

                        if (this._waterfallFiles == null)
                        {
                            this._waterfallFiles = new List<WaterfallReportFile>();
                        }
                        this._waterfallFiles.Add(new WaterfallReportFile()
                        {
                            Name = sr.OutputName,
                            FilePath = localPath,
                            Description = sr.Title,
                            AdditionalInfo = sr.AdditionalInformation
                        });
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log(string.Format("Error creating waterfall report for {0}", this.ProcessBlock.Name), TraceEventType.Error, "Business Error");
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
            finally
            {
                this.SetSQLLoggingContext("");
            }
        }
        /// <summary>
        /// Runs a one-block process holding a selection waterfall for the given rule through its
        /// own ProcessManager. It writes the resulting worksheet XML to the waterfall directory and
        /// returns the file path. A failure while running sends an event notification and returns
        /// null. A failure while setting up is logged and rethrown.
        /// </summary>
        protected string RunWaterfallReport(DatabaseConnectionDetails connectionDetails, SelectionRule selection, DataflowInstance pibc, string title, int nestedLevel)
        {
            try
            {
                ProcessManager.ProcessManager processManager = new ProcessManager.ProcessManager(connectionDetails, this.ProcessInstance.OutputWriter);

                BlockSelectionWaterfall blkSelectionWaterfall = new BlockSelectionWaterfall();
                blkSelectionWaterfall.SelectionRule = selection;
                // Stream export mode with fixed filler and trailing columns, a hidden default
                // header and hidden resolution counts shapes the worksheet. The optional title
                // becomes a header row.
                blkSelectionWaterfall.ExportMode = BlockSelectionWaterfall.eExportMode.Stream;
                blkSelectionWaterfall.NumberOfFillerColumns = 2;
                blkSelectionWaterfall.NumberOfTrailingColumns = 1;
                blkSelectionWaterfall.HideDefaultHeader = true;
                blkSelectionWaterfall.DefaultIndent = nestedLevel;
                blkSelectionWaterfall.HideResolutionCounts = true;
                blkSelectionWaterfall.StylesheetBuilder = ((DataflowInstance)this.ProcessInstance).GetExcelStylesheetBuilder();

                if (!String.IsNullOrWhiteSpace(title))
                {
                    blkSelectionWaterfall.HeaderRows.Add(title);
                }

                ProcessGeneral processGeneral = new ProcessGeneral();
                processGeneral.AddInitialProcesBlock(blkSelectionWaterfall);

                // The process is registered with the manager to get an ID, then triggered and read
                // back by that ID.
                var processInstance = processGeneral.GetInstance();
                int processID = processManager.AddProcessInstance(processInstance);

                try
                {
                    processManager.TriggerProcessInstance(processID);

                    var instanceCompleted = processManager.GetProcessInstance(processID);
                    if (instanceCompleted == null)
                        throw DataflowException.ResultsInstanceNotFoundForInstance(processID);

                    //Check for any error
                    if (instanceCompleted.CurrentState == ProcessState.Failed)
                    {
                        // A failed run rethrows its recorded error, or a dataflow exception when
                        // none was recorded.
                        if (instanceCompleted.Error == null)
                            throw DataflowException.WaterfallFailedUnexpectedlyNoErrorReported();
                        else
                            throw instanceCompleted.Error;
                    }

                    BlockInstanceSelectionWaterfall bi = (BlockInstanceSelectionWaterfall)instanceCompleted.GetProcessBlockInstance(blkSelectionWaterfall.ID);
                    if (bi == null)
                        throw DataflowException.CompletedResultsNotFoundForWaterfallInstance();
                    if (bi.ExcelWorksheet == null)
                        throw DataflowException.ExcelWorksheetNotFoundForWaterfallInstance();
                    // Save file to waterfall directory
                    string worksheetName = GetWorksheetName(Directory.GetFiles(pibc.WaterfallDirectory, "*.xml").Length + 1);

                    // The sheet number is one more than the count of XML files already in the
                    // waterfall directory, giving "blk_<name> (n).xml". An existing file at that
                    // path is deleted before writing.
                    string localtempFile = this.ProcessInstance.OutputWriter.Combine(pibc.WaterfallDirectory, String.Format("blk_{0}.xml", worksheetName));
                    if (this.ProcessInstance.OutputWriter.FileExists(localtempFile))
                    {
                        this.ProcessInstance.OutputWriter.DeleteFile(localtempFile);
                    }

                    this.ProcessInstance.OutputWriter.WriteAllText(localtempFile, bi.ExcelWorksheet.WorksheetNode.OuterXml);

                    return localtempFile;
                }
                catch (Exception exception)
                {
                    // The notification values identify the process manager, the process ID, the
                    // event name, the error message, the audience and the user.
                    Dictionary<string, object> additionalReplacementValues = new Dictionary<string, object>() {
                    { "processManager", processManager },
                    { "processID", processID },
                    { "eventName", "Audience Waterfall Report Failure"},
                    { "exceptionMessage", exception.Message},
                    { "audiencename", pibc.Audience.Name},
                    { "username", pibc.UserName}
                };
                    DataflowExecutionHelper.NewEventNotifications(connectionDetails.ConnectionStrings, additionalReplacementValues);
                    LoggerHelper.Log(string.Format("Error creating waterfall report for {0}", this.ProcessBlock.Name), TraceEventType.Error, "Business Error");
                    LoggerHelper.HandleException(exception, "Business Error");
                    // Returning null lets GenerateWaterfallReports continue with the remaining
                    // selections.
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(string.Format("Error creating waterfall report for {0}", this.ProcessBlock.Name), TraceEventType.Error, "Business Error");
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
