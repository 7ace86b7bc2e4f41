/*
 * Runtime counterpart of the suppression block, which always acts as a filter-only block. Before
 * execution, every configured suppression rule is added to the execution context as an exclusion,
 * and a null rule is skipped. After execution, filtering defers to the base implementation. A join
 * is pending if any suppression rule needs one; otherwise the answer comes from the parent
 * document block.
 */
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using System;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class BlockDocSuppressionsInstance : BlockDocumentInstanceBase
    {
        public BlockDocSuppressionsInstance()
            : base()
        {
        }

        public BlockDocSuppressionsInstance(BlockDocSuppressions block, DocumentAudienceInstance procInst)
            : base(block, procInst)
        {
        }

        protected override void AddBlockFilter(IExecutionContext executionContext, string outputName)
        {
            try
            {
                // Before execution the rules act as exclusions directly; afterwards, the base
                // filter for the executed result is used instead.
                if (!HasExecuted)
                {
                    var ownerBlock = ((BlockDocSuppressions)this.ProcessBlock);

                    foreach (var supp in ownerBlock.Suppressions)
                    {
                        if (supp.SuppressionRule != null)
                        {
                            // Exclusion rules remove matching documents rather than select them.
                            executionContext.AddFilterExclusionRule(supp.SuppressionRule);
                        }
                    }
                }
                else
                {
                    base.AddBlockFilter(executionContext, outputName);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override bool IsFilterOnlyBlock
        {
            get { return true; }
        }

        public override bool IsPendingJoinOperation
        {
            get
            {
                var ownerBlock = ((BlockDocSuppressions)this.ProcessBlock);
                _ = ownerBlock.Process;
                // Each rule is checked in order and the first one needing a join ends the loop;
                // the parent is asked only if none needs one.
                foreach (var supp in ownerBlock.Suppressions)
                {
                    if (IsJoinRequired(supp.SuppressionRule))
                    {
                        return true;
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

        protected override bool CanContinue
        {
            get
            {
                // This block never blocks continuation, whatever the base class would decide.
                return true;
            }
        }
    }
}
