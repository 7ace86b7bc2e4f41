using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A realtime decision rule on the JSON data of a visitor's profile. It holds decision items
    /// and groups joined by its And/Or mode; it offers no attributes of its own.
    /// </summary>
    [Serializable]
    public class JSONDecisionRule : DecisionRuleBase
    {
        public override string SubTypeName => "JSON";

        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            return new List<DecisionAttributeFactoryItem>();
        }

        protected override IDecisionRule CreateClone()
        {
            return new JSONDecisionRule();
        }
    }
}
