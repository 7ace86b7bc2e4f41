using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Decision items copied from a rule, waiting to be pasted into another
    /// (IDecisionRule.CanPaste checks each of them).
    /// </summary>
    public class DecisionItemCopy
    {
        public DecisionItemCopy(IEnumerable<IDecisionItem> items)
        {
            Items = new List<IDecisionItem>(items);
        }

        public List<IDecisionItem> Items { get; }
    }
}
