/*
 * Links a block to another audience so that the audience's process outputs become this block's
 * outputs. Setting EmbeddedDataflow first rejects a link that would make the embedded audience
 * contain this block's own process. It then moves the OnSave subscription and rebuilds the outputs
 * through SetOutputs. SetOutputs also runs on each save of the embedded audience, after outputs
 * are loaded from XML and after a session-object refresh. SetOutputs takes a reconciled list from
 * AvailableSamples, which reuses existing outputs matched by OutputID or by name, and then
 * replaces the output list while change events are suppressed. ValidationIssues reports problems
 * with the link and with the embedded audience's required rule placeholders.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using System.Threading;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    public class BlockEmbeddedDataflow : BlockDataflowBase
    {
        /// <summary>
        /// EndSamples makes SetOutputs mirror the embedded audience's outputs, and MetaData makes
        /// it produce an empty output list.
        /// </summary>
        public enum eSampleMode
        {
            EndSamples = 0,
            MetaData = 1
        }

        #region Variables

        /// <summary>
        /// While this is true, PropogateEditStatus does not pass edit status on to the base class.
        /// SetOutputs and AvailableSamples set it at their start and clear it in their finally
        /// blocks.
        /// </summary>
        private bool _isEditStatusBlocked;

        #endregion

        #region Constructor

        /// <summary>
        /// With no audience linked, the outputs start empty and no OnSave subscription exists until
        /// EmbeddedDataflow is set.
        /// </summary>
        public BlockEmbeddedDataflow() : base("New embedded audience")
        {
            SampleDefinitionMode = eSampleMode.EndSamples;
            _BlockOutputs = new BlockOutputList(this);
            this._isEditStatusBlocked = false;
        }

        /// <summary>
        /// _BlockOutputs and the mode are set before EmbeddedDataflow because assigning that
        /// property runs SetOutputs, which reads both.
        /// </summary>
        public BlockEmbeddedDataflow(DataflowTemplate Campaign) : base(Campaign.Name)
        {
            _BlockOutputs = new BlockOutputList(this);
            SampleDefinitionMode = eSampleMode.EndSamples;
            EmbeddedDataflow = Campaign; //embedded dataflow links to a campaign within this project
        }

        #endregion

        #region Public

        private IAudience _EmbeddedDataflow;

        [SerializorProperty("df", IsDynamic = true)]
        public IAudience EmbeddedDataflow
        {
            get
            {
                return _EmbeddedDataflow;
            }
            set
            {
                // Assigning the instance that is already linked does nothing, so no rebuild or
                // change events occur.
                if (_EmbeddedDataflow == value) return;

                // The circular check runs before any state changes, so a rejected audience leaves
                // the current link, its OnSave subscription and the outputs as they were.
                if (value != null && CanAddEmbeddedDataflow(value) == false)
                {
                    throw DataflowUserException.EmbeddingThisAudienceWillCauseCircularReference();
                }

                // Unsubscribing from the previous audience stops its later saves from rebuilding
                // this block's outputs.
                if (_EmbeddedDataflow != null)
                    _EmbeddedDataflow.OnSave -= _EmbeddedDataflow_OnSave;

                _EmbeddedDataflow = value;

                if (_EmbeddedDataflow != null)
                    _EmbeddedDataflow.OnSave += _EmbeddedDataflow_OnSave;

                // The outputs are rebuilt before the property-change, validation and child-input
                // notifications, so listeners already see the new outputs.
                SetOutputs();

                this.RaisePropertyChanged(nameof(EmbeddedDataflow));

                this.ValidationStateChanged();

                RaiseChildrenInputChangeEvent();

            }
        }

        /// <summary>
        /// A save in the embedded audience can rename, add or remove outputs, so the list is
        /// reconciled again and validation runs again.
        /// </summary>
        private void _EmbeddedDataflow_OnSave(object sender, EventArgs e)
        {
            SetOutputs();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Returns true when this block has no Process yet or the candidate is not a
        /// DataflowTemplate; in both cases the check is skipped. Otherwise it collects the IDs the
        /// template reports as embedded and refuses the link if this block's process ID is among
        /// them. For example, if P holds this block and candidate T reports P, embedding T would
        /// loop back to P.
        /// </summary>
        private bool CanAddEmbeddedDataflow(IAudience template)
        {
            if(this.Process == null)
            {
                return true;
            }
            if(!(template is DataflowTemplate))
            {
                return true;
            }
            var embeddedDataflows = new List<string>();
            ((DataflowTemplate)template).GetEmbeddedDataflowIDs(embeddedDataflows);
            if (embeddedDataflows.Contains(this.Process.ID.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Used to keep track of embeded dataflows so the client can prompt a user that they will be updated too.
        /// </summary>
        public override void GetEmbeddedDataflowIDs(List<string> embeddedDataflowIDs)
        {
            // The embedded template's entries go into the shared list before the base class adds
            // its own, and only a DataflowTemplate can contribute here.
            if (_EmbeddedDataflow != null)
            {
                if (_EmbeddedDataflow is DataflowTemplate)
                    ((DataflowTemplate)_EmbeddedDataflow).GetEmbeddedDataflowIDs(embeddedDataflowIDs);
            }
            base.GetEmbeddedDataflowIDs(embeddedDataflowIDs);
        }

        public override List<T> GetBlocks<T>(bool includeNestedBlocks)
        {
            // When nesting is requested, the embedded audience's blocks come first, followed by
            // the base result for this block. Without nesting or without a link, only the base
            // result is returned.
            if (includeNestedBlocks && _EmbeddedDataflow != null)
            {
                var list = _EmbeddedDataflow.GetBlocks<T>(true);
                list.AddRange(base.GetBlocks<T>(includeNestedBlocks));
                return list;
            }
            else
            {
                return base.GetBlocks<T>(includeNestedBlocks);
            }

        }

        private eSampleMode _SampleDefinitionMode;
        [SerializorProperty("sdm")]
        public eSampleMode SampleDefinitionMode
        {
            get
            {
                return _SampleDefinitionMode;
            }
            set
            {
                // Changing the mode does not rebuild the outputs by itself; SetOutputs reads the
                // mode the next time it runs.
                if (_SampleDefinitionMode == value) return;

                _SampleDefinitionMode = value;

                this.RaisePropertyChanged(nameof(SampleDefinitionMode));
            }
        }
        /// <summary>
        /// Saved and restored by name through the "meta" attribute in PropertiesXML.
        /// </summary>
        public IMetaItem SampleDefintionMeta { get; set; }

        /// <summary>
        /// Builds the new list, which holds reconciled outputs in EndSamples mode and none in
        /// MetaData mode, then replaces the contents of _BlockOutputs. If AvailableSamples returns
        /// null because the embedded outputs could not be read, the current outputs are kept and an
        /// error is logged. Exceptions are logged and rethrown, and the finally block reruns
        /// validation even after the early return.
        /// </summary>
        private void SetOutputs()
        {
            bool resumeOutputGeneration = false;
            try
            {
                List<IBlockOutput> list = null;
                _isEditStatusBlocked = true;
                if (SampleDefinitionMode == eSampleMode.EndSamples)
                {
                    list = AvailableSamples();
                }
                else
                {
                    list = new List<IBlockOutput>();
                }

                // A missing list is logged and recreated, so the clear-and-add below always has a
                // target.
                if (_BlockOutputs == null)
                {
                    LoggerHelper.Log("Embedded audience block outputs unexpectedly not set", TraceEventType.Error, "Business Error");
                    _BlockOutputs = new BlockOutputList(this);
                }


                if (list == null)
                {
                    LoggerHelper.Log("Embedded audience block outputs unable to be updated", TraceEventType.Error, "Business Error");
                    return;
                }

                // Suppression is switched on only if it was off, and resumeOutputGeneration
                // records that. The finally block then switches it back only when this call
                // switched it, which leaves a caller's suppression in place.
                if (_BlockOutputs != null  && !_BlockOutputs.SuppressChangeEvents)
                {
                    _BlockOutputs.SuppressChangeEvents = true;
                    resumeOutputGeneration = true;
                }
                // Any output not in the new list is dropped, because the list is refilled from
                // scratch in the order AvailableSamples produced.
                _BlockOutputs.Clear();
                foreach (var item in list)
                {
                    _BlockOutputs.Add(item);
                }
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                ValidationStateChanged();
                _isEditStatusBlocked = false;
                if (resumeOutputGeneration)
                {
                    _BlockOutputs.SuppressChangeEvents = false;
                }
            }
        }

        /// <summary>
        /// Returns an empty list when nothing is embedded, and null when the embedded outputs could
        /// not be read. Each embedded output reuses the matching existing output object; an output
        /// with no match becomes a new BlockOutputCellList. Example: existing A (id1) and B (id2),
        /// with the embedded audience now exposing id1 named A2 and id3 named C, give A renamed to
        /// A2 plus a new C, and B is left out.
        /// </summary>
        private List<IBlockOutput> AvailableSamples()
        {
            bool resumeOutputGeneration = false;
            try
            {
                _isEditStatusBlocked = true;

                if (EmbeddedDataflow == null)
                {
                    return new List<IBlockOutput>();
                }

                var SampleDefinitions = new List<IBlockOutput>();
                ObservableCollection<IBlockOutput> sampleSchema = null;

                // up to 5 attempts to get output samples
                for(int i = 0; sampleSchema == null && i < 5; i++)
                {
                    try
                    {
                        // Reading ProcessOutputs can throw. Each failure is logged and followed by
                        // a 50 ms pause, so the worst case is five reads and about 250 ms of
                        // waiting. A null result without an exception also leads to another read,
                        // with no pause.
                        sampleSchema = EmbeddedDataflow.ProcessOutputs;
                    }
                    catch(Exception ex)
                    {
                        LoggerHelper.LogException($"Failed to get embedded audience outputs [{i + 1}]", ex);
                        Thread.Sleep(50);
                    }
                }

                // All attempts failed, and null tells SetOutputs to keep the current outputs.
                if(sampleSchema == null)
                {
                    return null;
                }

                // This is the same guarded suppression as in SetOutputs, and it is restored in the
                // finally block only if it was set here.
                if (_BlockOutputs != null && !_BlockOutputs.SuppressChangeEvents)
                {
                    _BlockOutputs.SuppressChangeEvents = true;
                    resumeOutputGeneration = true;
                }

                foreach (var originalSample in sampleSchema)
                {
                    IBlockOutput sample = null;
                    if (_BlockOutputs != null)
                    {
                        sample = _BlockOutputs.GetCampaignSampleDefinition(originalSample.OutputID);

                        if (sample == null) // fallback to the older style of looking up samples by name
                        {
                            sample = _BlockOutputs.GetCampaignSampleDefinition(originalSample.SampleName);
                            if (sample != null)
                            {
                                // Adopting the embedded OutputID lets later rebuilds match this
                                // output by ID.
                                sample.OutputID = originalSample.OutputID;
                            }
                        }
                        else if (sample.SampleName != originalSample.SampleName)
                        {
                            // replicate embedded audience sample name change
                            // to the currently executing audience block output
                            sample.SampleName = originalSample.SampleName;
                        }
                    }
                    //if this is a new overlay, we want to create a new sample definition
                    if (sample == null)
                    {
                        // A new output takes its name, metadata and OutputID from the embedded
                        // output.
                        sample = new BlockOutputCellList(originalSample.SampleName, this);
                        ((BlockOutputCellList)sample).CellListTemplateOverrides = originalSample.MetaData;
                        ((BlockOutputCellList)sample).OutputID = originalSample.OutputID;
                    }

                    // Overrides are refreshed for matched outputs as well as new ones, so they
                    // follow the embedded audience's current MetaData; outputs of other types are
                    // left as they are.
                    if (sample is BlockOutputCellList)
                    {
                        // update the template overrides
                        ((BlockOutputCellList)sample).CellListTemplateOverrides = originalSample.MetaData;
                    }
                    
                    SampleDefinitions.Add(sample);
                }

                return SampleDefinitions;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                this._isEditStatusBlocked = false;
                if (resumeOutputGeneration)
                {
                    _BlockOutputs.SuppressChangeEvents = false;
                }
            }
        }

        /// <summary>
        /// Edit status is dropped while a rebuild has the flag set, so changes made by reconciling
        /// the outputs do not propagate edit status.
        /// </summary>
        public override void PropogateEditStatus(string propertyNameChanged)
        {
            if (this._isEditStatusBlocked == false)
            {
                base.PropogateEditStatus(propertyNameChanged);
            }
        }

        #endregion

        #region Overrides

        public override bool DedupeBeforeProcess()
        {
            return false;
        }

        public override IBlockInstance GetInstance(IProcessInstance ProcessInstance)
        {
            return new BlockInstanceEmbeddedDataflow(this, (DataflowInstance)ProcessInstance);
        }
        /// <summary>
        /// This block can expose several outputs, one for each embedded output.
        /// </summary>
        public override bool SupportsMultipleOutputCreation()
        {
            return true;
        }

        protected override XElement PropertiesXML
        {
            get
            {
                XElement root = base.PropertiesXML;
                // The attribute is written only when a meta item is chosen, and it stores that
                // item's name.
                if (SampleDefintionMeta != null)
                    root.SetAttributeValue("meta", SampleDefintionMeta.Name);
                return root;
            }
            set
            {
                base.PropertiesXML = value;
                // The name is resolved against EmbeddedDataflow's MetaData, so EmbeddedDataflow
                // must already be set when the XML carries a meta attribute.
                if (value.Attribute("meta") != null)
                {
                    SampleDefintionMeta = EmbeddedDataflow.MetaData.Item(value.Attribute("meta").Value);
                }
            }
        }

        public override string SubTypeName => "Embedded audience block";

        /// <summary>
        /// Each "csd" element becomes a BlockOutputCellList named by its text, with an optional
        /// "oID" Guid. Each "mdi" child names a metadata item of this block's own process. A found
        /// item is copied and given its saved "v" value, deserialized to the item's data type, or
        /// the template's blank override value when "v" is absent. The final SetOutputs reconciles
        /// these loaded outputs with the embedded audience's current ones.
        /// </summary>
        protected override void LoadCampaignSampleDefintionXML(XElement elemRoot)
        {
            var processMetaData = ((DataflowTemplate)Process).MetaData;
            _BlockOutputs.Clear();
            foreach (var item in elemRoot.Elements("csd"))
            {
                var sample = new BlockOutputCellList(item.Value, this);
                if (item.Attribute("oID") != null)
                {
                    sample.OutputID = new Guid(item.Attribute("oID").Value);
                }
                foreach (var metaItm in item.Elements("mdi"))
                {
                    if (processMetaData.Item(metaItm.Attribute("name").Value) == null)
                    {
                        // If the meta item no longer exists, do not attempt to load the attribute band.
                        // For example: a pre-existing embedded audience had sample output attached to it,
                        // and one of those attribute bands referred to a metadata item, but then after
                        // linking to the embedded audience, the user deleted the metadata item.
                    }
                    else
                    {
                        var md = processMetaData.Item(metaItm.Attribute("name").Value).Copy();

                        if (metaItm.Attribute("v") == null)
                            md.Value = DataflowTemplate.GetMetaOverrideBlankValue(md);
                        else
                            md.Value = SerializationHelper.DeserializeValue(metaItm, DataflowTemplate.GetMetaPropertyType(md.DataType), "v", false);

                        sample.MetadataOverides.Add(md);
                    }
                }

                _BlockOutputs.Add(sample);
            }

            SetOutputs();
        }

        /// <summary>
        /// Any exception from SetOutputs is swallowed here after SetOutputs has logged it, so the
        /// session-object refresh completes even when the outputs cannot be rebuilt.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);

            try
            {
                SetOutputs();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The first three checks exclude each other. A missing link, a file template, or an
        /// embedded-only audience on an aux-only source database each adds one issue and skips the
        /// rest.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> list = base.ValidationIssues;

                var blockName = Name;
                // A null or empty name falls back to the UnnamedBlock text in every message.
                if(string.IsNullOrEmpty(Name))
                {
                    blockName = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }

                if (_EmbeddedDataflow == null)
                {
                    list.Add(ValidationIssue.NoAudienceHasBeenConfiguredWithName(blockName));
                }
                else if (_EmbeddedDataflow.IsFileTemplate)
                {
                    list.Add(ValidationIssue.EmbeddedAudienceIsATemplateAndCannotBeUsedDirectlyWithinAnotherAudienceWithFormat(blockName, _EmbeddedDataflow.Name));
                }
                else if (_EmbeddedDataflow.IsEmbeddedAudienceOnly && 
                    _EmbeddedDataflow.AudienceDefinition != null && 
                    _EmbeddedDataflow.AudienceDefinition.DatabaseResolution != null && 
                    _EmbeddedDataflow.AudienceDefinition.DatabaseResolution.SourceDatabase != null && 
                    _EmbeddedDataflow.AudienceDefinition.DatabaseResolution.SourceDatabase.IsAuxOnly)
                {
                    list.Add(ValidationIssue.EmbeddedAudienceReferencesADatabaseThatDoesNotSupportAudienceExecutionWithFormat(blockName, _EmbeddedDataflow.Name));
                }
                else
                {
                    var parentOutputDef = this.CampaignProcess.OutputDefinition;
                    var childOutputDef = (_EmbeddedDataflow as DataflowTemplate)?.OutputDefinition;
                    if (parentOutputDef != null && childOutputDef != null)
                    {
                        var parentOutputDefName = parentOutputDef.Name;
                        // A parent name ending in " Sandbox Version" is compared by its base name,
                        // so "Customers Sandbox Version" matches a child named "Customers".
                        if (parentOutputDefName.EndsWith(" Sandbox Version"))
                        {
                            parentOutputDefName = parentOutputDefName.Replace(" Sandbox Version", "");
                        }
                        // A differing definition is reported only for audiences not marked
                        // IsEmbeddedAudienceOnly.
                        if (_EmbeddedDataflow.IsEmbeddedAudienceOnly == false &&
                            childOutputDef.Name != parentOutputDefName)
                        {
                            list.Add(ValidationIssue.EmbeddedAudienceHasADifferentAudienceDefinition(blockName));
                        }
                    }
                    // Any number of non-meta problems in the embedded audience adds a single
                    // issue.
                    if (_EmbeddedDataflow.NonMetaValidationIssues.Any())
                    {
                        list.Add(ValidationIssue.EmbeddedAudienceIsInvalid(blockName));
                    }
                    if (_EmbeddedDataflow.HasRuleMetaData)
                    {
                        foreach (var metaParam in _EmbeddedDataflow.RuleMetaData)
                        {
                            // A required placeholder is reported when its value is null or an
                            // empty or whitespace-only string, and each such placeholder adds one
                            // issue naming it.
                            if (metaParam.IsRequired && metaParam.Value is string && String.IsNullOrWhiteSpace((string)metaParam.Value))
                            {
                                list.Add(ValidationIssue.RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat(blockName, metaParam.Name));
                            }
                            else if (metaParam.IsRequired && metaParam.Value == null)
                            {
                                list.Add(ValidationIssue.RulePlaceholderMustBeProvidedWithAValueForTheEmbeddedAudienceWithFormat(blockName, metaParam.Name));
                            }
                        }
                    }
                }

                return list;
            }
        }
        #endregion
    }
}
