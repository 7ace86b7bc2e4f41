/*
 * Splits a dataflow block's input into sample outputs, each capped by a percentage or a volume and
 * optionally limited to attribute bands of a chosen data management project. The block keeps
 * _BlockOutputs in step with Bands. While Bands has entries, those entries are the outputs; when
 * it is empty, a single default output named after the block takes their place. Choosing a project
 * rebuilds the project variables from its definitions and reapplies saved overrides by name. The
 * XML, session and campaign-definition paths all feed back into that same rebuild, and validation
 * checks the names, caps and percentage totals of the bands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// Block whose outputs come from its Bands collection, or from one default output when there
    /// are no bands.
    /// </summary>
    public class BlockDataProcessing : BlockDataflowBase
    {
        /// <summary>
        /// Fallback output that stands in for all outputs while Bands is empty. Loading campaign
        /// sample definitions replaces it.
        /// </summary>
        BlockOutput _DefaultOutput = null;
        /// <summary>
        /// Backing field for Bands. The Bands setter moves the collection-changed subscription when
        /// this is replaced.
        /// </summary>
        OrderedCollection<BlockOutputDataProcessing> _Bands;

        public BlockDataProcessing()
        {
            // Assigned through the property so that edit-status monitoring and the value-change
            // handler are attached from the start.
            ProjectVariables = new ParameterList<ParameterBasic>();
            ParameterOverrides = new List<ParameterBasic>();
            // Uses the block's current name; the Name setter keeps the two in step afterwards.
            _DefaultOutput = new BlockOutput(Name, this);
            _BlockOutputs.Add(_DefaultOutput);
            // Assigning through the property subscribes the collection-changed handler, which
            // rebuilds _BlockOutputs on later changes.
            Bands = new OrderedCollection<BlockOutputDataProcessing>();
            // The parameterless constructor defaults to Top sampling, while the named constructor
            // below defaults to RandomPickAndDuplicate.
            _SamplingRule = eSamplingRule.Top;
            _OrderByDirection = eOrderBy.Descending;
        }

        public BlockDataProcessing(string blockName)
            : base(blockName)
        {
            ProjectVariables = new ParameterList<ParameterBasic>();
            ParameterOverrides = new List<ParameterBasic>();
            _DefaultOutput = new BlockOutput(Name, this);
            _BlockOutputs.Add(_DefaultOutput);
            Bands = new OrderedCollection<BlockOutputDataProcessing>();
            // Unlike the parameterless constructor, this one defaults to RandomPickAndDuplicate
            // sampling.
            _SamplingRule = eSamplingRule.RandomPickAndDuplicate;
            _OrderByDirection = eOrderBy.Descending;
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }

            set
            {
                // The null check covers a name being set before the default output has been
                // created.
                if (_DefaultOutput != null)
                {
                    _DefaultOutput.SampleName = value;
                }

                base.Name = value;
            }
        }

        public OrderedCollection<BlockOutputDataProcessing> Bands
        {
            get
            {
                return _Bands;
            }

            set
            {
                // Reassigning the same instance returns early, so the handler is never subscribed
                // twice to one collection.
                if (_Bands == value)
                {
                    return;
                }

                if (_Bands != null)
                {
                    // Unhooks the old collection so its later changes no longer rebuild this
                    // block's outputs.
                    _Bands.CollectionChanged -= _Bands_CollectionChanged;
                }

                _Bands = value;

                if (_Bands != null)
                {
                    _Bands.CollectionChanged += _Bands_CollectionChanged;
                }

                this.RaisePropertyChanged("Bands");
            }
        }

        /// <summary>
        /// Keeps item subscriptions in line with the collection and then rebuilds _BlockOutputs.
        /// Only Add and Remove actions change item subscriptions.
        /// </summary>
        private void _Bands_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (BlockOutputDataProcessing data in e.NewItems)
                    {
                        data.PropertyChanged += Item_PropertyChanged;
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (BlockOutputDataProcessing data in e.OldItems)
                    {
                        data.PropertyChanged -= Item_PropertyChanged;
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            }

            // Outputs are rebuilt from scratch on every change. For example, adding the first band
            // replaces the default output with that band, and removing the last band puts the
            // default output back.
            this._BlockOutputs.Clear();

            if (_Bands.Any())
            {
                foreach (var band in _Bands)
                {
                    this._BlockOutputs.Add(band);
                }
            }
            else
            {
                this._BlockOutputs.Add(_DefaultOutput);
            }
        }

        /// <summary>
        /// Ignores the bookkeeping properties Order, IsValid, ValidationIssues and
        /// PersistanceState. Any other change to a band re-runs validation and marks the block as
        /// edited. A SampleName change also raises the children input change event.
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Order" &&
                e.PropertyName != "IsValid" &&
                e.PropertyName != "ValidationIssues" &&
                e.PropertyName != "PersistanceState")
            {
                this.ValidationStateChanged();
                this.PropogateEditStatus();

                if(e.PropertyName == "SampleName")
                {
                    RaiseChildrenInputChangeEvent();
                }
            }
        }

        /// <summary>
        /// Serialized under "sr" with Order 11.
        /// </summary>
        eSamplingRule _SamplingRule;
        [SerializorProperty("sr", Order = 11)]
        public eSamplingRule SamplingRule
        {
            get
            {
                return _SamplingRule;
            }

            set
            {
                if (_SamplingRule == value)
                {
                    return;
                }

                _SamplingRule = value;
                this.RaisePropertyChanged("SamplingRule");
                // Changing the sampling rule re-evaluates validation.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Serialized under "obDir". Unlike the other settings here, a change does not re-run
        /// validation.
        /// </summary>
        eOrderBy _OrderByDirection;
        [SerializorProperty("obDir")]
        public eOrderBy OrderByDirection
        {
            get
            {
                return _OrderByDirection;
            }

            set
            {
                if (_OrderByDirection == value)
                {
                    return;
                }

                _OrderByDirection = value;
                this.RaisePropertyChanged("OrderByDirection");
            }
        }

        /// <summary>
        /// A null cap skips the cap check in ValidationIssues; a zero or negative value is reported
        /// there as an issue.
        /// </summary>
        double? _MaxVolumeCap;
        [SerializorProperty("mVC")]
        public double? MaxVolumeCap
        {
            get
            {
                return _MaxVolumeCap;
            }

            set
            {
                if (_MaxVolumeCap == value)
                {
                    return;
                }

                _MaxVolumeCap = value;
                this.RaisePropertyChanged("MaxVolumeCap");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Serialized under "dmPr" with Order 1 and marked as updatable from session.
        /// </summary>
        DataManagementProject _DMProject = null;
        [SerializorProperty("dmPr", IsUpdatableFromSession = true, Order = 1)]
        public DataManagementProject DMProject
        {
            get
            {
                return _DMProject;
            }

            set
            {
                if (_DMProject == value)
                {
                    return;
                }

                // The old ID is captured so that a real project switch can be told apart from
                // assigning another object with the same ID.
                Guid? originalProject = null;
                if (_DMProject != null)
                {
                    originalProject = _DMProject.ID;
                }

                _DMProject = value;
                this.RaisePropertyChanged("DMProject");
                // Also notifies the dependent EVBEBEXOutputDataType property.
                this.RaisePropertyChanged(this, "EVBEBEXOutputDataType", false);

                // While deserializing, existing overrides and bands are kept as loaded.
                if (this.IsDeserializing == false)
                {
                    // A reset happens when the project is cleared, when there was no previous
                    // project, or when the ID changes. Assigning another object with the same ID
                    // as project A keeps the current overrides and bands.
                    if (_DMProject == null || originalProject.HasValue == false
                        || (originalProject.HasValue == true && _DMProject.ID != originalProject.Value))
                    {
                        // Clearing overrides first leaves SetLocalParameters nothing to carry
                        // over, so the new project's variables start exactly as cloned from its
                        // definitions.
                        _ParameterOverrides.Clear();
                        SetLocalParameters();
                        // Outputs go back to just the default output, and the bands of the old
                        // project are cleared.
                        if (_Bands != null)
                        {
                            // Bands are unhooked by hand before Clear, because the
                            // collection-changed handler only unhooks items on Remove actions.
                            foreach (var band in _Bands)
                            {
                                band.PropertyChanged -= Item_PropertyChanged;
                            }

                            _Bands.Clear();
                        }

                        // Set explicitly so that outputs reset even when _Bands is null.
                        this._BlockOutputs.Clear();
                        this._BlockOutputs.Add(_DefaultOutput);
                    }
                }

                // Validation re-runs on every real assignment, including during deserialization.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Working copies of the project's variables, rebuilt by SetLocalParameters. Their
        /// non-default values form ParameterOverrides.
        /// </summary>
        ParameterList<ParameterBasic> _ProjectVariables;
        public ParameterList<ParameterBasic> ProjectVariables
        {
            get
            {
                return _ProjectVariables;
            }

            set
            {
                if (_ProjectVariables == value)
                {
                    return;
                }

                if (_ProjectVariables != null)
                {
                    // The old list's edit-status monitoring and value-change handler are removed
                    // before the new list is attached.
                    this.UnmonitorChildObjectEditStatusEvents(_ProjectVariables);
                    _ProjectVariables.OnValueChange -= _ProjectVariables_OnValueChange;
                }

                _ProjectVariables = value;

                if (_ProjectVariables != null)
                {
                    this.MonitorChildObjectEditStatusEvents(_ProjectVariables);
                    _ProjectVariables.OnValueChange += _ProjectVariables_OnValueChange;
                }

                this.RaisePropertyChanged("ProjectVariables");
            }
        }

        /// <summary>
        /// IsOverridden follows the inverse of IsDefault on each value change. Setting a value back
        /// to its default clears the flag. Senders that are not ParameterBasic are ignored.
        /// </summary>
        private void _ProjectVariables_OnValueChange(object sender, EventArgs e)
        {
            if (sender is ParameterBasic)
            {
                ParameterBasic param = sender as ParameterBasic;

                if (param.IsDefault == true)
                {
                    param.IsOverridden = false;
                }
                else
                {
                    param.IsOverridden = true;
                }
            }
        }

        /// <summary>
        /// Plays two roles: it holds deserialized overrides until SetLocalParameters consumes them,
        /// and it is rebuilt from the variables on every read.
        /// </summary>
        List<ParameterBasic> _ParameterOverrides;
        [SerializorProperty("prmOv", Order = 2)]
        public List<ParameterBasic> ParameterOverrides
        {
            get
            {
                // Each read replaces the field with a fresh list of variables whose IsDefault is
                // false. For example, three variables with one changed value give a one-item list.
                // A value passed to the setter therefore lasts only until the next read.
                _ParameterOverrides = new List<ParameterBasic>();
                if (_ProjectVariables != null)
                {
                    foreach (var paramVal in _ProjectVariables)
                    {
                        if (paramVal.IsDefault == false)
                        {
                            _ParameterOverrides.Add(paramVal);
                        }
                    }

                    return _ParameterOverrides;
                }
                else
                {
                    return _ParameterOverrides;
                }
            }

            set
            {
                // Reference comparison only; assigning a different list with the same contents
                // still replaces the field and raises the change.
                if (_ParameterOverrides == value)
                {
                    return;
                }

                _ParameterOverrides = value;
                this.RaisePropertyChanged("ParameterOverrides");
            }
        }

        /// <summary>
        /// Set the deserialized Parameters
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }

            // Sets the deserialized parameters on this block.
            set
            {
                base.PropertiesXML = value;
                // Runs after the base setter, so it merges the project and overrides that the
                // setter left in place.
                SetLocalParameters();
            }
        }

        /// <summary>
        /// Propogate all child and decendant changes to the save status
        /// </summary>
        public override void PropogateSaveStatus()
        {
            // Base save status is propagated first, then the project variables.
            base.PropogateSaveStatus();

            if (_ProjectVariables != null)
            {
                _ProjectVariables.PropogateSaveStatus();
            }
        }

        /// <summary>
        /// Set the parameters on the object instance from the deserialize parameters
        /// </summary>
        private void SetLocalParameters()
        {
            try
            {
                // Snapshot is taken because the field is cleared next and then refilled with only
                // the overrides that still match.
                List<ParameterBasic> sourceOverrideValues = new List<ParameterBasic>(_ParameterOverrides);

                _ProjectVariables.Clear();
                _ParameterOverrides.Clear();

                // With no project, or a project without variables, both lists stay empty and any
                // pending overrides are dropped.
                if (_DMProject == null || _DMProject.ProjectVariables == null)
                {
                    return;
                }
                
                foreach (var param in _DMProject.ProjectVariables)
                {
                    // Each definition is cloned, and its list constraint is then assigned from the
                    // source definition.
                    ParameterBasic newParam = (ParameterBasic)param.Clone();
                    newParam.IsConstrainedByList = param.IsConstrainedByList;
                    newParam.ConstrainedValueList = param.ConstrainedValueList;
                    _ProjectVariables.Add(newParam);
                    // Overrides are matched by Name, and the first match wins. With saved
                    // overrides Region=North and Old=5 and project variables Region and Year,
                    // Region takes North, Year keeps its default, and Old is dropped.
                    ParameterBasic oldParam = sourceOverrideValues.Where(x => x.Name == newParam.Name).FirstOrDefault();
                    if (oldParam != null)
                    {
                        newParam.Value = oldParam.Value;
                        _ParameterOverrides.Add(newParam);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown so the caller still sees the failure.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Refresh the parameters and the output bands from the session objects
        /// </summary>
        /// <param name="cloud"></param>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            // Base update runs first. Then the variables are rebuilt and each band's attribute
            // bands are pointed at the project's current OutputBands.
            base.UpdateFromSessionObjects(cloud);
            
            try
            {
                SetLocalParameters();

                // Bands are left untouched when there is no project.
                if (_Bands != null && _DMProject != null)
                {
                    foreach (var band in _Bands)
                    {
                        if (band != null)
                        {
                            BlockOutputDataProcessing dataProcessingBand = band;
                            // Bands without attribute bands are skipped and keep their empty
                            // collection.
                            if (dataProcessingBand.OutputBands.Any())
                            {
                                OrderedCollection<IAttributeBand> newBands = new OrderedCollection<IAttributeBand>();
                                foreach (var conBand in dataProcessingBand.OutputBands)
                                {
                                    // Matches by ID first and falls back to a case-insensitive
                                    // name match. For example, a band whose ID no longer exists
                                    // but whose name is "High" is matched to a project band named
                                    // "high".
                                    IAttributeBand correspondingBad = _DMProject.OutputBands.Where(bnd => bnd.ID == conBand.ID).FirstOrDefault();

                                    if (correspondingBad != null)
                                    {
                                        newBands.Add(correspondingBad);
                                    }
                                    else
                                    {
                                        // Maybe it was renamed
                                        correspondingBad = _DMProject.OutputBands.Where(bnd => !String.IsNullOrEmpty(conBand.Name) &&
                                            conBand.Name.Equals(bnd.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                                        // An attribute band that matches neither by ID nor by name
                                        // is left out of the new list, so it disappears from the
                                        // output.
                                        if (correspondingBad != null)
                                        {
                                            newBands.Add(correspondingBad);
                                        }
                                    }
                                }

                                // Replaced as a whole with the project's instances, in the order
                                // of the original list.
                                dataProcessingBand.OutputBands = newBands;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Should dedupe before process
        /// </summary>
        /// <returns></returns>
        public override bool DedupeBeforeProcess()
        {
            return true;
        }
        
        /// <summary>
        /// Gets a new instance to be attached to a ProcessInstance
        /// </summary>
        /// <param name="processInstance"></param>
        /// <returns></returns>
        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            // The cast throws InvalidCastException if the process instance is not a
            // DataflowInstance.
            return new BlockInstanceDataProcessing(this, (DataflowInstance)processInstance);
        }

        /// <summary>
        /// Supports the creation of multiple outputs from a single block
        /// </summary>
        /// <returns></returns>
        public override bool SupportsMultipleOutputCreation()
        {
            return true;
        }

        /// <summary>
        /// Whether sampling is enabled or not
        /// </summary>
        public override bool IsSamplingEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Whether the maximum volume cap is supported by this block type or not
        /// </summary>
        public override bool IsMaxVolumeCapSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The UI friendly name of this block type
        /// </summary>
        public override string SubTypeName
        {
            get
            {
                return "Data processing block";
            }
        }

        /// <summary>
        /// Get the sample definitions
        /// </summary>
        /// <param name="attributeBands"></param>
        /// <returns></returns>
        public ObservableCollection<SampleDefinition> GetSampleDefinitions(AttributeBands attributeBands)
        {
            // Only BlockOutputDataProcessing outputs produce definitions. The default output
            // yields none, so a block without bands returns an empty collection.
            try
            {
                ObservableCollection<SampleDefinition> sampleDefinitions = new ObservableCollection<SampleDefinition>();
                
                foreach (var blockOutput in this.BlockOutputs)
                {
                    if (blockOutput is BlockOutputDataProcessing)
                    {
                        BlockOutputDataProcessing dataProcessingOutput = blockOutput as BlockOutputDataProcessing;

                        SampleDefinition definition = new SampleDefinition()
                        {
                            SampleName = dataProcessingOutput.SampleName,
                            Value = (double?)dataProcessingOutput.Value,
                            SamplePercentVolume = dataProcessingOutput.SamplePercentVolume
                        };

                        // An output without attribute bands gets a definition with no Filter.
                        if (dataProcessingOutput.OutputBands != null && dataProcessingOutput.OutputBands.Any())
                        {
                            // Built on the project's OutputTableKeyName, so a project must be set
                            // whenever any output has attribute bands.
                            SelectionRule definitionFilter = new SelectionRule("", attributeBands.DatabaseTable.GetAsDefaultResolutionLevel(_DMProject.OutputTableKeyName));
                            CriteriaList bandCriteriaList = new CriteriaList("", attributeBands.DatabaseTable);

                            definitionFilter.AddCriteria(bandCriteriaList);

                            // One band becomes an equality comparison on its name. For bands "A"
                            // and "B", an in-list criterion with both names is built instead.
                            if (dataProcessingOutput.OutputBands.Count == 1)
                            {
                                bandCriteriaList.Add(new CriterionAttributeComparison(
                                    attributeBands,
                                    new AttributeConstant(dataProcessingOutput.OutputBands.First().Name),
                                    CriterionOperator.EqualTo));
                            }
                            else
                            {
                                CriterionAttributeInList inArrayCriteria = new CriterionAttributeInList(
                                    attributeBands);

                                foreach (var attrBand in dataProcessingOutput.OutputBands)
                                {
                                    inArrayCriteria.ConstantList.Add(new AttributeConstant(attrBand.Name));
                                }

                                bandCriteriaList.Add(inArrayCriteria);
                            }

                            definition.Filter = definitionFilter;
                        }

                        sampleDefinitions.Add(definition);
                    }
                }

                return sampleDefinitions;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        
        /// <summary>
        /// Get the validation issues for this block
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Upper bound for a single percentage cap.
                int totalPercentLimit = 100;
                // Starts from the base issues and appends this block's own checks.
                List<string> issues = base.ValidationIssues;

                string blockName = this.Name;
                if (String.IsNullOrEmpty(this.Name))
                {
                    blockName = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }

                if (_DMProject == null)
                {
                    issues.Add(ValidationIssue.PleaseSelectADataManagementProject(blockName));
                }

                // For example, a cap of 0 or -5 is reported; null is not checked.
                if (MaxVolumeCap != null && MaxVolumeCap <= 0)
                {
                    issues.Add(ValidationIssue.TheOverallVolumeCapMustBeAValueGreaterThanZero(blockName));
                }

                // Flags are gathered across all bands, so each kind of issue is reported at most
                // once.
                bool cappingAmountInvalid = false;
                bool cappingResultsInSomeOutputsHaveZeroCount = false;
                bool gotDeductedValue = false;
                bool outputNameTooLong = false;
                bool outputNameBlank = false;
                decimal upSample = 0;
                decimal downSampleTotal = 0;
                // Iterates Bands rather than BlockOutputs, so the default output is never checked
                // here.
                foreach (BlockOutputDataProcessing output in this.Bands)
                {
                    if (String.IsNullOrEmpty(output.SampleName))
                    {
                        outputNameBlank = true;
                    }
                    else if (output.SampleName.Length > 100)
                    {
                        outputNameTooLong = true;
                    }

                    // A volume cap must be above 0, and a percentage cap must be above 0 and at
                    // most 100. For example, 150 percent or 0 volume sets the invalid flag.
                    if (output.Value != null && output.SamplePercentVolume == ePercentVolume.Volume &&
                        output.Value <= 0)
                    {
                        cappingAmountInvalid = true;
                    }
                    else if (output.Value != null && output.SamplePercentVolume == ePercentVolume.Percent &&
                        (output.Value <= 0 || output.Value > totalPercentLimit))
                    {
                        cappingAmountInvalid = true;
                    }
                    else
                    {
                        // Only valid caps on unrestricted outputs, those without attribute bands,
                        // count toward the percentage and volume totals.
                        if (output.Value != null && output.SamplePercentVolume == ePercentVolume.Percent)
                        {
                            if (output.OutputBands == null || !output.OutputBands.Any())
                            {
                                upSample = upSample + Convert.ToDecimal(output.Value);
                            }
                        }

                        if (output.Value != null && output.SamplePercentVolume == ePercentVolume.Volume)
                        {
                            if (output.OutputBands == null || !output.OutputBands.Any())
                            {
                                downSampleTotal = downSampleTotal + Convert.ToDecimal(output.Value);
                            }
                        }
                    }

                    // Set when an earlier unrestricted band had no Value. With bands [no value,
                    // 20%], the issue is raised; with [20%, no value], it is not, because the flag
                    // is set only after the check.
                    if (gotDeductedValue)
                    {
                        cappingResultsInSomeOutputsHaveZeroCount = true;
                    }

                    if (output.Value == null)
                    {
                        if (output.OutputBands == null || !output.OutputBands.Any())
                        {
                            gotDeductedValue = true;
                        }
                    }
                }

                if (outputNameBlank)
                {
                    issues.Add(ValidationIssue.OutputNameSCannotBeBlank(blockName));
                }

                if (outputNameTooLong)
                {
                    issues.Add(ValidationIssue.OutputNameSMustBeAMaximumOf100Characters(blockName));
                }

                if (cappingAmountInvalid)
                {
                    issues.Add(ValidationIssue.CappingAmountSNotValid(blockName));
                }

                if (cappingResultsInSomeOutputsHaveZeroCount)
                {
                    issues.Add(ValidationIssue.CappingWillResultInLastOutputHavingACountOfZero(blockName));
                }

                // For example, 60% plus 50% gives 110 and is reported.
                if (upSample > 100)
                {
                    issues.Add(ValidationIssue.CappingValuesAreSelectingMoreThan100(blockName));
                }

                // Percentages summing to exactly 100, together with any volume-capped unrestricted
                // output, raise the same issue.
                if (upSample == 100 && downSampleTotal > 0)
                {
                    issues.Add(ValidationIssue.CappingValuesAreSelectingMoreThan100(blockName));
                }

                return issues;
            }
        }

        /// <summary>
        /// Writes one "csd" element per output with its name and OutputID. Processing outputs add
        /// value, percent-or-volume mode and "bnd" band children, while the plain default output is
        /// marked with isDf="1". Metadata overrides follow as "mdi" elements.
        /// </summary>
        protected override void GetXMLCampaignSampleDefinitions(XElement elemRoot)
        {
            foreach (var output in this._BlockOutputs)
            {
                XElement elemOut = new XElement("csd");
                elemOut.SetAttributeValue("n", output.SampleName);

                elemOut.SetAttributeValue("oID", output.OutputID.ToString());

                BlockOutputDataProcessing procOut = output as BlockOutputDataProcessing;

                if (procOut != null)
                {
                    if (procOut.Value != null)
                    {
                        SerializationHelper.SerializeValue(elemOut, procOut.Value, procOut.Value.GetType(), "val", false, false, "o", false);
                    }

                    // The percent-or-volume mode is written as its integer value.
                    elemOut.SetAttributeValue("spv", ((int)procOut.SamplePercentVolume).ToString());

                    if (procOut.OutputBands != null)
                    {
                        foreach (var band in procOut.OutputBands)
                        {
                            XElement elemBand = new XElement("bnd");
                            elemOut.Add(elemBand);
                            elemBand.Add(band.GetXML());
                        }
                    }
                }
                else
                {
                    elemOut.SetAttributeValue("isDf", "1");
                }

                foreach (IMetaItem prop in output.MetadataOverides)
                {
                    XElement metaCursor = new XElement("mdi");
                    metaCursor.SetAttributeValue("name", prop.Name);
                    SerializationHelper.SerializeValue(metaCursor, prop.Value, DataflowTemplate.GetMetaPropertyType(prop.DataType), "v", false, false, "o", false);
                    elemOut.Add(metaCursor);
                }

                elemRoot.Add(elemOut);
            }
        }

        /// <summary>
        /// Reads the elements written by GetXMLCampaignSampleDefinitions back into outputs,
        /// rebuilding Bands and the default output.
        /// </summary>
        protected override void LoadCampaignSampleDefintionXML(XElement elemRoot)
        {
            MetaItems headerMetadata = ((DataflowTemplate)this.Process).MetaData;

            // Clearing Bands fires the handler, which adds the old default output back into
            // _BlockOutputs. Clearing _BlockOutputs afterwards removes it, so the order of these
            // two lines matters.
            _Bands.Clear();
            _BlockOutputs.Clear();
            _DefaultOutput = null;

            foreach (XElement elemOut in elemRoot.Elements("csd"))
            {
                string sampleName = "";
                if (elemOut.Attribute("n") != null)
                {
                    sampleName = elemOut.Attribute("n").Value;
                }

                bool isDefault = false;
                if (elemOut.Attribute("isDf") != null)
                {
                    isDefault = true;
                }

                IBlockOutput output = null;
                if (isDefault == true)
                {
                    // The default output is added straight to _BlockOutputs, bypassing Bands.
                    output = new BlockOutput(sampleName, this);
                    _DefaultOutput = (BlockOutput)output;
                    _BlockOutputs.Add(output);
                }
                else
                {
                    output = new BlockOutputDataProcessing(sampleName, this);
                    BlockOutputDataProcessing outDp = (BlockOutputDataProcessing)output;

                    if (elemOut.Attribute("val") != null)
                    {
                        outDp.Value = (decimal?)SerializationHelper.DeserializeValue(elemOut, typeof(decimal), "val", false);
                    }

                    if (elemOut.Attribute("spv") != null)
                    {
                        outDp.SamplePercentVolume = (ePercentVolume)Convert.ToInt32(elemOut.Attribute("spv").Value);
                    }

                    outDp.OutputBands = new OrderedCollection<IAttributeBand>();

                    foreach (var bandElem in elemOut.Elements("bnd"))
                    {
                        if (bandElem.HasElements == true)
                        {
                            outDp.OutputBands.Add(Deserializor.Deserialize<IAttributeBand>(
                                bandElem.Elements().First()));
                        }
                    }

                    // Adding through Bands fires the handler, which rebuilds _BlockOutputs from
                    // Bands alone. A default output read earlier is then no longer listed.
                    this.Bands.Add(outDp);
                }

                // Without an "oID" attribute the output keeps the ID it received on construction.
                if (elemOut.Attribute("oID") != null)
                {
                    output.OutputID = new Guid(elemOut.Attribute("oID").Value);
                }

                foreach (XElement elemMeta in elemOut.Elements("mdi"))
                {
                    // Metadata entries not present in the process header metadata are skipped. An
                    // entry without a "v" attribute gets the template's blank override value.
                    if (headerMetadata.Item(elemMeta.Attribute("name").Value) != null)
                    {
                        IMetaItem metaClone = headerMetadata.Item(elemMeta.Attribute("name").Value).Copy();

                        if (elemMeta.Attribute("v") == null)
                        {
                            metaClone.Value = DataflowTemplate.GetMetaOverrideBlankValue(metaClone);
                        }
                        else
                        {
                            metaClone.Value = SerializationHelper.DeserializeValue(elemMeta, DataflowTemplate.GetMetaPropertyType(metaClone.DataType), "v", false);
                        }

                        output.MetadataOverides.Add(metaClone);
                    }
                }
            }

            // When no default output was stored, a new one named after the block is created. It is
            // not added to _BlockOutputs until Bands becomes empty.
            if (_DefaultOutput == null)
            {
                _DefaultOutput = new BlockOutput(Name, this);
            }
        }

        /// <summary>
        /// Uses the same filtering as Item_PropertyChanged: bookkeeping properties are ignored,
        /// other changes re-run validation and mark the block edited, and SampleName changes also
        /// notify the children.
        /// </summary>
        private void SampDef_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Order" &&
                e.PropertyName != "IsValid" &&
                e.PropertyName != "ValidationIssues" &&
                e.PropertyName != "PersistanceState")
            {
                this.ValidationStateChanged();
                this.PropogateEditStatus();

                if(e.PropertyName == "SampleName")
                {
                    RaiseChildrenInputChangeEvent();
                }
            }
        }
    }
}
