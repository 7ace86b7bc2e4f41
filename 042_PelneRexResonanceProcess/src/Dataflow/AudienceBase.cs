/*
 * Provides shared behaviour for audience dataflow processes. It layers a collection of metadata
 * overrides on the audience definition's default metadata, and a second collection of rule
 * metadata overrides on the embedded rule parameters. Members that deal with outputs first build
 * an output hierarchy from the initial process block under a throwaway "TopNode" BlockOutput, then
 * read end outputs, summaries or sample names from it. Changes in either override collection mark
 * the process as edited and trigger validation again. Validation combines the base issues,
 * duplicate output names and required metadata checks, and PropertiesXML writes the metadata
 * overrides to XML and reads them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using System.ComponentModel;
using PelneRex.Shared.Personalization;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared.Storage;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.Process.Triggers;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using PelneRex.Shared.Configuration;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Parameter;

namespace PelneRex.Resonance.Process.Dataflow
{
    public abstract class AudienceBase : ProcessBase, IAudience
    {
        /// <summary>
        /// Subscribes to the first metadata override collection's events directly. The rule
        /// overrides go through their property setter instead, and that setter hooks child edit and
        /// validation monitoring plus CollectionChanged.
        /// </summary>
        protected AudienceBase()
        {

            MetadataOverides = new MetaItems();
            MetadataOverides.CollectionChanged += MetadataOverides_CollectionChanged;
            MetadataOverides.OnEdit += MetadataOverides_OnEdit;
            MetadataOverides.PropertyChanged += MetadataOverides_PropertyChanged;

            RuleMetadataOverrides = new MetaItems()
            {
                MatchOverridesOnID = true,
            };
        }

        /// <summary>
        /// Only a change to the collection's ValidationIssues property triggers validation again;
        /// any other property change on the overrides is ignored here.
        /// </summary>
        void MetadataOverides_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ValidationIssues")
            {
                this.ValidationStateChanged();
            }
        }

        void MetadataOverides_OnEdit(object sender, EventArgs e)
        {
            this.PropogateEditStatus();
        }

        /// <summary>
        /// Adding or removing an override both marks the process as edited and refreshes
        /// validation, because required-field issues depend on which overrides are present.
        /// </summary>
        void MetadataOverides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        protected MetaItems _MetadataOverides;
        public MetaItems MetadataOverides
        {
            get
            {
                return _MetadataOverides;
            }
            set
            {
                // Assigning the instance already held returns early and raises no PropertyChanged
                // notification.
                if (value == _MetadataOverides) return;
                if (_MetadataOverides != value)
                {
                    _MetadataOverides = value;

                    RaisePropertyChanged("MetadataOverides");
                }
            }
        }

        /// <summary>
        /// After the base status, the status is pushed into the metadata overrides, so the
        /// overrides are marked together with the process; the null guard covers a null assigned
        /// through the setter.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            if (_MetadataOverides != null)
            {
                _MetadataOverides.PropogateSaveStatus();
            }
        }

        private bool _IsValidOverride = false;
        /// <summary>
        /// When true, both ValidationIssues and NonMetaValidationIssues return an empty list and
        /// skip every check.
        /// </summary>
        [SerializorProperty("iVO")]
        public bool IsValidOverride
        {
            get
            {
                return _IsValidOverride;
            }
            set
            {
                if (_IsValidOverride == value) return;
                _IsValidOverride = value;

                RaisePropertyChanged("IsValidOverride");
            }
        }

        private string _InstanceVersion;
        [SerializorProperty("iVrs")]
        public string InstanceVersion
        {
            get
            {
                return _InstanceVersion;
            }
            set
            {
                if (_InstanceVersion == value) return;
                _InstanceVersion = value;

                RaisePropertyChanged("InstanceVersion");
            }
        }

        /// <summary>
        /// Starts from the base lists and appends the definition's lists, skipping any already
        /// present so each list appears once; with no definition, only the base lists are returned.
        /// </summary>
        public override List<ICustomList> GetManagedListsForRefresh()
        {
            var tables = base.GetManagedListsForRefresh();

            // Add default metadata as well.
            if (AudienceDefinition != null)
            {
                foreach (var i in AudienceDefinition.GetManagedListsForRefresh())
                {
                    if (!tables.Contains(i))
                    {
                        tables.Add(i);
                    }
                }
            }

            return tables;
        }

        /// <summary>
        /// Each call builds a new hierarchy under a throwaway "TopNode" and asks that hierarchy
        /// whether the name is in use. If the initial block is missing or is not an IAudienceBlock,
        /// the call fails, and the exception is logged and rethrown.
        /// </summary>
        public bool IsSampleNameUnique(string SampleName)
        {
            try
            {
                BlockOutput top = new BlockOutput("TopNode", null);
                ((IAudienceBlock)IntialProcessBlock).BuildOutputHierarchy(top, top);

                return top.IsSampleNameUnique(SampleName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each read calls Copy on the definition's default metadata and applies MetadataOverides
        /// to that result, so every caller gets a newly built collection. A null definition throws,
        /// and the exception is logged and rethrown.
        /// </summary>
        public MetaItems MetaData
        {
            get
            {
                try
                {
                    return AudienceDefinition.DefaultMetadata
                                             .Copy()
                                             .AddOverrides(MetadataOverides);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        private PagePartContainer _VisualizationWidget;
        /// <summary>
        /// Stored under the dynamic serializer key "ppco"; the getter returns it as is.
        /// </summary>
        [SerializorProperty("ppco", IsDynamic = true)]
        public PagePartContainer VisualizationWidgetOverride
        {
            get { return _VisualizationWidget; }
            set
            {
                if (_VisualizationWidget == value) return;
                _VisualizationWidget = value;

                RaisePropertyChanged("VisualizationWidgetOverride");
            }
        }

        /// <summary>
        /// Every read rebuilds the hierarchy and collects only the end outputs, so callers should
        /// cache the result rather than read the property repeatedly.
        /// </summary>
        public ObservableCollection<IBlockOutput> ProcessOutputs
        {
            get
            {
                // The persistence state is captured before the hierarchy is built. Afterwards it
                // is either written back or, for an Added process, replaced by propagating save
                // status, so any state the build leaves behind is undone.
                var oldState = PersistanceState;
                try
                {
                    ObservableCollection<IBlockOutput> list = new ObservableCollection<IBlockOutput>();

                    if (IntialProcessBlock != null)
                    {
                        IAudienceBlock block = (IAudienceBlock)IntialProcessBlock;
                        BlockOutput parent = new BlockOutput("TopNode", null);
                        block.BuildOutputHierarchy(parent, parent);
                        block.GetEndOutputs(list);
                    }
                    // A process still in Added state is not forced back to Added. Save status is
                    // pushed through it and its metadata overrides, as in PropogateSaveStatus.
                    if (oldState == ePersistanceState.Added)
                    {
                        this.PropogateSaveStatus();
                    }
                    else
                    {
                        this.PersistanceState = oldState;
                    }

                    return list;
                }
                catch (Exception)
                {
                    // On failure the captured state is restored before rethrowing; unlike
                    // GetOutputSummaryList, nothing is logged here.
                    this.PersistanceState = oldState;
                    throw;
                }
            }
        }

        public bool HasMultipleOutputs
        {
            get
            {
                // This reads ProcessOutputs, so the full hierarchy build and state restore run on
                // each check.
                return this.ProcessOutputs.Count > 1;
            }
        }

        /// <summary>
        /// Follows the same capture-and-restore persistence pattern as ProcessOutputs, but fills
        /// summary rows through BuildOutputSummary instead of collecting end outputs.
        /// </summary>
        public List<DataflowOutputSummary> GetOutputSummaryList()
        {
            var oldState = PersistanceState;
            try
            {
                List<DataflowOutputSummary> results = new List<DataflowOutputSummary>();

                if (IntialProcessBlock != null)
                {
                    IAudienceBlock block = (IAudienceBlock)IntialProcessBlock;
                    BlockOutput parent = new BlockOutput("TopNode", null);
                    block.BuildOutputHierarchy(parent, parent);
                    block.BuildOutputSummary(results);
                }
                if (oldState == ePersistanceState.Added)
                {
                    this.PropogateSaveStatus();
                }
                else
                {
                    this.PersistanceState = oldState;
                }
                return results;
            }
            catch (Exception ex)
            {
                this.PersistanceState = oldState;
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public ObservableCollection<IBlockOutput> OutputMetaData
        {
            get
            {
                ObservableCollection<IBlockOutput> procOutputs = this.ProcessOutputs;
                ObservableCollection<IBlockOutput> results = new ObservableCollection<IBlockOutput>();

                // MetaData is read inside the loop, so each output's overrides are applied to a
                // newly built default collection rather than to one shared across outputs.
                foreach (IBlockOutput procOutput in procOutputs)
                {
                    MetaItems updateOverides = new MetaItems();
                    // Starts from an empty collection that the output fills with its cumulative
                    // overrides.
                    procOutput.CumulateMetaOverrides(ref updateOverides);
                    MetaItems updated = MetaData.AddOverrides(updateOverides);
                    // The returned items are new BlockOutput objects that carry only the sample
                    // name, the merged metadata and the output ID, not the original outputs.
                    BlockOutput outputData = new BlockOutput(procOutput.SampleName, null);
                    outputData.MetadataOverides = updated;
                    outputData.OutputID = procOutput.OutputID;
                    results.Add(outputData);
                }
                return results;
            }
        }

        /// <summary>
        /// Gathers, for each metadata name, the distinct values it takes across all end outputs.
        /// For example, with three outputs whose Region is "North", "North" and "South", the result
        /// is one Region input with values North and South.
        /// </summary>
        public ObservableCollection<Interactions.Workflow.MetadataInput> MetadataOutputs
        {
            get
            {
                ObservableCollection<Interactions.Workflow.MetadataInput> results = new ObservableCollection<Interactions.Workflow.MetadataInput>();
                Dictionary<string, ObservableCollection<string>> values = new Dictionary<string, ObservableCollection<string>>();

                foreach (IBlockOutput procOutput in this.ProcessOutputs)
                {
                    MetaItems updateOverides = new MetaItems();
                    procOutput.CumulateMetaOverrides(ref updateOverides);
                    MetaItems updated = MetaData.AddOverrides(updateOverides);

                    foreach (IMetaItem item in updated)
                    {
                        // A null value becomes the empty string, so null and "" count as the same
                        // distinct value.
                        string value = string.Empty;
                        if (item.Value != null)
                        {
                            value = item.Value.ToString();
                        }

                        if (values.ContainsKey(item.Name))
                        {
                            if (!values[item.Name].Contains(value))
                            {
                                values[item.Name].Add(value);
                            }
                        }
                        else
                        {
                            values.Add(item.Name, new ObservableCollection<string>() { value });
                        }

                    }
                }

                foreach (var item in values)
                {
                    results.Add(new Interactions.Workflow.MetadataInput(item.Key)
                    {
                        Values = item.Value,
                    });
                }


                return results;
            }
        }

        public override void ProcessOutputsChanged()
        {
            // Only raises the notification; the outputs themselves are recomputed on the next read
            // of ProcessOutputs.
            RaisePropertyChanged("ProcessOutputs");
        }

        public IBlockOutput GetProcesOutput(System.Guid blockID, string SampleName)
        {
            // The block is found by ID among the child blocks and cast to IAudienceBlock before
            // its outputs are searched by sample name.
            IAudienceBlock block = (IAudienceBlock)GetChildBlock(blockID);

            // should never be null as we are looking for a value which has been returned by a service to execute or an end point.
            return block.BlockOutputs.GetCampaignSampleDefinition(SampleName);
        }

        public WorkflowAssociation GetDataflowAssociation(DataflowSampleParameters sampleParameters)
        {
            // Delegates with an empty visualization metadata list.
            return this.GetDataflowAssociation(sampleParameters, new List<VizMeta>());
        }

        public WorkflowAssociation GetDataflowAssociation(DataflowSampleParameters sampleParameters, List<VizMeta> visualizationMeta)
        {
            // A process without a version control ID cannot be run and throws a user-facing
            // exception.
            if (this.VersionControlID == null)
            {
                throw DataflowUserException.AudienceMustSavedBeforeExecuting();
            }
            // The workflow and its single activity share the process's version control ID and
            // name. Both are flagged as tests, and the activity carries this process as its
            // dataflow template.
            WorkflowAssociation workflow = new WorkflowAssociation
            {
                ID = this.VersionControlID.Value,
                Name = this.Name,
                IsTest = true,
            };
            workflow.Workflow.AddActivity(new BatchDataflowActivity()
            {
                ID = this.VersionControlID.Value,
                Name = this.Name,
                DataflowTemplate = this,
                IsTest = true,
                SampleParameters = sampleParameters,
                VisualizationMeta = visualizationMeta,
            });
            // A manual trigger is attached, so the workflow does not start by itself.
            workflow.Trigger = new TriggerManual();
            return workflow;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                if (IsValidOverride)
                {
                    return new List<string>(); 
                }
                // Starts from the base and duplicate-name issues, then adds required-metadata
                // checks for each end output and finally the override collection's own issues.
                List<string> issues = NonMetaValidationIssues;
                string name = this.Name;
                // An unnamed process is reported as the unnamed string followed by its process
                // type.
                if (String.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedString + this.ProcessType;
                }

                if (IntialProcessBlock != null)
                {
                    ObservableCollection<IBlockOutput> outputs = new ObservableCollection<IBlockOutput>();
                    ((IAudienceBlock)IntialProcessBlock).GetEndOutputs(outputs);
                    foreach (IBlockOutput output in outputs)
                    {
                        MetaItems updateOverides = new MetaItems();
                        output.CumulateMetaOverrides(ref updateOverides);

                        // A required item fails when its value is null or is a string that is
                        // empty or only whitespace. For example, a required field holding "  " on
                        // output "A" gives one issue naming the process, the field and "A".
                        // Required non-string values that are not null are never flagged.
                        foreach (var input in output.MetaData)
                        {
                            if (input.IsRequired && input.Value is string && String.IsNullOrWhiteSpace((string)input.Value))
                            {
                                issues.Add(ValidationIssue.TheMetadataFieldMustBeProvidedWithAValueForOutput(name, input.Name, output.SampleName));
                            }
                            else if (input.IsRequired && input.Value == null)
                            {
                                issues.Add(ValidationIssue.TheMetadataFieldMustBeProvidedWithAValueForOutput(name, input.Name, output.SampleName));
                            }
                        }
                    }
                }
                // Issues raised by the override collection itself are appended after the
                // per-output checks.
                issues.AddRange(_MetadataOverides.ValidationIssues);
                return issues;
            }
        }

        /// <summary>
        /// Holds the checks that do not involve metadata: the base process issues plus a duplicate
        /// output name check across the block tree.
        /// </summary>
        public virtual List<string> NonMetaValidationIssues
        {
            get
            {
                if (IsValidOverride)
                {
                    return new List<string>();
                }
                List<string> issues = base.ValidationIssues; string name = this.Name;
                if (String.IsNullOrEmpty(name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedString + this.ProcessType;
                }

                if (IntialProcessBlock != null)
                {
                    List<string> duplicateList = new List<string>();
                    String duplicateOutput;
                    // At most one issue is added, naming the single duplicate returned through the
                    // out parameter, even when several names repeat.
                    if (!((IAudienceBlock)IntialProcessBlock).HasUniqueOutputNames(ref duplicateList,out duplicateOutput))
                    {
                        issues.Add(ValidationIssue.DuplicateOutputNamesFoundInTheAudience(name, duplicateOutput));
                    }

                }

                return issues;
            }
        }

        /// <summary>
        /// Updates the base first and then the metadata overrides; exceptions are logged and
        /// rethrown.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                base.UpdateFromSessionObjects(cloud);

                if (_MetadataOverides != null)
                {
                    _MetadataOverides.UpdateFromSessionObjects(cloud);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public bool HasRuleMetaData
        {
            get
            {
                // This is true when any embedded rule parameter exists, even one that is not an
                // IMetaItem and so never appears in BaseRuleMetadata.
                return this.EmbeddedRuleParameters.Any();
            }
        }

        /// <summary>
        /// Each read builds a new detached collection holding only the embedded rule parameters
        /// that implement IMetaItem.
        /// </summary>
        public MetaItems BaseRuleMetadata
        {
            get
            {
                MetaItems items = MetaItems.CreateDetached(true);

                foreach (var param in this.EmbeddedRuleParameters)
                {
                    if (param is IMetaItem)
                    {
                        items.Add(param as IMetaItem, true);
                    }
                }

                return items;
            }
        }

        /// <summary>
        /// Same as BaseRuleMetadata, except that workflow start time items are left out.
        /// </summary>
        public MetaItems BaseRuleMetadataEditable
        {
            get
            {
                MetaItems items = MetaItems.CreateDetached(true);

                foreach (var param in this.EmbeddedRuleParameters)
                {
                    if (param is IMetaItem && !(param is MetaItemWorkflowStartTime))
                    {
                        items.Add(param as IMetaItem, true);
                    }
                }

                return items;
            }
        }

        private MetaItems _RuleMetadataOverrides;
        /// <summary>
        /// PropogateSaveStatus is set on the serializer attribute for this property.
        /// </summary>
        [SerializorProperty("rMDO", PropogateSaveStatus = true)]
        public MetaItems RuleMetadataOverrides
        {
            get { return _RuleMetadataOverrides; }
            set
            {
                // The old collection is unhooked before the new one is hooked, so only the current
                // collection drives edit and validation notifications.
                if (_RuleMetadataOverrides == value) return;
                if (_RuleMetadataOverrides != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                    this.UnmonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                    _RuleMetadataOverrides.CollectionChanged -= _RuleMetadataOverrides_CollectionChanged;
                }
                _RuleMetadataOverrides = value;
                if (_RuleMetadataOverrides != null)
                {
                    this.MonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                    this.MonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                    _RuleMetadataOverrides.CollectionChanged += _RuleMetadataOverrides_CollectionChanged;
                }

                RaisePropertyChanged("RuleMetadataOverrides");
            }
        }

        void _RuleMetadataOverrides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Performs the same unhook and rehook as the setter, but has no same-instance check and
        /// raises the notification through the overload with a false flag. Passing the current
        /// collection again therefore unhooks and rehooks it.
        /// </summary>
        public void SilentSetRuleMetadataOverrides(MetaItems overrides)
        {
            if (_RuleMetadataOverrides != null)
            {
                this.UnmonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                this.UnmonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                _RuleMetadataOverrides.CollectionChanged -= _RuleMetadataOverrides_CollectionChanged;
            }
            _RuleMetadataOverrides = overrides;
            if (_RuleMetadataOverrides != null)
            {
                this.MonitorChildObjectEditStatusEvents(_RuleMetadataOverrides);
                this.MonitorChildObjectValidationStatusEvents(_RuleMetadataOverrides);
                _RuleMetadataOverrides.CollectionChanged += _RuleMetadataOverrides_CollectionChanged;
            }
            RaisePropertyChanged(this, "RuleMetadataOverrides", false);
        }


        public MetaItems RuleMetaData
        {
            get
            {
                try
                {
                    // BaseRuleMetadata is newly built on each read, so the overrides are applied
                    // through CopyUpdateOverrides on a collection owned by this call.
                    MetaItems baseOverrides = BaseRuleMetadata;
                    if (baseOverrides == null)
                        return null;

                    // The result is cast with "as", so a return value that is not a MetaItems
                    // comes back as null.
                    return baseOverrides.CopyUpdateOverrides(_RuleMetadataOverrides) as MetaItems;
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        public override void ResetID()
        {
            // The base ID is reset first; the output IDs of each initial block follow.
            base.ResetID();
            try
            {
                if (IntialProcessBlocks != null)
                {
                    // One mapping dictionary is passed to every initial block, so old-to-new IDs
                    // recorded by one block are visible to the blocks processed after it.
                    Dictionary<Guid, Guid> newGuidMappings = new Dictionary<Guid, Guid>();
                    foreach (IBlock blocks in IntialProcessBlocks)
                    {
                        ((IAudienceBlock)blocks).ResetOutputIds(newGuidMappings);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other members, failures here are only logged, not rethrown, so the
                // base ID reset stays in effect even when output ID resets fail.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                XElement element = base.PropertiesXML;

                // Each override becomes an "m" element with its name in "n" and, where written,
                // its value in "v".
                foreach (IMetaItem metaItem in MetadataOverides)
                {
                    XElement metaTemplate = new XElement("m");
                    metaTemplate.SetAttributeValue("n", metaItem.Name);
                    try
                    {
                        // An empty string value is written without a "v" attribute; on load, a
                        // missing "v" is replaced by GetMetaOverrideBlankValue.
                        if (!(metaItem.Value is string) || !String.IsNullOrEmpty((string)metaItem.Value))
                        {
                            SerializationHelper.SerializeValue(
                                metaTemplate, 
                                metaItem.Value, 
                                DataflowTemplate.GetMetaPropertyType(metaItem.DataType),
                                "v",
                                false, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If serialization fails, the error is logged and the element is still
                        // added with only its name.
                        LoggerHelper.HandleException(ex, "Business Error");
                    }

                    element.Add(metaTemplate);
                }
                return element;
            }
            set
            {
                base.PropertiesXML = value;
                // Loading replaces all current overrides. The cleared collection raises
                // CollectionChanged, which marks the process as edited and triggers validation.
                MetadataOverides.Clear();
                foreach (var metaOverrideKey in value.Elements("m"))
                {
                    // Only names found in the definition's default metadata are kept, so saved
                    // overrides for unknown names are dropped silently.
                    if (this.AudienceDefinition.DefaultMetadata.Item(metaOverrideKey.Attribute("n").Value) != null)
                    {
                        // The override starts as a Copy of the matching default item, so its data
                        // type and other settings come from the definition and only the value
                        // comes from the XML.
                        IMetaItem metaOverride = this.AudienceDefinition.DefaultMetadata.Item(metaOverrideKey.Attribute("n").Value).Copy();
                        try
                        {
                            if (metaOverrideKey.Attribute("v") == null)
                            {
                                metaOverride.Value = DataflowTemplate.GetMetaOverrideBlankValue(metaOverride);
                            }
                            else
                            {
                                metaOverride.Value = SerializationHelper.DeserializeValue(metaOverrideKey, DataflowTemplate.GetMetaPropertyType(metaOverride.DataType), "v");
                            }
                        }
                        catch (Exception ex)
                        {
                            // If deserialization fails, the override is still added, keeping the
                            // value copied from the default item.
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                        MetadataOverides.Add(metaOverride);
                    }
                }
            }
        }

        public abstract Guid AudienceDatabaseID { get; }
        /// <summary>
        /// Subclasses supply the definition. Only GetManagedListsForRefresh checks it for null;
        /// MetaData and the PropertiesXML setter use it directly.
        /// </summary>
        public abstract IAudienceDefinition AudienceDefinition { get; }
        public abstract void SetAudienceDefinition(IAudienceDefinition audienceDefinition);
        public abstract bool IsEmbeddedAudienceOnly { get; set; }
    }
}
