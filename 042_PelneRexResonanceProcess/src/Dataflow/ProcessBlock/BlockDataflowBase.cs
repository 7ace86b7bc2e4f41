/*
 * Models one node in a tree of dataflow blocks and decides, per node, which deduplication rule,
 * priority attribute and resolution (deduplication) key apply. Each setting can be overridden
 * locally; otherwise it is inherited by walking up through Parent, and the root falls back to the
 * DataflowTemplate returned by CampaignProcess. The resolved input and output key names are cached
 * in two string fields, and any change to a key override clears those caches and pushes a change
 * notice down to the children through RaiseResolutionKeyChangeEvent. Other recursive walks collect
 * output summaries, required input attributes and embedded dataflow IDs across the subtree.
 * Persistence registers the key override as a shared object, writes its index to XML and restores
 * it during load.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    public abstract class BlockDataflowBase : AudienceBlockBase, IBlockDataflow
    {
        /// <summary>
        /// Optional per-block resolution key; when null the block inherits its key from the parent
        /// or process. Read directly in several places so that deserialization and silent updates
        /// can bypass the public setter's side effects.
        /// </summary>
        DatabaseKey _resolutionKeyOverride = null;
        [SerializorProperty("dr")]
        public eDeduplicationRule DeduplicationRuleOverride
        {
            get
            {
                return _deduplicationRuleOverride;
            }
            set
            {
                // The equality check skips redundant change notices; every notice for this
                // property also re-runs validation through the RaisePropertyChanged override.
                if (value == _deduplicationRuleOverride)
                    return;
                _deduplicationRuleOverride = value;
                RaisePropertyChanged("DeduplicationRuleOverride");
            }
        }
        eDeduplicationRule _deduplicationRuleOverride;
        [SerializorProperty("dpf", IsDynamic = true)]
        public IAttribute DeduplicationPriorityFieldOverride
        {
            get
            {
                return _deduplicationPriorityFieldOverride;
            }
            set
            {
                if (value == _deduplicationPriorityFieldOverride)
                    return;
                _deduplicationPriorityFieldOverride = value;
                RaisePropertyChanged("DeduplicationPriorityFieldOverride");
            }
        }
        IAttribute _deduplicationPriorityFieldOverride = null;
        [SerializorProperty("dd")]
        public bool OverrideDefaultDedupeSettings
        {
            get
            {
                return _overrideDefaultDedupeSettings;
            }
            set
            {
                if (value == _overrideDefaultDedupeSettings)
                    return;
                _overrideDefaultDedupeSettings = value;
                RaisePropertyChanged("OverrideDefaultDedupeSettings");
            }
        }
        bool _overrideDefaultDedupeSettings = false;

        public abstract bool DedupeBeforeProcess();

        /// <summary>
        /// Resolves the effective rule from the first block, going upward, that has
        /// OverrideDefaultDedupeSettings on; the process rule applies only when no block in the
        /// chain overrides. A local NoDeduplication is mapped to Random, so a block-level override
        /// never turns deduplication off. Every ancestor is assumed to implement IBlockDataflow.
        /// </summary>
        public eDeduplicationRule GetBlockDeduplicationRule()
        {
            if (OverrideDefaultDedupeSettings)
            {
                switch (DeduplicationRuleOverride)
                {
                    case eDeduplicationRule.NoDeduplication:
                        return eDeduplicationRule.Random;
                    default:
                        return DeduplicationRuleOverride;
                }
            }
            if (Parent != null)
            {
                return ((IBlockDataflow)Parent).GetBlockDeduplicationRule();
            }
            return CampaignProcess.DeduplicationRule;
        }
        /// <summary>
        /// With the override switch on, the block's own priority field is returned even when it is
        /// null, and the parent and process values are not consulted.
        /// </summary>
        public IAttribute GetBlockDeduplicationPriorityAttribute()
        {
            if (OverrideDefaultDedupeSettings)
            {
                return DeduplicationPriorityFieldOverride;
            }
            if (Parent != null)
            {
                return ((IBlockDataflow)Parent).GetBlockDeduplicationPriorityAttribute();
            }
            return CampaignProcess.DeduplicationPriorityField;
        }
        protected BlockDataflowBase() : base()
        {
            // A new block's override rule starts as Random, so switching on
            // OverrideDefaultDedupeSettings without choosing a rule yields Random.
            this.DeduplicationRuleOverride = eDeduplicationRule.Random;
        }
        protected BlockDataflowBase(string blockName) : base(blockName)
        {
            this.DeduplicationRuleOverride = eDeduplicationRule.Random;
        }
        /// <summary>
        /// Clears this block's cached input key and, when the block has no key override of its own,
        /// its cached output key too, then repeats for every child. A block that keeps an override
        /// produces its own output key, so the notice stops there. During deserialization the whole
        /// step is skipped.
        /// </summary>
        public void RaiseResolutionKeyChangeEvent(bool resetResolutionKey)
        {
            if (IsDeserializing == true)
            {
                return;
            }
            // With resetResolutionKey set, an override is dropped when its column exists neither
            // in the process source table nor, case-insensitively, among the output key
            // attributes. Assigning null through the property also runs the setter's own
            // notification to the children.
            if (resetResolutionKey &&
                _resolutionKeyOverride != null &&
                CampaignProcess != null &&
                CampaignProcess.SourceTable.GetColumn(_resolutionKeyOverride.DatabaseColumnName) == null &&
                (CampaignProcess.OutputDefinition.KeyAttributes == null ||
                !CampaignProcess.OutputDefinition.KeyAttributes.Any(k => k.DatabaseColumnName != null && k.DatabaseColumnName.Equals(_resolutionKeyOverride.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))))
            {
                ResolutionKeyOverride = null;
            }

            _InputResolutionKey = null;
            RaisePropertyChanged("InputResolutionKey");
            // The output key is recomputed from the parent only when no override exists, so only
            // then is it stale and only then must children be told.
            if (_resolutionKeyOverride == null)
            {
                _OutputResolutionKey = null;
                RaisePropertyChanged(this, "OutputResolutionKey");
                if (Children != null)
                {
                    foreach (IBlock child in Children)
                    {
                        ((IBlockDataflow)child).RaiseResolutionKeyChangeEvent(resetResolutionKey);
                    }
                }
            }
        }
        string _InputResolutionKey = null;
        string _OutputResolutionKey = null;
        /// <summary>
        /// True only when this block and every descendant has _ExcludeAllPreviousOutputs set; a
        /// leaf block with the flag set returns true, and any descendant without it makes the whole
        /// answer false.
        /// </summary>
        public bool AreOutputsUniqueOnResolutionKey()
        {
            if (!this._ExcludeAllPreviousOutputs)
            {
                return false;
            }

            foreach (var child in this.Children)
            {
                if (!((IBlockDataflow)child).AreOutputsUniqueOnResolutionKey())
                {
                    return false;
                }
            }

            return true;
        }

        public DataflowTemplate CampaignProcess
        {
            get
            {
                // This is a direct cast, so a Process of another type throws, while a null Process
                // gives null.
                return (DataflowTemplate)Process;
            }
        }
        public DatabaseKey ResolutionKeyOverride
        {
            get
            {
                return _resolutionKeyOverride;
            }
            set
            {
                if (value == _resolutionKeyOverride)
                    return;
                _resolutionKeyOverride = value;
                RaisePropertyChanged("ResolutionKeyOverride");

                // The override counts as external when the column is missing from the output
                // resolution level's default table but is one of the output key attributes,
                // compared case-insensitively. If the process, the output definition or the
                // default table is null, the flag is false.
                IsExternalResolutionKeyOverride = _resolutionKeyOverride != null &&
                CampaignProcess?.OutputDefinition?.ResolutionLevel?.DefaultTable != null &&
                CampaignProcess?.OutputDefinition.ResolutionLevel.DefaultTable.GetColumn(_resolutionKeyOverride.DatabaseColumnName) == null &&
                (CampaignProcess?.OutputDefinition.KeyAttributes != null &&
                CampaignProcess?.OutputDefinition.KeyAttributes.Any(i => i.DatabaseColumnName != null && i.DatabaseColumnName.Equals(_resolutionKeyOverride.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)) == true);
                // A new override changes this block's output key, so the cache is cleared and
                // children are notified without resetting their own overrides.
                _OutputResolutionKey = null;
                RaisePropertyChanged(this, "OutputResolutionKey");
                if (Children != null)
                {
                    foreach (IBlock child in Children)
                    {
                        ((IBlockDataflow)child).RaiseResolutionKeyChangeEvent(false);
                    }
                }
            }
        }

        public bool IsExternalResolutionKeyOverride { get; set; }

        /// <summary>
        /// Order of precedence: an external override gives its raw column name; an internal
        /// override gives the key column of this block's resolution level; otherwise the parent is
        /// asked. At the root, an external process-level override wins, then the process default
        /// level's key column. Any exception is logged and rethrown with its original stack.
        /// </summary>
        public string GetDeduplicationKeyName()
        {
            try
            {

                if (ResolutionKeyOverride != null)
                {
                    if (IsExternalResolutionKeyOverride == true)
                    {
                        return _resolutionKeyOverride.DatabaseColumnName;
                    }
                    return GetBlockResolutionLevel().ResolutionKey.ColumnName;
                }
                if (Parent != null)
                {
                    return ((IBlockDataflow)Parent).GetDeduplicationKeyName();
                }
                if (CampaignProcess.IsExternalResolutionKeyOverride == true &&
                    CampaignProcess.ResolutionKeyOverride != null)
                {
                    return CampaignProcess.ResolutionKeyOverride.DatabaseColumnName;
                }
                return CampaignProcess.DefaultResolutionLevel.ResolutionKey.ColumnName;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Sets the override without raising ResolutionKeyOverride change or validation and without
        /// recomputing IsExternalResolutionKeyOverride. The output cache is still cleared and
        /// children still notified.
        /// </summary>
        internal void SilentSetResultionKeyOverride(PelneRex.Resonance.DatabaseObjects.DatabaseKey value)
        {
            if (value == _resolutionKeyOverride)
                return;
            _resolutionKeyOverride = value;
            _OutputResolutionKey = null;
            if (Children != null)
            {
                foreach (var child in Children)
                {
                    ((IBlockDataflow)child).RaiseResolutionKeyChangeEvent(false);
                }
            }
        }
        /// <summary>
        /// With an override, works on a copy of the output attribute group's resolution level, so
        /// the shared level is not modified. Example: if the override column is absent from the
        /// source table but the table has a primary key, the copy is keyed on that primary-key
        /// column with ResolutionDatabaseKey set to null, so OutputResolutionKey will then return
        /// null. With no primary key, the uncopied output level is returned.
        /// </summary>
        public ResolutionLevel GetBlockResolutionLevel()
        {
            if (this.ResolutionKeyOverride != null)
            {
                ResolutionLevel resOverride = CampaignProcess.OutputDefinition.OutputAttributeGroup.ResolutionLevel.Copy();
                if (CampaignProcess.SourceTable.GetColumn(_resolutionKeyOverride.DatabaseColumnName) == null)
                {
                    if (CampaignProcess.SourceTable.PrimaryKeyColumn != null)
                    {
                        resOverride.ResolutionDatabaseKey = null;
                        resOverride.ResolutionKey = CampaignProcess.SourceTable.PrimaryKeyColumn;
                        resOverride.Name = CampaignProcess.SourceTable.PrimaryKey;
                        return resOverride;
                    }
                    return CampaignProcess.OutputDefinition?.OutputAttributeGroup?.ResolutionLevel;
                }
                // The override column exists in the source table, so the copy simply takes the
                // override as its database key and name.
                resOverride.ResolutionDatabaseKey = _resolutionKeyOverride;
                resOverride.Name = _resolutionKeyOverride.Name;
                return resOverride;
            }
            else if (Parent != null)
            {
                return ((IBlockDataflow)Parent).GetBlockResolutionLevel();
            }
            return CampaignProcess.DefaultResolutionLevel;
        }

        /// <summary>
        /// Lazily cached; an empty string counts as not cached. The root reads the process default
        /// level's database key name, and any other block takes its parent's OutputResolutionKey,
        /// so the value flows down the tree until RaiseResolutionKeyChangeEvent clears it.
        /// </summary>
        public string InputResolutionKey
        {
            get
            {
                if (!String.IsNullOrEmpty(this._InputResolutionKey))
                {
                    return this._InputResolutionKey;
                }
                if (Parent == null)
                {
                    this._InputResolutionKey = CampaignProcess.DefaultResolutionLevel.ResolutionDatabaseKey.Name;
                }
                else
                {
                    this._InputResolutionKey = ((IBlockDataflow)Parent).OutputResolutionKey;
                }
                return this._InputResolutionKey;
            }
        }

        public Guid AudienceDatabaseID
        {
            get
            {
                // Blocks not yet attached to a process fall back to the main database.
                if (this.CampaignProcess == null)
                {
                    return DatabaseAdapterFactory.MainDatabaseID;
                }
                return this.CampaignProcess.AudienceDatabaseID;
            }
        }

        /// <summary>
        /// Subclasses may point a block at a different database collection; IsAuxBlock reports
        /// whether the result differs from the audience database.
        /// </summary>
        public virtual Guid BlockDatabaseCollectionID
        {
            get
            {
                return this.AudienceDatabaseID;
            }
        }

        public bool IsAuxBlock {
            get
            {
                return this.AudienceDatabaseID != this.BlockDatabaseCollectionID;
            }
        }

        public string OutputResolutionKey
        {
            get
            {
                // A null result is never cached, so while the resolution level or its database key
                // is null the lookup is repeated on every read.
                if (!String.IsNullOrEmpty(this._OutputResolutionKey))
                {
                    return this._OutputResolutionKey;
                }
                ResolutionLevel resolutionLevel = this.GetBlockResolutionLevel();
                if (resolutionLevel == null)
                {
                    return null;
                }
                if (resolutionLevel.ResolutionDatabaseKey == null)
                {
                    return null;
                }
                this._OutputResolutionKey = resolutionLevel.ResolutionDatabaseKey.Name;
                return this._OutputResolutionKey;
            }
        }

        /// <summary>
        /// Makes sure each end output carries a sample-name metadata override equal to its
        /// SampleName before it is collected. A missing override is added silently; an existing one
        /// is overwritten only when its value differs.
        /// </summary>
        protected override void GetEndOutputs_Add(ObservableCollection<IBlockOutput> endSamples, IBlockOutput csd)
        {
            var CF = (DataflowTemplate)Process;
            if (csd.MetadataOverides.Item(CF.OutputDefinition.SampleNameField) == null)
            {
                csd.SilentAddOverride(new MetaItemBasic(CF.OutputDefinition.SampleNameField, csd.SampleName, ColumnDataType.String) { DBFieldName = CF.OutputDefinition.SampleNameField });
            }
            else if ((string)csd.MetadataOverides.Item(CF.OutputDefinition.SampleNameField).Value != csd.SampleName)
            {
                csd.MetadataOverides.Item(CF.OutputDefinition.SampleNameField).Value = csd.SampleName;
            }
            endSamples.Add(csd);
        }
        /// <summary>
        /// Adds one summary per output of this block, then recurses, so summaries appear in
        /// pre-order, parent block before its children. Outputs of a block with no children are
        /// always final.
        /// </summary>
        public override void BuildOutputSummary(List<DataflowOutputSummary> outputSummaries)
        {
            try
            {
                foreach (IBlockOutput csd in BlockOutputs)
                {
                    bool containsFinal = true;
                    if (Children.Count > 0)
                    {
                        // A single output on a block with children is taken to feed those children
                        // and is not marked final.
                        if (BlockOutputs.Count == 1)
                        {
                            containsFinal = false;
                        }
                        else if (BlockOutputs.Count > 1)
                        {
                            foreach (var b in Children)
                            {
                                if (((IBlockDataflow)b).BlockInput.SampleName == csd.SampleName)
                                {
                                    //this output was dummied to provide input to a branch
                                    //don't show it in the output summaries - it is not a final output
                                    containsFinal = false;
                                    break;
                                }
                            }
                        }
                    }
                    // The block's own input travels with each summary, whatever the containsFinal
                    // value.
                    outputSummaries.Add(new DataflowOutputSummary(csd, containsFinal, BlockInput));
                }

                foreach (var block in Children)
                {
                    ((IBlockDataflow)block).BuildOutputSummary(outputSummaries);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error"); throw;
            }
        }
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                base.UpdateFromSessionObjects(cloud);
                // Replaces the override with the session's updated instance silently, so this path
                // raises no property-change or validation events and leaves the external flag as
                // it was.
                SilentSetResultionKeyOverride((DatabaseKey)cloud.GetUpdate(ResolutionKeyOverride));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error"); throw;
            }
        }

        /// <summary>
        /// Default for blocks that need no extra input attributes; subclasses return the attributes
        /// they read, given the join list and whether only local attributes are wanted.
        /// </summary>
        public virtual List<IAttribute> GetRequiredInputAttributes(TableJoinList joins, bool localOnly)
        {
            // default - do nothing
            return new List<IAttribute>();
        }
        /// <summary>
        /// Accumulates, across the whole subtree, the attributes that must be present in the input,
        /// adding each only when the group has no attribute with the same database name. The
        /// block's priority field is added only when the block overrides deduplication with a
        /// priority-based rule and the field lives in the audience database.
        /// </summary>
        public void GetCumulativeInputAttributes(ref AttributeGroup AG, IQueryGenerator QG)
        {
            try
            {
                if (OverrideDefaultDedupeSettings == true)
                {
                    if (DeduplicationRuleOverride == eDeduplicationRule.AscendingPriorityField ||
                        DeduplicationRuleOverride == eDeduplicationRule.DescendingPriorityField)
                    {
                        if (DeduplicationPriorityFieldOverride != null && IsLocalAttribute(DeduplicationPriorityFieldOverride) && !AG.ContainsAttributeWithDatabaseName(DeduplicationPriorityFieldOverride, QG))
                        {
                            AG.Add(DeduplicationPriorityFieldOverride);
                        }
                    }
                }
                // localOnly is passed as true, so subclasses are asked only for attributes from
                // the block's own database.
                foreach (var a in GetRequiredInputAttributes(QG.JoinList, true))
                {
                    if (!AG.ContainsAttributeWithDatabaseName(a, QG))
                    {
                        AG.Add(a);
                    }
                }
                foreach (var block in Children)
                {
                    ((IBlockDataflow)block).GetCumulativeInputAttributes(ref AG, QG);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error"); throw;
            }
        }

        /// <summary>
        /// An attribute is local when it is non-null, is not a parameter bound to both a document
        /// definition ID and a non-blank document path, and either names no database or names the
        /// audience database. Example: an attribute whose DatabaseID equals AudienceDatabaseID is
        /// local; one with a different DatabaseID is not.
        /// </summary>
        public bool IsLocalAttribute(IAttribute attribute)
        {
            if (attribute == null)
            {
                return false;
            }
            if (attribute is AttributeParameter)
            {
                if ((attribute as AttributeParameter).DocumentDefinitionID.HasValue == true &&
                    string.IsNullOrWhiteSpace((attribute as AttributeParameter).DocumentPath) == false)
                {
                    return false;
                }
            }
            if (attribute.DatabaseID.HasValue == true)
            {
                return attribute.DatabaseID.Value == AudienceDatabaseID;
            }
            return true;
        }

        /////////////////////////////////
        // CONTACT HISTORY OUTPUTS

        public virtual List<string> GetAdditionalContactHistoryOutputFields()
        {
            // The base behaviour only delegates upward; the root returns an empty list, so extra
            // contact history fields appear only where some block in the chain overrides this
            // method.
            try
            {
                if (Parent == null)
                {
                    return new List<string>();
                }
                else
                {
                    return ((IBlockDataflow)Parent).GetAdditionalContactHistoryOutputFields();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error"); throw;
            }
        }

        /////////////////////////////////

        public virtual void GetEmbeddedDataflowIDs(List<string> embeddedDataflowIDs)
        {
            // The base block contributes no IDs of its own and only recurses into its children;
            // subclasses that embed a dataflow add to the shared list.
            foreach (var child in Children)
            {
                ((IBlockDataflow)child).GetEmbeddedDataflowIDs(embeddedDataflowIDs);
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base issues; the deduplication checks below are skipped when
                // there is no process or output definition.
                var list = base.ValidationIssues;
                if (CampaignProcess == null ||
                    CampaignProcess.OutputDefinition == null)
                {
                    return list;
                }

                string blockName = Name;
                if (String.IsNullOrEmpty(Name))
                {
                    blockName = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }

                // Priority-based override rules need a priority attribute. It is rejected when it
                // is unsupported by the data sampler or database queries, or is of DateTime or
                // Integer type, and it must not be the same column as the resolution key.
                if (OverrideDefaultDedupeSettings)
                {
                    if (DeduplicationRuleOverride == eDeduplicationRule.AscendingPriorityField ||
                        DeduplicationRuleOverride == eDeduplicationRule.DescendingPriorityField)
                    {
                        if (DeduplicationPriorityFieldOverride == null)
                        {
                            list.Add(ValidationIssue.NoSamplingOrderAttributeHasBeenConfiguredForDeduplication(blockName));
                        }
                        else if (!DeduplicationPriorityFieldOverride.IsSupportedInDataSampler ||
                            DeduplicationPriorityFieldOverride.DataType == ColumnDataType.DateTime ||
                            DeduplicationPriorityFieldOverride.DataType == ColumnDataType.Integer ||
                            DeduplicationPriorityFieldOverride.IsSupportedInDatabaseQueries == false)
                        {
                            list.Add(ValidationIssue.TheSamplingOrderAttributeIsOfAnInvalidType(blockName));
                        }
                        else if (DeduplicationPriorityFieldOverride.DatabaseColumnName == this.GetBlockResolutionLevel().ResolutionKey.ColumnName)
                        {
                            list.Add(ValidationIssue.TheSamplingOrderAttributeIsTheSameAsTheDeduplicationKey(blockName));
                        }
                    }
                }
                // The rule is resolved before the checks, but it is only used when the block
                // inherits its deduplication settings.
                if (ResolutionKeyOverride != null)
                {
                    var deduplicationRule = GetBlockDeduplicationRule();
                    // The key override must match an output key attribute, compared
                    // case-insensitively through ToLower; a null key attribute list fails the
                    // check.
                    if (this.Process != null && this.Process is DataflowTemplate && ((DataflowTemplate)this.Process).OutputDefinition != null &&
                        (((DataflowTemplate)this.Process).OutputDefinition.KeyAttributes == null ||
                        ((DataflowTemplate)this.Process).OutputDefinition.KeyAttributes.Where(attr => attr.DatabaseColumnName != null && attr.DatabaseColumnName.ToLower() == ResolutionKeyOverride.DatabaseColumnName.ToLower()).Any() == false))
                    {
                        list.Add(ValidationIssue.TheDeduplicationKeyOverrideIsNotSetUpInTheAudienceDefinition(blockName));
                    }
                    else if (!OverrideDefaultDedupeSettings)
                    {
                        if (deduplicationRule == eDeduplicationRule.AscendingPriorityField ||
                        deduplicationRule == eDeduplicationRule.DescendingPriorityField)
                        {
                            // With inherited priority-based rules, the inherited priority
                            // attribute is compared with the override column by exact,
                            // case-sensitive equality.
                            if (this.GetBlockDeduplicationPriorityAttribute() != null &&
                                this.GetBlockDeduplicationPriorityAttribute().DatabaseColumnName == ResolutionKeyOverride.DatabaseColumnName)
                            {
                                list.Add(ValidationIssue.ThePriorityAttributeIsTheSameAsTheDeduplicationKey(blockName));
                            }
                        }
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Changes to the four deduplication and key settings re-trigger validation because
        /// ValidationIssues depends on them; other property changes only raise the event.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            if (propertyName == nameof(OverrideDefaultDedupeSettings) ||
                propertyName == nameof(DeduplicationPriorityFieldOverride) ||
                propertyName == nameof(DeduplicationRuleOverride) ||
                propertyName == nameof(ResolutionKeyOverride))
            {
                this.ValidationStateChanged();
            }
        }

        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            base.GetSharedObjects(objects, param, isTopObject);
            // The key override and its own shared objects are registered in the shared list, so
            // GetBaseXML can write the override's index and loading can resolve that index back to
            // the same instance.
            if (_resolutionKeyOverride != null)
            {
                ResolutionKeyOverride.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                objects.AddObject(_resolutionKeyOverride, new Dictionary<string, object>(), false);
            }
        }

        protected override XElement GetBaseXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects, out bool canContinue)
        {
            canContinue = true;
            try
            {
                var elemRoot = base.GetBaseXML(param, SharedObjects, out canContinue);
                // If the base serializer signals it cannot continue, the partial element is
                // returned without the key attributes.
                if (canContinue == false)
                {
                    return elemRoot;
                }

                // The external flag is always written; the override index is written only when an
                // override exists, so a missing rko attribute on load means no override.
                elemRoot.SetAttributeValue("xrko", IsExternalResolutionKeyOverride.ToString());
                if (_resolutionKeyOverride != null)
                {
                    elemRoot.SetAttributeValue("rko", _SharedObjects.GetIndex(_resolutionKeyOverride).ToString());
                }
                return elemRoot;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error"); throw;
            }
        }

        protected override void LoadPriorToChildren(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                base.LoadPriorToChildren(elemRoot, param, SharedObjects);
                bool res;
                // Defaults to false, so a missing or unparseable xrko attribute marks the override
                // as internal.
                IsExternalResolutionKeyOverride = false;
                if (elemRoot.Attribute("xrko") != null && bool.TryParse(elemRoot.Attribute("xrko").Value, out res))
                {
                    IsExternalResolutionKeyOverride = res;
                }
                if (elemRoot.Attribute("rko") != null)
                {
                    // The field is set directly, bypassing the setter, so loading neither
                    // recomputes the external flag nor notifies children.
                    _resolutionKeyOverride = (DatabaseKey)(_SharedObjects.GetObject(Convert.ToInt32(elemRoot.Attribute("rko").Value)));
                    // An internal override whose column is missing from the source table gets an
                    // Integer column added. Later lookups such as GetBlockResolutionLevel and the
                    // reset check in RaiseResolutionKeyChangeEvent then find the column instead of
                    // falling back or dropping the override.
                    if (this.ResolutionKeyOverride != null && !IsExternalResolutionKeyOverride)
                    {
                        if (((DataflowTemplate)this.Process).SourceTable.GetColumn(this.ResolutionKeyOverride.DatabaseColumnName) == null)
                        {
                            ((DataflowTemplate)this.Process).SourceTable.AddColumn(this.ResolutionKeyOverride.DatabaseColumnName, ColumnDataType.Integer, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error"); throw;
            }
        }
    }
}
