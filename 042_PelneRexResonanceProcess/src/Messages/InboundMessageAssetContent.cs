/*
 * Adapts one inbound message into a cacheable content item that carries the message, its decision
 * rule, content and metadata, and writes cache details from them. The cache methods read the
 * decision rule and the message. When either is absent they return null, skip that part of the
 * output or leave the caller's list untouched, so the item can be cached before a rule is
 * attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Represents a digital content for an advanced smart asset message variant
    /// </summary>
    public class InboundMessageAssetContent : IWebDynamicListItem, IOrderedObject, IFileMetaAssociation
    {
        #region Implementation Overrides

        /// <summary>
        /// Returns the rule's cache XML, or null when no rule is set. Any failure is passed to
        /// HandleException and then rethrown with its original stack.
        /// </summary>
        public XElement GetCacheDecisionXML()
        {
            try
            {
                if (this.DecisionRule == null)
                {
                    return null;
                }

                return this.DecisionRule.GetCacheXML();
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Writes message attributes onto the supplied element, and each group is skipped when its
        /// source is null. An item without a message gets only msgID and msgCount, and only when
        /// those are set. msgLimit appears only when the limit is enabled and positive. msgFrom and
        /// msgTo apply the sortable "s" pattern to the date part, so their time is always 00:00:00.
        /// </summary>
        public void SetContentItemCacheDetails(XElement item)
        {
            if (this.MessageID != null)
            {
                item.SetAttributeValue("msgID", this.MessageID.Value.ToString());
            }
            if (this.Message != null)
            {
                item.SetAttributeValue("msgName", this.Message.Name);
                if (this.Message.IsMessageAllocationLimitEnabled && this.Message.MessageAllocationLimit > 0)
                {
                    item.SetAttributeValue("msgLimit", this.Message.MessageAllocationLimit.ToString());
                }
                item.SetAttributeValue("msgFrom", this.Message.ActivationDate.Date.ToString("s"));
                item.SetAttributeValue("msgTo", this.Message.ExpiryDate.Date.ToString("s"));
            }
            if (this.CurrentCount != null)
            {
                item.SetAttributeValue("msgCount", this.CurrentCount.Value.ToString());
            }
        }

        /// <summary>
        /// Lets the decision rule append its scorecards to the caller's list. With no rule, the
        /// list comes back unchanged; the two methods below follow the same pattern.
        /// </summary>
        public void BuildScorecardList(ref List<DecisionScorecard> scorecards)
        {
            if (this.DecisionRule != null)
            {
                this.DecisionRule.BuildScorecardList(ref scorecards);
            }
        }

        public void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
            if (this.DecisionRule != null)
            {
                this.DecisionRule.BuildEngagementGroupList(ref engagementGroupIDs);
            }
        }

        public void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            if (this.DecisionRule != null)
            {
                this.DecisionRule.BuildEngagementGroupFileList(ref fileIDs);
            }
        }


        #endregion //Implementation Overrides

        #region Properties

        public string Name { get; set; }

        public string Description { get; set; }

        public IDigitalContent Content { get; set; }

        /// <summary>
        /// Always reads as null and discards assignments, so this item never holds negative
        /// content.
        /// </summary>
        public IDigitalContent ContentNegative { get { return null; } set { } }

        public MessageInbound Message { get; set; }

        public IDecisionRule DecisionRule { get; set; }

        public int? MessageID { get; set; }

        public long? CurrentCount { get; set; }

        public string TriggerKey { get; set; }

        /// <summary>
        /// Reports a fixed order, and assigning any value throws, even true.
        /// </summary>
        public bool IsFixedOrder { get { return true; } set { throw PelneRexException.NotSupportedException("IsFixedOrder"); } }

        public int Order { get; set; }

        public IMetadataList ResolvedMetadata { get; set; }

        /// <summary>
        /// Exposes the resolved metadata under the file-meta interface, so both names read the same
        /// list.
        /// </summary>
        public IMetadataList CustomMetaData { get { return ResolvedMetadata; } }

        #endregion //Properties
    }
}
