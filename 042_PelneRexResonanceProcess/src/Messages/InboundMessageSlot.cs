/*
 * Models one named variant of an inbound message list. It holds the default content, listens for
 * that content's changes and forwards them to the parent list, and validates its name and content.
 * GetMessageAsset projects the slot into an InboundMessageAsset that takes most settings from the
 * parent list. Metadata falls back to the parent's when the slot has none. A separate PublishID
 * identifies the slot for publishing and is regenerated whenever ResetID runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Order;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Represents a message slot within an inbound list, which specifies the message offered when the slot is
    /// requested.
    /// </summary>
    public class InboundMessageSlot : SerializorBase, IOrderedObject, IPublishable
    {
        #region Constructor / Fields

        /// <summary>
        /// Only assigned through the DefaultContent setter, which keeps the event subscriptions in
        /// step with it; validation reads the field directly.
        /// </summary>
        private IDigitalContent _defaultContent;

        /// <summary>
        /// Unique ID used to refer to this slot independent of the ID.
        /// </summary>
        private Guid _publishID = Guid.NewGuid();

        #endregion //Constructor / Fields

        #region Properties

        /// <summary>
        /// Owning list. Most members treat null as "no parent" and skip forwarding, but
        /// GetMessageAsset dereferences it and so needs it set.
        /// </summary>
        [ParentSerializorObject]
        public MessageListInbound ParentList { get; set; }

        /// <summary>
        /// Gets or sets the digital content associated with this message item.
        /// </summary>
        [SerializorProperty("dC", IsDynamic = true, PropogateSaveStatus = true)]
        public IDigitalContent DefaultContent
        {
            get
            {
                return _defaultContent;
            }
            set
            {
                // Reassigning the same instance returns early, skipping the detach and attach
                // cycle and the change notifications below.
                if (_defaultContent == value)
                {
                    return;
                }

                // Detach from the outgoing content first, so it no longer drives this slot's
                // validation or the parent's change events. Dynamic content is watched through
                // OnSave, other content through the base edit and validation monitors, and
                // containers also through OnContentChange.
                if (_defaultContent != null)
                {
                    if (_defaultContent.IsDynamic)
                    {
                        _defaultContent.OnSave -= _DefaultContent_OnSave;
                    }
                    else
                    {
                        UnmonitorChildObjectEditStatusEvents(_defaultContent);
                        UnmonitorChildObjectValidationStatusEvents(_defaultContent);
                    }
                    if (_defaultContent is IContentContainer)
                    {
                        (_defaultContent as IContentContainer).OnContentChange -= DynamicContentItem_OnContentChange;
                    }
                }
                _defaultContent = value;
                // Attach to the new content using the same split as when detaching, so each kind
                // of content is subscribed in exactly one way.
                if (_defaultContent != null)
                {
                    if (_defaultContent.IsDynamic)
                    {
                        _defaultContent.OnSave += _DefaultContent_OnSave;
                    }
                    else
                    {
                        MonitorChildObjectEditStatusEvents(_defaultContent);
                        MonitorChildObjectValidationStatusEvents(_defaultContent);
                    }
                    if (_defaultContent is IContentContainer)
                    {
                        (_defaultContent as IContentContainer).OnContentChange += DynamicContentItem_OnContentChange;
                    }
                }
                // Notify listeners, re-evaluate validity and tell the parent list, in that order,
                // even when the new value is null.
                RaisePropertyChanged("DefaultContent");
                ValidationStateChanged();
                if (this.ParentList != null)
                    ParentList.RaiseOnContentChange(this);
            }
        }

        /// <summary>
        /// Forwards a nested content change to the parent list only when AddAssetID accepts this
        /// slot's ID, and passes the original sender on.
        /// </summary>
        private void DynamicContentItem_OnContentChange(object sender, AssetContentChangeArgs e)
        {
            if (ParentList != null && e.AddAssetID(ID))
                ParentList.RaiseOnContentChange(sender);
        }

        /// <summary>
        /// Used for falling back when a value has not been specified for a metadata tag.
        /// </summary>
        public override IMetadataList BaseCustomMetadata
        {
            // Null when there is no parent list, so metadata lookups then have no fallback.
            get
            {
                if (ParentList == null)
                {
                    return null;
                }
                return ParentList.CustomMetaData;
            }
        }

        public override bool IsInheritingCustomMetadata { get { return true; } }

        /// <summary>
        /// Serializes the slot's metadata to JSON only when it is a MetaItems list. Any other list
        /// type, a missing list or an exception during serialization yields null.
        /// </summary>
        public string GetPublishMeta()
        {
            try
            {
                var theMetaDataList = CustomMetaData;
                if (theMetaDataList != null && theMetaDataList is MetaItems)
                {
                    return ((MetaItems)theMetaDataList).GetJSONMetaString(null);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Handles saves of dynamic default content, which the child edit monitors do not track. It
        /// revalidates and passes the saved object to the parent list.
        /// </summary>
        private void _DefaultContent_OnSave(object sender, EventArgs e)
        {
            ValidationStateChanged();
            if (this.ParentList != null)
                ParentList.RaiseOnContentChange(sender);
        }

        #endregion //Methods

        #region IOrderedObject implementation

        /// <summary>
        /// Slots can be reordered freely, and assignments to IsFixedOrder are ignored.
        /// </summary>
        public bool IsFixedOrder { get { return false; } set { } }
        public int Order { get; set; }

        #endregion //IOrderedObject implementation

        #region Implementation Overrides

        /// <summary>
        /// Name changes also trigger revalidation, because ValidationIssues checks whether the name
        /// is present and how long it is.
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Excluding default content, the rest of the object graph.
        /// </summary>
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                var slotName = String.Empty;
                // slotName labels every issue. An empty name yields both the placeholder label and
                // a missing-name issue, while names over 100 characters are kept whole in the
                // label.
                if (string.IsNullOrEmpty(_Name))
                {
                    slotName = "Unnamed variant";
                    issues.Add("[" + slotName + "] Every variant should have a name");
                }
                else
                {
                    slotName = _Name;
                    if (_Name.Length > 100)
                        issues.Add("[" + slotName + "] The variant name cannot exceed 100 characters in length");
                }

                if (_defaultContent == null)
                    issues.Add("[" + slotName + "] Please specify the default content for the variant");
                else
                {
                    // The three content-type checks are exclusive. A nested inbound list, dynamic
                    // content without realtime enabled, and finally any content not flagged as
                    // realtime smart asset enabled each add one issue. Validity is checked
                    // separately, so invalid content can add a second issue.
                    if (_defaultContent is MessageListInbound)
                    {
                        issues.Add("[" + slotName + "] Advanced smart assets cannot be selected as default content");
                    }
                    else if (_defaultContent is DynamicContent && !(_defaultContent as DynamicContent).IsRealtimeDynamicEnabled)
                    {
                        issues.Add("[" + slotName + "] Only realtime enabled smart assets can be selected as default content");
                    }
                    else if (!_defaultContent.IsRealtimeSmartAssetEnabled)
                    {
                        issues.Add($"[{slotName}] '{_defaultContent.Name}' cannot be used as default content");
                    }
                    if (!_defaultContent.IsValid)
                    {
                        // Dynamic content contributes one summary issue. Static content has each
                        // of its own issues relabelled with the slot name through
                        // ValidationIssue.DefaultContent.
                        if (_defaultContent.IsDynamic)
                        {
                            issues.Add("[" + slotName + "] The specified default content for the variant is not valid");
                        }
                        else
                        {
                            foreach (var issue in _defaultContent.ValidationIssues)
                                issues.Add(ValidationIssue.DefaultContent(slotName, issue));
                        }
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Builds a standalone asset for this slot by copying the parent list's publishing,
        /// scheduling, ramp-up, selection, plugin and sticky settings, plus this slot's metadata.
        /// The asset name joins both names: for example, list "Home" and slot "Hero" give "Home -
        /// Hero". ParentList must be set, since its members are read immediately.
        /// </summary>
        public InboundMessageAsset GetMessageAsset()
        {
            MessageListInbound list = this.ParentList;
            InboundMessageAsset p = new InboundMessageAsset()
            {
                Name = list.Name + " - " + Name,
                MessageList = list,
                IsPublishedToCache = list.IsPublishedToCache,
                IsOverridingECPImageCache = list.IsOverridingECPImageCache,
                ImageCacheECPFolderOverride = list.ImageCacheECPFolderOverride,
                SamplePercent = list.SamplePercent,
                ActivationDate = list.ActivationDate,
                ExpiryDate = list.ExpiryDate,
                RampUpMode = list.RampUpMode,
                RampUpOptions = list.RampUpOptions,
                SelectionModeReturnDefault = list.SelectionModeReturnDefault,
                IsOverridingPluginToNotSet = list.IsOverridingPluginToNotSet,
                ContentPluginOverride = list.ContentPluginOverride,
                DefaultCustomMetadata = this.CustomMetaData,
                StickyContent = list.StickyContent,
                StickyContentTimeout = list.StickyContentTimeout,
                MessageSlot = this
            };
            // Each published context of the list is recreated with this slot's name as the context
            // slot name. When the list has no contexts, the asset's collection is not assigned
            // here.
            if(list.PublishedContexts.Count > 0)
            {
                p.PublishedContexts = new ObservableCollection<PublishedContext>();
                foreach (var context in list.PublishedContexts)
                    p.PublishedContexts.Add(new PublishedContext()
                    {
                        Name = context.Name,
                        ContextSlotName = this.Name
                    });
            }
            // A copy of the storage record is retagged with the asset's name, ID and type name.
            // Without a storage record, the asset gets none from this method.
            if (this.StorageItem != null)
            {
                var storageItemCloned = this.StorageItem.Copy();
                storageItemCloned.Name = p.Name;
                storageItemCloned.ID = p.ID;
                storageItemCloned.TypeName = "Message Slot Asset";
                p.StorageItem = storageItemCloned;
            }
            return p;
        }

        /// <summary>
        /// Cache the publish id when resetting.
        /// </summary>
        public override void ResetID()
        {
            // Both the base ID and the publish ID are replaced, so the slot is also new as far as
            // publishing is concerned.
            base.ResetID();

            this._publishID = Guid.NewGuid();
        }

        #endregion //Implementation Overrides

        #region Custom

        /// <summary>
        /// Serialized under its own key, so the publish identity is saved and loaded with the slot.
        /// Setting the current value again raises no change.
        /// </summary>
        [SerializorProperty("pID")]
        public Guid PublishID
        {
            get { return this._publishID;}
            set
            {
                if (this._publishID == value)
                    return;

                this._publishID = value;
                RaisePropertyChanged("PublishID");
            }
        }

        /// <summary>
        /// Publishing identifies the slot by its current name, so renaming changes this value while
        /// PublishID stays the same.
        /// </summary>
        public string PublishedIdentifier
        {
            get { return Name; }
        }

        public string PublishedObjectType
        {
            get { return "Message Slot"; }
        }

        #endregion
    }
}
