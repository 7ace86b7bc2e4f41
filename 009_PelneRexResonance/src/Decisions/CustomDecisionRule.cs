using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A decision rule made in code to join other rules: it holds rules (DecisionRuleAssociation,
    /// e.g. a rule that must not pass) and groups, joined by its And/Or mode, and offers no
    /// attributes of its own. The message lists build their inbound filters with it.
    /// </summary>
    [Serializable]
    public class CustomDecisionRule : DecisionRuleBase
    {
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            return new List<DecisionAttributeFactoryItem>();
        }

        protected override IDecisionRule CreateClone()
        {
            return new CustomDecisionRule();
        }
    }
}
