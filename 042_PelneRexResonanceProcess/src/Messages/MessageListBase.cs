/*
 * Abstract base for message lists that keeps an ordered collection of messages and a static ID,
 * which also serves as the publish ID. The Messages setter moves the CollectionChanged handler
 * onto whichever collection is assigned, including during deserialization. That handler sets or
 * clears each message's ParentList, then raises the collection event, propagates edit status and
 * re-runs validation. After properties are loaded from XML, each message gets post-deserialization
 * initialization. Validation adds checks for the list name, empty or duplicately named messages,
 * and messages that earlier unrestricted messages make unreachable, then appends each message's
 * own issues.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using PelneRex.Shared;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Web;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Interactions;
using Serialization = PelneRex.Shared.Serialization;
using Globalization = PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Defines a list of messages (slots) along with criteria for displaying them in order
    /// </summary>
    public abstract class MessageListBase : SmartAssetBase, IMessageList
    {
        #region Constructors
        /// <summary>
        /// Each new list gets a fresh static ID, and Messages is assigned through the property so
        /// the change handler is attached from the start.
        /// </summary>
        protected MessageListBase() : base()
        {
            _staticID = Guid.NewGuid();
            Messages = new OrderedCollection<IMessage>();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Backs StaticID and, through it, PublishID; ResetID replaces it directly without raising
        /// a property change.
        /// </summary>
        private Guid _staticID;
        /// <summary>
        /// Assign through Messages rather than this field, so the CollectionChanged handler moves
        /// to the new collection.
        /// </summary>
        protected OrderedCollection<IMessage> _Messages;
        #endregion

        #region Collection Change Updates
        /// <summary>
        /// Since the Messages list setter can also be called during deserialization, 
        /// we can use this as the common handler to update messages whenever they're added/removed
        /// to the collection
        /// </summary>
        private void _Messages_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove touch ParentList; any other action, such as Move or Replace,
            // only reaches the notifications below.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (IMessage item in e.NewItems)
                {
                    item.ParentList = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (IMessage item in e.OldItems)
                {
                    item.ParentList = null;
                }
            }
            // These run after the parent links are updated, so listeners and validation see the
            // new membership.
            FireOnMessageCollectionChange();
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Raises OnMessageCollectionChange with empty event args, and only when at least one
        /// handler is subscribed.
        /// </summary>
        public void FireOnMessageCollectionChange()
        {
            if (OnMessageCollectionChange != null)
            {
                OnMessageCollectionChange(this, new EventArgs());
            }
        }

        /// <summary>
        /// The content argument is not used; any content change just tells listeners to re-read the
        /// two outbound realtime flags.
        /// </summary>
        public void RaiseOnContentChange(object content)
        {
            RaisePropertyChanged(this, "IsOutboundRealtimeEnabled", false);
            RaisePropertyChanged(this, "IsOutboundRealtimeActivated", false);
        }
        #endregion

        #region Events
        public event EventHandler<EventArgs> OnMessageCollectionChange;
        #endregion

        #region Properties
        [Serialization.SerializorProperty("stID")]
        public Guid StaticID
        {
            get
            {
                return _staticID;
            }
            set
            {
                // An equal value returns early, so no property change is raised when nothing
                // changed.
                if (_staticID == value)
                {
                    return;
                }
                _staticID = value;
                RaisePropertyChanged("StaticID");
            }
        }

        [Serialization.SerializorProperty("msg", Order = 10, PropogateSaveStatus = true)]
        public OrderedCollection<IMessage> Messages
        {
            get
            {
                return _Messages;
            }
            set
            {
                // Assigning the same collection does nothing; otherwise the old collection is
                // unsubscribed and the new one subscribed. Items already in the new collection are
                // not given a ParentList here, because only later Add events do that.
                if (_Messages == value)
                {
                    return;
                }
                if (_Messages != null)
                {
                    _Messages.CollectionChanged -= _Messages_CollectionChanged;
                }
                _Messages = value;
                if (_Messages != null)
                {
                    _Messages.CollectionChanged += _Messages_CollectionChanged;
                }
                RaisePropertyChanged("Messages");
            }
        }
        #endregion

        #region ISmartAsset

        public override string EmbeddedTag => "Adv";

        public override string TypeName => "Message List";

        /// <summary>
        /// Returns the JSON metadata only when CustomMetaData is a MetaItems (the is check also
        /// rules out null); otherwise, or if anything throws, it returns null.
        /// </summary>
        public override string GetPublishMeta()
        {
            try
            {
                var customMetadata = CustomMetaData;
                if (customMetadata != null && customMetadata is MetaItems)
                {

                    return (customMetadata as MetaItems).GetJSONMetaString(null);
                }

                return null;
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// The base list has no inline embedded objects; MessageListInbound overrides this to
        /// collect them from text content.
        /// </summary>
        public override List<Interactions.Offers.EmbeddedObject> GetInlineContentEmbeddedObjects()
        {
            return new List<Resonance.Process.Interactions.Offers.EmbeddedObject>();
        }


        protected override System.Xml.Linq.XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                // The base setter runs first so the messages are loaded before each one is
                // initialized; a failure is logged and swallowed so loading still completes.
                base.PropertiesXML = value;
                try
                {
                    if (_Messages != null)
                    {
                        foreach (IMessage message in Messages)
                        {
                            message.PostDeserializationInitialization();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }
        #endregion

        #region ISerializor Partial
        /// <summary>
        /// The base dependencies are updated first, then each message's, then save status is
        /// propagated; an exception is logged and rethrown.
        /// </summary>
        public override void UpdatePartialDependencies(List<Serialization.ISerializor> dependencies)
        {
            try
            {
                base.UpdatePartialDependencies(dependencies);

                //update messages
                if (_Messages != null)
                {
                    foreach (IMessage message in _Messages)
                    {
                        message.UpdatePartialDependencies(dependencies);
                    }
                }

                PropogateSaveStatus();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gives the list a new static ID, which also changes PublishID, then resets every
        /// message's ID; _Messages must be non-null here.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            this._staticID = Guid.NewGuid();
            foreach(var m in this._Messages)
            {
                m.ResetID();
            }
        }
        #endregion

        #region IPublishable
        /// <summary>
        /// PublishID always mirrors StaticID; the empty setter discards any assigned or
        /// deserialized "pID" value.
        /// </summary>
        [Serialization.SerializorProperty("pID")]
        public override Guid PublishID
        {
            get
            {
                return this.StaticID;
            }
            set
            {

            }
        }

        public override string PublishedIdentifier
        {
            get
            {
                return Name;
            }
        }

        public override string PublishedObjectType
        {
            get
            {
                return "Advanced Smart Asset";
            }
        }
        #endregion

        #region INamedSerializor
        public override string Name
        {
            get { return base.Name; }
            set
            {
                // Validation re-runs after a rename because ValidationIssues checks the name.
                base.Name = value;
                ValidationStateChanged();
            }
        }
        #endregion

        #region ISupportsDesignerPanel Members

        /// <summary>
        /// Designer panel size stays null until it is set; as with the width below, only a real
        /// change raises a property change.
        /// </summary>
        private double? _PanelHeight = null;
        [Serialization.SerializorProperty("pH")]
        public double? PanelHeight
        {
            get
            {
                return _PanelHeight;
            }
            set
            {
                if (_PanelHeight == value)
                {
                    return;
                }
                _PanelHeight = value;
                RaisePropertyChanged(this, "PanelHeight", false);
            }
        }

        private double? _PanelWidth = null;
        [Serialization.SerializorProperty("pW")]
        public double? PanelWidth
        {
            get
            {
                return _PanelWidth;
            }
            set
            {
                if (_PanelWidth == value)
                {
                    return;
                }
                _PanelWidth = value;
                RaisePropertyChanged(this, "PanelWidth", false);
            }
        }
        #endregion

        #region IValidation

        /// <summary>
        /// Builds on the base issues. The name must be non-empty and at most 100 characters, so 100
        /// passes and 101 fails. The list must hold at least one message, and messages must have
        /// distinct names.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> retlst = base.ValidationIssues;
                if (string.IsNullOrEmpty(_Name))
                {
                    retlst.Add(ValidationIssue.PleaseSpecifyANameForTheMessageList());
                }
                else if (_Name.Length > 100)
                {
                    retlst.Add(ValidationIssue.TheMessageListNameCannotExceed100CharactersInLength());
                }
                // An empty list gives a single issue and skips the per-message checks, including
                // each message's own issues.
                if (!_Messages.Any())
                {
                    retlst.Add(ValidationIssue.PleaseAddAtLeastOneMessage());
                }
                else
                {
                    // Groups by Name, so two unnamed messages also count as duplicates.
                    if ((from node in _Messages
                         group node by node.Name into nodeG
                         where nodeG.Count() > 1
                         select nodeG.Key).Any())
                    {
                        retlst.Add(ValidationIssue.PleaseEnsureAllMessagesAreUniquelyNamed());
                    }

                    // Once any message with no rules and no allocation limit is met while walking
                    // the collection, this flag stays set for every later message in the walk.
                    bool foundMessageWithoutRestricctions = false;
                    foreach (var msg in _Messages)
                    {
                        if (!msg.Rules.Any() && !msg.IsMessageAllocationLimitEnabled)
                        {
                            foundMessageWithoutRestricctions = true;
                        }
                        // Check if any messages will never be reached.
                        if (foundMessageWithoutRestricctions &&
                            _Messages.Where (preMesg => 
                                preMesg.Order < msg.Order
                                && !preMesg.Rules.Any()
                                && !preMesg.IsMessageAllocationLimitEnabled
                                && preMesg.ActivationDate == msg.ActivationDate
                                && preMesg.ExpiryDate == msg.ExpiryDate
                                ).Any())
                        {
                            // The label falls back to the unnamed text, and a 45-character name
                            // shows as its first 30 characters followed by "...".
                            string messageLabelComponent = msg.Name;
                            if (string.IsNullOrEmpty(msg.Name))
                            {
                                messageLabelComponent = Globalization.Shared.UnnamedMessage;
                            }
                            else if (messageLabelComponent.Length > 30)
                            {
                                messageLabelComponent = messageLabelComponent.Substring(0, 30) + "...";
                            }

                            retlst.Add(ValidationIssue.MessageWillNeverBeReachedDueToPrecedingMessages(messageLabelComponent));
                        }

                        // Each message's own issues are appended whether or not it was flagged.
                        retlst.AddRange(msg.ValidationIssues);
                    }
                }
                return retlst;
            }
        }
        #endregion

    }
}
