/*
 * Runs a filter block inside a document audience instance. Until the block has executed, it pushes
 * its decision rule into the execution context as an include or exclude rule, chosen by
 * EvaluationMode; afterwards it defers to the base behaviour. It acts as a filter-only block that
 * can always continue. It needs a join when its own rule requires one or when a document-instance
 * parent still has one pending. When the block is the audience's global filter, report generation
 * logs the available record count and adds it to the contact universe count.
 */
using PelneRex.Shared;
using System;
using System.Diagnostics;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    /// <summary>
    /// Performs the instance process of a block that performs a decision filter.
    /// </summary>
    public class BlockDocFilterInstance : BlockDocumentInstanceBase
    {
        public BlockDocFilterInstance() : base()
        {
        }

        public BlockDocFilterInstance(BlockDocFilter block, DocumentAudienceInstance procInst)
            : base(block, procInst)
        {
        }

        protected override void AddBlockFilter(IExecutionContext executionContext, string outputName)
        {
            try
            {
                // Before execution the block's rule is applied directly; once HasExecuted is true,
                // the base class supplies the filter instead.
                if (HasExecuted == false)
                {
                    // RuleIsPassed keeps the records the rule targets, and any other mode adds the
                    // rule as an exclusion.
                    if (((BlockDocFilter)ProcessBlock).EvaluationMode == DecisionRuleEvaluation.RuleIsPassed)
                    {
                        executionContext.AddFilterRule(((BlockDocFilter)ProcessBlock).Filter);
                    }
                    else
                    {
                        executionContext.AddFilterExclusionRule(((BlockDocFilter)ProcessBlock).Filter);
                    }
                }
                else
                    base.AddBlockFilter(executionContext, outputName);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                // The exception is logged and then rethrown, so the caller still sees the failure.
                throw;
            }
        }

        protected override bool IsFilterOnlyBlock
        {
            get
            {
                return true;
            }
        }

        public override bool IsPendingJoinOperation
        {
            get
            {
                var block = (BlockDocFilter)(ProcessBlock);
                var pro = block.Process;
                // If this block's own rule needs a join, that settles the answer; otherwise the
                // question is passed up the parent chain.
                if (IsJoinRequired(block.Filter))
                    return true;

                // When there is no parent, or the parent is not a document instance, the chain
                // ends with no pending join.
                if (ParentInstanceBlock == null || !(ParentInstanceBlock is IBlockDocumentInstance))
                    return false;

                return ((IBlockDocumentInstance)ParentInstanceBlock).IsPendingJoinOperation;
            }
        }

        protected override void GenerateReports()
        {
            try
            {
                // Base reports run first, and the record count is added only for the audience's
                // global filter.
                base.GenerateReports();

                // if this filter is the global filter for the audience generation, log the number of records
                // in the audience
                if (ProcessBlock.ID == ((DocumentAudienceInstance)ProcessInstance).GlobalFilterID)
                {
                    long allAvailableRecords = 0;
                    // The first row of the "Output counts" result set is used when present. If
                    // that set is missing or empty, the count is taken by running the rule in a
                    // fresh execution context.
                    var portResultSet = this.Results.GetResultSet("Output counts");
                    if (portResultSet != null && portResultSet.Rows.Count > 0)
                    {
                        allAvailableRecords = portResultSet.Rows[0].Value;
                    }
                    else
                    {
                        // The fallback applies the same include or exclude choice as
                        // AddBlockFilter and then counts the matching records.
                        var exeContext = ((DocumentAudienceInstance)ProcessInstance).GetDocumentDatabaseExecutionContext();
                        if (((BlockDocFilter)ProcessBlock).EvaluationMode == DecisionRuleEvaluation.RuleIsPassed)
                            exeContext.AddFilterRule(((BlockDocFilter)ProcessBlock).Filter);
                        else
                            exeContext.AddFilterExclusionRule(((BlockDocFilter)ProcessBlock).Filter);
                        allAvailableRecords = exeContext.GetCount();
                    }

                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ApplyingGlobalFilterRecordsAvailableWithFormat, allAvailableRecords));
                    ((DocumentAudienceInstance)ProcessInstance).AddContactUniverseCount(allAvailableRecords); // accounted for if no token is consumed
                }
            }
            catch (Exception e)
            {
                // Any error while counting is logged at Information level and not rethrown, so a
                // failed count does not stop report generation.
                LoggerHelper.Log(string.Format("Unable to generate result count for filter, {0}", e.Message), TraceEventType.Information, "Business Error");
            }
        }

        protected override bool CanContinue
        {
            get
            {
                return true;
            }
        }
    }
}
