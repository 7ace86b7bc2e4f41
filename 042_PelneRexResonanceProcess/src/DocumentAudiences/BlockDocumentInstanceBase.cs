/*
 * Base class for a block instance in a document-database audience process: it builds filter chains
 * on an execution context and writes selected records into document collections. Execute either
 * hands work to a subclass through Execute_Block or, for filter-only blocks, pushes temporary
 * split documents tagged with this instance's ID or commits the final outputs through
 * CompleteExecution. Filters are built recursively: AddEndFilters calls AddAllBlockFilters, which
 * adds this block's split filter and, while the block has not executed, climbs through parent
 * instances adding theirs; exclusion filters against earlier audience selections are then added
 * for this block only. HasExecuted and the generated instance ID link the pushed split documents
 * to TidyUp, which pulls them back out. Per-output counts are kept in an "Output counts" result
 * set.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    /// <summary>
    /// Document audience specific instance class for a BlockDocumentInstanceBase
    /// </summary>
    public abstract class BlockDocumentInstanceBase : BlockInstanceAudienceBase, IBlockDocumentInstance
    {
        /// <summary>
        /// Becomes true once this instance has pushed its split documents. From then on
        /// AddAllBlockFilters stops climbing to parent filters, and TidyUp knows there are split
        /// documents to remove.
        /// </summary>
        private bool _hasExecuted;
        /// <summary>
        /// A GUID string created in each constructor. It is written into the split documents
        /// through GetDocumentElements and used to build the selection filter that reads and
        /// removes them, so changing it after execution leaves those documents unmatched.
        /// </summary>
        protected string _BlockDocInstanceID;

        /// <summary>
        /// When true, Execute runs the split and commit logic here; otherwise it calls
        /// Execute_Block.
        /// </summary>
        protected abstract bool IsFilterOnlyBlock { get; }
        /// <summary>
        /// Read only in Execute, where it must hold and the block must have more than one child for
        /// completion to be deferred.
        /// </summary>
        public abstract bool IsPendingJoinOperation { get; }

        protected BlockDocumentInstanceBase()
        {
            _hasExecuted = false;
            _BlockDocInstanceID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Both constructors start with HasExecuted false and a new instance ID; the serialized
        /// properties below can overwrite both afterwards.
        /// </summary>
        protected BlockDocumentInstanceBase(IBlock newProcessBlock, DocumentAudienceInstance procInst)
            : base(newProcessBlock, procInst)
        {
            _hasExecuted = false;
            _BlockDocInstanceID = Guid.NewGuid().ToString();
        }

        protected DocumentAudience DocumentAudienceObject
        {
            // The as-cast gives null when the process instance is another type, so this getter
            // then throws NullReferenceException instead of returning null.
            get { return (ProcessInstance as DocumentAudienceInstance).DocumentAudienceObject; }
        }

        protected DocumentAudienceInstance DocumentAudienceInstanceObject
        {
            // Unlike DocumentAudienceObject, this returns null rather than throwing when the
            // process instance is not a DocumentAudienceInstance.
            get { return (ProcessInstance as DocumentAudienceInstance); }
        }

        /// <summary>
        /// Serialized under the short key "hEx" so the executed state survives between runs of the
        /// process instance.
        /// </summary>
        [SerializorProperty("hEx")]
        public bool HasExecuted
        {
            get { return _hasExecuted; }
            set
            {
                // An equal value returns early, so assigning the same value raises no
                // PropertyChanged event.
                if (_hasExecuted == value)
                {
                    return;
                }
                _hasExecuted = value;
                RaisePropertyChanged("HasExecuted");
            }
        }

        /// <summary>
        /// Unique reference for the intance of the block in a particular process instance
        /// </summary>
        [SerializorProperty("sIId")]
        public string BlockDocInstanceID
        {
            get { return _BlockDocInstanceID; }
            set
            {
                // Same no-op guard as HasExecuted: notification only fires on a real change of ID.
                if (_BlockDocInstanceID == value)
                {
                    return;
                }
                _BlockDocInstanceID = value;
                RaisePropertyChanged("BlockDocInstanceID");
            }
        }

        /// <summary>
        /// The initial process step is the only one which has a valid count.
        /// For this block type. Other blocks build upon on of the initial step.
        /// </summary>
        protected override void GenerateSampleCounts()
        {
        }

        /// <summary>
        /// Adding the initial filter to a block so filters down to parents
        /// </summary>
        protected virtual void AddBlockFilter(
            IExecutionContext executionContext, string outputName)
        {
            // Builds a decision over the offer-history document definition that requires records
            // to match the selection filter for this instance's ID, so only records already pushed
            // to the split collection for this instance pass.
            try
            {
                // At this point is where we split the data flow. So before it is generated.
                var associatedSelection = DocDBSampleDefinitions.GetSelectionFilter(_BlockDocInstanceID, null);

                var currentDecisionItem = new DocumentDatabaseDecision
                {
                    DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition
                };
                // RuleIsPassed makes matching the split selection a requirement;
                // AddExclusionFilters uses RuleIsNotPassed for the opposite effect.
                currentDecisionItem.DecisionItems.Add(
                    new DecisionRuleAssociation
                    {
                        Name = "PelneRex.AudienceSplit",
                        DecisionRule = associatedSelection,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                    });
                // The rule is added to the shared context, so it combines with any filters callers
                // have already placed there.
                executionContext.AddFilterRule(currentDecisionItem);
            }
            catch (Exception ex)
            {
                // Logged and then rethrown with a bare throw, which keeps the original stack
                // trace; the other methods follow the same pattern, except TidyUp.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// perform execution of block logic, only call base method for a block if
        /// it is an audience filter (i.e. when split with max of 1 output).
        /// </summary>
        protected override void Execute()
        {
            // Example routing: a filter-only block with two children and a pending join takes the
            // split path; with one child, or with no pending join, it goes straight to
            // CompleteExecution; a block that is not filter-only only runs Execute_Block.
            try
            {
                if (IsFilterOnlyBlock)
                {
                    var block = ProcessBlock as IAudienceBlock;
                    var proc = block.Process;
                    if (block.Children.Count > 1 && IsPendingJoinOperation)
                    {
                        // further instance processing will occur later so do not indicate completion
                        if (block.BlockOutputs.Any())
                        {
                            // Takes the document database context from the process instance; the
                            // filters added next accumulate on it until TidyUp.
                            IExecutionContext executionContext =
                                (ProcessInstance as DocumentAudienceInstance).GetDocumentDatabaseExecutionContext();

                            // Applies this block's filter chain and exclusions, passing the
                            // instance's own Name as the output name for both the block filter and
                            // the exclusion match.
                            AddEndFilters(executionContext, this.Name);
                            // Only the first output's sample name goes into the split documents,
                            // even when the block has several outputs.
                            string outputName = block.BlockOutputs[0].SampleName;
                            var selectionDoc =
                                GetDocumentElements(outputName, _BlockDocInstanceID);
                            // Writes the records matching the accumulated filters into the
                            // audience split collection, tagged with the elements from
                            // GetDocumentElements, including this instance's ID.
                            executionContext.PushDocument(
                                DocumentDatabaseCatalogHelper.Doc_AudienceSplit_ID,
                                selectionDoc);
                            // Ends use of the context once the push is done; HasExecuted is set
                            // only after this succeeds.
                            executionContext.TidyUp();

                            // mark initial as having been executed now with outputs in DB,
                            // and we will proceed to next instance to look for AND operation. we will complete
                            // on the last one with Complete() below
                            HasExecuted = true;
                        }
                        else
                        {
                            // With no block outputs there is nothing to split, so the block
                            // commits directly; CompleteExecution returns early if none of the end
                            // outputs belong to this block.
                            CompleteExecution();
                        }
                    }
                    else
                    {
                        // The usual path for a filter-only block: its results are committed
                        // immediately.
                        CompleteExecution();
                    }
                }
                else
                {
                    // Blocks that are not filter-only delegate all work to Execute_Block.
                    Execute_Block();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Empty by default; subclasses override it to do real block work.
        /// </summary>
        protected virtual void Execute_Block()
        {

        }

        /// <summary>
        /// Runs the base tidy-up first, then removes this instance's split documents. Errors are
        /// logged but not rethrown, and the SQL logging context is reset in finally whatever
        /// happens.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                // do base tidyup
                base.TidyUp(tidyUpCurrentInstancesOnly);
                
                // do my own tidyup
                if (this.HasExecuted)
                {
                    // Cleaning up from all selections done for the block pointed to the AudienceSplit Document Sample
                    SetSQLLoggingContext("Cleaning temp block data");
                    // Without an ID no selection filter can be built, so nothing is pulled.
                    if (!String.IsNullOrWhiteSpace(_BlockDocInstanceID))
                    {
                        // Cleaning up from temp audience selection
                        (ProcessInstance as DocumentAudienceInstance).GetDocumentDatabaseExecutionContext()
                                .PullDocument(
                                    DocumentDatabaseCatalogHelper.Doc_AudienceSplit_ID,
                                    DocDBSampleDefinitions.GetSelectionFilter(_BlockDocInstanceID, null));
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the error does not propagate to the
                // caller.
                LoggerHelper.Log(
                    String.Format("Error encountered while tidying up activity {0}", ex.Message),
                    TraceEventType.Error, "Business Error");
            }
            finally
            {
                // Runs on success and on failure, so the "Cleaning temp block data" label never
                // outlives this call.
                SetSQLLoggingContext("");
            }
        }

        /// <summary>
        /// Returns true only when the rule targets a document definition different from the
        /// offer-history definition by ID and also by collection name, compared case-insensitively.
        /// Example: collections "Offers" and "offers" with different IDs give false.
        /// </summary>
        protected bool IsJoinRequired(DocumentDatabaseDecision rule)
        {
            if (rule == null)
            {
                return false;
            }
            // The type pattern also rejects a null audience, which returns false.
            if (!(DocumentAudienceObject is DocumentAudience da))
            {
                return false;
            }

            if (da.OfferHistoryDefinition == null || da.OfferHistoryDefinition.DocumentDefinition == null || rule.DocumentDefinition == null)
            {
                return false;
            }

            if (rule.DocumentDefinition.ID == da.OfferHistoryDefinition.DocumentDefinition.ID)
            {
                return false;
            }

            // If the offer-history collection name is null, this check is skipped, so differing
            // IDs alone give true.
            if (da.OfferHistoryDefinition.DocumentDefinition.CollectionName != null && da.OfferHistoryDefinition.DocumentDefinition.CollectionName.Equals(rule.DocumentDefinition.CollectionName, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes one audience selection document set per end output owned by this block, each with
        /// metadata values, then records how many records each output produced in the result set.
        /// </summary>
        protected void CompleteExecution()
        {
            try
            {
                var block = ProcessBlock as IAudienceBlock;
                var wf = ProcessInstance as DocumentAudienceInstance;
                var allOutputs = new ObservableCollection<IBlockOutput>();
                ((IAudienceBlock)DocumentAudienceObject.IntialProcessBlock).GetEndOutputs(allOutputs, null);
                var blockOutput =
                    allOutputs.Where(o => o.ProcessBlock != null && o.ProcessBlock.ID == block.ID).ToList();

                //Checking we have any outputs to generate
                if (!blockOutput.Any())
                {
                    // Nothing is written and no result set is created; finally still resets the
                    // logging context.
                    return;
                }
                SetSQLLoggingContext("Committing audience selection");
                IExecutionContext executionContext = wf.GetDocumentDatabaseExecutionContext();
                ResultSet newResultSet = null;
                // Reusing an existing "Output counts" set lets a re-run update rows instead of
                // adding a second set.
                if (!Results.Results.Any(r => r.Name == "Output counts"))
                {
                    newResultSet = Results.AddResultSet("Output counts", "Output", "Count");
                }
                else
                {
                    newResultSet = Results.GetResultSet("Output counts");
                }
                foreach (var blkOutput in blockOutput)
                {
                    // Gathers the output's meta overrides into a fresh collection, then merges
                    // them with the audience's metadata to get the values to store.
                    var tempOverrides = new MetaItems();
                    blkOutput.CumulateMetaOverrides(ref tempOverrides);
                    var finalList = DocumentAudienceObject.MetaData.AddOverrides(tempOverrides);
                    // Base elements identify the audience instance, the workflow association, the
                    // output name and the UTC time of output.
                    DocumentElementList elementList = new DocumentElementList()
                    {
                        {
                            DocumentDatabaseCatalogHelper.ElemAudienceID_Name, wf.InstanceID
                        },
                        {
                            DocumentDatabaseCatalogHelper.ElemWorkflowAssociationInstanceID_Name,
                            wf.WorkflowAssociationInstanceID
                        },
                        {DocumentDatabaseCatalogHelper.ElemOutputName_Name, blkOutput.SampleName},
                        {DocumentDatabaseCatalogHelper.ElemAudienceOutputDate_Name, DateTime.UtcNow}
                    };
                    DocumentElementList tempElement = new DocumentElementList();

                    // Each meta value is converted to match its column type. Convert maps null to
                    // the type's default (0, 0.0, false, DateTime.MinValue), and a value that
                    // cannot be converted throws, which is logged and rethrown. Example: a Money
                    // value of 12.50m is stored as double 12.5.
                    foreach (IMetaItem combinedParameter in finalList)
                    {
                        switch (combinedParameter.DataType)
                        {
                            case ColumnDataType.Integer:
                                tempElement.Add(combinedParameter.DBFieldName,
                                    Convert.ToInt32(combinedParameter.GetValue(blkOutput, ProcessInstance)));
                                break;
                            case ColumnDataType.Decimal:
                            case ColumnDataType.Money:
                                tempElement.Add(combinedParameter.DBFieldName,
                                    Convert.ToDouble(combinedParameter.GetValue(blkOutput,
                                        ProcessInstance)));
                                break;
                            case ColumnDataType.Date:
                            case ColumnDataType.DateTime:
                                tempElement.Add(combinedParameter.DBFieldName,
                                    Convert.ToDateTime(combinedParameter.GetValue(blkOutput,
                                        ProcessInstance)));
                                break;
                            case ColumnDataType.Bool:
                                tempElement.Add(combinedParameter.DBFieldName,
                                    Convert.ToBoolean(combinedParameter.GetValue(blkOutput,
                                        ProcessInstance)));
                                break;
                            case ColumnDataType.BigInteger:
                                tempElement.Add(combinedParameter.DBFieldName,
                                    Convert.ToInt64(combinedParameter.GetValue(blkOutput,
                                        ProcessInstance)));
                                break;
                            // Any other data type is stored as the value's string form.
                            default:
                                tempElement.Add(combinedParameter.DBFieldName,
                                    combinedParameter.GetValue(blkOutput, ProcessInstance)
                                        .ToString());
                                break;
                        }
                    }

                    // add parameter values if any required for audiences
                    if (tempElement.Any())
                    {
                        // Metadata is nested under one "meta" element, added only when at least
                        // one item exists.
                        elementList.Add("meta", tempElement);
                    }

                    // Clearing before each output stops filters from the previous output building
                    // up on the shared context.
                    executionContext.Clear();
                    // The exclusion part of these filters drops records already in the audience
                    // selection for this audience under this output name or the block's excluded
                    // outputs, so repeated runs do not write the same records twice.
                    AddEndFilters(executionContext, blkOutput.SampleName);
                    // The return value of the push is logged and becomes this output's count
                    // unless the branch below replaces it.
                    var added =
                        executionContext.PushDocument(DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection,
                            elementList);
                    executionContext.TidyUp();
                    // log it
                    LogCurrentActivity(String.Format(global::PelneRex.Shared.Globalization.Shared.AddedRecordsForOutputWithFormat,
                        added, blkOutput.SampleName));
                    //Continue looking for records that no longer exist
                    if (wf.IterationNumber > 1 || wf.Wave > 1)
                    {
                        // From the second iteration or wave on, the count becomes the count over a
                        // filter that requires records to already exist in the audience selection
                        // collection for this audience and output, not the number pushed just now.
                        executionContext.Clear();
                        // Things are now removed that we should do something about.
                        var stagingDecision = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition
                        };
                        var countCiteriaDecision = new DocumentDatabaseDecision
                        {
                            DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition,
                            ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection
                        };
                        // Wrapping countCiteriaDecision with RuleIsPassed keeps offer-history
                        // records that have a selection document matching both conditions added
                        // below.
                        stagingDecision.DecisionItems.Add(
                            new DecisionRuleAssociation
                            {
                                DecisionRule = countCiteriaDecision,
                                EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                            });

                        // filter conditions for accessing only records output by current program + targeting offers
                        var progNameCondition = new DecisionAttributeNumeric
                        {
                            Name = DocumentDatabaseCatalogHelper.ElemAudienceID_Name,
                            ParameterID = DocumentDatabaseCatalogHelper.ElemAudienceID,
                            Value = DocumentAudienceInstanceObject.InstanceID,
                            Operator = DecisionAttributeNumericOperator.IsEqualTo
                        };
                        // filter condition for current step
                        var stepNameCondition = new DecisionAttributeString
                        {
                            Name = DocumentDatabaseCatalogHelper.ElemOutputName_Name,
                            ParameterID = DocumentDatabaseCatalogHelper.ElemOutputName,
                            Operator = DecisionAttributeStringOperator.IsEqualTo
                        };
                        // One value only, so the output name condition matches this output
                        // exactly.
                        stepNameCondition.Values.Add(new DecisionStringValue { Value = blkOutput.SampleName });
                        countCiteriaDecision.DecisionItems.Add(progNameCondition);
                        countCiteriaDecision.DecisionItems.Add(stepNameCondition);
                        // Replaces the cleared context's filters with this single staging rule
                        // before counting.
                        executionContext.AddFilterRule(stagingDecision);
                        added = executionContext.GetCount(true);
                    }
                    // Updates the existing row for this output, or adds one, so each output name
                    // has at most one row from these calls.
                    ResultRow? row = newResultSet.GetRow(blkOutput.SampleName);
                    if (row == null)
                    {
                        newResultSet.AddRow(blkOutput.SampleName, added);
                    }
                    else
                    {
                        row.Value = added;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                SetSQLLoggingContext(string.Empty);
            }
        }

        /// <summary>
        /// Builds the tag elements for a split document. A blank output name is left out; for
        /// example, with output "A" the document carries the output and sample IDs plus Block,
        /// AudienceID, WorkflowID, IsTest and Executed; with "" the output element is omitted.
        /// </summary>
        protected DocumentElementList GetDocumentElements(
            string outputName, string instanceID)
        {
            DocumentElementList selectionDoc = new DocumentElementList();
            if (!String.IsNullOrWhiteSpace(outputName))
            {
                selectionDoc.Add(DocDBSampleDefinitions.OutputIDName, outputName);
            }
            selectionDoc.Add(DocDBSampleDefinitions.SampleIDName, instanceID);
            selectionDoc.Add("Block", ProcessBlock.Name);
            selectionDoc.Add("AudienceID", (ProcessInstance as DocumentAudienceInstance).InstanceID);
            selectionDoc.Add("WorkflowID", (ProcessInstance as DocumentAudienceInstance).WorkflowAssociationInstanceID);
            selectionDoc.Add("IsTest", (ProcessInstance as DocumentAudienceInstance).IsSandBox);
            selectionDoc.Add("Executed", DateTime.UtcNow);
            return selectionDoc;
        }

        /// <summary>
        /// Public so that AddParentFilters can call it on a parent through IBlockDocumentInstance,
        /// which makes the parent walk recursive.
        /// </summary>
        public void AddAllBlockFilters(IExecutionContext executionContext, string outputName)
        {
            try
            {
                AddBlockFilter(executionContext, outputName);
                
                // An executed block's split documents already reflect all its parent filters, so
                // the climb stops here and only the split filter applies.
                if (!HasExecuted)
                {
                    //if we have executed we have all the data leading up to this point.
                    //We then only need filters passed along in the outputs.
                    AddParentFilters(executionContext);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Block and parent filters come first, then exclusions for this block only; parents
        /// reached through AddParentFilters add no exclusions of their own.
        /// </summary>
        protected void AddEndFilters(IExecutionContext executionContext, string currentOutputName)
        {
            try
            {
                AddAllBlockFilters(executionContext, currentOutputName);
                AddExclusionFilters(executionContext, currentOutputName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected void AddParentFilters(IExecutionContext executionContext)
        {
            try
            {
                // The climb ends at a missing parent or at one that is not a document instance.
                if (ParentInstanceBlock != null &&
                    ParentInstanceBlock is IBlockDocumentInstance)
                {
                    // this block step will need to handle building the full data set
                    var instanceBlockDocInstance = ParentInstanceBlock as IBlockDocumentInstance;
                    var instanceBlockProcessBlock = ParentInstanceBlock.ProcessBlock as IAudienceBlock;
                    var targetProcessBlock = ProcessBlock as IAudienceBlock;
                    // Falls back to this block's declared input when no parent output matches.
                    IBlockOutput audValue = targetProcessBlock.BlockInput;

                    //Check output of parent block step based on input set name
                    var matchingParentOutput = instanceBlockProcessBlock.BlockOutputs.Where(blk =>
                        blk.SampleName == targetProcessBlock.BlockInput.SampleName ||
                        (blk.OutputID != Guid.Empty && blk.OutputID ==
                         targetProcessBlock.BlockInput.OutputID)).FirstOrDefault();

                    if (matchingParentOutput != null)
                    {
                        audValue = matchingParentOutput;
                    }

                    // An empty name is passed up when no input is found, so the parent's filter
                    // then has no output name to work with.
                    string currentOutputName = String.Empty;
                    if (audValue != null)
                    {
                        currentOutputName = audValue.SampleName;
                    }

                    //pass down to stages that contain the name of the current output.
                    instanceBlockDocInstance.AddAllBlockFilters(executionContext, currentOutputName);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds nothing unless the block excludes all previous outputs, has an exclusion list, or a
        /// current output name is given.
        /// </summary>
        protected void AddExclusionFilters(IExecutionContext executionContext, string currentOutputName = "")
        {
            try
            {
                var block = ProcessBlock as IAudienceBlock;
                if (block.ExcludeAllPreviousOutputs ||
                    block.ExclusionList.Any() ||
                    !String.IsNullOrWhiteSpace(currentOutputName))
                {
                    var countCiteriaDecision =
                        new DocumentDatabaseDecision
                        {
                            DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition
                        };
                    var exclusionFilter = new DocumentDatabaseDecision
                    {
                        DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition,
                        ObjectID = DocumentDatabaseCatalogHelper.DocPelneRexAudienceSelection
                    };
                    // RuleIsNotPassed keeps only records that do not appear in the audience
                    // selection documents matched by exclusionFilter.
                    countCiteriaDecision.DecisionItems.Add(
                        new DecisionRuleAssociation
                        {
                            DecisionRule = exclusionFilter,
                            EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                        });

                    // filter conditions for accessing only records output by current program + targeting offers
                    var progNameCondition = new DecisionAttributeNumeric
                    {
                        Name = DocumentDatabaseCatalogHelper.ElemAudienceID_Name,
                        ParameterID = DocumentDatabaseCatalogHelper.ElemAudienceID,
                        Value = (this.DocumentAudienceInstanceObject.InstanceID),
                        Operator = DecisionAttributeNumericOperator.IsEqualTo
                    };
                    // Every exclusion is limited to selections made by this audience instance.
                    exclusionFilter.DecisionItems.Add(progNameCondition);

                    // With ExcludeAllPreviousOutputs set, no output name condition is added, so
                    // any output of this audience excludes a record.
                    if (!block.ExcludeAllPreviousOutputs)
                    {
                        if (!String.IsNullOrWhiteSpace(currentOutputName) ||
                            block.ExclusionList.Any())
                        {
                            // filter condition for excluded outputs
                            var excludeStepCondition = new DecisionAttributeString
                            {
                                Name = DocumentDatabaseCatalogHelper.ElemOutputName_Name,
                                ParameterID = DocumentDatabaseCatalogHelper.ElemOutputName,
                                Operator = DecisionAttributeStringOperator.IsEqualTo
                            };

                            if (!String.IsNullOrWhiteSpace(currentOutputName))
                            {
                                excludeStepCondition.Values.Add(new DecisionStringValue
                                {
                                    Value = currentOutputName
                                });
                            }

                            if (!block.ExcludeAllPreviousOutputs)
                            {
                                foreach (IBlockOutput output in block.ExclusionList)
                                {
                                    // Skips the current output so it is not listed twice. Example:
                                    // current "A" with exclusion list A and B gives values A and
                                    // B.
                                    if (String.IsNullOrWhiteSpace(currentOutputName) ||
                                        currentOutputName != output.SampleName)
                                    {
                                        excludeStepCondition.Values.Add(new DecisionStringValue
                                        {
                                            Value = output.SampleName
                                        });
                                    }
                                }
                            }

                            // Any of the listed output names counts as a match, because each value
                            // is compared with IsEqualTo.
                            exclusionFilter.DecisionItems.Add(excludeStepCondition);
                        }
                    }

                    // Adds the combined exclusion as one rule on the context, alongside the
                    // filters added before it.
                    executionContext.AddFilterRule(countCiteriaDecision);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
