/*
 * Provides the shared state and behaviour of a message: schedule dates, AND/OR rule mode,
 * allocation limit, ordering and an ordered collection of rules. Changes go through property
 * setters that raise change notifications and re-run validation where the rules depend on the
 * value. Name and Description changes also notify the parent list. The rules collection is
 * watched, so added rules are linked to an inbound message and its list and removed rules are
 * unlinked. Derived classes supply Copy with help from SetCopyBaseProperties and can react to
 * reparenting through OnMessageListChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Order;
using Globalization = PelneRex.Shared.Globalization.Shared;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
	/// An abstract definition of a Message which has multiple implementations including
	/// MessageInBound.
	/// </summary>
	public abstract class MessageBase : SerializorBase, IMessage
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        protected MessageBase()
        {
            // Initialise the default values.
            Rules = new OrderedCollection<MessageRule>();
            // Assigning through the Rules property just above hooks the collection handler. The
            // defaults make the message eligible from today for one year, combine rules with And,
            // and preset a limit of 100 that stays inactive until enabled.
            _activationDate = DateTime.Today;
            _expiryDate = DateTime.Today.AddYears(1);
            _andOrMode = DecisionRuleAndOr.And;
            _isMessageAllocationLimitEnabled = false;
            _messageAllocationLimit = 100L;
        }

        #endregion //Constructors

        #region Properties

        public override string TypeName { get { return "Message"; } }

        /// <summary>
        /// Holds the owning list, which RaisePropertyChanged reads directly to notify it of Name
        /// and Description changes.
        /// </summary>
        private IMessageList _parentList;
        /// <summary>
        /// Gets or sets the collection that contains this message.
        /// </summary>
        [ParentSerializorObject]
        public IMessageList ParentList
        {
            get { return _parentList; }
            set
            {
                if (_parentList == value)
                {
                    return;
                }

                // After the new parent is stored, the change is announced and then
                // OnMessageListChange runs with the new list, which may be null.
                _parentList = value;
                this.RaisePropertyChanged("ParentList");
                this.OnMessageListChange(_parentList);
            }
        }

        private DecisionRuleAndOr _andOrMode;
		/// <summary>
		/// Gets or sets a value indicating how the Boolean statements for each rule are
        /// combined together to determine if the message is valid for a transaction.
		/// </summary>
        [SerializorProperty("aOM")]
        public DecisionRuleAndOr AndOrMode
		{
            get { return _andOrMode; }
			set
            {
                if (_andOrMode == value)
                {
                    return;
                }

                _andOrMode = value;
                this.RaisePropertyChanged("AndOrMode");
            }
		}

        bool _isMessageAllocationLimitEnabled;
        /// <summary>
        /// Gets or sets a value indicating whether the message allocation limit is enabled and should be applied by the selector
        /// service.
        /// </summary>
        [SerializorProperty("iMLAe")]
        public bool IsMessageAllocationLimitEnabled
        {
            get { return _isMessageAllocationLimitEnabled; }
            set
            {
                if (_isMessageAllocationLimitEnabled == value)
                {
                    return;
                }

                _isMessageAllocationLimitEnabled = value;
                this.RaisePropertyChanged("IsMessageAllocationLimitEnabled");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Validated only while the limit is enabled, when zero or negative values are reported.
        /// The preset 100 applies if the limit is enabled without changing it.
        /// </summary>
        long _messageAllocationLimit;
        /// <summary>
        /// Gets or sets the total number of messages that may be allocated. Once this has been reached,
        /// the message will become invalid for selection purposes.
        /// </summary>
        [SerializorProperty("mALT")]
        public long MessageAllocationLimit
        {
            get { return _messageAllocationLimit; }
            set
            {
                if (_messageAllocationLimit == value)
                {
                    return;
                }

                _messageAllocationLimit = value;
                this.RaisePropertyChanged("MessageAllocationLimit");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Read directly by copying, validation and dependency updates. Assign through Rules so the
        /// change handler stays attached to the current collection.
        /// </summary>
        protected OrderedCollection<MessageRule> _Rules;
        /// <summary>
        /// Gets the collection of rules that must satisfy for this message to be applicable.
        /// </summary>
        [SerializorProperty("mRl", PropogateSaveStatus = true, Order = 3)]
        public OrderedCollection<MessageRule> Rules
        {
            get
            {
                return _Rules;
            }
            set
            {
                if (_Rules == value)
                {
                    return;
                }
                // Unhooking the old collection stops its later edits from relinking rules to this
                // message.
                if (_Rules != null)
                {
                    _Rules.CollectionChanged -= _Rules_CollectionChanged;
                }
                _Rules = value;
                if (_Rules != null)
                {
                    _Rules.CollectionChanged += _Rules_CollectionChanged;
                }
                this.RaisePropertyChanged("Rules");
            }
        }

        /// <summary>
        /// To support undo and redo, we need to re-parent and preserve the identity of
        /// child objects when they're returned back into a collection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Rules_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Added rules are linked back to this message and its list only when this is a
            // MessageInbound. The list cast expects the parent to be a MessageListInbound or null.
            // Removed rules are always unlinked. Replace, Move and Reset change no links but still
            // propagate edit status and revalidate.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (MessageRule item in e.NewItems)
                {
                    if (this is MessageInbound)
                    {
                        item.Message = (MessageInbound)this;
                        item.MessageList = (MessageListInbound)(this as MessageInbound).ParentList;
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (MessageRule item in e.OldItems)
                {
                    item.Message = null;
                    item.MessageList = null;
                }
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        private DateTime _activationDate;
        /// <summary>
        /// Gets or sets the date from which this message becomes valid for selection purposes.
        /// </summary>
        [SerializorProperty("aDt")]
        public DateTime ActivationDate
        {
            get { return _activationDate; }
            set
            {
                if (_activationDate == value)
                {
                    return;
                }

                _activationDate = value;
                this.RaisePropertyChanged("ActivationDate");
                this.ValidationStateChanged();
            }
        }

        private DateTime _expiryDate;
        /// <summary>
        /// Gets or sets the date upto which this message is valid for selection purposes.
        /// </summary>
        [SerializorProperty("exDt")]
        public DateTime ExpiryDate
        {
            get { return _expiryDate; }
            set
            {
                if (_expiryDate == value)
                {
                    return;
                }

                _expiryDate = value;
                this.RaisePropertyChanged("ExpiryDate");
                this.ValidationStateChanged();
            }
        }

        #endregion //Properties

        #region Methods

        public abstract IMessage Copy();

        /// <summary>
        /// Lets the base add its dependencies, then has each rule add its own to the same list. A
        /// null collection adds nothing.
        /// </summary>
        public override void UpdatePartialDependencies(List<ISerializor> dependencies)
        {
            try
            {
                base.UpdatePartialDependencies(dependencies);

                if (_Rules != null)
                {
                    foreach (MessageRule rule in _Rules)
                    {
                        rule.UpdatePartialDependencies(dependencies);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Copies the name, description, dates and AND/OR mode to the clone and appends a
        /// serializer copy of every rule. The allocation-limit settings and Order are not copied
        /// here. When the clone is a MessageInbound, adding to its collection runs the clone's own
        /// handler, which links the copies to the clone rather than to this message.
        /// </summary>
        protected void SetCopyBaseProperties(IMessage clone)
        {
            try
            {
                clone.Name = Name;
                clone.Description = Description;
                clone.ActivationDate = _activationDate;
                clone.ExpiryDate = _expiryDate;
                clone.AndOrMode = _andOrMode;

                foreach (var rule in _Rules)
                {
                    clone.Rules.Add((MessageRule)rule.CopySerializorObject(true, true, false));
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        #endregion //Methods

        #region IOrderedObject Implementation

        /// <summary>
        /// Messages can be reordered, and assignments to IsFixedOrder are ignored.
        /// </summary>
        public bool IsFixedOrder { get { return false; } set { } }

        int _order;
        public int Order
        {
            get { return _order; }
            set
            {
                if (_order == value)
                {
                    return;
                }

                _order = value;
                this.RaisePropertyChanged("Order");
            }
        }

        #endregion //IOrderedObject Implementation

        #region Implementation Overrides

        /// <summary>
        /// Hook that the ParentList setter calls after a parent change; it does nothing at this
        /// level.
        /// </summary>
        public virtual void OnMessageListChange(IMessageList list)
        { }

        /// <summary>
        /// Name and Description also re-run validation, since both lengths are validated, and ask
        /// the parent list to announce a collection change.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            // Update the parent web application list if applicable
            if (propertyName == "Name" || propertyName == "Description")
            {
                ValidationStateChanged();
				if (_parentList != null)
					_parentList.FireOnMessageCollectionChange();
            }
        }

        /// <summary>
        /// Runs after loading. Message history attributes flagged to use the current list receive
        /// this message's parent, provided it is a MessageListInbound, before their own
        /// initialization runs. Only rules whose Rule is an IDecisionRule are examined, and
        /// attributes of other types returned by the query are skipped.
        /// </summary>
        public virtual void PostDeserializationInitialization()
        {
            try
            {
                if (this.Rules != null)
                {
                    // find the messages rules which use the message history decision rule
                    foreach (var member in (from r in this.Rules where r.Rule is IDecisionRule select r.Rule as IDecisionRule))
                    {
                        // iterate through the attributes and query any message history attribtues 
                        foreach (var attribute in member.GetDecisionAttributes(new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628")))
                        {
                            var attributeTyped = attribute as DecisionAttributeMessageHistory;
                            if (attributeTyped != null)
                            {
                                // if the attribute uses current message list and the parent list is a message inbound, set the message list
                                if (attributeTyped.IsUsingCurrentList)
                                {
                                    var messageList = this.ParentList as MessageListInbound;
                                    if (messageList != null)
                                    {
                                        attributeTyped.InheritedMessageList = messageList;
                                    }
                                }
                                attributeTyped.PostDeserializationInitialization();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        public override bool IsInheritingCustomMetadata { get { return true; } }

        public override List<string> ValidationIssues
        {
            get
            {
                // messageName labels each issue: the localized placeholder when the message is
                // unnamed, otherwise the name cut to 30 characters plus "..." when it is longer.
                // For example, a 120-character name is labelled with its first 30 characters and
                // is also reported for exceeding 100. A 50-character name is only shortened in the
                // label.
                var issues = base.ValidationIssues;

                var messageName = _Name;
                if (string.IsNullOrEmpty(_Name))
                {
                    messageName = Globalization.UnnamedMessage;
                    issues.Add(ValidationIssue.EveryMessageMustHaveAName(messageName));
                }
                else
                {
                    if (_Name.Length > 30)
                    {
                        messageName = messageName.Substring(0, 30) + "...";
                    }
                    if (_Name.Length > 100)
                        issues.Add(ValidationIssue.TheMessageNameCannotExceed100CharactersInLength(messageName));
                }
                // A null or empty description passes; only one longer than 1000 characters is
                // reported.
                if (!string.IsNullOrEmpty(_Description) && _Description.Length > 1000)
                {
                    issues.Add(ValidationIssue.TheMessageDescriptionCannotExceed1000CharactersInLength(messageName));
                }
                // Equal activation and expiry dates pass, and only an activation after expiry is
                // reported.
                if (_activationDate > _expiryDate)
                    issues.Add(ValidationIssue.TheMessageEligibleToDateMustBeLaterThanTheEligibleFromDate(messageName));
                // The limit must be positive only while it is enabled, so a disabled limit of 0 is
                // not reported.
                if(_isMessageAllocationLimitEnabled && _messageAllocationLimit <= 0)
                {
                    issues.Add(ValidationIssue.TheMessageAllocationLimitMustBeGreaterThanZero(messageName));
                }

                // Each rule's issues are appended after the message's own, and this expects Rules
                // to be non-null.
                foreach (var rule in this._Rules)
                {
                    issues.AddRange(rule.ValidationIssues);
                }

                return issues;
            }
        }

        #endregion //Implementation Overrides
    }
}
