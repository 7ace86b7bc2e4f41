using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Represents a single rule within a Message.
    /// </summary>
    public abstract class MessageRuleBase : SerializorBase, IMessageRule
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        protected MessageRuleBase()
        {
        }

        /// <summary>
        /// Gets if this rule can be used for an inbound message.
        /// </summary>
        public abstract bool IsInboundRule { get; }

        /// <summary>
        /// Gets if this rule can be used for an outbound message.
        /// </summary>
        public abstract bool IsOutboundRule { get; }

        /// <summary>
        /// Gets a <see cref="SelectionRule"/> that can be used to evaluate an outbound message.
        /// </summary>
        public abstract SelectionRule GetOutboundFilter(string clusterConnection, string opsConnection, IQueryGenerator queryGenerator, ResolutionLevel resolutionLevel, Dataflow.DataflowTemplateDefinition dataflowDefinition, bool isSandbox);

        /// <summary>
        /// Gets a <see cref="IDecisionRule"/> that can be used to evaluate an inbound message.
        /// </summary>
        /// <param name="parentListDetails"></param>
        /// <returns></returns>
        public abstract IDecisionRule GetInboundFilter(ClientOpsContext dbContext, MessageList parentListDetails);

        /// <summary>
        /// Gets a copy of the current instance.
        /// </summary>
        /// <returns></returns>
        public abstract IMessageRule Copy();

        /// <summary>
        /// Gets the owning <see cref="IMessage"/> instance.
        /// </summary>
        [ParentSerializorObject]
        public IMessage Message { get; set; }

        /// <summary>
        /// Gets the owning message/rule object.
        /// </summary>
        public ISerializor? Parent { get; set; }

        /// <summary>
        /// Copied as-is by SetCopyBaseProperties. Its default is the enum's zero value.
        /// </summary>
        private InclusionRule _includeExclude;

        /// <summary>
        /// Gets/sets the inclusion rule.
        /// </summary>
        [SerializorProperty("rS")]
        public InclusionRule IncludeExclude
        {
            get
            {
                return _includeExclude;
            }
            set
            {
                if (_includeExclude == value)
                {
                    return;
                }

                _includeExclude = value;
                RaisePropertyChanged("IncludeExclude");
            }
        }

        /// <summary>
        /// Gets/sets whether the position in the list of this item is fixed, enforcing IValidated checks.
        /// </summary>
        public bool IsFixedOrder { get => false; set { } }

        /// <summary>
        /// Set only through Order, which raises change notification just when the value changes.
        /// </summary>
        private int _order;

        /// <inheritdoc />
        public int Order
        {
            get => _order;
            set
            {
                if (_order == value)
                    return;

                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }

        /// <inheritdoc />
        public virtual void OnMessageListChange(IMessageList list)
        {
            // Override in derivatives.
        }

        /// <inheritdoc />
        public virtual void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            // Override in derivatives.
        }
        
        /// <summary>
        /// Sets the values specific to the base <see cref="MessageRuleBase"/> on the new object.
        /// </summary>
        protected void SetCopyBaseProperties(IMessageRule clone)
        {
            // Only name, description and include/exclude are copied here. Derived Copy methods
            // copy their own state.
            clone.Name = Name;
            clone.Description = Description;
            clone.IncludeExclude = _includeExclude;
        }

        /// <inheritdoc />
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            // Name and Description feed ValidationIssues (log name and length limits), so changing
            // them re-runs validation.
            if (propertyName == "Name" || propertyName == "Description")
            {
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Called after deserialization has completed to perform post-initialization on the object.
        /// </summary>
        public virtual void PostDeserializationInitialization()
        {
            // Nothing to do by default.
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> validationIssues = base.ValidationIssues;

                // An unnamed rule takes its log name from its parent when the parent has a name.
                // Otherwise the generic unnamed-rule text is used.
                string strLogName = _Name;
                if (string.IsNullOrEmpty(_Name))
                {
                    if(Parent != null && !string.IsNullOrEmpty(Parent.Name))
                    {
                        strLogName = Parent.Name + PelneRex.Shared.Globalization.Shared.Rule;
                    }
                    else
                    {
                        strLogName = PelneRex.Shared.Globalization.Shared.UnnamedRule;
                    }
                }
                else
                {
                    if (_Name.Length > 30)
                    {
                        strLogName = strLogName.Substring(0, 30) + "...";
                    }

                    // The 100-character limit is checked on the full name, not the 30-character
                    // shortened name.
                    if (_Name.Length > 100)
                    {
                        validationIssues.Add(ValidationIssue.TheRuleNameCannotExceed100CharactersInLength(strLogName));
                    }
                }

                // A null or empty description passes. Over 1000 characters is reported.
                if (!string.IsNullOrEmpty(_Description) && _Description.Length > 1000)
                {
                    validationIssues.Add(ValidationIssue.TheRuleDescriptionCannotExceed1000CharactersInLength(strLogName));
                }

                return validationIssues;
            }
        }
    }
}
