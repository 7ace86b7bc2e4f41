/*
 * Defines a document process block that splits incoming records into several named outputs, each
 * capped by a percentage or a volume and optionally restricted by a filter. The outputs live in
 * the inherited BlockOutputs collection and are each created through AddNewSample or the XML
 * loader, which also subscribe this block to the output's property changes so that edits
 * revalidate the block and mark it edited. Ordering attributes and the sampling rule choose how
 * records are picked, and ValidationIssues checks the attributes, the overall cap and every
 * output's name and capping together. Output filters are registered as shared objects before the
 * sample definitions are written to XML, where each filter is stored only as its shared-object
 * index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class BlockDocSplitRule : BlockDocumentBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BlockDocSplitRule()
        {
            // Random sampling is the default; the collection is assigned through the property so
            // its change handler is attached from the start.
            SamplingRule = Resonance.DataSampler.eSamplingRule.Random;
            OrderAttributes = new OrderedCollection<OrderByAttribute>();
        }

        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            // The process instance is cast through object, so any instance that is not a
            // DocumentAudienceInstance throws an InvalidCastException here.
            return new BlockDocSplitRuleInstance(
                this,
                (DocumentAudienceInstance)(object)processInstance);
        }

        /// <summary>
        /// This process flow block is allowed multiple outputs.
        /// </summary>
        /// <returns>This block allows muliple outputs.</returns>
        public override bool SupportsMultipleOutputCreation()
        {
            return true;
        }

        /// <summary>
        /// Source databse type name.
        /// </summary>
        public override string SubTypeName => "Document split block";

        /// <summary>
        /// Backing field for the ordering attributes; only the collection currently held here has
        /// this block's change handler attached.
        /// </summary>
        private OrderedCollection<OrderByAttribute> _OrderAttributes;
        /// <summary>
        /// List of attribute and the order in which they are to be prioritised for order sampling.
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
                // Assigning the same collection again returns early and raises no change or
                // validation events.
                if (_OrderAttributes == value)
                {
                    return;
                }
                if (_OrderAttributes != null)
                {
                    // Detaching from the old collection stops its later edits from changing
                    // parents or edit status on this block.
                    _OrderAttributes.CollectionChanged -= _OrderAttributes_CollectionChanged;
                }

                this._OrderAttributes = value;

                if (_OrderAttributes != null)
                {
                    _OrderAttributes.CollectionChanged += _OrderAttributes_CollectionChanged;
                }
                RaisePropertyChanged("OrderAttributes");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Keeps each ordering attribute's Parent pointing at this block while it is in the
        /// collection, then marks the block edited and revalidates.
        /// </summary>
        void _OrderAttributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove touch Parent; other actions such as Reset still fall through to
            // the edit-status and validation calls below.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (OrderByAttribute child in e.NewItems)
                {
                    child.Parent = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (OrderByAttribute child in e.OldItems)
                {
                    child.Parent = null;
                }
            }

            PropogateEditStatus();
            ValidationStateChanged();
        }

        private Resonance.DataSampler.eSamplingRule _SamplingRule;
        /// <summary>
        /// The sampling rule to apply.
        /// </summary>
        [SerializorProperty("sr", Order = 11)]
        public Resonance.DataSampler.eSamplingRule SamplingRule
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
                this._SamplingRule = value;
                RaisePropertyChanged("SamplingRule");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A null cap means no overall limit; ValidationIssues rejects a cap that is zero or
        /// negative.
        /// </summary>
        private double? _MaxVolumeCap;
        /// <summary>
        /// Maximum volume of output.
        /// </summary>
        [SerializorProperty("mVC")]
        public double? MaxVolumeCap
        {
            get
            {
                return this._MaxVolumeCap;
            }
            set
            {
                if (this._MaxVolumeCap == value) return;
                this._MaxVolumeCap = value;
                RaisePropertyChanged("MaxVolumeCap");
                ValidationStateChanged();
            }
        }

        public void AddNewSample(DocDBSampleDefinition sampDef)
        {
            // The new output copies every setting of the definition, with the sample name passed
            // to the output's constructor.
            BlockOutputSplitRule output = new BlockOutputSplitRule(sampDef.SampleName, this)
            {
                SamplePercentVolume = sampDef.SamplePercentVolume,
                Filter = sampDef.Filter,
                Value = sampDef.Value,
                ApplyPercentageAfterFilter = sampDef.ApplyPercentageAfterFilter
            };
            this.BlockOutputs.Add(output);
            // Subscribing lets later edits to this output revalidate the block and notify children
            // when its name changes.
            output.PropertyChanged += SampDef_PropertyChanged;
            ValidationStateChanged();
        }

        /// <summary>
        /// Removes the output registered under this sample name and disconnects any child block
        /// whose input was that sample.
        /// </summary>
        public void RemoveSample(string SampleName)
        {
            this.BlockOutputs.Remove(SampleName);

            foreach (var child in base.Children)
            {
                // Every child is cast to IAudienceBlock, so a child that does not implement it
                // throws an InvalidCastException.
                var audienceblock = (IAudienceBlock)child;
                if (audienceblock.BlockInput != null && audienceblock.BlockInput.SampleName == SampleName)
                {
                    audienceblock.BlockInput = null;
                }
            }
        }

        /// <summary>
        /// The sample definitions in this split rule output.
        /// </summary>
        public ObservableCollection<DocDBSampleDefinition> SampleDefinitions
        {
            get
            {
                // A fresh collection is built on each read, so adding to or changing it does not
                // alter the block's outputs.
                ObservableCollection<DocDBSampleDefinition> ret = new ObservableCollection<DocDBSampleDefinition>();
                foreach (BlockOutputSplitRule output in base.BlockOutputs)
                {
                    DocDBSampleDefinition sampDef = new DocDBSampleDefinition()
                    {
                        Filter = output.Filter is DocumentDatabaseDecision ? (DocumentDatabaseDecision)output.Filter : null,
                        SampleName = output.SampleName,
                        Value = output.Value,
                        SamplePercentVolume = output.SamplePercentVolume,
                        ApplyPercentageAfterFilter = output.ApplyPercentageAfterFilter
                    };
                    ret.Add(sampDef);
                }
                return ret;
            }
        }

        /// <summary>
        /// Reacts to changes on any output, ignoring the four bookkeeping properties so they
        /// neither revalidate the block nor mark it edited.
        /// </summary>
        private void SampDef_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Order" &&
                e.PropertyName != "IsValid" &&
                e.PropertyName != "ValidationIssues" &&
                e.PropertyName != "PersistanceState")
            {
                ValidationStateChanged();
                PropogateEditStatus();
                if (e.PropertyName == "SampleName")
                {
                    // Child blocks match their input by sample name, as RemoveSample shows, so a
                    // rename is passed on to them.
                    RaiseChildrenInputChangeEvent();
                }
            }
        }

        public void ClearSampleList()
        {
            // Unlike RemoveSample, this leaves child inputs and the outputs' change subscriptions
            // untouched.
            this.BlockOutputs.Clear();
        }

        /// <summary>
        /// Sampling is enabled for this block type.
        /// </summary>
        public override bool IsSamplingEnabled => true;

        /// <summary>
        /// The maximum volume cap is supported by this block type.
        /// </summary>
        public override bool IsMaxVolumeCapSupported => true;
        
        /// <summary>
        /// The validation issues with this split rule.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Limit on output name length; the same value is also used as the upper bound for
                // percentage capping values.
                int outputNameMaxLength = 100;
                // Issues from the base block are extended rather than replaced.
                List<string> issues = base.ValidationIssues;
                string displayName = this.Name;

                if (String.IsNullOrEmpty(this.Name))
                {
                    displayName = global::PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }

                // Sampling rules.
                if (this.SamplingRule == eSamplingRule.PriorityFieldAscending ||
                    this.SamplingRule == eSamplingRule.PriorityFieldDescending)
                {
                    // Priority ordering needs at least one ordering attribute; a null or empty
                    // collection gets a single issue and skips the per-attribute checks.
                    if (this.OrderAttributes == null ||
                        (!this.OrderAttributes.Any()))
                    {
                        issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.NoSamplingOrderAttributesHaveBeenConfiguredForTheSplitRule(displayName));
                    }
                    else
                    {
                        if (this.OrderAttributes.Where(attr => attr.Attribute == null).Any())
                        {
                            issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.MakeSureAllSamplingOrderAttributesHaveBeenConfigured(displayName));
                        }
                        if (this.OrderAttributes.Where(attr => attr.Attribute != null && (!attr.Attribute.IsSupportedInDataSampler || !attr.Attribute.IsSupportedInDatabaseQueries)).Any())
                        {
                            issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.MakeSureAllSamplingOrderAttributesAreAValidDataTypeForOrdering(displayName));
                        }
                        // Attributes are grouped by ID, so two entries pointing at the same
                        // attribute, e.g. IDs 7 and 7, raise the duplicate issue once.
                        if (this.OrderAttributes.Where(attr => attr.Attribute != null).GroupBy(attr => attr.Attribute.ID).Where(attrG => attrG.Count() > 1).Select(attrG => attrG.Key).Any())
                        {
                            issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.SamplingOrderAttributesCannotContainTheSameAttributeMoreThanOnce(displayName));
                        }
                        // Runs only when a document definition is set; an attribute is flagged if
                        // it is not an AttributeParameter, if it has no DocumentDefinitionID, or
                        // if that ID differs from the block's definition.
                        if (this.DocumentDefinition != null && 
                            this.OrderAttributes.Where(attr => 
                            attr.Attribute != null && 
                            (!(attr.Attribute is AttributeParameter) || 
                                ((attr.Attribute as AttributeParameter).DocumentDefinitionID.HasValue ? (attr.Attribute as AttributeParameter).DocumentDefinitionID.Value != this.DocumentDefinition.ID : true) )
                            ).Any())
                        {
                            issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.MakeSureAllSamplingOrderAttributesAreSourcedFromTheSameNoSQLDatabase(displayName));
                        }
                    }
                }
                
                // Overall maximum cap
                if (this.MaxVolumeCap != null && this.MaxVolumeCap <= 0)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.TheOverallVolumeCapMustBeAValueGreaterThanZero(displayName));
                }

                // Flags gathered across all outputs so each issue is added at most once, however
                // many outputs trigger it.
                bool valueInvalid = false;
                bool hasCutOffZero = false;
                bool findCutOff = false;
                bool nameToLarge = false;
                bool nameBlank = false;
                // Despite its name, this sums the percentage values of outputs that have no
                // filter.
                decimal totalPercentWithFilter = 0;
                // Despite its name, this sums the volume values of outputs that have no filter.
                decimal percentWithoutFilter = 0;
                foreach (BlockOutputSplitRule op in BlockOutputs)
                {
                    if (String.IsNullOrEmpty(op.SampleName))
                    {
                        nameBlank = true;
                    }
                    else if (op.SampleName.Length > outputNameMaxLength)
                    {
                        nameToLarge = true;
                    }

                    // A volume must be above zero and a percentage must be above zero and at most
                    // 100; e.g. 0 volume or 120 percent marks the capping as invalid.
                    if ((op.Value.HasValue && op.SamplePercentVolume == ePercentVolume.Volume && op.Value <= 0) ||
                        (op.Value.HasValue && op.SamplePercentVolume == ePercentVolume.Percent && (op.Value <= 0 || op.Value > outputNameMaxLength)))
                    {
                        valueInvalid = true;
                    }
                    else if ((op.Value.HasValue && op.SamplePercentVolume == ePercentVolume.Percent && (op.Filter == null)))
                    {
                        totalPercentWithFilter += Convert.ToDecimal(op.Value);
                    }
                    else if (op.Value.HasValue && op.SamplePercentVolume == ePercentVolume.Volume && (op.Filter == null))
                    {
                        percentWithoutFilter += Convert.ToDecimal(op.Value);
                    }

                    // Checked before this output can set findCutOff, so the uncapped, unfiltered
                    // output is not flagged itself; with outputs A at 10 percent, B uncapped and
                    // unfiltered, then C, only C triggers the issue.
                    if (findCutOff)
                    {
                        hasCutOffZero = true;
                    }

                    // An output with no capping and no filter takes all remaining records, so any output after it receives none.
                    if (!op.Value.HasValue && op.Filter == null)
                    {
                        findCutOff = true;
                    }

                }

                if (nameBlank)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.OutputNameSCannotBeBlank(displayName));
                }

                if (nameToLarge)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.OutputNameSMustBeAMaximumOf100Characters(displayName));
                }

                if (valueInvalid)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.CappingAmountSNotValid(displayName));
                }

                if (hasCutOffZero)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.CappingWillResultInLastOutputHavingACountOfZero(displayName));
                }

                // E.g. unfiltered outputs at 70 and 40 percent total 110 and are rejected.
                if (totalPercentWithFilter > 100)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.CappingValuesAreSelectingMoreThan100(displayName));
                }

                // When unfiltered percentages use exactly 100, any unfiltered volume output, e.g.
                // 60 plus 40 percent with a 500 volume, is reported under the same more-than-100
                // issue.
                if (totalPercentWithFilter == 100 && percentWithoutFilter > 0)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.CappingValuesAreSelectingMoreThan100(displayName));
                }

                return issues;
            }
        }

        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            // The base objects are gathered first, then each output's filter and the objects it
            // shares are added.
            base.GetSharedObjects(objects, param, isTopObject);

            foreach (BlockOutputSplitRule op in BlockOutputs)
            {
                if (op.Filter != null)
                {
                    op.Filter.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                    // The filter is collected as a shared object because the sample-definition XML
                    // refers to it only by its index in _SharedObjects.
                    objects.AddObject(op.Filter);
                }
            }
        }

        public override void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic)
        {
            base.GetDynamicDependantObjects(savedObjects, isTopObject, forceIsDynamic);

            foreach (BlockOutputSplitRule op in _BlockOutputs)
            {
                // Every output's filter is passed, including null filters.
                SerializationHelper.AddDynamicObject(savedObjects, op.Filter, false, false, false, forceIsDynamic, false, false, false);
            }
        }

        protected override void GetXMLCampaignSampleDefinitions(XElement elemRoot)
        {
            // Writes one csd element per output, in output order; LoadCampaignSampleDefintionXML
            // reads these same attribute names back.
            foreach (BlockOutputSplitRule op in _BlockOutputs)
            {
                var csd = new XElement("csd");
                csd.SetAttributeValue("n", op.SampleName);
                csd.SetAttributeValue("oID", op.OutputID.ToString());
                // Written with bool.ToString, giving True or False, which Boolean.Parse accepts on
                // load.
                csd.SetAttributeValue("aPA", op.ApplyPercentageAfterFilter.ToString());
                // The val attribute is written only when a capping value exists, so a missing val
                // on load leaves the output uncapped.
                if (op.Value.HasValue)
                {
                    global::PelneRex.Shared.Serialization.SerializationHelper.SerializeValue(csd, op.Value, op.Value.GetType(), "val", false, false, "o", false);
                }
                // The percent/volume choice is stored as its integer enum value and cast back on
                // load.
                csd.SetAttributeValue("spv", ((int)op.SamplePercentVolume).ToString());
                if (op.Filter != null)
                {
                    // The filter is stored as its shared-object index, so the shared objects must
                    // hold it when this runs.
                    csd.SetAttributeValue("f", _SharedObjects.GetIndex(op.Filter).ToString());
                }
                // Each metadata override becomes an mdi child holding its name and a value
                // serialized by the type derived from its data type.
                foreach (IMetaItem meta in op.MetadataOverides)
                {
                    XElement mdi = new XElement("mdi");
                    mdi.SetAttributeValue("name", meta.Name);
                    global::PelneRex.Shared.Serialization.SerializationHelper.SerializeValue(mdi, meta.Value, DataflowTemplate.GetMetaPropertyType(meta.DataType), "v", false, false, "o", false);
                    csd.Add(mdi);
                }
                elemRoot.Add(csd);
            }
        }

        protected override void LoadCampaignSampleDefintionXML(XElement elemRoot)
        {
            // Existing outputs are discarded, so loading replaces the whole sample list rather
            // than merging into it.
            this._BlockOutputs.Clear();
            // Metadata overrides are restored only for names that exist in the audience's metadata
            // template.
            MetaItems templateMeta = Audience.MetaData;
            foreach (XElement csd in elemRoot.Elements("csd"))
            {
                // An output with no n attribute is created with an empty name, which
                // ValidationIssues reports as blank.
                string samplename = "";
                if (csd.Attribute("n") != null)
                {
                    samplename = csd.Attribute("n").Value;
                }
                BlockOutputSplitRule op = new BlockOutputSplitRule(samplename, this);
                if (csd.Attribute("oID") != null)
                {
                    // The Guid constructor throws a FormatException if the stored output ID is
                    // malformed.
                    op.OutputID = new Guid(csd.Attribute("oID").Value);
                }
                if (csd.Attribute("val") != null)
                {
                    op.Value = (decimal?)global::PelneRex.Shared.Serialization.SerializationHelper.DeserializeValue(csd, typeof(decimal), "val", false);
                }
                if (csd.Attribute("spv") != null)
                {
                    op.SamplePercentVolume = (ePercentVolume)Convert.ToInt32(csd.Attribute("spv").Value);
                }
                if (csd.Attribute("f") != null)
                {
                    // The index points into _SharedObjects, so the shared objects have to be
                    // loaded before the sample definitions.
                    op.Filter = (IDatabaseRule)_SharedObjects.GetObject(Convert.ToInt32(csd.Attribute("f").Value));
                }
                if (csd.Attribute("aPA") != null)
                {
                    op.ApplyPercentageAfterFilter = Boolean.Parse(csd.Attribute("aPA").Value);
                }

                foreach (XElement mdi in csd.Elements("mdi"))
                {
                    // Overrides with names not in the template are skipped silently; an mdi
                    // element without a name attribute throws a NullReferenceException.
                    if (templateMeta.Item(mdi.Attribute("name").Value) != null)
                    {
                        // The template item is copied so the override takes its data type from the
                        // template and changing its value leaves the template alone.
                        IMetaItem meta = templateMeta.Item(mdi.Attribute("name").Value).Copy();
                        if (mdi.Attribute("v") == null)
                        {
                            // A missing v attribute means the override was saved without a value,
                            // so the template's blank override value is used.
                            meta.Value = DataflowTemplate.GetMetaOverrideBlankValue(meta);
                        }
                        else
                        {
                            meta.Value = SerializationHelper.DeserializeValue(mdi, DataflowTemplate.GetMetaPropertyType(meta.DataType), "v", false);
                        }
                        op.MetadataOverides.Add(meta);
                    }
                }

                // Subscribed before adding so edits to loaded outputs behave the same as those
                // created by AddNewSample.
                op.PropertyChanged += SampDef_PropertyChanged;
                this._BlockOutputs.Add(op);
            }
        }

    }
}
