/*
 * Supplies the decision rule subtype for engagement groups. It offers one attribute choice and
 * turns that choice into an engagement group decision attribute, and leaves every other attribute
 * type to the base rule.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.SessionStorage;
using System.Collections.Generic;
using System.Data.Common;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class EngagementGroupDecisionRule : DecisionRuleBase
    {
        /// <summary>
        /// The clone starts as a fresh instance because this class holds no state of its own to
        /// copy.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new EngagementGroupDecisionRule();
        }

        public override string SubTypeName
        {
            get { return "Engagement groups"; }
        }

        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            // The list always holds one item with a fixed GUID, so each call offers the same
            // attribute identity. Its name and description both come from the same localized
            // string.
            return new List<DecisionAttributeFactoryItem>()
            {
                new DecisionAttributeFactoryItem()
                {
                    Name = PelneRex.Shared.Globalization.Shared.EngagementGroups,
                    Description = PelneRex.Shared.Globalization.Shared.EngagementGroups,
                    ID = new System.Guid("68455f52-d7de-452c-ad04-b4f294397f06"),
                    ItemType = FactoryItemType.EngagementGroup
                }
            };
        }

        public override IDecisionItem CreateNewDecisionAttribute(DecisionAttributeFactoryItem factoryItem)
        {
            if (factoryItem.ItemType == FactoryItemType.EngagementGroup)
            {
                // Engagement group attributes are built as an engagement group attribute that
                // carries the factory item's ID, name, description and lifetime.
                return new DecisionAttributeEngagementGroup()
                {
                    IsUserDefined = false,
                    ParameterID = factoryItem.ID,
                    Name = factoryItem.Name,
                    Description = factoryItem.Description,
                    DaysLifetime = factoryItem.DaysLifetime,
                };
            }
            // Any item type other than EngagementGroup falls through to the base rule's creation.
            return base.CreateNewDecisionAttribute(factoryItem);
        }
    }
}
