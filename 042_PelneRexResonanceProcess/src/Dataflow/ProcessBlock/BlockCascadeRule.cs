/*
 * Implements a dataflow block that holds one message per slot of a cascade rule definition, and
 * each message may also carry a selection rule. Assigning Definition resizes the message list to
 * match the definition's slot count, but only while no message has a rule. The collection-change
 * handler points every added message back at this block and re-raises edit, validation and
 * property notifications. Design-time validation checks the definition, the slot coverage and the
 * message text, while the session check looks for a join from the block's default table to each
 * rule's table. At run time the block produces a BlockInstanceRuleOptimization.
 */
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
    public class BlockCascadeRule : BlockDataflowBase
    {
        /// <summary>
        /// Both constructors assign SlotMessages through the property setter so that
        /// Rules_CollectionChanged is subscribed from the start.
        /// </summary>
        public BlockCascadeRule()
            : base()
        {
            SlotMessages = new OrderedCollection<CascadeRuleSlotMessage>();
        }

        public BlockCascadeRule(string name)
            : base(name) 
        {
            SlotMessages = new OrderedCollection<CascadeRuleSlotMessage>();
        }

        private CascadeRuleDefinition _Definition;
        [SerializorProperty("def", IsUpdatableFromSession = true)]
        public CascadeRuleDefinition Definition
        {
            get
            {
                return this._Definition;
            }
            set
            {
                // SetDefaultRules runs after the change notification and before
                // ValidationStateChanged, so validation sees the resized message list.
                if (this._Definition != value)
                {
                    this._Definition = value;
                    this.RaisePropertyChanged("Definition");
                    this.SetDefaultRules();
                    this.ValidationStateChanged();
                }
            }
        }

        private OrderedCollection<CascadeRuleSlotMessage> _SlotMessages;
        [SerializorProperty("sm", PropogateSaveStatus=true)]
        public OrderedCollection<CascadeRuleSlotMessage> SlotMessages
        {
            get
            {
                return this._SlotMessages;
            }
            set
            {
                if (this._SlotMessages != value)
                {
                    // Unsubscribing from the old collection stops its later changes from reaching
                    // this block.
                    if (this.SlotMessages != null)
                    {
                        this.SlotMessages.CollectionChanged -= Rules_CollectionChanged;
                    }
                    this._SlotMessages = value;
                    if (this.SlotMessages != null)
                    {
                        this.SlotMessages.CollectionChanged += Rules_CollectionChanged;
                    }
                    this.RaisePropertyChanged("SlotMessages");
                }
            }
        }

        /// <summary>
        /// Sets Block on each added message so that its Value setter and PropogateEditStatus report
        /// back to this block. Removed items are not touched.
        /// </summary>
        void Rules_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CascadeRuleSlotMessage rule in e.NewItems)
                {
                    rule.Block = this;
                }
            }
            this.PropogateEditStatus();
            this.ValidationStateChanged();
            this.RaisePropertyChanged("SlotMessages");
        }

        /// <summary>
        /// Resizes SlotMessages to Definition.Slots.Count, but only when no message has a Rule. For
        /// example, 3 slots and 1 rule-less message adds 2 messages. 2 slots and 5 rule-less
        /// messages removes the last 3. If any message has a Rule, nothing changes even when the
        /// counts differ.
        /// </summary>
        private void SetDefaultRules()
        {
            if (this.Definition != null)
            {
                // Is there anything to do?
                if (this.SlotMessages.Count == this.Definition.Slots.Count)
                {
                    // No new rules.
                    return;
                }
                if (this.SlotMessages.Where(rule => rule.Rule != null).Any())
                {
                    // At least one rule is configured, don't change the existing rules
                    return;
                }

                // Add/remove to get the same number of rules as slots.
                if (this.SlotMessages.Count < this.Definition.Slots.Count)
                {
                    while (this.SlotMessages.Count < this.Definition.Slots.Count)
                    {
                        this.AddNewSlotMessage();
                    }
                }
                else if (this.SlotMessages.Count > this.Definition.Slots.Count)
                {
                    while (this.SlotMessages.Count > this.Definition.Slots.Count)
                    {
                        // Trimming from the end keeps the earlier messages in their positions.
                        this.SlotMessages.RemoveAt(this.SlotMessages.Count - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a message with non-empty default text so it passes the empty-value check in
        /// ValidationIssues. Adding it raises CollectionChanged, which re-runs edit and validation
        /// propagation.
        /// </summary>
        public CascadeRuleSlotMessage AddNewSlotMessage()
        {
            var rule = new CascadeRuleSlotMessage()
            {
                Block = this,
                Value = "message"
            };
            this.SlotMessages.Add(rule);
            return rule;
        }
        
        public override bool DedupeBeforeProcess()
        {
            return true;
        }

        public override bool SupportsMultipleOutputCreation()
        {
            return false;
        }

        public override IBlockInstance GetInstance(IProcessInstance ProcessInstance)
        {
            // The cast throws InvalidCastException if the process instance is not a
            // DataflowInstance.
            return new BlockInstanceRuleOptimization(this, (DataflowInstance)ProcessInstance);
        }

        /// <summary>
        /// Adds one issue per rule-bearing message whose table is neither the block's default table
        /// nor joined to it in the session's TableJoinList. Table names are compared exactly as
        /// strings. No join check runs when the session holds no TableJoinList.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);
            foreach (var msg in this.SlotMessages)
            {
                if (msg.Rule != null && sessionObjects.ContainsSerializationCollection(typeof(TableJoinList)))
                {
                    var resolution = this.GetBlockResolutionLevel();
                    var joins = (TableJoinList)sessionObjects.GetSerializationCollection(typeof(TableJoinList));
                    if (resolution.DefaultTable.TableName != msg.Rule.DatabaseTable.TableName && 
                        !joins.JoinExists(resolution.DefaultTable.TableName, msg.Rule.DatabaseTable.TableName))
                    {
                        issues.Add(ValidationIssue.FilterBlockIsMissingAJoinBetweenAndWithFormat(
                            this.Name, 
                            resolution.DefaultTable.TableName, 
                            msg.Rule.DatabaseTable.TableName));
                    }
                }
            }
            return issues;
        }

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                // Each rule's RuleMetaItems are appended to the list returned by the base
                // property.
                var parameters = base.Parameters;
                foreach (var msg in this.SlotMessages)
                {
                    if (msg.Rule != null)
                    {
                        parameters.AddRange(msg.Rule.RuleMetaItems, true);
                    }
                }
                return parameters;
            }
        }

        public override string SubTypeName
        {
            get { return "Cascade rule block"; }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Each message problem is recorded in a flag, so each issue appears at most once
                // however many messages fail. Only too few messages is reported: more messages
                // than slots passes. A value of exactly 1000 characters passes, and 1001 fails.
                var issues = base.ValidationIssues;
                var name = this.Name;
                // Falls back to a localized placeholder so issue texts still name the block.
                if (String.IsNullOrEmpty(this.Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }
                if (this.Definition == null)
                {
                    issues.Add(ValidationIssue.NoCascadeDefinitionHasBeenConfigured(name));
                }
                else
                {
                    if (this.SlotMessages.Count < this.Definition.Slots.Count)
                    {
                        issues.Add(ValidationIssue.NotAllSlotsHaveBeenFilled(name));
                    }
                }
                bool emptyMessageValuesPresent = false;
                bool messageValuesExceedThousandCharacters = false;
                foreach (var rule in this.SlotMessages)
                {
                    if (String.IsNullOrEmpty(rule.Value))
                    {
                        emptyMessageValuesPresent = true;
                    }
                    else if (rule.Value.Length > 1000)
                    {
                        messageValuesExceedThousandCharacters = true;
                    }
                }
                if (emptyMessageValuesPresent)
                {
                    issues.Add(ValidationIssue.OrMoreSlotMessagesHasNotBeenProvidedWithMessageValue(name));
                }
                if (messageValuesExceedThousandCharacters)
                {
                    issues.Add(ValidationIssue.OrMoreSlotMessagesHaveValuesThatExceed1000Characters(name));
                }
                return issues;
            }
        }
    }
}
