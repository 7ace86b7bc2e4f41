/*
 * Provides the shared base for audience dataflow instances. It keeps a tree of sample outputs, and
 * it enforces batch-size and recurring limits when a run completes. It also turns the result sets
 * named "Output counts", "Pre-action counts", "Metadata Summary" and "Output iteration counts"
 * into output IDs, output counts, summary results and reporting rows. Derived classes provide the
 * sample counts, the global filter count and the contact-history insert. GenerateReports has to
 * fill "Output counts" before GetOutputCount, GetOutputID or GetOutputIDs can return real values;
 * until then they return -1 or an empty list. The sample tree goes to and from XML as nested "nd"
 * elements inside PropertiesXML.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract class AudienceInstanceBase : ProcessInstanceDataflowBase, IAudienceInstance
    {
        /// <summary>
        /// Root of the sample output tree. SetSampleTreeTopNode builds it from the initial block,
        /// and the PropertiesXML setter restores it from the first "nd" element. PropertiesXML
        /// writes it out only when it is non-null.
        /// </summary>
        public IBlockOutput SampleTreeTopNode;
        private DataflowSampleParameters _sampleParameters;
        #region Test Sample Inherited Properties

        /// <summary>
        /// The setter does nothing when the new value equals the current one, so change
        /// notification is raised only on a real change.
        /// </summary>
        [SerializorProperty("smpP")]
        public DataflowSampleParameters SampleParameters
        {
            get { return _sampleParameters; }
            set
            {
                if (_sampleParameters == value) { return; }
                _sampleParameters = value;
                this.RaisePropertyChanged("SampleParameters");
            }
        }

        #endregion Test Sample Inherited Properties

        /// <summary>
        /// The process constructor sets this to 1, while the parameterless constructor leaves it at
        /// 0. BuildSummaryResults adds the initial block's own summary only when this is 1.
        /// </summary>
        [SerializorProperty("in")]
        public int IterationNumber { get; set; }

        #region Interactive Instance

        [SerializorProperty("sItA")]
        public bool IsInteractive { get; set; }

        [SerializorProperty("tcmo")]
        public bool TargetContactsMoreThanOnce { get; set; }

        [SerializorProperty("mxIC")]
        public int? MaximumIterationsPerContact { get; set; }

        [SerializorProperty("rqR")]
        public bool ReEvaluateAudienceOnReEntry { get; set; }

        [SerializorProperty("inDfO")]
        public bool InheritDataflowOutputs { get; set; }

        /// <summary>
        /// Only when InheritDataflowOutputs is true and this is non-null does GetOutputCount match
        /// samples by their input ID rather than through the template's outputs.
        /// </summary>
        [SerializorProperty("inDfA")]
        public int? InheritedDataflowOutputInstanceID { get; set; }

        [SerializorProperty("inDfAID")]
        public Guid? InheritedDataflowOutputActivityID { get; set; }

        /// <summary>
        /// Parameterless constructor, used when there is no process yet. Sandbox flags and
        /// inheritance are forced off, and VisualizationMeta is never left null.
        /// </summary>
        protected AudienceInstanceBase()
        {
            IsInteractive = false;

            InheritDataflowOutputs = false;
            this.UseSandboxData = false;
            this.PreserveSandboxData = false;
            VisualizationMeta = new List<VizMeta>();
        }

        /// <summary>
        /// Builds the instance for a given process. It starts at iteration 1 and gives
        /// VisualizationMeta an empty list.
        /// </summary>
        protected AudienceInstanceBase(IProcess newProcess)
            : base(newProcess)
        {
            IterationNumber = 1;
            IsInteractive = false;
            VisualizationMeta = new List<VizMeta>();
        }



        #endregion Interactive Instance

        #region Batch Size Control
        /// <summary>
        /// Lower bound on CurrentBatchInsertSize, checked by SetCompletedStatus; null turns the
        /// check off. Unlike SampleParameters, this setter raises no change notification.
        /// </summary>
        protected long? _MinBatchLimit;
        [SerializorProperty("mnBL")]
        public long? MinBatchLimit
        {
            get
            {
                return _MinBatchLimit;
            }
            set
            {
                if (_MinBatchLimit == value)
                {
                    return;
                }
                _MinBatchLimit = value;
            }
        }

        /// <summary>
        /// Upper bound on CurrentBatchInsertSize, checked by SetCompletedStatus after the minimum
        /// check; null turns the check off.
        /// </summary>
        protected long? _MaxBatchLimit;
        [SerializorProperty("mxBL")]
        public long? MaxBatchLimit
        {
            get
            {
                return _MaxBatchLimit;
            }
            set
            {
                if (_MaxBatchLimit == value)
                {
                    return;
                }
                _MaxBatchLimit = value;
            }
        }

        /// <summary>
        /// Cap on the summed pre-action count. When it is reached or exceeded,
        /// CompleteProcessExecution flags the workflow trigger as expired; null turns the check
        /// off.
        /// </summary>
        protected long? _MaxRecurringLimit;
        [SerializorProperty("mxRL")]
        public long? MaxRecurringLimit
        {
            get
            {
                return _MaxRecurringLimit;
            }
            set
            {
                if (_MaxRecurringLimit == value)
                {
                    return;
                }
                _MaxRecurringLimit = value;
            }
        }

        [SerializorProperty("uSBD")]
        public bool UseSandboxData { get; set; }

        [SerializorProperty("pSBD")]
        public bool PreserveSandboxData { get; set; }

        [SerializorProperty("vmt")]
        public List<VizMeta> VisualizationMeta { get; set; }

        /// <summary>
        /// Gets the GlobalFilter blockID. We expect the GLobal Filter to always have the same templateBlockID
        /// </summary>
        internal Guid GlobalFilterID
        {
            get
            {
                return new Guid("0a246dec-fa39-48ad-a03d-2908f3f7cd4c");
            }
        }

        /// <summary>
        /// Runs when the process finishes. It writes contact history first, then regenerates the
        /// "Pre-action counts" result set so the recurring limit is checked against the counts of
        /// this run.
        /// </summary>
        protected override void CompleteProcessExecution()
        {
            InsertIntoContactHistory();

            // The second argument is false, so these counts are never taken from inherited
            // outputs, even when InheritDataflowOutputs is set.
            ResultSet postCounts = this.GenerateSampleCounts("Pre-action counts", false);
            if (this._MaxRecurringLimit != null)
            {
                // Adds up the Value of every row. For example, rows of 600 and 500 give a
                // totalSize of 1100.
                var totalSize = postCounts.Rows.Select(r => r.Value).Sum();
                // The limit is known to be non-null here. With a limit of 1000 and a total of
                // 1100, this branch logs "exceeded" and expires the trigger. A total of exactly
                // 1000 logs "reached" and also expires it. A total of 999 only logs the count
                // against the limit.
                if (totalSize >= this._MaxRecurringLimit)
                {
                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CurrentActivityCountOfHasTheMaximumLimitOfTheTriggerWillBeDeactivatedWithFormat, totalSize, totalSize == _MaxRecurringLimit.Value ? "reached" : "exceeded", _MaxRecurringLimit.Value));
                    // Marks the trigger of this workflow association as expired for this client,
                    // using the client-access connection string.
                    PelneRex.Resonance.Process.WorkflowInteraction.TriggerPersistence.FlagTriggerAsExpired(ConnectionDetails.ConnectionStrings.ClientAccess, ConnectionStrings.ClientID, WorkflowAssociationID);
                }
                else
                {
                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.CurrentActivityCountOfHasNotExceededTheMaximumLimitOfwithFormat, totalSize, this._MaxRecurringLimit.Value));
                }
            }
        }

        /// <summary>
        /// Implemented by derived classes. It builds and returns the named result set;
        /// useInheritedCounts lets GenerateReports take counts from inherited dataflow outputs.
        /// </summary>
        protected abstract ResultSet GenerateSampleCounts(string reportName, bool useInheritedCounts);
        protected abstract void InsertIntoContactHistory();

        #endregion Batch Size Control
        /// <summary>
        /// Number of rows inserted by the current batch, compared against the batch limits in
        /// SetCompletedStatus. Null skips both checks.
        /// </summary>
        private long? _CurrentBatchInsertSize;
        [SerializorProperty("cBIS")]
        public long? CurrentBatchInsertSize
        {
            get
            {
                return _CurrentBatchInsertSize;
            }
            set
            {
                if (_CurrentBatchInsertSize == value)
                {
                    return;
                }
                _CurrentBatchInsertSize = value;
                RaisePropertyChanged("CurrentBatchInsertSize");
            }
        }

        /// <summary>
        /// Contact-universe count set by GenerateReports on the run that first creates the "Contact
        /// Universe" result set. It stays null until then.
        /// </summary>
        protected long? _contactUniverse;

        /// <summary>
        /// Completion is held back when the batch size is outside the configured limits. The
        /// instance is then left paused before completion instead of completed.
        /// </summary>
        protected override void SetCompletedStatus()
        {
            try
            {
                // The minimum is checked before the maximum, and both bounds are exclusive. With
                // min 50 and a current size of 30, the instance is paused. With min 50, max 200
                // and a size of 200, it completes.
                if (_MinBatchLimit != null && _CurrentBatchInsertSize != null && _CurrentBatchInsertSize.Value < _MinBatchLimit.Value)
                {
                    LogCurrentActivity($"The current activity batch count of {_CurrentBatchInsertSize.Value} is less than the minimum batch limit of {_MinBatchLimit.Value} set for this activity");
                    this.SetPausedBeforeCompletionStatus();
                }
                else if (_MaxBatchLimit != null && _CurrentBatchInsertSize != null && _CurrentBatchInsertSize.Value > _MaxBatchLimit.Value)
                {
                    LogCurrentActivity($"The current activity batch count of {_CurrentBatchInsertSize.Value} is greater than the maximum batch limit of {_MaxBatchLimit.Value} set for this activity");
                    this.SetPausedBeforeCompletionStatus();
                }
                else
                {
                    base.SetCompletedStatus();
                }
            }
            catch (Exception ex)
            {
                // If the limit check throws, the error is logged and the instance completes
                // anyway, so a failure here never leaves it stuck.
                LoggerHelper.HandleException(ex);
                base.SetCompletedStatus();
            }
        }

        #region Sandbox Procedures

        /// <summary>
        /// Rebuilds SampleTreeTopNode from the audience's initial block. Any exception is logged
        /// and swallowed, which leaves the previous tree in place.
        /// </summary>
        protected void SetSampleTreeTopNode()
        {
            try
            {
                // The synthetic root has no block. The same node is passed as both arguments, so
                // the initial block attaches its outputs under it.
                IBlockOutput output = new BlockOutput("TopNode", null);
                ((IAudienceBlock)this.Audience.IntialProcessBlock).BuildOutputHierarchy(output, output);
                SampleTreeTopNode = output;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        #endregion Sandbox Procedures


        /// <summary>
        /// Returns the numeric IDs held in the first additional value of rows in "Output counts".
        /// With no sample and no metadata filters, it returns the ID of every row. Otherwise it
        /// matches the same way as GetOutputCount, but collects IDs rather than summing counts.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public List<long> GetOutputIDs(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta)
        {
            try
            {
                ResultSet audCounts = this.Results.GetResultSet("Output counts");
                List<long> outputIDsInBatch = new List<long>();
                // When reports have not been generated yet, the result is an empty list, never
                // null.
                if (audCounts == null) { return outputIDsInBatch; }
                // With no filters at all, every row whose first additional value parses as a long
                // contributes. Rows with no additional values or with non-numeric values are
                // skipped.
                if (inputSamples.Count == 0 && inputMeta.Count == 0)
                {
                    foreach (ResultRow row in audCounts.Rows)
                    {
                        if (row.AdditionalRowValues.Count > 0)
                        {
                            long processedLong;
                            if (long.TryParse(row.AdditionalRowValues[0], out processedLong))
                            {
                                outputIDsInBatch.Add(processedLong);
                            }
                        }
                    }
                }
                else
                {
                    List<string> processedRows = new List<string>();
                    ObservableCollection<IBlockOutput> availableOutputs = this.Audience.ProcessOutputs;

                    foreach (DataflowInput inpSamp in inputSamples)
                    {
                        // A template output matches on sample name, or on a non-empty OutputID
                        // equal to the input's ID. When several match, the first one is used.
                        IBlockOutput aOutput = availableOutputs.Where(
                        oPut => ((oPut.SampleName == inpSamp.InputName || (oPut.OutputID != Guid.Empty && oPut.OutputID == inpSamp.InputID)))).FirstOrDefault();
                        if (aOutput != null)
                        {
                            // Recording the sample name here stops the metadata loop below from
                            // adding the same output's ID a second time.
                            processedRows.Add(aOutput.SampleName);
                            ResultRow aRow = null;
                            // For each row, a label match is tested first and then the "Block ID"
                            // column. So an earlier row matching by block ID wins over a later row
                            // matching by label.
                            foreach (ResultRow row in audCounts.Rows)
                            {
                                if (row.Label == aOutput.SampleName)
                                {
                                    aRow = row;
                                    break;
                                }
                                string blockIdString = audCounts.GetAdditionalRowValue(row, "Block ID");
                                if (!string.IsNullOrEmpty(blockIdString) && Guid.TryParse(blockIdString, out Guid blockIdGuid))
                                {
                                    if (blockIdGuid == aOutput.OutputID)
                                    {
                                        aRow = row;
                                        break;
                                    }
                                }
                            }
                            if (aRow != null && aRow.AdditionalRowValues.Count > 0)
                            {
                                long processedLong;
                                if (long.TryParse(aRow.AdditionalRowValues[0], out processedLong))
                                {
                                    outputIDsInBatch.Add(processedLong);
                                }
                            }
                        }

                    }
                    // Every metadata input is checked against every output whose name has not been
                    // collected yet. Once an output matches, it is marked, so a second metadata
                    // input cannot add its ID again.
                    foreach (MetadataInput metIn in inputMeta)
                    {
                        foreach (IBlockOutput aOutput in availableOutputs)
                        {
                            if (!processedRows.Contains(aOutput.SampleName))
                            {
                                string blockMetaValue = string.Empty;
                                // A missing (null) metadata value is compared as an empty string,
                                // so it matches only when the input's Values contains an empty
                                // string.
                                if (aOutput.MetaData.Item(metIn.MetaName).Value != null)
                                {
                                    blockMetaValue = aOutput.MetaData.Item(metIn.MetaName).Value.ToString();
                                }
                                if (metIn.Values.Contains(blockMetaValue))
                                {
                                    processedRows.Add(aOutput.SampleName);
                                    // Unlike the sample loop, this lookup is by row label only,
                                    // with no "Block ID" fallback.
                                    ResultRow aRow = audCounts.GetRow(aOutput.SampleName);

                                    if (aRow != null && aRow.AdditionalRowValues.Count > 0)
                                    {
                                        long processedLong;
                                        if (long.TryParse(aRow.AdditionalRowValues[0], out processedLong))
                                        {
                                            outputIDsInBatch.Add(processedLong);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return outputIDsInBatch;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up a single output by exact row label in "Output counts". It returns -1 when the
        /// result set is missing, when no row has that label, or when the row has no additional
        /// values.
        /// </summary>
        public long GetOutputID(string outputName)
        {
            try
            {
                ResultSet audCounts = this.Results.GetResultSet("Output counts");
                if (audCounts == null)
                {
                    return -1;
                }
                ResultRow foundRow = audCounts.Rows.Where(rw => rw.Label == outputName).FirstOrDefault();
                if (foundRow == null)
                {
                    return -1;
                }
                if (foundRow.AdditionalRowValues.Count == 0)
                {
                    return -1;
                }
                long processedOutput;
                // The return value of TryParse is ignored. A non-numeric first value therefore
                // gives 0, because TryParse sets the out value to 0 when it fails.
                long.TryParse(foundRow.AdditionalRowValues[0], out processedOutput);
                return processedOutput;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #region Xml Serialization and Initialization of Block
        /// <summary>
        /// Serializes the class into XML file format.
        /// </summary>
        protected override XElement PropertiesXML
        {
            // Adds the sample tree, when present, as a child "nd" element of the base class's
            // properties.
            get
            {
                XElement properties = base.PropertiesXML;
                if (SampleTreeTopNode != null)
                {
                    properties.Add(this.GetXMLSampleTree(SampleTreeTopNode));
                }
                return properties;
            }
            // The base properties are restored first. Only the first "nd" child is read, which
            // matches the single tree the getter writes.
            set
            {
                base.PropertiesXML = value;
                if (value.Element("nd") != null)
                {
                    SampleTreeTopNode = SetXMLSampleTree(value.Element("nd"));
                }
            }
        }
        /// <summary>
        /// Writes one node recursively. The name goes in attribute "n" and the block ID in "b"
        /// (only when there is a block). Each metadata override becomes an "m" element with its
        /// name in "n" and its value under "v". Child nodes follow as nested "nd" elements.
        /// </summary>
        private XElement GetXMLSampleTree(IBlockOutput node)
        {
            XElement elemNode = new XElement("nd");
            elemNode.SetAttributeValue("n", node.SampleName);
            if (node.ProcessBlock != null)
            {
                elemNode.SetAttributeValue("b", node.ProcessBlock.ID);
            }
            foreach (IMetaItem mItem in node.MetadataOverides)
            {
                XElement elemMItem = new XElement("m");
                elemMItem.SetAttributeValue("n", mItem.Name);
                // The serialized type comes from the item's DataType through
                // DataflowTemplate.GetMetaPropertyType. SetXMLSampleTree uses the same mapping, so
                // values can be read back.
                SerializationHelper.SerializeValue(elemMItem, mItem.Value, DataflowTemplate.GetMetaPropertyType(mItem.DataType), "v", false, false, "o", false);
                elemNode.Add(elemMItem);
            }
            foreach (IBlockOutput child in node.Children)
            {
                elemNode.Add(this.GetXMLSampleTree(child));
            }
            return elemNode;
        }
        /// <summary>
        /// Reverses GetXMLSampleTree. A missing "n" gives an empty sample name, and a missing "b"
        /// gives a node with no block.
        /// </summary>
        private IBlockOutput SetXMLSampleTree(XElement elemNode)
        {
            string sampleName = "";
            IAudienceBlock block = null;

            if (elemNode.Attribute("n") != null)
            {
                sampleName = elemNode.Attribute("n").Value;
            }
            if (elemNode.Attribute("b") != null)
            {
                // The block ID is resolved against the current process's child blocks. An ID that
                // is not a valid Guid makes the Guid constructor throw.
                block = (IAudienceBlock)this.Process.GetChildBlock(new Guid(elemNode.Attribute("b").Value));
            }

            IBlockOutput model = new BlockOutput(sampleName, block);
            
            MetaItems overidableMeta = this.Audience.MetaData;
            foreach (XElement elemMItem in elemNode.Elements("m"))
            {
                // An override is restored only when the audience's metadata still has an item of
                // that name. Overrides for removed items are dropped silently.
                if (overidableMeta.Item(elemMItem.Attribute("n").Value) != null)
                {
                    // A copy of the audience's item is taken, so setting the override value leaves
                    // the audience metadata unchanged.
                    IMetaItem copyMeta = overidableMeta.Item(elemMItem.Attribute("n").Value).Copy();
                    // When the "v" element is absent, the override gets the template's blank
                    // override value rather than null.
                    if (elemMItem.Attribute("v") == null)
                    {
                        copyMeta.Value = DataflowTemplate.GetMetaOverrideBlankValue(copyMeta);
                    }
                    else
                    {
                        copyMeta.Value = SerializationHelper.DeserializeValue(elemMItem, DataflowTemplate.GetMetaPropertyType(copyMeta.DataType), "v", false);
                    }
                    model.MetadataOverides.Add(copyMeta);
                }
            }
            // Children are rebuilt recursively in document order, which keeps the order
            // GetXMLSampleTree wrote.
            foreach (XElement elemChild in elemNode.Elements("nd"))
            {
                model.Children.Add(this.SetXMLSampleTree(elemChild));
            }

            return model;
        }

        #endregion Xml Serialization and Initialization of Block

        #region Dataflow Improvements

        /// <summary>
        /// Collects the "Offer counts" rows of every action instance into one "Offer counts" result
        /// set on this instance. Label, value and additional values are copied row by row. Errors
        /// are logged and swallowed, so offer counts never stop report generation.
        /// </summary>
        protected void GenerateOfferCounts()
        {
            try
            {
                ResultSet instCounts = this.Results.AddResultSet("Offer counts", "Offer/Channel", "Count");
                foreach (IActionInstance aInst in this.ActionInstances)
                {
                    ResultSet tmpInstCounts = aInst.Results.GetResultSet("Offer counts");
                    if (tmpInstCounts != null)
                    {
                        foreach (ResultRow row in tmpInstCounts.Rows)
                        {
                            instCounts.AddRow(row.Label, row.Value, row.AdditionalRowValues);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Produces the reports for this instance. "Output counts" is always regenerated, and it
        /// uses inherited outputs when InheritDataflowOutputs is set. The contact universe is added
        /// only once, and offer counts only when there are action instances. Errors are logged and
        /// rethrown, and the SQL logging context is always reset afterwards.
        /// </summary>
        protected override void GenerateReports()
        {
            try
            {
                this.GenerateSampleCounts("Output counts", this.InheritDataflowOutputs);
                SetSQLLoggingContext("Get audience results");
                // the first time this executes, generate the total contact universe count
                if (this.Results.GetResultSet("Contact Universe") == null)
                {
                    // don't recalculate the contact universe count because it's considered not to have changed from a previous activity
                    long? contactUniverse = this.GetCachedGlobalAudienceCount();
                    // The cached task value is preferred. Only when it is unavailable is the
                    // derived class asked to compute the global filter count.
                    if (contactUniverse == null)
                    {
                        contactUniverse = this.GetGlobalFilterCount();
                    }
                    // Keeps the count on the instance as well as in the result set, so derived
                    // classes can read it without parsing the result set.
                    this._contactUniverse = contactUniverse;
                    AddContactUniverseCount(contactUniverse.Value);
                }
                if (this.ActionInstances.Count > 0)
                {
                    GenerateOfferCounts();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
            finally
            {
                SetSQLLoggingContext("");
            }
        }
        public abstract long GetGlobalFilterCount();

        /// <summary>
        /// Reads the count for this audience from the enabled "Contact universe counts" task. Its
        /// details are XML holding "result" elements with "id" and "count" attributes. Null means
        /// there is no task, the task is disabled, nothing matches, or an error occurred; any
        /// exception is logged and null is returned.
        /// </summary>
        internal long? GetCachedGlobalAudienceCount()
        {
            long? contactUniverse = null;
            try
            {
                if (ClientID != null)
                {
                    PelneRex.Shared.DataModels.Cluster.Task contactUniverseTask = PelneRex.Shared.TaskManager.TaskManagerHelper.GetTask(ConnectionStrings.ClientAccess, "Contact universe counts", ClientID);
                    if (contactUniverseTask != null && contactUniverseTask.IsEnabled && contactUniverseTask.TaskDetails != null)
                    {
                        XElement xTasks = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(contactUniverseTask.TaskDetails);
                        // A result is considered only when it has both attributes, and its id must
                        // equal the audience definition's ID. A malformed id makes the Guid
                        // constructor throw, which sends control to the catch and yields null.
                        XElement xTask = xTasks.Elements("result").Where(elem => elem.Attribute("id") != null && elem.Attribute("count") != null && new Guid(elem.Attribute("id").Value) == this.Audience.AudienceDefinition.ID).FirstOrDefault();


                        if (xTask == null)
                        {
                            IAudienceCommonDefinition defn = this.Audience.AudienceDefinition;
                            if (defn.OriginalID != null)
                            {
                                // When the definition's own ID is not found, the lookup is
                                // repeated with its OriginalID.
                                xTask = xTasks.Elements("result").Where(elem => elem.Attribute("id") != null && elem.Attribute("count") != null && new Guid(elem.Attribute("id").Value) == this.Audience.AudienceDefinition.OriginalID.Value).FirstOrDefault();
                            }
                        }
                        // A count that does not parse as a long leaves the result null, so
                        // GenerateReports falls back to GetGlobalFilterCount.
                        if (xTask != null && long.TryParse(xTask.Attribute("count").Value, out long processedLong))
                        {
                            contactUniverse = processedLong;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            return contactUniverse;
        }

        /// <summary>
        /// Adds a new "Contact Universe" result set with the single row "Available contacts".
        /// GenerateReports checks for this set to decide whether the universe is already recorded.
        /// </summary>
        internal void AddContactUniverseCount(long count)
        {
            ResultSet contactCounts = this.Results.AddResultSet("Contact Universe", "Total", "Count");
            contactCounts.AddRow("Available contacts", count);
        }

        /// <summary>
        /// When there are action executions, the base class builds the summary. Otherwise a
        /// dataflow summary is attached to currentResult. It lists each output's count, its
        /// metadata columns and values, per-iteration breakdowns and total passes, and on the first
        /// pass it also asks the initial block for its own details. Exceptions are logged and
        /// rethrown.
        /// </summary>
        public override void BuildSummaryResults(SummaryResults summaryResults, string operationalConnectionString, SummaryActivityResult currentResult, List<ActionChannelExecution> actions)
        {
            try
            {
                if (actions.Count > 0)
                {
                    base.BuildSummaryResults(summaryResults, operationalConnectionString, currentResult, actions);
                    return;
                }

                SummaryResultDataflow dfResult = new SummaryResultDataflow();
                currentResult.DataflowResults = dfResult;
                IAudience deep = (IAudience)this.Process;
                ObservableCollection<IBlockOutput> outputs = deep.ProcessOutputs;

                ResultSet metaSummary = this.Results.GetResultSet("Metadata Summary");
                if (metaSummary != null)
                {
                    foreach (string col in metaSummary.AdditionalColumns)
                    {
                        dfResult.AdditionalOutputDetails.Add(col);
                    }
                }

                foreach (IBlockOutput output in outputs)
                {
                    // Outputs without a block are skipped. So are outputs whose block has no
                    // instance in this run, so they never appear in the summary.
                    if (output.ProcessBlock == null) { continue; }
                    IBlockInstanceAudience instance = (IBlockInstanceAudience)GetInstanceByTemplateID(output.ProcessBlock.ID);

                    long count = 0;
                    if (instance != null)
                    {
                        // Counts one output by sample name through GetOutputCount, using "Output
                        // counts" without metadata filters. If that set is missing, the count
                        // recorded is -1.
                        count = this.GetOutputCount(
                        new ObservableCollection<DataflowInput>() { new DataflowInput() { InputName = output.SampleName } },
                        new ObservableCollection<MetadataInput>());

                        SummaryResultOutput outputSummary = new SummaryResultOutput()
                        {
                            Name = output.SampleName,
                            Count = count
                        };
                        dfResult.Outputs.Add(outputSummary);

                        if (metaSummary != null)
                        {
                            ResultRow itemRow = metaSummary.GetRow(output.SampleName);
                            if (itemRow != null)
                            {
                                // Values are copied in row order, lining up with the
                                // AdditionalOutputDetails columns added from the same result set.
                                foreach (string col in itemRow.AdditionalRowValues)
                                {
                                    outputSummary.AdditionalOutputValues.Add(col);
                                }
                            }
                        }
                    }
                }
                ResultSet iterationCounts = Results.GetResultSet("Output iteration counts");
                // TotalPasses weights each count by its iteration number, so a contact counted on
                // its second pass adds 2. The breakdowns are added to the outputs already listed
                // above.
                dfResult.TotalPasses = ApplyOutputIterationBreakdowns(iterationCounts, dfResult.Outputs);

                // The initial block adds its own summary only on the first iteration and on wave 0
                // or 1, so repeated passes do not add it again.
                if (IterationNumber == 1 && Wave <= 1 && deep.IntialProcessBlock != null)
                {
                    IBlockInstanceAudience instance = (IBlockInstanceAudience)GetInstanceByTemplateID(deep.IntialProcessBlock.ID);
                    if (instance != null)
                    {
                        instance.BuildSummaryResults(dfResult);
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns total passes, the sum of iteration times count over all rows. It also adds an
        /// "Iteration N" breakdown to the output whose name matches the row label, ignoring case.
        /// Null or empty iteration counts give 0 and add nothing.
        /// </summary>
        internal static long ApplyOutputIterationBreakdowns(
            ResultSet? iterationCounts,
            List<SummaryResultOutput>? outputs)
        {
            if (iterationCounts?.Rows == null || iterationCounts.Rows.Count == 0)
            {
                return 0;
            }

            var processedIterations = iterationCounts.Rows
                .Select(row =>
                {
                    // The iteration comes from the first additional value and defaults to 1 when
                    // that value is absent or not numeric.
                    long iteration = row.AdditionalRowValues?.Count > 0 && long.TryParse(row.AdditionalRowValues[0], out var parsedIteration)
                        ? parsedIteration
                        : 1;
                    return new { row.Label, row.Value, Iteration = iteration };
                })
                .OrderBy(row => row.Iteration)
                .ToList();

            long totalPasses = 0;
            foreach (var row in processedIterations)
            {
                // For example, rows A/iteration 1/100 and A/iteration 2/40 give 100 + 2×40 = 180.
                // Output A gets breakdowns "Iteration 1" with 100 and "Iteration 2" with 40, in
                // ascending order because of the OrderBy above.
                totalPasses += row.Iteration * row.Value;
                var output = outputs?.FirstOrDefault(o => string.Equals(o.Name, row.Label, StringComparison.OrdinalIgnoreCase));
                // Rows with no matching output still count toward total passes; they only get no
                // breakdown.
                if (output == null) { continue; }
                output.Breakdowns.Add(new SummaryResultOutput
                {
                    Name = $"Iteration {row.Iteration}",
                    Count = row.Value
                });
            }
            return totalPasses;
        }

        /// <summary>
        /// Counts from "Output counts"; use the three-argument overload to read "Pre-action counts"
        /// instead.
        /// </summary>
        public long GetOutputCount(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta)
        {
            return GetOutputCount(inputSamples, inputMeta, usePreActionCounts: false);
        }

        /// <summary>
        /// Sums row values for the requested samples and metadata. It returns -1 when the chosen
        /// result set does not exist yet, and the total of all rows when both filters are empty.
        /// Samples are counted first; metadata then adds only outputs not already counted.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public long GetOutputCount(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta, bool usePreActionCounts)
        {
            try
            {
                ResultSet audCounts = null;
                if (usePreActionCounts)
                {
                    audCounts = this.Results.GetResultSet("Pre-action counts");
                }
                else
                {
                    audCounts = this.Results.GetResultSet("Output counts");
                }
                if (audCounts == null)
                {
                    // If this source has no results, return -1. this is possble in certain circumstances, if the block's child activity has not started, and thus has no results.
                    return -1;
                }

                long countTotal = 0;
                if (inputSamples.Count == 0 && inputMeta.Count == 0)
                {
                    foreach (ResultRow row in audCounts.Rows)
                    {
                        countTotal += row.Value;
                    }
                }
                else
                {
                    List<string> processedRows = new List<string>();
                    ObservableCollection<IBlockOutput> availableOutputs = this.Audience.ProcessOutputs;

                    // we always want input samples present on a flow-chart to be honoured by destination blocks, and will skip any meta that's associated with them aswell.
                    foreach (DataflowInput inpSamp in inputSamples)
                    {
                        string processingName = inpSamp.InputName;
                        Guid processingID = Guid.Empty;

                        // Normally the sample is resolved through the template's outputs, taking
                        // the name and OutputID of the matching output. In inherited mode the
                        // template is not used, so the input's own name and ID are kept.
                        if (!(this.InheritDataflowOutputs && InheritedDataflowOutputInstanceID != null))
                        {
                            IBlockOutput processedOutput = availableOutputs.Where(
                            oPut => ((oPut.SampleName == inpSamp.InputName || (oPut.OutputID != Guid.Empty && oPut.OutputID == inpSamp.InputID)))).FirstOrDefault();
                            if (processedOutput != null)
                            {
                                processingName = processedOutput.SampleName;
                                processingID = processedOutput.OutputID;
                            }
                        }
                        else
                        {
                            // Inherited Dataflows. we don't have access to block templates.
                            processingID = inpSamp.InputID;
                        }

                        // A sample with no resolved ID is skipped entirely, and it is not marked
                        // as processed. So its output can still be counted later through metadata.
                        if (processingID != Guid.Empty)
                        {
                            processedRows.Add(processingName);
                            ResultRow processedRow = null;
                            // The search order matches GetOutputIDs: label first, then the "Block
                            // ID" column, stopping at the first row that matches.
                            foreach (ResultRow row in audCounts.Rows)
                            {
                                if (row.Label == processingName)
                                {
                                    processedRow = row;
                                    break;
                                }
                                string blockIdString = audCounts.GetAdditionalRowValue(row, "Block ID");
                                if (!string.IsNullOrEmpty(blockIdString) && Guid.TryParse(blockIdString, out Guid blockIdGuid))
                                {
                                    if (blockIdGuid == processingID)
                                    {
                                        processedRow = row;
                                        break;
                                    }
                                }
                            }
                            if (processedRow != null)
                            {
                                countTotal += processedRow.Value;
                            }
                        }
                    }

                    // When samples were given but contributed nothing, metadata inputs are ignored
                    // and 0 is returned, so metadata never widens an empty sample selection.
                    if (inputSamples.Any() && countTotal == 0)
                    {
                        return 0;
                    }

                    // metadata inputs should only be used if their ouput hasn't already been evaluated.
                    foreach (MetadataInput metIn in inputMeta)
                    {
                        foreach (IBlockOutput processedOutput in availableOutputs)
                        {
                            // Outputs already counted through a sample or an earlier metadata
                            // input are skipped, so no output is added twice.
                            if (!processedRows.Contains(processedOutput.SampleName))
                            {
                                string blockMetaValue = string.Empty;
                                // A null metadata value is compared as an empty string, the same
                                // rule GetOutputIDs uses.
                                if (processedOutput.MetaData.Item(metIn.MetaName).Value != null)
                                {
                                    blockMetaValue = processedOutput.MetaData.Item(metIn.MetaName).Value.ToString();
                                }
                                if (metIn.Values.Contains(blockMetaValue))
                                {
                                    processedRows.Add(processedOutput.SampleName);
                                    ResultRow processedRow = audCounts.GetRow(processedOutput.SampleName);

                                    if (processedRow != null)
                                    {
                                        countTotal += processedRow.Value;
                                    }
                                }
                            }
                        }
                    }
                }

                return countTotal;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Fills the given reporting activity with timestamps, one output row per instanced output
        /// with its metadata pairs, the total output count, and the initial block's own reporting
        /// rows. It returns early, leaving later fields unset, when the activity, the process or
        /// its outputs are null.
        /// </summary>
        public void PopulateReportingTables(rep_WorkflowActivity repActivity)
        {
            if (repActivity == null)
            {
                return;
            }
            // The timestamps and instance ID are set before the process checks, so they are filled
            // in even when no outputs are reported.
            repActivity.DateStarted = this.InitialisedTimeStamp;
            repActivity.DateCompleted = this.LastEventTimeStamp;
            repActivity.ActivityInstanceID = this.ID;
            if (this.Process == null)
            {
                return;
            }

            // This cast assumes the process is a DataflowTemplate; any other process type throws
            // an InvalidCastException here, before the try block below.
            DataflowTemplate template = (DataflowTemplate)this.Process;
            var outputs = template.ProcessOutputs;
            if (outputs == null)
            {
                return;
            }

            ResultSet metaSummary = this.Results.GetResultSet("Metadata Summary");
            
            long totalFilterPasses = 0;
            foreach (IBlockOutput output in outputs)
            {
                if (output.ProcessBlock == null) { continue; }
                IBlockInstanceDataflow instance = (IBlockInstanceDataflow)this.GetInstanceByTemplateID(output.ProcessBlock.ID);

                long count = 0;
                if (instance != null)
                {
                    count = this.GetOutputCount(
                    new ObservableCollection<DataflowInput>() { new DataflowInput() { InputName = output.SampleName } },
                    new ObservableCollection<MetadataInput>());
                    // Outputs whose result set is missing add -1 here, just as the per-output
                    // count is -1.
                    totalFilterPasses += count;

                    rep_DataflowOutput outputReporting = new rep_DataflowOutput()
                    {
                        ActivityID = repActivity.ActivityID,
                        ActivityInstanceID = this.ID,
                        BlockInstanceID = instance.ID,
                        OutputName = output.SampleName,
                        WorkflowAssociationInstanceID = repActivity.WorkflowAssociationInstanceID,
                        OutputCount = count,
                    };
                    repActivity.DataflowOutputs.Add(outputReporting);
                    if (metaSummary != null)
                    {
                        ResultRow row = metaSummary.GetRow(output.SampleName);
                        if (row != null && row.AdditionalRowValues != null)
                        {
                            int metaIndex = 0;
                            foreach (string addVal in row.AdditionalRowValues)
                            {
                                // Metadata values are paired with column names by position. Values
                                // beyond the last column are dropped, so a row with 3 values and 2
                                // columns produces 2 metadata records.
                                if (metaIndex >= metaSummary.AdditionalColumns.Count)
                                {
                                    break;
                                }
                                rep_DataflowOutputsMetadata metaReport = new rep_DataflowOutputsMetadata()
                                {
                                    ActivityID = repActivity.ActivityID,
                                    MetaField = metaSummary.AdditionalColumns[metaIndex],
                                    MetaValue = addVal,
                                    OutputName = output.SampleName,
                                    WorkflowAssociationInstanceID = repActivity.WorkflowAssociationInstanceID,
                                };
                                outputReporting.DataflowOutputsMetadata.Add(metaReport);

                                metaIndex++;
                            }
                        }
                    }
                }
            }
            // The activity's output count is the plain sum of the per-output counts, not weighted
            // by iteration as TotalPasses is in BuildSummaryResults.
            repActivity.OutputCount = totalFilterPasses;
            try
            {
                // The null check uses the template, but the block ID is read through Audience. Any
                // error in the initial block's reporting is logged and swallowed, so the output
                // rows added above are kept.
                if (template.IntialProcessBlock != null)
                {
                    IBlockInstanceDataflow instance = (IBlockInstanceDataflow)this.GetInstanceByTemplateID(this.Audience.IntialProcessBlock.ID);
                    if (instance != null)
                    {
                        instance.PopulateReportTables(repActivity);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Log("Error populating audience block reporting tables", TraceEventType.Error, "Business Error");
                LoggerHelper.HandleException(ex);
            }
        }

        #endregion Dataflow Improvements
    }
}
