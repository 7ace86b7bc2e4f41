/*
 * Holds the settings of a split step in a dataflow and keeps its outputs consistent. Outputs are
 * BlockOutputSplitRule objects in BlockOutputs, and adding or loading one hooks
 * SampDef_PropertyChanged so later edits revalidate the block and mark it edited.
 * SampleDefinitions turns the outputs into SampleDefinition objects for sampling, while
 * ValidationIssues checks names, caps and their ordering. GetXMLCampaignSampleDefinitions and
 * LoadCampaignSampleDefintionXML write and read the outputs as "csd" elements, whose filters live
 * among the shared objects that GetSharedObjects collects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    /// <summary>
    /// Split step: divides its input into outputs (BlockOutputSplitRule), each taking the records
    /// that pass its filter and/or a volume or percentage of them, drawn by the sampling rule.
    /// Records go to the first output that takes them, in output order.
    /// </summary>
    public class BlockSplitRule : BlockDataflowBase
    {
        public BlockSplitRule()
            : base()
        {
            // Random sampling is the default, and assigning an empty collection through the setter
            // hooks its change handler; both constructors do the same.
            SamplingRule = eSamplingRule.Random;
            OrderAttributes = new OrderedCollection<OrderByAttribute>();
        }

        public BlockSplitRule(string name)
            : base(name)
        {
            SamplingRule = eSamplingRule.Random;
            OrderAttributes = new OrderedCollection<OrderByAttribute>();
        }

        public override IBlockInstance GetInstance(IProcessInstance ProcessInstance)
        {
            // The process instance must be a DataflowInstance; the cast throws otherwise.
            return new BlockInstanceSplitRule(this, (DataflowInstance)ProcessInstance);
        }

        /// <summary>
        /// This block creates one output per sample.
        /// </summary>
        public override bool SupportsMultipleOutputCreation()
        {
            return true;
        }

        /// <summary>
        /// Input is deduplicated before it is split.
        /// </summary>
        public override bool DedupeBeforeProcess()
        {
            return true;
        }

        public override string SubTypeName => "Split block";

        /// <summary>
        /// This block offers sampling and an overall volume cap, held in MaxVolumeCap.
        /// </summary>
        public override bool IsSamplingEnabled => true;

        public override bool IsMaxVolumeCapSupported => true;

        private OrderedCollection<OrderByAttribute> _OrderAttributes;
        /// <summary>
        /// Attributes, in priority order, that order the records for ordered sampling.
        /// </summary>
        [SerializorProperty("orAttr", PropogateSaveStatus = true, Order = 10)]
        public OrderedCollection<OrderByAttribute> OrderAttributes
        {
            get
            {
                return _OrderAttributes;
            }
            set
            {
                // Assigning the same collection does nothing. Otherwise the handler moves from the
                // old collection to the new one, so edits to a replaced collection no longer reach
                // this block.
                if (_OrderAttributes == value) return;

                if (_OrderAttributes != null)
                {
                    _OrderAttributes.CollectionChanged -= OrderAttributes_CollectionChanged;
                }

                _OrderAttributes = value;

                if (_OrderAttributes != null)
                {
                    _OrderAttributes.CollectionChanged += OrderAttributes_CollectionChanged;
                }
                RaisePropertyChanged("OrderAttributes");
                ValidationStateChanged();
            }
        }

        private void OrderAttributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Adding, removing or moving an ordering attribute marks the block edited and
            // revalidates it.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        private eSamplingRule _SamplingRule;
        [SerializorProperty("sr", Order = 11)]
        public eSamplingRule SamplingRule
        {
            get
            {
                return _SamplingRule;
            }
            set
            {
                if (_SamplingRule == value) return;

                _SamplingRule = value;
                RaisePropertyChanged("SamplingRule");
                ValidationStateChanged();
            }
        }

        private double? _MaxVolumeCap;
        /// <summary>
        /// Maximum volume of all outputs together; null for no cap.
        /// </summary>
        [SerializorProperty("mVC")]
        public double? MaxVolumeCap
        {
            get
            {
                return _MaxVolumeCap;
            }
            set
            {
                // Nullable comparison treats null as equal to null, so clearing an already cleared
                // cap is a no-op.
                if (_MaxVolumeCap == value) return;

                _MaxVolumeCap = value;
                RaisePropertyChanged("MaxVolumeCap");
                ValidationStateChanged();
            }
        }

        private bool _DeduplicateAfterFiltering;
        /// <summary>
        /// Whether the records are deduplicated again after the samples are drawn.
        /// </summary>
        [SerializorProperty("dAF")]
        public bool DeduplicateAfterFiltering
        {
            get
            {
                return _DeduplicateAfterFiltering;
            }
            set
            {
                // Unlike the other settings, a change here does not call ValidationStateChanged.
                if (_DeduplicateAfterFiltering == value) return;

                _DeduplicateAfterFiltering = value;
                RaisePropertyChanged("DeduplicateAfterFiltering");
            }
        }

        /// <summary>
        /// Adds an output for the sample definition.
        /// </summary>
        public void AddNewSample(SampleDefinition sampDef)
        {
            // The double Value becomes a decimal (12.5 gives 12.5m), and SampleDefinitions
            // converts it back. Convert.ToDecimal throws OverflowException for a double beyond
            // decimal's range.
            AddNewSample(new BlockOutputSplitRule(sampDef.SampleName, this)
            {
                SamplePercentVolume = sampDef.SamplePercentVolume,
                Filter = sampDef.Filter,
                Value = sampDef.Value.HasValue ? Convert.ToDecimal(sampDef.Value.Value) : null,
            });
        }

        /// <summary>
        /// Adds the output; later edits to it revalidate the block and mark it edited.
        /// </summary>
        public void AddNewSample(BlockOutputSplitRule output)
        {
            // The output is tied to this block before it joins BlockOutputs.
            output.ProcessBlock = this;
            this.BlockOutputs.Add(output);
            output.PropertyChanged += SampDef_PropertyChanged;
            ValidationStateChanged();
        }

        /// <summary>
        /// Removes the output; a child that read it is left with no input.
        /// </summary>
        public void RemoveSample(string sampleName)
        {
            // Removal is by sample name, and the children are then checked against that same name.
            this.BlockOutputs.Remove(sampleName);

            foreach (var child in Children)
            {
                // Every child must be an IAudienceBlock, or the cast throws.
                var audienceBlock = (IAudienceBlock)child;
                // Only children whose input names the removed sample lose their input. Removing
                // "Control", for example, clears every child reading "Control" and leaves the
                // others alone.
                if (audienceBlock.BlockInput != null && audienceBlock.BlockInput.SampleName == sampleName)
                {
                    audienceBlock.BlockInput = null;
                }
            }
        }

        public void ClearSampleList()
        {
            this.BlockOutputs.Clear();
        }

        /// <summary>
        /// The samples the data sampler draws, one per output in output order, built anew on each
        /// get. A rule on the audience's database becomes the sample's Filter; a rule on any other
        /// database (auxiliary or document) goes to AuxilliaryFilters.
        /// </summary>
        public ObservableCollection<SampleDefinition> SampleDefinitions
        {
            get
            {
                // A new collection is built on every get, so edits to it never reach the outputs.
                var definitions = new ObservableCollection<SampleDefinition>();
                foreach (var output in BlockOutputs.OfType<BlockOutputSplitRule>())
                {
                    var definition = new SampleDefinition
                    {
                        SampleName = output.SampleName,
                        SamplePercentVolume = output.SamplePercentVolume,
                        Value = output.Value.HasValue ? Convert.ToDouble(output.Value.Value) : null,
                    };

                    if (output.Filter != null)
                    {
                        var databaseID = output.Filter.DatabaseID;
                        // A rule with no DatabaseID counts as on the audience's database. A rule
                        // that is not a SQL rule always goes to AuxilliaryFilters, whatever its
                        // database.
                        if (output.Filter.IsSQLRule && (!databaseID.HasValue || databaseID.Value == AudienceDatabaseID))
                        {
                            definition.Filter = output.Filter.GetSelectionRule();
                        }
                        else
                        {
                            definition.AuxilliaryFilters.Add(output.Filter);
                        }
                    }

                    definitions.Add(definition);
                }

                return definitions;
            }
        }

        private void SampDef_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to these four properties are ignored, so only edits to an output's own
            // settings revalidate and mark the block edited.
            if (e.PropertyName != "Order" &&
                e.PropertyName != "IsValid" &&
                e.PropertyName != "ValidationIssues" &&
                e.PropertyName != "PersistanceState")
            {
                ValidationStateChanged();
                PropogateEditStatus();
                // Children pick their input by sample name.
                if (e.PropertyName == "SampleName")
                {
                    RaiseChildrenInputChangeEvent();
                }
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Output names longer than 100 characters are flagged.
                const int outputNameMaxLength = 100;
                // Issues from the base block come first; this block's checks append to that list.
                List<string> issues = base.ValidationIssues;
                string displayName = string.IsNullOrEmpty(this.Name) ? PelneRex.Shared.Globalization.Shared.UnnamedBlock : this.Name;

                // A cap of zero or below is rejected; null means no cap and passes.
                if (MaxVolumeCap != null && MaxVolumeCap <= 0)
                {
                    issues.Add(ValidationIssue.TheOverallVolumeCapMustBeAValueGreaterThanZero(displayName));
                }

                // The flags gather over all outputs so each kind of problem is reported once,
                // however many outputs share it.
                bool nameBlank = false;
                bool nameTooLarge = false;
                bool valueInvalid = false;
                bool hasCutOffZero = false;
                bool findCutOff = false;
                decimal totalPercent = 0;
                foreach (var op in BlockOutputs.OfType<BlockOutputSplitRule>())
                {
                    if (string.IsNullOrEmpty(op.SampleName))
                    {
                        nameBlank = true;
                    }
                    else if (op.SampleName.Length > outputNameMaxLength)
                    {
                        nameTooLarge = true;
                    }

                    // A percentage must lie in (0, 100] and a volume must be above 0.
                    if (op.Value.HasValue && (op.Value <= 0 || (op.SamplePercentVolume == ePercentVolume.Percent && op.Value > 100)))
                    {
                        // A value of 150 as a percentage, or 0 as either kind, is invalid, and an
                        // invalid value is never added to the total.
                        valueInvalid = true;
                    }
                    else if (op.Value.HasValue && op.SamplePercentVolume == ePercentVolume.Percent && op.Filter == null)
                    {
                        // Only percentages of outputs without a filter count toward the total.
                        // Unfiltered 60 and 50 give 110 and a warning, while a filtered 70 adds
                        // nothing.
                        totalPercent += op.Value.Value;
                    }

                    // An output with neither cap nor filter takes all remaining records, so every
                    // output after it gets none.
                    if (findCutOff)
                    {
                        // Take outputs of 10%, then one with no cap and no filter, then a filtered
                        // one: the third sets hasCutOffZero. The uncapped output itself is never
                        // flagged, only those after it.
                        hasCutOffZero = true;
                    }
                    if (!op.Value.HasValue && op.Filter == null)
                    {
                        findCutOff = true;
                    }
                }

                // Issues are added in a fixed order: blank name, long name, invalid cap, cut-off,
                // over 100 percent.
                if (nameBlank)
                {
                    issues.Add(ValidationIssue.OutputNameSCannotBeBlank(displayName));
                }
                if (nameTooLarge)
                {
                    issues.Add(ValidationIssue.OutputNameSMustBeAMaximumOf100Characters(displayName));
                }
                if (valueInvalid)
                {
                    issues.Add(ValidationIssue.CappingAmountSNotValid(displayName));
                }
                if (hasCutOffZero)
                {
                    issues.Add(ValidationIssue.CappingWillResultInLastOutputHavingACountOfZero(displayName));
                }
                if (totalPercent > 100)
                {
                    issues.Add(ValidationIssue.CappingValuesAreSelectingMoreThan100(displayName));
                }

                return issues;
            }
        }

        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            // Base objects come first, then each output's filter.
            base.GetSharedObjects(objects, param, isTopObject);

            // Filters are kept among the shared objects, and each "csd" element refers to its
            // filter by index instead of embedding it.
            foreach (var op in BlockOutputs.OfType<BlockOutputSplitRule>())
            {
                if (op.Filter != null)
                {
                    // The filter's own dependencies are collected before the filter itself.
                    op.Filter.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                    objects.AddObject(op.Filter);
                }
            }
        }

        /// <summary>
        /// Writes each output as "csd" with name, ID, cap value, percent/volume mode, the filter's
        /// index in the shared objects and the metadata overrides.
        /// </summary>
        protected override void GetXMLCampaignSampleDefinitions(XElement elemRoot)
        {
            // Outputs are written in order, so loading restores the same order.
            foreach (var op in _BlockOutputs.OfType<BlockOutputSplitRule>())
            {
                var csd = new XElement("csd");
                csd.SetAttributeValue("n", op.SampleName);
                csd.SetAttributeValue("oID", op.OutputID.ToString());
                // Written as True or False, which bool.Parse reads back.
                csd.SetAttributeValue("aPA", op.ApplyPercentageAfterFilter.ToString());
                if (op.Value.HasValue)
                {
                    // val appears only when a cap is set; a loaded output without it keeps the
                    // Value it was created with.
                    SerializationHelper.SerializeValue(csd, op.Value, op.Value.GetType(), "val", false, false, "o", false);
                }
                // The percent/volume mode is stored as its integer value and cast back on load.
                csd.SetAttributeValue("spv", ((int)op.SamplePercentVolume).ToString());
                if (op.Filter != null)
                {
                    // f is written only for outputs with a filter; loading restores Filter only
                    // when f is present.
                    csd.SetAttributeValue("f", _SharedObjects.GetIndex(op.Filter).ToString());
                }
                foreach (IMetaItem meta in op.MetadataOverides)
                {
                    var mdi = new XElement("mdi");
                    mdi.SetAttributeValue("name", meta.Name);
                    // The value's type comes from the item's DataType, the same type used to read
                    // it back.
                    SerializationHelper.SerializeValue(mdi, meta.Value, DataflowTemplate.GetMetaPropertyType(meta.DataType), "v", false, false, "o", false);
                    csd.Add(mdi);
                }
                elemRoot.Add(csd);
            }
        }

        /// <summary>
        /// Reads the outputs GetXMLCampaignSampleDefinitions wrote, replacing the current ones.
        /// Overrides of metadata the audience no longer has are dropped.
        /// </summary>
        protected override void LoadCampaignSampleDefintionXML(XElement elemRoot)
        {
            // Existing outputs are dropped first, so loading twice does not duplicate them.
            this._BlockOutputs.Clear();
            MetaItems templateMeta = Audience.MetaData;
            foreach (XElement csd in elemRoot.Elements("csd"))
            {
                // A missing name becomes an empty string, which validation then reports as blank.
                var op = new BlockOutputSplitRule(csd.Attribute("n")?.Value ?? string.Empty, this);
                if (csd.Attribute("oID") != null)
                {
                    // Without oID the output keeps the ID it was constructed with.
                    op.OutputID = new Guid(csd.Attribute("oID").Value);
                }
                if (csd.Attribute("val") != null)
                {
                    op.Value = (decimal?)SerializationHelper.DeserializeValue(csd, typeof(decimal), "val", false);
                }
                if (csd.Attribute("spv") != null)
                {
                    op.SamplePercentVolume = (ePercentVolume)Convert.ToInt32(csd.Attribute("spv").Value);
                }
                if (csd.Attribute("f") != null)
                {
                    // The index is looked up in _SharedObjects, and the object there must be an
                    // IDatabaseRule.
                    op.Filter = (IDatabaseRule)_SharedObjects.GetObject(Convert.ToInt32(csd.Attribute("f").Value));
                }
                if (csd.Attribute("aPA") != null)
                {
                    op.ApplyPercentageAfterFilter = bool.Parse(csd.Attribute("aPA").Value);
                }

                foreach (XElement mdi in csd.Elements("mdi"))
                {
                    // Every mdi needs a name attribute; a name the template no longer has is
                    // skipped.
                    var templateItem = templateMeta.Item(mdi.Attribute("name").Value);
                    if (templateItem != null)
                    {
                        // The override starts as a copy of the template item, which supplies the
                        // data type used to read v.
                        IMetaItem meta = templateItem.Copy();
                        // A missing v gives the template's blank override value.
                        meta.Value = mdi.Attribute("v") == null
                            ? DataflowTemplate.GetMetaOverrideBlankValue(meta)
                            : SerializationHelper.DeserializeValue(mdi, DataflowTemplate.GetMetaPropertyType(meta.DataType), "v", false);
                        op.MetadataOverides.Add(meta);
                    }
                }

                // Loaded outputs go straight into _BlockOutputs, so no ValidationStateChanged is
                // raised here. The handler is still attached so later edits revalidate.
                op.PropertyChanged += SampDef_PropertyChanged;
                this._BlockOutputs.Add(op);
            }
        }
    }
}
