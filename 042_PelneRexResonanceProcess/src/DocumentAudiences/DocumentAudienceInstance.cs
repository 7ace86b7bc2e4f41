/*
 * Runs a document-database audience process and builds the filters that later steps use to read
 * its results back. Before execution, SetInitialBlock puts a new root block above the audience's
 * existing initial block: a sample split in sandbox test runs, otherwise a filter block. That root
 * is built from the parent process filter and the global contact rule of the offer history
 * definition. After execution, the per-output counts are totalled into CurrentBatchInsertSize and
 * reported in a result set whose Block ID column maps output names to block IDs. GetOutputFilter
 * and GetMetadataOutputFilter read the "Output counts" result set to turn downstream inputs into
 * filters over this instance's audience history documents, and ClearDataflowData clears and
 * re-pulls those documents when an interaction completes or the process stops.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DocumentAudiences;

/// <summary>
/// Audience instance whose Process is expected to be a DocumentAudience; nearly every method logs
/// exceptions as "Business Error", and most of them rethrow.
/// </summary>
public class DocumentAudienceInstance : AudienceInstanceBase
{
    #region Construction

    /// <summary>
    /// Leaves Process unset, so DocumentAudienceObject is null until SetAudience or the base class
    /// assigns a process.
    /// </summary>
    public DocumentAudienceInstance()
    {
    }

    public DocumentAudienceInstance(IProcess newProcess)
        : base(newProcess)
    {
    }

    /// <summary>
    /// Hard cast: a null Process gives null, and a Process of any other type throws
    /// InvalidCastException.
    /// </summary>
    public DocumentAudience DocumentAudienceObject => (DocumentAudience)Process;
    public override IAudience Audience => DocumentAudienceObject;

    public override void SetAudience(IAudience audience)
    {
        // Audiences that are not DocumentAudience are ignored, and the current Process is kept.
        if (audience is DocumentAudience documentAudience)
            Process = documentAudience;
    }

    #endregion

    #region Process Execution

    /// <summary>
    /// The block tree is restructured before the sample tree is set; a failure is logged and
    /// rethrown so that preparation fails.
    /// </summary>
    protected override void PrepareProcessExecution()
    {
        try
        {
            SetInitialBlock();
            Initalise_RunParameters();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// At present this only refreshes the sample tree top node, and any failure is rethrown to
    /// PrepareProcessExecution.
    /// </summary>
    private void Initalise_RunParameters()
    {
        try
        {
            SetSampleTreeTopNode();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Unlike preparation, a failure here is logged and swallowed, so resuming continues with the
    /// previous sample tree.
    /// </summary>
    protected override void InitializeOnResumePlaying()
    {
        try
        {
            // Always refresh sample tree names etc
            SetSampleTreeTopNode();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>
    /// Builds the optional root block, wraps the audience's current initial block under it, and
    /// registers the root as the process's initial block.
    /// </summary>
    public void SetInitialBlock()
    {
        try
        {
            // filter collects rules against the offer history document; inputFilter keeps a parent
            // filter that targets a different document definition, so it becomes a separate block.
            DocumentDatabaseDecision filter = null;
            DocumentDatabaseDecision inputFilter = null;
            if (ParentProcessFilter != null || DocumentAudienceObject.OfferHistoryDefinition.GlobalContactRule != null)
            {
                if (ParentProcessFilter != null && ParentProcessFilter is DocumentDatabaseDecision)
                {
                    var inboundFilter = ParentProcessFilter as DocumentDatabaseDecision;

                    // When the parent filter targets the same document as the offer history, it is
                    // wrapped as a rule association so that the global contact rule can sit beside
                    // it in one decision.
                    if (inboundFilter.DocumentDefinition.ID == DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition.ID)
                    {
                        var newFilter = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition
                        };
                        newFilter.DecisionItems.Add(new DecisionRuleAssociation
                        {
                            DecisionRule = inboundFilter
                        });

                        filter = newFilter;
                    }
                    else
                    {
                        inputFilter = inboundFilter;
                    }
                }


                // Example: a matching parent filter plus a global contact rule gives one decision
                // holding two rule associations; with only the rule, a fresh decision holds just
                // that rule.
                if (DocumentAudienceObject.OfferHistoryDefinition.GlobalContactRule != null)
                {
                    if (filter == null)
                    {
                        filter = new DocumentDatabaseDecision()
                        {
                            DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition
                        };
                    }

                    filter.DecisionItems.Add(new DecisionRuleAssociation
                    {
                        DecisionRule = DocumentAudienceObject.OfferHistoryDefinition.GlobalContactRule
                    });
                }
            }

            IAudienceBlock applyTo = null;
            // A sandbox test with sampling enabled takes precedence over the plain filter block;
            // the combined filter is then carried inside the sample definition instead.
            if (IsSandBox && SampleParameters != null && SampleParameters.IsEnabled)
            {
                LogCurrentActivity("Creating sample set for audience test");

                // The serialized sampling parameters are recorded in the results, so the test run
                // shows which settings produced the sample.
                var resultSet = Results.AddResultSet("SamplingParams", "Param", "Value");

                var samplingRow = new List<RowInfo>
                {
                    new()
                    {
                        Key = "Parameters",
                        Value = SampleParameters.Serialize().ToString(),
                        FieldTypeInt = 0
                    }
                };
                resultSet.Rows.Add(new ResultRow
                {
                    Label = "SamplingParams",
                    RowInformation = samplingRow
                });

                var sampleRule = new BlockDocSplitRule
                {
                    Name = "Test Sample"
                };

                var docSample = new DocDBSampleDefinition
                {
                    SamplePercentVolume = SampleParameters.SampleMode
                };
                // Percent mode takes SampleParameters.Percent; any other mode takes
                // SampleParameters.Value as the volume.
                if (docSample.SamplePercentVolume == ePercentVolume.Percent)
                    docSample.Value = SampleParameters.Percent;
                else
                    docSample.Value = SampleParameters.Value;
                docSample.SampleName = "Sampled Output";
                docSample.Filter = filter;
                // The sample is flagged to apply its percentage after the filter rather than to
                // the unfiltered documents.
                docSample.ApplyPercentageAfterFilter = true;

                sampleRule.AddNewSample(docSample);
                applyTo = sampleRule;
            }
            else if (filter != null)
            {
                // The filter block gets GlobalFilterID as its ID, unlike the input filter blocks,
                // which are left without an explicit ID.
                applyTo = new BlockDocFilter
                {
                    Name = "Total",
                    Filter = filter,
                    Process = Process,
                    ID = GlobalFilterID
                };
            }

            // The parent filter for another document becomes the root if nothing else was built;
            // otherwise it is added as a child of the root.
            if (inputFilter != null)
            {
                if (applyTo == null)
                {
                    applyTo = new BlockDocFilter
                    {
                        Name = "Fulfillment Input",
                        Filter = inputFilter,
                        Process = Process
                    };
                }
                else
                {
                    var oldInstance = new BlockDocFilter
                    {
                        Name = "Fulfillment Input",
                        Filter = inputFilter,
                        Process = Process
                    };
                    // The link is set in both directions, through AddChild on the parent and
                    // Parent on the child.
                    applyTo.AddChild(oldInstance);
                    oldInstance.Parent = applyTo;
                }
            }

            if (applyTo != null)
            {
                // A null initial block means the new root simply becomes the initial block.
                var initialProcessBlock = (IAudienceBlock)Process.IntialProcessBlock;

                if (initialProcessBlock == null)
                {
                    Process.AddInitialProcesBlock(applyTo);
                }
                else
                {
                    // The existing initial block is moved under the new root and removed from the
                    // process before the root is added, so the process is left with one initial
                    // block.
                    applyTo.AddChild(initialProcessBlock);
                    initialProcessBlock.Parent = applyTo;
                    Process.RemoveInitialProcesBlock(initialProcessBlock);
                    initialProcessBlock.Process = Process;
                    Process.AddInitialProcesBlock(applyTo);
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
    /// Counts the documents matched by the execution context, with the global contact rule added as
    /// a filter when one is defined.
    /// </summary>
    public override long GetGlobalFilterCount()
    {
        try
        {
            var executionContext = GetDocumentDatabaseExecutionContext();
            if (DocumentAudienceObject.OfferHistoryDefinition.GlobalContactRule != null)
                executionContext.AddFilterRule(DocumentAudienceObject.OfferHistoryDefinition.GlobalContactRule);
            return executionContext.GetCount();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #endregion

    #region Process Blocks

    /// <summary>
    /// Totals the output counts of every end output of the block tree and stores the sum in
    /// CurrentBatchInsertSize.
    /// </summary>
    protected override void InsertIntoContactHistory()
    {
        try
        {
            SetSQLLoggingContext("Insert data to audience history");

            var outputs = new ObservableCollection<IBlockOutput>();
            ((IAudienceBlock)DocumentAudienceObject.IntialProcessBlock).GetEndOutputs(outputs);

            long totalOutput = 0;

            // for each document database output node in this audience
            foreach (var output in outputs)
            {
                // determine how many records would be returned from the template node
                var templateInstance = GetInstanceByTemplateID(output.ProcessBlock.ID) as IBlockInstanceAudience;
                // Outputs with no audience block instance for their template ID are skipped.
                if (templateInstance != null)
                {
                    var nodeOutput = templateInstance.GetOutputCount(output.SampleName);
                    // Example: end outputs counting 120, -1 and 30 give a total of 150, because
                    // the negative count is ignored.
                    if (nodeOutput>0) // only count blocks that actually output data
                        totalOutput += nodeOutput;
                }
            }


            CurrentBatchInsertSize = totalOutput;
            // A zero total only logs that no records were updated.
            if (totalOutput == 0)
            {
                LogCurrentActivity("No records were updated by this audience");
                return;
            }
        }
        finally
        {
            // The SQL logging context is reset even when counting throws.
            SetSQLLoggingContext("");
        }
    }

    /// <summary>
    /// Adds a result set, named by reportName, with one row per end output (sample name and count)
    /// and a Block ID column.
    /// </summary>
    protected override ResultSet GenerateSampleCounts(string reportName, bool useInheritedCounts)
    {
        try
        {
            var outputs = new ObservableCollection<IBlockOutput>();
            ((IAudienceBlock)DocumentAudienceObject.IntialProcessBlock).GetEndOutputs(outputs);

            var resultSet = Results.AddResultSet(reportName, "Output", "Count");
            resultSet.AdditionalColumns.Add("Block ID");

            // With inherited counts, the Block ID is taken from the previous execution's row of
            // the same sample name when one exists.
            if (useInheritedCounts)
            {
                // if we're using inherited counts, we should retrieve the block ID's for the current audience nodes
                // and see if we can map those against the previous execution's node ID's based on the current sample name

                IProcessInstance inheritedInstance = null;

                // The inherited instance is looked up only when an inherited activity ID is
                // present; otherwise each row keeps its current output ID.
                if (InheritedDataflowOutputActivityID != null)
                {
                    inheritedInstance = WorkflowHelper.GetCompletedProcessInstance(
                        OperationalDatabase.ConnectionString,
                        WorkflowAssociationInstanceID,
                        InheritedDataflowOutputActivityID.Value);
                }

                foreach (var output in outputs)
                {
                    var sampleName = output.SampleName;
                    var nodeOutput = GetProcessBlockInstance(output.ProcessBlock.ID) as IBlockInstanceAudience;

                    // Negative counts are reported as 0.
                    var result = nodeOutput.GetOutputCount(sampleName);
                    if (result < 0)
                        result = 0;

                    var row = resultSet.AddRow(sampleName, result);
                    var blockIdValue = output.OutputID.ToString();

                    // now look across for a matching node ID based on sample name.

                    if (inheritedInstance != null)
                    {
                        var inheritedOutputResult = 
                            inheritedInstance.Results.GetResultSet("Output counts");
                        if (inheritedOutputResult != null)
                        {
                            var distantNode = inheritedOutputResult.GetRow(sampleName);
                            // The block ID is read from the first extra value. Rows with no
                            // extra values keep the current output ID.
                            if (distantNode != null && distantNode.AdditionalRowValues.Count > 0)
                            {
                                // Example: if the inherited "Output counts" has row "Segment A"
                                // with extra value G, the current "Segment A" row records G
                                // instead of its own output ID.
                                blockIdValue = distantNode.AdditionalRowValues[0];
                            }
                        }
                    }

                    row.AdditionalRowValues.Add(blockIdValue);
                }

                // The inherited "Metadata Summary" result set is copied into this instance's
                // results unchanged.
                if (inheritedInstance != null)
                {
                    var inheritedMetadata = 
                        inheritedInstance.Results.GetResultSet("Metadata Summary");
                    if (inheritedMetadata != null)
                    {
                        Results.Results.Add(inheritedMetadata);
                    }
                }
            }
            else
            {
                // Without inherited counts, each row records the current output ID, and a block
                // with no audience instance reports 0.
                foreach (var output in outputs)
                {
                    var nodeOutput = (GetProcessBlockInstance(output.ProcessBlock.ID) as IBlockInstanceAudience);
                    long numResults = 0;
                    if (nodeOutput != null)
                    {
                        numResults = nodeOutput.GetOutputCount(output.SampleName);
                        if (numResults < 0)
                            numResults = 0;
                    }

                    resultSet.AddRow(output.SampleName, numResults).AdditionalRowValues.Add(output.OutputID.ToString());
                }

                // On later iterations or waves, rows from the previous completed instance are
                // merged in, so outputs that produced nothing this run still appear.
                if (IterationNumber > 1 || Wave > 1)
                {
                    // Add results from before, in case only one node appears in this run
                    try
                    {
                        var oldInstance =
                            WorkflowHelper.GetCompletedProcessInstance(OperationalDatabase.ConnectionString,
                                WorkflowAssociationInstanceID, ProcessAssociationID) as IInstance;
                        if (oldInstance != null)
                        {
                            var oldResult = oldInstance.Results.GetResultSet("Output counts");
                            if (oldResult != null)
                            {
                                // Example: this run has "A" and the previous run had "a" and "B";
                                // "a" is skipped by the case-insensitive label match, and "B" is
                                // added with its old value and Block ID.
                                foreach (var row in oldResult.Rows)
                                {
                                    // check new result if already existed output name
                                    if (resultSet.Rows.Any(r => r.Label.Equals(row.Label, StringComparison.InvariantCultureIgnoreCase)))
                                        continue;

                                    // The old additional values are copied into a new list, which
                                    // keeps the old Block ID.
                                    resultSet.AddRow(row.Label, row.Value).AdditionalRowValues = row.AdditionalRowValues.ToList();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in this merge is logged and swallowed, so the current counts
                        // are still returned.
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }

            return resultSet;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            SetSQLLoggingContext("");
        }
    }

    #endregion

    /// <summary>
    /// Clears this instance's history data, then lets each channel-execution action run its own
    /// completion with a shared list of save points to remove.
    /// </summary>
    public override void OnInteractionComplete()
    {
        try
        {
            var result = GetDocumentDatabaseExecutionContext();
            ClearDataflowData(result);

            // The list is filled only by the actions; it is not read again in this method.
            var savePointsToRemove = new List<string>();
            foreach (var actionInstance in ActionInstances)
            {
                if (actionInstance is IActionInstanceChannelExecution execution)
                    execution.OnInteractionComplete(savePointsToRemove);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Runs the base tidy-up first, then deletes history data only when the process is stopping.
    /// </summary>
    public override void TidyUp(bool tidyUpCurrentInstancesOnly)
    {
        try
        {
            LogCurrentActivity("Tidying up execution");
            base.TidyUp(tidyUpCurrentInstancesOnly);
            if (CurrentState == ProcessState.Stopping)
            {
                // Forget the additional history table for this audience instance
                LogCurrentActivity("Deleting history data");
                var result = GetDocumentDatabaseExecutionContext();
                ClearDataflowData(result);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #region Utilities

    /// <summary>
    /// Clears the execution context, then pulls audience-selection documents whose audience ID
    /// equals InstanceID; nothing happens when the audience or its offer history definition is
    /// null.
    /// </summary>
    public void ClearDataflowData(IExecutionContext executionContext)
    {
        try
        {
            if (DocumentAudienceObject != null && DocumentAudienceObject.OfferHistoryDefinition != null)
            {
                // Clear out history database records for this audience instance
                executionContext.Clear();


                var filter = new DocumentDatabaseDecision
                {
                    DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition,
                    ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection
                };
                // NumberOfDecimalPlaces is 0, so the instance ID is compared as a whole number.
                filter.DecisionItems.Add(new DecisionAttributeNumeric
                {
                    Name = DocumentDatabaseCatalogHelper.ElemAudienceID_Name,
                    ParameterID = DocumentDatabaseCatalogHelper.ElemAudienceID,
                    Value = InstanceID,
                    Operator = DecisionAttributeNumericOperator.IsEqualTo,
                    NumberOfDecimalPlaces = 0
                });
                executionContext.PullDocument(DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection,
                    filter);
            }
        }
        catch (Exception ex)
        {
            // Unlike most methods here, failures are logged and not rethrown, so completion and
            // tidy-up are not stopped by a failed clear.
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    #endregion

    /// <summary>
    /// Builds an outer decision over the offer history document holding a passed-rule association
    /// to a nested decision over the audience selection object; callers receive the nested decision
    /// to add their own clauses.
    /// </summary>
    private DocumentDatabaseDecision GetInstanceFilter(out DocumentDatabaseDecision nestedFilter)
    {
        // start by creating the document filter
        var history = new DocumentDatabaseDecision
        {
            DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition,
        };

        // here we create a nested filter that goes deeper into the document db data, i.e. it goes into the audience node information
        nestedFilter = new DocumentDatabaseDecision
        {
            DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition,
            ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection
        };

        // we associate the nested filter with the document filter
        var outerRule = new DecisionRuleAssociation
        {
            DecisionRule = nestedFilter,
            EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
        };
        // The nested decision is attached before any clauses are added to it; callers keep adding
        // to it through the out parameter.
        history.DecisionItems.Add(outerRule);

        // then we add additional clauses to the nested filter to drill into the database and pull out the relevant document data
        nestedFilter.DecisionItems.Add(new DecisionAttributeNumeric
        {
            Name = DocumentDatabaseCatalogHelper.ElemAudienceID_Name,
            ParameterID = DocumentDatabaseCatalogHelper.ElemAudienceID,
            Value = InstanceID,
            Operator = DecisionAttributeNumericOperator.IsEqualTo
        });


        return history;
    }

    /// <summary>
    /// Returns a filter for this instance's history documents, narrowed by output names resolved
    /// from the input samples and by the metadata inputs.
    /// </summary>
    public override IDatabaseRule GetOutputFilter(ObservableCollection<Interactions.Workflow.DataflowInput> inputSamples,
        ObservableCollection<Interactions.Workflow.MetadataInput> inputMeta)
    {
        try
        {
            // Get the filter rule for this audience
            var inputsFilter = GetInstanceFilter(out var nestedFilter);

            // All resolved output names go into one string attribute, each as a separate value
            // compared by IsEqualTo.
            if (inputSamples.Count > 0)
            {
                var outputs = DocumentAudienceObject.ProcessOutputs;

                var dataFilter = new DecisionAttributeString()
                {
                    Name = DocumentDatabaseCatalogHelper.ElemOutputName_Name,
                    ParameterID = DocumentDatabaseCatalogHelper.ElemOutputName,
                    Operator = DecisionAttributeStringOperator.IsEqualTo
                };

                foreach (var sample in inputSamples)
                {
                    // A sample that resolves to no name adds no value; blockId stays Guid.Empty.
                    var targetName = "";
                    var blockId = Guid.Empty;

                    // we need to decide if we have inherited inputs instead of the current process block's outputs

                    if (InheritDataflowOutputs && InheritedDataflowOutputInstanceID != null)
                    {
                        // With inherited outputs, the input's own name and ID are used, because
                        // they refer to the inherited execution's outputs.
                        targetName = sample.InputName;
                        blockId = sample.InputID;
                    }
                    else
                    {
                        // The first output matching either the sample name or a non-empty output
                        // ID is taken.
                        var selectedOutput =
                            outputs.Where(oPut => oPut.SampleName == sample.InputName ||
                                                  (oPut.OutputID != Guid.Empty &&
                                                   oPut.OutputID == sample.InputID)).FirstOrDefault();
                        if (selectedOutput != null)
                        {
                            targetName = selectedOutput.SampleName;
                            blockId = selectedOutput.OutputID;
                        }
                    }



                    // A row in "Output counts" whose Block ID parses to blockId overrides the name
                    // with that row's label, so IDs recorded by GenerateSampleCounts map back to
                    // the names in the results.
                    var result = Results.GetResultSet("Output counts");
                    if (result != null)
                    {
                        foreach (var row in result.Rows)
                        {
                            var id = result.GetAdditionalRowValue(row, "Block ID");
                            if (!String.IsNullOrEmpty(id) && Guid.TryParse(id, out var parsed))
                            {
                                if (parsed == blockId)
                                {
                                    targetName = row.Label;
                                    break;
                                }
                            }
                        }
                    }

                    // Only non-empty names are added as filter values.
                    if (!String.IsNullOrEmpty(targetName))
                    {
                        var value = new DecisionStringValue { Value = targetName };
                        dataFilter.Values.Add(value);
                    }
                }

                // The output-name clause is attached to the nested decision even if no value was
                // resolved.
                nestedFilter.DecisionItems.Add(dataFilter);
            }

            if (inputMeta.Count > 0)
            {
                // Filter what we need by metadata input name
                foreach (var metaInput in inputMeta)
                {
                    // Each metadata input is looked up by name; a null item is skipped by
                    // AddMetaDataFilter.
                    var metaItem = DocumentAudienceObject.MetaData.Item(metaInput.MetaName);
                    AddMetaDataFilter(metaItem, nestedFilter, metaInput.Values);

                }
            }

            return inputsFilter;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds one clause to nestedFilter for a metadata item, choosing the clause type from the
    /// item's column data type; field names are prefixed with "meta.".
    /// </summary>
    private void AddMetaDataFilter(IMetaItem mdi, DocumentDatabaseDecision nestedFilter,
        IEnumerable<string> values)
    {
        try
        {
            if (mdi == null)
                return;

            switch (mdi.DataType)
            {
                // All numeric column types share one IsInList clause with every value parsed as a
                // double.
                case ColumnDataType.Integer:
                case ColumnDataType.BigInteger:
                case ColumnDataType.Decimal:
                case ColumnDataType.Double:
                {
                    var filter2 = new DecisionAttributeNumeric
                    {
                        Name = "meta." + mdi.DBFieldName,
                        Operator = DecisionAttributeNumericOperator.IsInList
                    };
                    foreach (var value in values)
                    {
                        // A value that does not parse adds 0, because TryParse sets the out value
                        // to 0 on failure.
                        double.TryParse(value, out var doubleValue);
                        filter2.ValueList.Add(new DecisionNumericValue
                        {
                            Value = doubleValue
                        });
                    }

                    nestedFilter.DecisionItems.Add(filter2);
                }
                    break;

                // Date values use IsEqualTo with one date value per input value.
                case ColumnDataType.DateTime:
                case ColumnDataType.Date:
                {
                    var filter2 = new DecisionAttributeDate
                    {
                        Name = "meta." + mdi.DBFieldName,
                        Operator = DecisionAttributeDateOperator.IsEqualTo
                    };
                    foreach (var value in values)
                    {
                        var date = DateTime.Now;
                        // TryParse overwrites date, so a value that does not parse adds
                        // DateTime.MinValue rather than the current time.
                        DateTime.TryParse(value, out date);
                        filter2.ValueList.Add(new DecisionDateValue
                        {
                            Value = date
                        });
                    }

                    nestedFilter.DecisionItems.Add(filter2);
                }
                    break;

                // Booleans become a nested OR decision with one boolean clause per value, because
                // a single clause holds only one checked state.
                case ColumnDataType.Bool:
                {
                    var filter2 = new DocumentDatabaseDecision
                    {
                        DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition,
                        ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection,
                        AndOrMode = DecisionRuleAndOr.Or
                    };
                    nestedFilter.DecisionItems.Add(new DecisionRuleAssociation
                    {
                        DecisionRule = filter2,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                    });
                    foreach (var value in values)
                    {
                        // Example: values "TRUE" and "no" give one checked and one unchecked
                        // clause, ORed together; a null value counts as unchecked.
                        filter2.DecisionItems.Add(new DecisionAttributeBoolean
                        {
                            Name = "meta." + mdi.DBFieldName,
                            IsChecked = value != null && value.Equals("true", StringComparison.InvariantCultureIgnoreCase)
                        });
                    }
                }
                    break;
                // Any other data type is compared as a string, with IsEqualTo and one value per
                // input value.
                default:
                {
                    var filter2 = new DecisionAttributeString
                    {
                        Name = "meta." + mdi.DBFieldName,
                        Operator = DecisionAttributeStringOperator.IsEqualTo
                    };
                    foreach (var value in values)
                    {
                        filter2.Values.Add(new DecisionStringValue
                        {
                            Value = value
                        });
                    }

                    nestedFilter.DecisionItems.Add(filter2);
                }
                    break;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Builds the same filter as GetOutputFilter, step for step: an output-name clause from the
    /// input samples plus metadata clauses on the nested instance decision.
    /// </summary>
    public override IDatabaseRule GetMetadataOutputFilter(ObservableCollection<Interactions.Workflow.DataflowInput> inputSamples,
        ObservableCollection<Interactions.Workflow.MetadataInput> inputMeta)
    {
        try
        {
            var inputsFilter = GetInstanceFilter(out var nestedFilter);

            // Any() is used here where GetOutputFilter checks Count; both skip the output-name
            // clause for an empty collection.
            if (inputSamples.Any())
            {
                var outputs = DocumentAudienceObject.ProcessOutputs;

                var dataFilter = new DecisionAttributeString
                {
                    Name = DocumentDatabaseCatalogHelper.ElemOutputName_Name,
                    ParameterID = DocumentDatabaseCatalogHelper.ElemOutputName,
                    Operator = DecisionAttributeStringOperator.IsEqualTo
                };

                foreach (var sample in inputSamples)
                {
                    var targetName = "";
                    var blockId = Guid.Empty;

                    // we need to decide if we have inherited inputs instead of the current process block's outputs

                    if (InheritDataflowOutputs && InheritedDataflowOutputInstanceID != null)
                    {
                        targetName = sample.InputName;
                        blockId = sample.InputID;
                    }
                    else
                    {
                        var selectedOutput =
                            outputs.Where(oPut => oPut.SampleName == sample.InputName ||
                                                  (oPut.OutputID != Guid.Empty &&
                                                   oPut.OutputID == sample.InputID)).FirstOrDefault();
                        if (selectedOutput != null)
                        {
                            targetName = selectedOutput.SampleName;
                            blockId = selectedOutput.OutputID;
                        }
                    }

                    // As in GetOutputFilter, a matching Block ID in "Output counts" replaces the
                    // resolved name with that row's label.
                    var result = Results.GetResultSet("Output counts");
                    if (result != null)
                    {
                        foreach (var row in result.Rows)
                        {
                            var id = result.GetAdditionalRowValue(row, "Block ID");
                            if (!String.IsNullOrEmpty(id) && Guid.TryParse(id, out var parsed))
                            {
                                if (parsed == blockId)
                                {
                                    targetName = row.Label;
                                    break;
                                }
                            }
                        }
                    }

                    if (!String.IsNullOrEmpty(targetName))
                    {
                        var value = new DecisionStringValue { Value = targetName };
                        dataFilter.Values.Add(value);
                    }
                }

                // The clause is attached even when no sample produced a name.
                nestedFilter.DecisionItems.Add(dataFilter);
            }

            if (inputMeta.Any())
            {
                // Filter what we need by metadata input name
                foreach (var metaInput in inputMeta)
                {
                    // Each metadata input is looked up by name; a null item is skipped by
                    // AddMetaDataFilter.
                    var metaItem = DocumentAudienceObject.MetaData.Item(metaInput.MetaName);
                    AddMetaDataFilter(metaItem, nestedFilter, metaInput.Values);
                }
            }

            return inputsFilter;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
}
