/*
 * Runs a split-rule block against the document database. Execute_Block builds one sample
 * definition with one entry per block output and fetches the elements already held under the
 * sample ID. It applies parent and exclusion filters to the execution context, then applies the
 * samples and records a count per output plus a running total. A block with no volume cap and a
 * single split-rule output whose Value is null counts as filter-only. Until it has executed, such
 * a block adds that output's filter directly in AddBlockFilter. It always reports CanContinue, and
 * it checks that filter for joins before asking its parent.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class BlockDocSplitRuleInstance : BlockDocumentInstanceBase
    {
        public BlockDocSplitRuleInstance()
            : base()
        {
        }

        public BlockDocSplitRuleInstance(BlockDocSplitRule block, DocumentAudienceInstance procInst)
            : base(block, procInst)
        {
        }

        /// <summary>
        /// Filter-only needs all three: no MaxVolumeCap, exactly one output, and that output a
        /// split-rule output with a null Value; the output's Filter is not looked at here.
        /// </summary>
        protected override bool IsFilterOnlyBlock
        {
            get
            {
                var result = false;
                var ownerBlock = ((BlockDocSplitRule)this.ProcessBlock);

                if (ownerBlock.MaxVolumeCap == null
                    && ownerBlock.BlockOutputs.Count == 1
                    && ownerBlock.BlockOutputs.First() is Dataflow.ProcessBlock.BlockOutputSplitRule)
                {
                    if ((ownerBlock.BlockOutputs.First() as Dataflow.ProcessBlock.BlockOutputSplitRule).Value == null)
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        protected override void Execute_Block()
        {
            try
            {

                var ownerBlock = ((BlockDocSplitRule)this.ProcessBlock);
                var docInst = ((DocumentAudienceInstance)this.ProcessInstance);

                // A null MaxVolumeCap stays null; otherwise it is converted with Convert.ToInt64
                // into the nullable long the sample definition takes.
                var sampleDef = new DocDBSampleDefinitions()
                {
                    SamplingRule = ownerBlock.SamplingRule,
                    MaxVolumeCap = ownerBlock.MaxVolumeCap == null ? null : new long?(Convert.ToInt64(ownerBlock.MaxVolumeCap.Value)),
                    OrderAttributes = ownerBlock.OrderAttributes.ToList(),
                    EntryName = DocumentDatabaseCatalogHelper.Doc_AudienceSplit_Name,
                    EntryID = DocumentDatabaseCatalogHelper.Doc_AudienceSplit_ID
                };

                // The typed loop variable casts every output, so every output of this block must
                // be a BlockOutputSplitRule.
                foreach (Dataflow.ProcessBlock.BlockOutputSplitRule output in ownerBlock.BlockOutputs)
                {
                    var sampleDefData = new DocDBSampleDefinition()
                    {
                        SampleName = output.SampleName,
                        Value = output.Value,
                        SamplePercentVolume = output.SamplePercentVolume,
                        ApplyPercentageAfterFilter = output.ApplyPercentageAfterFilter
                    };

                    // Only DocumentDatabaseDecision filters are copied; a filter of any other type
                    // leaves the sample without a filter.
                    if (output.Filter != null && output.Filter is DocumentDatabaseDecision)
                    {
                        sampleDefData.Filter = output.Filter as DocumentDatabaseDecision;
                    }

                    sampleDef.SampleDefinitions.Add(sampleDefData);
                }

                // The sample ID becomes this instance's document ID, used both to fetch prior
                // elements and by AddBlockFilter's selection filter. Setting HasExecuted here,
                // before filters are gathered, makes later AddBlockFilter calls on this instance
                // take the selection-filter path.
                _BlockDocInstanceID = sampleDef.SampleID;
                HasExecuted = true;

                // The elements already stored under this ID are passed with the sample definition
                // into ApplySampleDefinitions.
                DocumentElementList preDocElementList = base.GetDocumentElements(null, _BlockDocInstanceID);

                IExecutionContext execContext = docInst.GetDocumentDatabaseExecutionContext();
                // Parent filters go onto the context first, then exclusion filters with an empty
                // output name, so both constrain the sampling that follows.
                AddParentFilters(execContext);
                AddExclusionFilters(execContext, "");

                LogCurrentActivity(global::PelneRex.Shared.Globalization.Shared.SplitExecutionAboutToBegin);

                List<DocDBSampleResult> results = execContext.ApplySampleDefinitions(sampleDef, preDocElementList);
                // TidyUp is called only after the results list has come back, and the results are
                // read after it.
                execContext.TidyUp();

                // The total is reset so a second execution does not add to the previous one. For
                // outputs A with 120 and B with 80, the result set gets two rows and the total
                // ends at 200.
                this._totalCount = 0;

                ResultSet RuleSetResults = this.Results.AddResultSet("Output counts", "Output", "Count");

                foreach (var result in results)
                {
                    LogCurrentActivity(string.Format("   {0} : {1}", result.SampleName, result.Count));
                    RuleSetResults.AddRow(result.SampleName, result.Count);
                    _totalCount += result.Count;
                }

                LogCurrentActivity(global::PelneRex.Shared.Globalization.Shared.SplitExecutionComplete);

                CompleteExecution();
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with its original stack, so callers still
                // see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }

        protected override bool CanContinue
        {
            get
            {
                // A filter-only block can always continue; any other block uses the base rule.
                if (IsFilterOnlyBlock)
                {
                    return true;
                }

                return base.CanContinue;
            }
        }

        public override bool IsPendingJoinOperation
        {
            get
            {
                // Only a filter-only block checks its own filter; any other block returns false at
                // once, without asking its parent.
                if (!IsFilterOnlyBlock)
                {
                    return false;
                }

                var ownerBlock = ((BlockDocSplitRule)this.ProcessBlock);

                if (ownerBlock.MaxVolumeCap == null
                    && ownerBlock.BlockOutputs.Count == 1
                    && ownerBlock.BlockOutputs.First() is Dataflow.ProcessBlock.BlockOutputSplitRule)
                {
                    var output = ownerBlock.BlockOutputs.First() as Dataflow.ProcessBlock.BlockOutputSplitRule;

                    // A null Filter skips the join check and falls through to the parent. The
                    // direct cast to DocumentDatabaseDecision throws for a filter of any other
                    // type.
                    if (output.Value == null && output.Filter != null)
                    {
                        _ = ownerBlock.Process;
                        if (IsJoinRequired((DocumentDatabaseDecision)output.Filter))
                        {
                            return true;
                        }
                    }
                }

                //base
                if (ParentInstanceBlock != null && ParentInstanceBlock is IBlockDocumentInstance)
                {
                    return (ParentInstanceBlock as IBlockDocumentInstance).IsPendingJoinOperation;
                }

                return false;
            }
        }

        protected override void AddBlockFilter(IExecutionContext executionContext, string outputName)
        {
            try
            {
                var owner = ((BlockDocSplitRule)ProcessBlock);

                // Before execution, a filter-only block contributes its raw output filter and
                // returns, skipping the selection filter built from the sample ID.
                if (IsFilterOnlyBlock && !HasExecuted)
                {
                    var blockOutput = owner.BlockOutputs.First() as Dataflow.ProcessBlock.BlockOutputSplitRule;

                    if (blockOutput.Value == null)
                    {
                        if (blockOutput.Filter != null)
                        {
                            if (blockOutput.Filter is DocumentDatabaseDecision)
                            {
                                executionContext.AddFilterRule(blockOutput.Filter as DocumentDatabaseDecision);
                            }
                        }

                        return;
                    }
                }

                DocumentDatabaseDecision decision;
                // A blank or whitespace output name is passed as null. For example, "  " selects
                // with null, while "Output B" selects only that output.
                if (string.IsNullOrWhiteSpace(outputName))
                {
                    decision = DocDBSampleDefinitions.GetSelectionFilter(_BlockDocInstanceID, null);
                }
                else
                {
                    decision = DocDBSampleDefinitions.GetSelectionFilter(_BlockDocInstanceID, outputName);
                }
                // The selection is wrapped in a new decision on the offer-history document
                // definition, with a single item that must pass.
                var decRule = new DocumentDatabaseDecision()
                {
                    DocumentDefinition = DocumentAudienceObject.OfferHistoryDefinition.DocumentDefinition
                };

                decRule.DecisionItems.Add(new DecisionRuleAssociation()
                {
                    Name = DocumentDatabaseCatalogHelper.Doc_AudienceSplit_Name,
                    DecisionRule = decision,
                    EvaluationMode = DecisionRuleEvaluation.RuleIsPassed
                });

                executionContext.AddFilterRule(decRule);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
