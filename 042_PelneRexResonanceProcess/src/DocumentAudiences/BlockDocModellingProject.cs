/*
 * Defines a process block whose outputs are driven by the score bands of a selected model project.
 * Outputs are kept in `_Bands` and mirrored into `_BlockOutputs`. When there are no bands, a
 * default `BlockOutput` named after the block stands in for them. Changing the project outside
 * deserialization discards the existing bands. Saving the project or restoring session objects
 * re-links each output's bands to the project's current band objects. `GetSampleDefinitions` turns
 * each band output into a document-database sample definition with a nested score filter,
 * `ValidationIssues` checks the project, cap and per-output capping values, and the XML write and
 * load methods round-trip the outputs as "csd" elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using System.Collections.Specialized;
using System.ComponentModel;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Validation;


namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class BlockDocModellingProject : BlockDocumentBase
    {
        BlockOutput _DefaultOutput;

        public BlockDocModellingProject() :
            base()
        {
            // The default output starts with the block's current name, and the `Name` setter keeps
            // its `SampleName` in step from then on.
            _DefaultOutput = new BlockOutput(Name, this);
            // Starting with the default output means the block has one output before any bands are
            // configured.
            _BlockOutputs.Add(_DefaultOutput);
            // Assigning through the property, not the field, subscribes to the collection's change
            // event so later band edits rebuild `_BlockOutputs`.
            Bands = new OrderedCollection<BlockOutputDataProcessing>();
            // New blocks default to random sampling, descending order and recommendation rank 1.
            _SamplingRule = eSamplingRule.Random;
            _OrderByDirection = eOrderBy.Descending;
            _RecommendationRank = 1;
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // The default output's sample name is set before the equality check, so it is
                // synced even when the block name itself is unchanged.
                if (_DefaultOutput != null)
                {
                    _DefaultOutput.SampleName = value;
                }

                // Compares against the backing field, so setting the same name again skips the
                // base setter and the child notification.
                if (_Name == value)
                {
                    return;
                }

                base.Name = value;
                // Children are told their input changed because the block's name is used as the
                // default output's sample name.
                RaiseChildrenInputChangeEvent();
            }
        }

        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            // The process instance must be a `DocumentAudienceInstance`; any other
            // `IProcessInstance` makes this cast throw `InvalidCastException`.
            return new BlockDocModellingInstance(this, (DocumentAudienceInstance)processInstance);
        }


        public override bool SupportsMultipleOutputCreation()
        {
            // Model project blocks can produce several outputs, one per configured band entry.
            return true;
        }

        public override bool IsSamplingEnabled
        {
            get { return true; }
        }

        public override bool IsMaxVolumeCapSupported
        {
            get { return true; }
        }

        public override string SubTypeName
        {
            get
            {
                return "Model project block";
            }
        }

        /// <summary>
        /// Ordered list of band-driven outputs; it is the source that `_BlockOutputs` is rebuilt
        /// from whenever it changes.
        /// </summary>
        OrderedCollection<BlockOutputDataProcessing> _Bands;

        public OrderedCollection<BlockOutputDataProcessing> Bands
        {
            get
            {
                return _Bands;
            }
            set
            {
                // Returning on the same reference avoids attaching the collection handler twice to
                // one collection.
                if (_Bands == value)
                {
                    return;
                }

                // Detaching from the old collection stops its later edits from rebuilding this
                // block's outputs.
                if (_Bands != null)
                {
                    _Bands.CollectionChanged -= new NotifyCollectionChangedEventHandler(_Bands_CollectionChanged);
                }
                _Bands = value;
                if (_Bands != null)
                {
                    _Bands.CollectionChanged += new NotifyCollectionChangedEventHandler(_Bands_CollectionChanged);
                }
                RaisePropertyChanged("Bands");
            }
        }

        /// <summary>
        /// Keeps item subscriptions in step with Add and Remove actions, then rebuilds
        /// `_BlockOutputs` from the current band list.
        /// </summary>
        void _Bands_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (BlockOutputDataProcessing item in e.NewItems)
                    {
                        item.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (BlockOutputDataProcessing item in e.OldItems)
                    {
                        item.PropertyChanged -= new PropertyChangedEventHandler(Item_PropertyChanged);
                    }
                }
            }
            catch (Exception es)
            {
                // Subscription errors are logged and swallowed, so the output rebuild below still
                // runs.
                LoggerHelper.HandleException(es, "Business Error");
            }

            // Rebuild rule: the bands in their collection order, or the default output alone when
            // the list is empty. For example, two bands give two outputs with no default, and
            // removing both leaves only the default.
            _BlockOutputs.Clear();
            if (_Bands.Any())
            {
                foreach (BlockOutputDataProcessing bod in _Bands)
                {
                    _BlockOutputs.Add(bod);
                }
            }
            else
            {
                _BlockOutputs.Add(_DefaultOutput);
            }
        }

        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to `Order`, `IsValid`, `ValidationIssues` or `PersistanceState` are ignored;
            // any other band property change revalidates the block and marks it edited.
            if (e.PropertyName != "Order" && e.PropertyName != "IsValid" && e.PropertyName != "ValidationIssues" && e.PropertyName != "PersistanceState")
            {
                ValidationStateChanged();
                PropogateEditStatus();
                // A band's sample name is what downstream blocks see, so renaming one notifies the
                // children just as renaming the block does.
                if (e.PropertyName == "SampleName")
                {
                    RaiseChildrenInputChangeEvent();
                }
            }
        }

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
                RaisePropertyChanged("SamplingRule");
                // Sampling rule and volume cap changes revalidate the block; the order direction
                // setter only raises `PropertyChanged`.
                ValidationStateChanged();
            }
        }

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
                RaisePropertyChanged("OrderByDirection");
            }
        }

        long? _MaxVolumeCap;

        [SerializorProperty("mVC")]
        public long? MaxVolumeCap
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
                RaisePropertyChanged("MaxVolumeCap");
                ValidationStateChanged();
            }
        }

        ModelProject _ModelProjectDetails;

        [SerializorProperty("dmPr", IsDynamic = true, Order = 1)]
        public ModelProject ModelProjectDetails
        {
            get
            {
                return _ModelProjectDetails;
            }
            set
            {
                if (_ModelProjectDetails == value)
                {
                    return;
                }

                // The old project ID is captured before the swap so the clearing rule below can
                // compare it with the new project.
                Guid? oldProjectID = new Guid?();
                if (_ModelProjectDetails != null)
                {
                    oldProjectID = _ModelProjectDetails.ID;
                }

                if (_ModelProjectDetails != null)
                {
                    // Detaching from the old project stops its saves from re-linking this block's
                    // bands.
                    _ModelProjectDetails.OnSave -= new EventHandler(_ModelProjectDetails_OnSave);
                }
                _ModelProjectDetails = value;
                RaisePropertyChanged("ModelProjectDetails");
                if (_ModelProjectDetails != null)
                {
                    // Each save of the new project triggers `_ModelProjectDetails_OnSave`, which
                    // re-links the bands to the saved project.
                    _ModelProjectDetails.OnSave += new EventHandler(_ModelProjectDetails_OnSave);
                }

                // if we have changed the project, clear the previous bands and output instances
                if (!IsDeserializing)
                {
                    // Bands are cleared when the new project is null, when there was no previous
                    // project, or when the ID differs. For example, null to project A clears, and
                    // A to another object carrying A's ID keeps the bands. Loaded bands survive
                    // deserialization because this whole block is skipped then.
                    if (_ModelProjectDetails == null || !oldProjectID.HasValue || (oldProjectID.HasValue && _ModelProjectDetails.ID != oldProjectID.Value))
                    {
                        _Bands.Clear();
                        _BlockOutputs.Clear();
                        // After clearing, the default output is again the only output.
                        _BlockOutputs.Add(_DefaultOutput);
                    }
                }

                ValidationStateChanged();
            }
        }

        void _ModelProjectDetails_OnSave(object sender, EventArgs e)
        {
            // After a project save, each output's band references are swapped for the saved
            // project's band objects, and the block is revalidated.
            UpdateBandsFromProject();
            ValidationStateChanged();
        }

        int _RecommendationRank;

        [SerializorProperty("recRank")]
        public int RecommendationRank
        {
            get
            {
                // A zero rank is read as 1 and written back. Negative values are returned
                // unchanged.
                if (_RecommendationRank == 0)
                {
                    _RecommendationRank = 1;
                }
                return _RecommendationRank;
            }
            set
            {
                if (_RecommendationRank == value)
                {
                    return;
                }
                _RecommendationRank = value;
                RaisePropertyChanged("RecommendationRank");
            }
        }

        /// <summary>
        /// Builds one sample definition per `BlockOutputDataProcessing` output, copying name, value
        /// and percent/volume mode. The default `BlockOutput` is skipped. Outputs with bands get a
        /// filter: the sample ID must contain `sampleID`, combined with the score conditions of
        /// that output's bands.
        /// </summary>
        public List<DocDBSampleDefinition> GetSampleDefinitions(DocumentDatabaseDefinition docDefn, string scoreFieldName, string sampleID, ColumnDataType scoreDatatype)
        {
            try
            {
                List<DocDBSampleDefinition> docSampleDefinitions = new List<DocDBSampleDefinition>();
                foreach (IBlockOutput dataOut in BlockOutputs)
                {
                    if (dataOut is BlockOutputDataProcessing)
                    {
                        BlockOutputDataProcessing bodp = dataOut as BlockOutputDataProcessing;
                        DocDBSampleDefinition docSampDefn = new DocDBSampleDefinition();
                        docSampDefn.SampleName = bodp.SampleName;
                        docSampDefn.Value = bodp.Value;
                        docSampDefn.SamplePercentVolume = bodp.SamplePercentVolume;

                        // Outputs with no bands get no filter at all.
                        if (bodp.OutputBands != null && bodp.OutputBands.Any())
                        {
                            DocumentDatabaseDecision sampleFilter = new DocumentDatabaseDecision();
                            sampleFilter.DocumentDefinition = docDefn;

                            DocumentDatabaseDecision sampleSub = new DocumentDatabaseDecision();
                            sampleSub.DocumentDefinition = docDefn;
                            // The sub-decision targets the model score object and carries the
                            // "contains `sampleID`" condition on the sample ID attribute.
                            sampleSub.ObjectID = DocumentDatabaseCatalogHelper.Doc_ModelScore_ID;
                            sampleSub.ObjectPathName = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name;
                            sampleSub.DecisionItems.Add(new Resonance.Decisions.DecisionAttributeString
                            {
                                Name = DocDBSampleDefinitions.SampleIDName,
                                Values = new System.Collections.ObjectModel.ObservableCollection<Decisions.DecisionStringValue> { new Decisions.DecisionStringValue { Value = sampleID } },
                                Operator = Decisions.DecisionAttributeStringOperator.Contains
                            });

                            // With one band, its score condition sits beside the sample ID
                            // condition in the same decision. With several, they go into an OR
                            // group: bands 0–30 and 70–100 give "sample ID contains X" plus "score
                            // in 0–30 OR score in 70–100".
                            if (bodp.OutputBands.Count == 1)
                            {
                                //add the band's score decision to the sample ID decision
                                bodp.OutputBands.First().AddDocDecisionItem(sampleSub, scoreFieldName, scoreDatatype);
                            }
                            else
                            {
                                //add a score decision per band, combined with "or", under the sample ID decision
                                DocumentDatabaseDecision sampleScore = new DocumentDatabaseDecision();
                                sampleScore.DocumentDefinition = docDefn;
                                sampleScore.Name = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name;
                                sampleScore.ObjectID = DocumentDatabaseCatalogHelper.Doc_ModelScore_ID;
                                sampleScore.ObjectPathName = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name;
                                sampleScore.AndOrMode = Decisions.DecisionRuleAndOr.Or;

                                sampleSub.DecisionItems.Add(new Decisions.DecisionRuleAssociation
                                {
                                    EvaluationMode = Decisions.DecisionRuleEvaluation.RuleIsPassed,
                                    DecisionRule = sampleScore
                                });

                                foreach (IAttributeBand band in bodp.OutputBands)
                                {
                                    // Each band gets its own AND decision, so a band that adds
                                    // more than one condition, such as a lower and an upper limit,
                                    // keeps them together inside the OR group.
                                    DocumentDatabaseDecision additionalScoreLimit = new DocumentDatabaseDecision();
                                    additionalScoreLimit.DocumentDefinition = docDefn;
                                    additionalScoreLimit.Name = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name;
                                    additionalScoreLimit.ObjectID = DocumentDatabaseCatalogHelper.Doc_ModelScore_ID;
                                    additionalScoreLimit.ObjectPathName = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name;
                                    additionalScoreLimit.AndOrMode = Decisions.DecisionRuleAndOr.And;

                                    sampleScore.DecisionItems.Add(new Decisions.DecisionRuleAssociation
                                    {
                                        EvaluationMode = Decisions.DecisionRuleEvaluation.RuleIsPassed,
                                        DecisionRule = additionalScoreLimit
                                    });
                                    band.AddDocDecisionItem(additionalScoreLimit, scoreFieldName, scoreDatatype);
                                }
                            }

                            // The outer filter holds a single rule association that passes when
                            // the sample ID and score sub-decision passes.
                            sampleFilter.DecisionItems.Add(new Decisions.DecisionRuleAssociation
                            {
                                Name = DocumentDatabaseCatalogHelper.Doc_ModelScore_Name,
                                EvaluationMode = Decisions.DecisionRuleEvaluation.RuleIsPassed,
                                DecisionRule = sampleSub
                            });
                            docSampDefn.Filter = sampleFilter;
                        }

                        docSampleDefinitions.Add(docSampDefn);
                    }
                }

                return docSampleDefinitions;
            }
            catch (Exception es)
            {
                // Errors are logged and then rethrown, so the caller gets no partial list.
                LoggerHelper.HandleException(es, "Business Error");
                throw;
            }
        }

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            // The base update runs first; the bands are then re-linked to the model project as it
            // stands after the session update.
            base.UpdateFromSessionObjects(cloud);

            try
            {
                UpdateBandsFromProject();
            }
            catch (Exception es)
            {
                LoggerHelper.HandleException(es, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces each output's band list with the project's own band objects, matched first by
        /// ID and then by case-insensitive name. Bands with neither match are dropped. For example,
        /// an output holding bands A and B, where the project has A and a renamed-ID band with B's
        /// name, ends with both project objects; a band found neither way disappears. Errors are
        /// logged and swallowed.
        /// </summary>
        void UpdateBandsFromProject()
        {
            try
            {
                if (_Bands != null && _ModelProjectDetails != null)
                {
                    foreach (BlockOutputDataProcessing opdp in _Bands)
                    {
                        if (opdp != null)
                        {
                            // Outputs with an empty band list are left as they are rather than
                            // given a new empty list.
                            if (opdp.OutputBands.Any())
                            {
                                OrderedCollection<IAttributeBand> updatedBands = new OrderedCollection<IAttributeBand>();
                                foreach (IAttributeBand band in opdp.OutputBands)
                                {
                                    IAttributeBand backupBand = _ModelProjectDetails.OutputBands.Where(bnd => bnd.ID == band.ID).FirstOrDefault();
                                    if (backupBand != null)
                                    {
                                        updatedBands.Add(backupBand);
                                    }
                                    else
                                    {
                                        // The name fallback only applies when the output's band
                                        // has a non-empty name, so unnamed bands never match by
                                        // name.
                                        backupBand = _ModelProjectDetails.OutputBands.Where(bnd => ((!String.IsNullOrEmpty(band.Name)) && band.Name.Equals(bnd.Name, StringComparison.InvariantCultureIgnoreCase))).FirstOrDefault();
                                        if (backupBand != null)
                                        {
                                            updatedBands.Add(backupBand);
                                        }
                                    }
                                }

                                // The old list is replaced rather than edited, so the output's
                                // setter runs with the rebuilt list.
                                opdp.OutputBands = updatedBands;
                            }
                        }
                    }
                }
            }
            catch (Exception es)
            {
                LoggerHelper.HandleException(es, "Business Error");
            }
        }

        /// <summary>
        /// Adds this block's issues to the base list, each prefixed with the block name or the
        /// unnamed-block text. It checks the project and its bands, the overall cap, and then every
        /// band output's name and capping value.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Percent capping values must lie in (0, 100]; for example, 0 or 150 marks the
                // capping amount invalid.
                int cappedPercentageThreshold = 100;
                var issues = base.ValidationIssues;
                String nameToUse = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    nameToUse = global::PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }
                if (ModelProjectDetails == null)
                {
                    issues.Add("[" + nameToUse + "] Please select a model project");
                }
                else if (ModelProjectDetails.OutputBands == null || !ModelProjectDetails.OutputBands.Any())
                {
                    issues.Add("[" + nameToUse + "] The selected model project does not have any bands configured");
                }

                // A null cap means uncapped and is allowed; any set cap must be positive.
                if (MaxVolumeCap.HasValue && MaxVolumeCap <= 0)
                {
                    issues.Add("[" + nameToUse + "] The overall volume cap must be a value greater than zero");
                }

                // The band outputs are checked here, not `_BlockOutputs`, so a block left with
                // only the default output is reported as having no outputs.
                if (!_Bands.Any())
                {
                    issues.Add("[" + nameToUse + "] Please configure at least one output");
                }
                else
                {
                    Boolean emptyCappingAmount = false, emptyCappingPercentageAmount = false, otherOutputsCapped = false, multipleOutputsWithEmptyValue = false,
                        blankName = false;
                    decimal suggestedPercentageCount = 0;
                    decimal sampleVolumeCount = 0;

                    foreach (BlockOutputDataProcessing bodpTemp in Bands)
                    {
                        //validation of output name
                        if (String.IsNullOrEmpty(bodpTemp.SampleName))
                        {
                            blankName = true;
                        }
                        else if (bodpTemp.SampleName.Length > 100)
                        {
                            // This flag is raised by a name longer than 100 characters and
                            // produces the maximum-length issue below.
                            multipleOutputsWithEmptyValue = true;
                        }
                        //validation of Suggested Capping values.
                        if (bodpTemp.Value != null && bodpTemp.SamplePercentVolume == ePercentVolume.Volume && bodpTemp.Value <= 0)
                        {
                            emptyCappingAmount = true;
                        }
                        else if (bodpTemp.Value != null && bodpTemp.SamplePercentVolume == ePercentVolume.Percent && (bodpTemp.Value <= 0 || bodpTemp.Value > cappedPercentageThreshold))
                        {
                            emptyCappingAmount = true;
                        }
                        else if (bodpTemp.Value != null && bodpTemp.SamplePercentVolume == ePercentVolume.Percent && (bodpTemp.OutputBands == null || (!bodpTemp.OutputBands.Any())))
                        {
                            suggestedPercentageCount = suggestedPercentageCount + Convert.ToDecimal(bodpTemp.Value);
                        }
                        else if (bodpTemp.Value != null && bodpTemp.SamplePercentVolume == ePercentVolume.Volume && (bodpTemp.OutputBands == null || (!bodpTemp.OutputBands.Any())))
                        {
                            sampleVolumeCount = sampleVolumeCount + Convert.ToDecimal(bodpTemp.Value);
                        }

                        // This flag reflects only earlier outputs, because it is set further down
                        // in the loop. So [no value and no bands, 20%] raises the capping issue,
                        // but when the no-value, no-band output is last, it does not.
                        if (emptyCappingPercentageAmount)
                        {
                            otherOutputsCapped = true;
                        }

                        if (bodpTemp.Value == null)
                        {
                            if (bodpTemp.OutputBands == null || (!bodpTemp.OutputBands.Any()))
                            {
                                emptyCappingPercentageAmount = true;
                            }
                        }
                    }

                    if (blankName)
                    {
                        issues.Add(ValidationIssue.OutputNameSCannotBeBlank(nameToUse));
                    }
                    if (multipleOutputsWithEmptyValue)
                    {
                        issues.Add(ValidationIssue.OutputNameSMustBeAMaximumOf100Characters(nameToUse));
                    }
                    if (emptyCappingAmount)
                    {
                        issues.Add(ValidationIssue.CappingAmountSNotValid(nameToUse));
                    }
                    if (otherOutputsCapped)
                    {
                        issues.Add(ValidationIssue.CappingWillResultInLastOutputHavingACountOfZero(nameToUse));
                    }
                    // Example: band-less percent outputs of 60 and 50 total 110 and raise this
                    // issue.
                    if (suggestedPercentageCount > 100)
                    {
                        issues.Add(ValidationIssue.CappingValuesAreSelectingMoreThan100(nameToUse));
                    }
                    // Percent outputs totalling exactly 100 leave nothing for any band-less volume
                    // output, so any volume count here raises the same issue.
                    if (suggestedPercentageCount == 100 && sampleVolumeCount > 0)
                    {
                        issues.Add(ValidationIssue.CappingValuesAreSelectingMoreThan100(nameToUse));
                    }
                }


                return issues;
            }
        }

        /// <summary>
        /// Writes one "csd" element per current output, with name and output ID. A band output adds
        /// its value, its percent/volume mode as an integer and one "bnd" element per band. Any
        /// other output is marked "isDf". Metadata overrides follow as "mdi" elements.
        /// </summary>
        protected override void GetXMLCampaignSampleDefinitions(XElement elemRoot)
        {
            foreach (IBlockOutput o in _BlockOutputs)
            {
                XElement sampleDef = new XElement("csd");
                sampleDef.SetAttributeValue("n", o.SampleName);
                sampleDef.SetAttributeValue("oID", o.OutputID.ToString());

                var bodp = o as BlockOutputDataProcessing;
                if (bodp != null)
                {
                    if (bodp.Value != null)
                    {
                        // A null value writes no "val" attribute, which the loader reads back as
                        // an unset value.
                        SerializationHelper.SerializeValue(sampleDef, bodp.Value, bodp.Value.GetType(), "val");
                    }
                    sampleDef.SetAttributeValue("spv", ((int)bodp.SamplePercentVolume).ToString());
                    if (bodp.OutputBands != null)
                    {
                        foreach (IAttributeBand band in bodp.OutputBands)
                        {
                            XElement elemBand = new XElement("bnd");
                            sampleDef.Add(elemBand);
                            elemBand.Add(band.GetXML());
                        }
                    }
                }
                else
                {
                    sampleDef.SetAttributeValue("isDf", "1");
                }
                foreach (IMetaItem mdi in o.MetadataOverides)
                {
                    XElement mdiEl = new XElement("mdi");
                    mdiEl.SetAttributeValue("name", mdi.Name);
                    SerializationHelper.SerializeValue(mdiEl, mdi.Value, DataflowTemplate.GetMetaPropertyType(mdi.DataType), "v");

                    sampleDef.Add(mdiEl);
                }


                elemRoot.Add(sampleDef);
            }
        }

        /// <summary>
        /// Rebuilds the bands, the outputs and the default output from "csd" elements in document
        /// order, mirroring `GetXMLCampaignSampleDefinitions`.
        /// </summary>
        protected override void LoadCampaignSampleDefintionXML(XElement elemRoot)
        {
            // The owning process must be an `IAudience`; its metadata is used to resolve the
            // override names stored in the XML.
            var metaData = ((IAudience)Process).MetaData;

            _Bands.Clear();
            _BlockOutputs.Clear();
            // The default is reset to null so the check at the end can tell whether the XML
            // contained one.
            _DefaultOutput = null;

            foreach (XElement elemSample in elemRoot.Elements("csd"))
            {
                // name
                string outputName = "";
                if (elemSample.Attribute("n") != null)
                {
                    outputName = elemSample.Attribute("n").Value;
                }

                IBlockOutput output = null;
                if (elemSample.Attribute("isDf") != null)
                {
                    //set it as the default output
                    output = new BlockOutput(outputName, this);
                    // An "isDf" element becomes the default output and is added straight to
                    // `_BlockOutputs`, not to the band list.
                    _DefaultOutput = (BlockOutput)output;
                    _BlockOutputs.Add(output);
                }
                else
                {
                    // determine value and bands
                    output = new BlockOutputDataProcessing(outputName, this);
                    var bodp = (BlockOutputDataProcessing)output;
                    if (elemSample.Attribute("val") != null)
                    {
                        // The value is always read back as a decimal, whatever type it was written
                        // with.
                        bodp.Value = (decimal?)SerializationHelper.DeserializeValue(elemSample, typeof(decimal), "val");
                    }
                    if (elemSample.Attribute("spv") != null)
                    {
                        // The integer mode written by the serializer is cast back to
                        // `ePercentVolume`.
                        bodp.SamplePercentVolume = (ePercentVolume)Convert.ToInt32(elemSample.Attribute("spv").Value);
                    }
                    bodp.OutputBands = new OrderedCollection<IAttributeBand>();
                    foreach (XElement elemBnd in elemSample.Elements("bnd"))
                    {
                        // Empty "bnd" elements are skipped; otherwise only the first child element
                        // is deserialized as the band.
                        if (elemBnd.HasElements)
                        {
                            bodp.OutputBands.Add(Deserializor.Deserialize<IAttributeBand>(elemBnd.Elements().First()));
                        }
                    }

                    _Bands.Add(bodp);
                }
                if (elemSample.Attribute("oID") != null)
                {
                    // Restoring the saved output ID keeps this output's identity across a save and
                    // load.
                    output.OutputID = new Guid(elemSample.Attribute("oID").Value);
                }

                // metadata
                foreach (XElement elemMdi in elemSample.Elements("mdi"))
                {
                    // Override names that the audience's metadata no longer defines are skipped.
                    if (metaData.Item(elemMdi.Attribute("name").Value) != null)
                    {
                        IMetaItem mi = metaData.Item(elemMdi.Attribute("name").Value).Copy();
                        if (elemMdi.Attribute("v") == null)
                        {
                            // A missing "v" attribute means the override was blank, so the
                            // template's blank value for that item is used.
                            mi.Value = DataflowTemplate.GetMetaOverrideBlankValue(mi);
                        }
                        else
                        {
                            mi.Value = SerializationHelper.DeserializeValue(elemMdi, DataflowTemplate.GetMetaPropertyType(mi.DataType), "v");
                        }
                        output.MetadataOverides.Add(mi);
                    }
                }
            }

            // create the default output if none was loaded
            if (_DefaultOutput == null)
            {
                // When the XML held no default, a new one named after the block is created but not
                // added to `_BlockOutputs`. It is kept for the collection handler to fall back on
                // when the band list becomes empty.
                _DefaultOutput = new BlockOutput(Name, this);
            }
        }
    }
}
