/*
 * Defines a decision rule subtype labelled "Message history" whose only channel attribute is one
 * message-history factory item, whatever session is passed in.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;




namespace PelneRex.Resonance.Process.Messages
{
    public class MessageHistoryDecisionRule : DecisionRuleBase
    {
        /// <summary>
        /// Clones start as a fresh instance, since this class declares no state of its own to copy.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new MessageHistoryDecisionRule();
        }

        public override string SubTypeName
        {
            get { return "Message history"; }
        }

        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            return new List<DecisionAttributeFactoryItem>() 
            { 
                new DecisionAttributeFactoryItem()
                {
                    Name = "Message History",
                    Description = "Message history",
                    ID = new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628"),
                    ItemType = FactoryItemType.MessageHistory
                }
            };
        }
    }

}
