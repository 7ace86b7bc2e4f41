/*
 * Inbound message list that adds an ordered collection of inbound message slots to the base list's
 * messages. A handler attached by the slot setter keeps each slot's ParentList current and makes
 * every message reset its slots whenever slots are added or removed. One message asset is built
 * per slot, and those assets drive default display content, script generation, the outbound
 * realtime flag and the Javascript snippet. ResetID gives slots new IDs and repoints message
 * content items at them. Messages are cast to MessageInbound throughout.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Diagram;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using Serialization = PelneRex.Shared.Serialization;
using Globalization = PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Defines a list of messages (slots) along with criteria for displaying them in order
    /// </summary>
    public class MessageListInbound : MessageListBase, IRealtimeTestContent
    {
        #region Fields
        /// <summary>
        /// Assign through InboundMessageSlots so the change handler is moved to the new collection.
        /// </summary>
        private OrderedCollection<InboundMessageSlot> _inboundMessageSlots;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the MessageListInbound class.
        /// </summary>
        public MessageListInbound()
            : base()
        {
            // Assigned through the property so the slot handler is attached; the inherited
            // _SelectionModeReturnDefault flag is turned on for new instances.
            InboundMessageSlots = new OrderedCollection<InboundMessageSlot>();
            _SelectionModeReturnDefault = true;
        }
        #endregion

        #region Summary Info
        /// <summary>
        /// Overrides the base "Message List" type name.
        /// </summary>
        public override string TypeName => "Smart Asset";
        public override string SubTypeName => "Advanced";
        #endregion

        #region Slot Properties
        [Serialization.SerializorProperty("iMS", Order = 1, PropogateSaveStatus = true, ResetIDEnabled = false)]
        public OrderedCollection<InboundMessageSlot> InboundMessageSlots
        {
            get
            {
                return _inboundMessageSlots;
            }
            set
            {
                // Same pattern as Messages: ignore the same collection, unsubscribe the old one
                // and subscribe the new one.
                if (_inboundMessageSlots == value)
                {
                    return;
                }
                if (_inboundMessageSlots != null)
                {
                    _inboundMessageSlots.CollectionChanged -= _InboundMessageSlots_CollectionChanged;
                }
                _inboundMessageSlots = value;
                if (_inboundMessageSlots != null)
                {
                    _inboundMessageSlots.CollectionChanged += _InboundMessageSlots_CollectionChanged;
                }
                RaisePropertyChanged("InboundMessageSlots");
            }
        }
        #endregion

        #region Collection Change Updates
        /// <summary>
        /// Since the Variants list setter can also be called during deserialization, 
        /// we can use this as the common handler to update variants whenever they're added/removed
        /// to the collection
        /// </summary>
        private void _InboundMessageSlots_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove update ParentList; every slot change still runs the message
            // refresh and notifications below.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (InboundMessageSlot item in e.NewItems)
                {
                    item.ParentList = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (InboundMessageSlot item in e.OldItems)
                {
                    item.ParentList = null;
                }
            }
            // Refreh lists in the message rule variables
            if (Messages != null && Messages.Any())
            {
                // Each message is cast to MessageInbound, so a message of another type throws;
                // null entries are skipped.
                foreach (MessageInbound msg in Messages)
                {
                    if (msg != null)
                    {
                        msg.ResetSlots(this);
                    }
                }
            }
            // Edit status and validation are refreshed because slot membership affects both.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        #endregion

        public override bool IsContextSlotNameSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns one asset per slot in slot order, or an empty list when the slot collection is
        /// null; an exception is logged and rethrown.
        /// </summary>
        public List<InboundMessageAsset> GetMessageAssets()
        {
            try
            {
                List<InboundMessageAsset> retlst = new List<InboundMessageAsset>();
                if (_inboundMessageSlots != null)
                {
                    foreach (InboundMessageSlot node in _inboundMessageSlots)
                    {
                        InboundMessageAsset remote = node.GetMessageAsset();
                        retlst.Add(remote);
                    }
                }
                return retlst;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override IDigitalContent DefaultDisplayContent
        {
            get
            {
                // Uses the first slot's asset and returns null when there are no slots; the full
                // asset list is rebuilt on each read.
                InboundMessageAsset defaultAsset = GetMessageAssets().FirstOrDefault();
                if (defaultAsset != null)
                {
                    return defaultAsset.DefaultDisplayContent;
                }
                return null;
            }
        }

        public override bool IsRealtimeSmartAssetEnabled
        {
            get
            {
                return false;
            }
        }

        public bool IsScriptGenerationEnabled
        {
            get
            {
                // True as soon as one slot exists, since each slot yields one asset.
                var variants = GetMessageAssets();
                return variants.Any();
            }
        }

        /// <summary>
        /// Returns false unless the list is published to cache. Otherwise it returns true when any
        /// asset has a non-empty content list in which every item has non-null content that is
        /// outbound-realtime-enabled and image content. A null Content fails the second test,
        /// because null != true. For example, an asset with two enabled image items qualifies,
        /// while an empty list starts false and is skipped.
        /// </summary>
        public override bool IsOutboundRealtimeEnabled
        {
            get
            {
                if (!IsPublishedToCache)
                {
                    return false;
                }

                foreach (var variant in GetMessageAssets())
                {
                    bool allContentLegacy = variant.ContentList.Any();
                    foreach (var variantContent in variant.ContentList)
                    {
                        if (variantContent.Content?.IsOutboundRealtimeEnabled == false)
                        {
                            allContentLegacy = false;
                            break;
                        }
                        else if (variantContent.Content?.IsImageContent != true)
                        {
                            allContentLegacy = false;
                            break;
                        }
                    }
                    if (allContentLegacy)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Collects embedded objects from non-dynamic text content, first from each slot's default
        /// content and then from every message's content items.
        /// </summary>
        public override List<Interactions.Offers.EmbeddedObject> GetInlineContentEmbeddedObjects()
        {
            try
            {
                //return results of gtting embedded objects from content items
                List<Resonance.Process.Interactions.Offers.EmbeddedObject> retLst = new List<Resonance.Process.Interactions.Offers.EmbeddedObject>();

                // Inbound message slot default content
                foreach (InboundMessageSlot msgSlot in this._inboundMessageSlots)
                {
                    if (msgSlot.DefaultContent is Interactions.Offers.ITextContent item && !item.IsDynamic)
                    {
                        retLst.AddRange(item.GetAllEmbeddedObjects());
                    }
                }

                // Message content
                foreach (var msg in this.Messages)
                {
                    // Each message is cast to MessageInbound to reach its ContentList.
                    foreach (InboundContentItem item in ((MessageInbound)msg).ContentList)
                    {
                        if (item.Content is Resonance.Process.Interactions.Offers.ITextContent tcItem && !tcItem.IsDynamic)
                        {
                            retLst.AddRange(tcItem.GetAllEmbeddedObjects());
                        }
                    }

                }

                return retLst;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Scripting
        /// <summary>
        /// Returns warning text when there are no slots and an empty string otherwise.
        /// </summary>
        public string ScriptWarningMessage
        {
            get
            {
                if (!IsScriptGenerationEnabled)
                {
                    //flag to user that expected information has not been submitted
                    return "No scripts copied as there are no inbound message slots configured";
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// With no assets, the localized message-slot text is returned instead of a script. With
        /// one asset, that asset's snippet is returned. With several, for example three, the result
        /// is explanatory text, three "PublishID : slot name" lines, an example using the first
        /// slot, and then only the first asset's snippet.
        /// </summary>
        public override string GetRealtimeJavascriptSnippet(string webProcessorServerAddress, Guid clientID, WebPublishSiteMaps siteMaps)
        {
            try
            {
                var assets = GetMessageAssets();

                if (!assets.Any())
                {
                    return Globalization.Shared.MessageSlotsHaveBeenConfigured;
                }
                else if (assets.Count == 1)
                {
                    return assets[0].GetRealtimeJavascriptSnippet(webProcessorServerAddress, clientID, siteMaps);
                }
                else
                {
                    // check if the variant slot requires other inputs to be of a particular type, if so flag to user
                    StringBuilder baseKeys = new StringBuilder(128);
                    baseKeys.AppendLine(Globalization.Shared.RequestResultParticularMessageSlotNeedCorrectContentIdentifySlot);

                    baseKeys.AppendLine("");
                    baseKeys.AppendLine(Globalization.Shared.ListBelowShowsWhichContentEachSlot);
                    foreach (var v in assets)
                    {
                        baseKeys.AppendLine(string.Format("   {0} : {1}", v.PublishID.ToString(), v.MessageSlot.Name));
                    }

                    baseKeys.AppendLine("");
                    baseKeys.AppendLine(string.Format(Globalization.Shared.FollowingExamplesSlotContent,
                        assets[0].MessageSlot.Name, assets[0].PublishID.ToString()));

                    baseKeys.AppendLine("");
                    baseKeys.Append(assets[0].GetRealtimeJavascriptSnippet(webProcessorServerAddress, clientID, siteMaps));

                    return baseKeys.ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region ISerializor

        public override void ResetID()
        {
            // The base reset (new static ID and message IDs) runs before the slots are re-keyed.
            base.ResetID();

            foreach (var variant in InboundMessageSlots)
            {
                // The old ID is kept so message content items that point at this slot can be found
                // after the reset.
                var originalID = variant.ID;
                variant.ResetID();

                // Update any message rules that refer to this slot.
                if (Messages != null)
                {
                    foreach (MessageInbound msg in Messages)
                    {
                        if (msg != null)
                        {
                            // Only the first matching content item in each message is repointed to
                            // the new slot ID.
                            var matchMessageContentItem = msg.ContentList.Where(msgSlot => msgSlot.SlotID == originalID).FirstOrDefault();
                            if (matchMessageContentItem != null)
                            {
                                matchMessageContentItem.SlotID = variant.ID;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ISessionRestorable

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);

            try
            {
                // Looks up the folder by ID again in the restored site map, so PublishFolder
                // refers to that map's folder instance; an exception is logged and rethrown.
                if (_PublishSiteMap != null && _PublishFolder != null)
                {
                    PublishFolder = _PublishSiteMap.GetFolder(_PublishFolder.ID);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
        {
            var retLst = base.RuntimeSessionIssues(sessionObjects);

            // This is checked only when no site map is set and the session holds
            // WebPublishSiteMaps; a missing default content site or folder adds an issue.
            if (_PublishSiteMap == null && sessionObjects.ContainsSerializationCollection(typeof(WebPublishSiteMaps)))
            {
                var publishSiteCollection = (WebPublishSiteMaps)sessionObjects.GetSerializationCollection(typeof(WebPublishSiteMaps));
                var ContentFolder = publishSiteCollection.GetDefaultContentFolder(out var ContentSite);
                if (ContentSite == null || ContentFolder == null)
                {
                    // if there is not default publish location tell user that this is required
                    retLst.Add(ValidationIssue.NoDefaultPublishLocationHasBeenHasBeenConfigured());
                }
            }

            return retLst;
        }


        #endregion


        #region IValidation

        /// <summary>
        /// Adds slot checks to the base issues: at least one slot, distinct slot names, then each
        /// slot's own issues. The slot collection must be non-null here.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> retlst = base.ValidationIssues;

                if (!_inboundMessageSlots.Any())
                {
                    retlst.Add("Please add at least one variant");
                }
                else
                {
                    if ((from node in _inboundMessageSlots
                         group node by node.Name into nodeG
                         where nodeG.Count() > 1
                         select nodeG.Key).Any())
                    {
                        retlst.Add("Please ensure all variants are uniquely named");
                    }
                    foreach (InboundMessageSlot variant in _inboundMessageSlots)
                    {
                        retlst.AddRange(variant.ValidationIssues);
                    }
                }

                return retlst;
            }
        }
        #endregion
        #region IDecisionData

        /// <summary>
        /// Both decision-data flags are fixed to true for inbound lists.
        /// </summary>
        protected override bool SupportsReturnDefault => true;

        public override bool IsRealtimeDynamicEnabled => true;

        #endregion
    }
}
