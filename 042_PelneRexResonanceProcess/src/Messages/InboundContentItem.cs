/*
 * Holds the content placed in one slot of an inbound message and passes content changes up to the
 * message's parent list. How changes are tracked depends on the content: dynamic content is
 * watched through its OnSave event, other content through the base class's child edit and
 * validation monitoring, and containers also through OnContentChange. Custom metadata is inherited
 * from the parent list's inbound slot whose ID matches SlotID.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.Messages
{
    public class InboundContentItem : PelneRex.Shared.Serialization.SerializorBase
    {
        /// <summary>
        /// Marked as the parent serializer object, so it links back to the owning message and from
        /// there to the list that receives content-change notices.
        /// </summary>
        [PelneRex.Shared.Serialization.ParentSerializorObject]
        public MessageInbound? Parent { get; set; }

        /// <summary>
        /// Slot
        /// </summary>
        private InboundMessageSlot _messageListSlot;

        /// <summary>
        /// Gets or sets the MLSlot
        /// </summary>
        public InboundMessageSlot MessageListSlot
        {
            // Unlike SlotID, this slot reference carries no serializer attribute;
            // BaseCustomMetadata finds the slot through SlotID instead.
            get { return _messageListSlot; }
            set
            {
                if (_messageListSlot == value)
                    return;
                _messageListSlot = value;
                base.RaisePropertyChanged(this, "MessageListSlot");
            }
        }

        /// <summary>
        /// The _slotID
        /// </summary>
        private Guid _slotID;

        /// <summary>
        /// Gets or sets the slotID
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("sltID")]
        public Guid SlotID
        {
            get { return _slotID; }
            set
            {
                if (_slotID == value)
                    return;
                _slotID = value;
                this.RaisePropertyChanged("SlotID");
            }
        }

        /// <summary>
        /// _content
        /// </summary>
        private IDigitalContent _content;

        /// <summary>
        /// Gets/sets the Content
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("cnt", IsDynamic = true, PropogateSaveStatus = true)]
        public IDigitalContent Content
        {
            get { return _content; }
            set
            {
                if (_content == value)
                    return;

                // Handlers are detached with the same dynamic/container checks used when
                // attaching, so a replaced content object stops raising events here.
                if (_content != null)
                {
                    if (_content.IsDynamic)
                    {
                        _content.OnSave -= _Content_OnSave;
                    }
                    else
                    {
                        base.UnmonitorChildObjectEditStatusEvents(_content);
                        base.UnmonitorChildObjectValidationStatusEvents(_content);
                    }
                    if (_content is IContentContainer)
                    {
                        (_content as IContentContainer).OnContentChange -= DynamicContentItem_OnContentChange;
                    }
                }

                _content = value;
                this.RaisePropertyChanged("Content");
                if (_content != null)
                {
                    if (_content.IsDynamic)
                    {
                        _content.OnSave += _Content_OnSave;
                    }
                    else
                    {
                        base.MonitorChildObjectEditStatusEvents(_content);
                        base.MonitorChildObjectValidationStatusEvents(_content);
                    }
                    if (_content is IContentContainer)
                    {
                        (_content as IContentContainer).OnContentChange += DynamicContentItem_OnContentChange;
                    }
                }

                // The parent list is told about the new content even when it is null, provided a
                // parent and parent list exist.
                this.Parent?.ParentList?.RaiseOnContentChange(this);

                //we call this method explicitly as the ContentChange event handler doesnt get fired if content is part of the ListItem.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Forwards the saving object, not this item, to the parent list, then revalidates this
        /// item.
        /// </summary>
        private void _Content_OnSave(object sender, EventArgs e)
        {
            this.Parent?.ParentList?.RaiseOnContentChange(sender);

            //we call this method explicitly as the property changed event handler doesnt get fired if content is dynamic.
            this.ValidationStateChanged();
        }
        private void DynamicContentItem_OnContentChange(object? sender, AssetContentChangeArgs e)
        {
            // The notice is forwarded only when the args' AddAssetID accepts this item's ID;
            // otherwise the parent list is not told.
            if (this.Parent?.ParentList != null && e.AddAssetID(this.ID))
            {
                this.Parent?.ParentList?.RaiseOnContentChange(sender);
            }
        }
        /// <summary>
        /// Always true, so metadata comes from the slot resolved in BaseCustomMetadata.
        /// </summary>
        public override bool IsInheritingCustomMetadata => true;

        public override IMetadataList BaseCustomMetadata
        {
            get
            {
                // Returns no metadata unless the item sits in a message whose parent list is a
                // MessageListInbound.
                if (this.Parent == null || this.Parent.ParentList == null ||
                    !(this.Parent.ParentList is MessageListInbound))
                {
                    return null;
                }

                // Takes the first inbound slot whose ID equals SlotID and returns its metadata, or
                // null when no slot matches.
                var inboundSlot = ((this.Parent.ParentList as MessageListInbound).InboundMessageSlots.FirstOrDefault(s => s.ID == this._slotID));
                return inboundSlot != null
                    ? inboundSlot.CustomMetaData
                    : null;
            }
        }
    }
}
