/*
 * Decision rule for interaction offers. Its factory method returns a new instance of the same
 * type. It supplies the offer-specific attributes a decision can test. The Channel name and
 * Delivery method choices are filled from the session when one is given.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class OfferDecisionRule : DecisionRuleBase
    {
        #region Accessors

        /// <summary>
        /// Returns a new empty OfferDecisionRule, so clones keep this subtype.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new OfferDecisionRule();
        }

        public override String SubTypeName
        {
            get
            {
                return "Interaction offer";
            }
        }

        /// <summary>
        /// Returns five string attributes with fixed GUID IDs, so each call gives the same
        /// identities. A null session leaves the predefined value lists empty rather than null.
        /// </summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            List<String> channelsList;
            channelsList = new List<String>();

            List<String> deliveryMethods;
            deliveryMethods = new List<String>();

            if (session != null)
            {
                channelsList = session.GetChannelNames();
                deliveryMethods = session.GetChannelDeliveryMethods();
            }

            return new List<DecisionAttributeFactoryItem>()
                {
                    new DecisionAttributeFactoryItem { Name = "Offer name", Description = "Name of the\u00A0offer\u00A0template used to\u00A0execute an offer activity received by a website visitor", ID = new Guid("3af5025d-00d4-4989-a253-964b748c0bbc"), ItemType = FactoryItemType.String },
                    new DecisionAttributeFactoryItem { Name = "Channel name", Description = "Name of the channel through which an offer delivered to a website visitor", ID = new Guid("e7e53585-c7a8-4a78-a911-b449b0ec800b"), ItemType = FactoryItemType.String, PreDefinedValues = channelsList },
                    new DecisionAttributeFactoryItem { Name = "Interaction name", Description = "Name of the interaction in which an offer received by a website visitor was executed", ID = new Guid("ffe6de99-5f18-4eab-89e1-ed450244709a"), ItemType = FactoryItemType.String },
                    new DecisionAttributeFactoryItem { Name = "Offer activity name", Description = "Name of the\u00A0interaction workflow offer activity\u00A0that executed an offer received by a website visitor", ID = new Guid("0638c250-60e7-4788-9212-f256cf90bf94"), ItemType = FactoryItemType.String },
                    new DecisionAttributeFactoryItem { Name = "Delivery method", Description = "Delivery method by which offer received by a website visitor was fulfilled", ID = new Guid("3f9f9758-4d76-4baf-9a75-35a72b0406a9"), ItemType = FactoryItemType.String, PreDefinedValues = deliveryMethods }
                };
        }

        #endregion Methods
    }
}
