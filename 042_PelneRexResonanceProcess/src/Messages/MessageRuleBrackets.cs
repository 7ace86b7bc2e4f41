/*
 * Groups child message rules under one AND/OR mode and one include/exclude flag, and turns them
 * into a SelectionRule for outbound evaluation or a decision rule for inbound evaluation. Rules
 * added to the group get this bracket's Message and this bracket as Parent, and removed rules lose
 * both. Copying, dependency gathering, list-change notification, file-ID collection and validation
 * all recurse into the children, so a tree of nested brackets is handled by each node delegating
 * to its rules. A bracket counts as inbound or outbound only when all its children do.
 */
using Newtonsoft.Json;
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
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Represents a group of rules (aka brackets).
    /// </summary>
    public class MessageRuleBrackets : MessageRuleBase
    {
        /// <summary>
        /// Starts as And, which the constructor sets explicitly.
        /// </summary>
        private PelneRex.Resonance.Decisions.DecisionRuleAndOr _andOrMode;
        private OrderedCollection<IMessageRule> _rules;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MessageRuleBrackets()
        {
            // Assigning through the property attaches the CollectionChanged handler, so later
            // additions get their Message and Parent set.
            Rules = new OrderedCollection<IMessageRule>();
            _andOrMode = DecisionRuleAndOr.And;
        }

        /// <summary>
        /// Gets/sets the AndOr mode that determines how the contained rules are evaluated.
        /// </summary>
        [SerializorProperty("aOM")]
        public PelneRex.Resonance.Decisions.DecisionRuleAndOr AndOrMode
        {
            get
            {
                return _andOrMode;
            }
            set
            {
                if (_andOrMode == value)
                {
                    return;
                }

                _andOrMode = value;
                RaisePropertyChanged("AndOrMode");
            }
        }

        /// <summary>
        /// Gets/sets a sorted collection of <see cref="IMessageRule"/> instances associated with this instance.
        /// </summary>
        [SerializorProperty("rls")]
        public OrderedCollection<IMessageRule> Rules
        {
            get
            {
                return _rules;
            }
            set
            {
                if (_rules == value)
                {
                    return;
                }

                if (_rules != null)
                {
                    // Detach from the outgoing collection so its changes no longer affect this
                    // bracket.
                    _rules.CollectionChanged -= _Rules_CollectionChanged;
                }

                _rules = value;

                if (_rules != null)
                {
                    // Items already in the assigned collection are not passed to the handler, so
                    // their Message and Parent are not set here.
                    _rules.CollectionChanged += _Rules_CollectionChanged;
                }
                RaisePropertyChanged("Rules");
            }
        }

        private void _Rules_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Each new item is cast to IMessageRule. It receives this bracket's Message as it
                // is at the time of the add. A later change to the bracket's Message is not pushed
                // down to the children.
                foreach (IMessageRule newRule in e.NewItems)
                {
                    newRule.Message = Message;
                    newRule.Parent = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (IMessageRule oldRule in e.OldItems)
                {
                    // Removed rules are detached so they no longer point at this bracket or its
                    // message.
                    oldRule.Message = null;
                    oldRule.Parent = null;
                }
            }

            // Runs for every action, including those that are neither Add nor Remove.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Gets a copy of the current instance with all properties set.
        /// </summary>
        /// <returns></returns>
        public override IMessageRule Copy()
        {
            try {
                // Children are copied recursively and added through Rules, so each copy's Parent
                // becomes strayCopy. The copy's Message is still null at that point, so the
                // children get a null Message.
                MessageRuleBrackets strayCopy = new MessageRuleBrackets() { AndOrMode = _andOrMode  };

                foreach (IMessageRule nextRule in Rules)
                {
                    strayCopy.Rules.Add(nextRule.Copy());
                }

                // Copies Name, Description and IncludeExclude. Message and Parent are not copied.
                SetCopyBaseProperties(strayCopy);

                return strayCopy;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets a list of dependencies associated with this instance.
        /// </summary>
        /// <param name="dependencies"></param>
        public override void UpdatePartialDependencies(List<ISerializor> dependencies)
        {
            try {
                // The base entries are added first, then each child appends its own to the same
                // list.
                base.UpdatePartialDependencies(dependencies);

                if (_rules != null)
                {
                    foreach (IMessageRule nextRule in _rules)
                    {
                        nextRule.UpdatePartialDependencies(dependencies);
                    }
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets if the current instance can be used for inbound messages.
        /// </summary>
        public override bool IsInboundRule
        {
            get
            {
                // Starts true and turns false at the first child that is not inbound. An empty
                // bracket therefore counts as both inbound and outbound.
                bool isInboundRule = true;
                foreach (IMessageRule nextRule in _rules)
                {
                    if (!nextRule.IsInboundRule)
                    {
                        isInboundRule = false;
                        break;
                    }
                }

                return isInboundRule;
            }
        }

        /// <summary>
        /// Gets if the current instance can be used for outbound messages.
        /// </summary>
        public override bool IsOutboundRule
        {
            get
            {
                bool isOutboundRule = true;
                foreach (IMessageRule nextRule in _rules)
                {
                    if (!nextRule.IsOutboundRule)
                    {
                        isOutboundRule = false;
                        break;
                    }
                }

                return isOutboundRule;
            }
        }

        /// <summary>
        /// Called when the list is saved.
        /// </summary>
        /// <param name="list"></param>
        public override void OnMessageListChange(IMessageList list)
        {
            // Forwards the list change to every child, so nested brackets pass it all the way
            // down.
            base.OnMessageListChange(list);

            if (_rules != null)
            {
                foreach (var rule in _rules)
                {
                    rule.OnMessageListChange(list);
                }
            }
        }

        /// <summary>
        /// Returns a selection rule that can be used to evaluate a customer for an outbound message.
        /// </summary>
        public override SelectionRule GetOutboundFilter(string clusterConnection, string opsConnection, IQueryGenerator queryGenerator, ResolutionLevel resolutionLevel, PelneRex.Resonance.Process.Dataflow.DataflowTemplateDefinition dataflowDefinition, bool isSandbox)
        {
            try
            {
                // An empty bracket yields this blank, criteria-less rule at the given resolution
                // level.
                SelectionRule selectionRuleCriteriaGroup = new SelectionRule("", resolutionLevel);

                if (_rules == null || !_rules.Any())
                {
                    return selectionRuleCriteriaGroup;
                }

                // With a single child, its rule is returned directly when included. When excluded,
                // it is wrapped as one Exclude criterion. Unlike the loop below, a null child
                // result is not skipped here.
                if (_rules.Count == 1)
                {
                    // Striped Bracket. 
                    SelectionRule selectionRuleGroup = _rules[0].GetOutboundFilter(clusterConnection, opsConnection, queryGenerator, resolutionLevel, dataflowDefinition, isSandbox);
                    if (IncludeExclude == InclusionRule.Include)
                    {
                        return selectionRuleGroup;
                    }
                    else
                    {
                        selectionRuleCriteriaGroup.AddCriteria(selectionRuleGroup).InclusionRule = InclusionRule.Exclude;
                        return selectionRuleCriteriaGroup;
                    }
                }

                // The counter counts only non-null results. The first criterion keeps what
                // AddCriteria set, and in Or mode each later one is switched to Or. For example,
                // in Or mode with A, a null B and C, A is added as is and C gets Or.
                int counter = 0;
                foreach (IMessageRule nextRule in _rules)
                {
                    SelectionRule selectionRuleGroup = nextRule.GetOutboundFilter(clusterConnection, opsConnection, queryGenerator, resolutionLevel, dataflowDefinition, isSandbox);
                    if (selectionRuleGroup == null)
                    {
                        continue;
                    }

                    var ca = selectionRuleCriteriaGroup.AddCriteria(selectionRuleGroup);
                    if (counter > 0 && _andOrMode == DecisionRuleAndOr.Or)
                    {
                        ca.AndOr = AndOr.Or;
                    }
                    counter++;
                }

                // An excluded group is nested as a single Exclude criterion in a fresh outer rule,
                // so the whole group is negated rather than each child.
                if (IncludeExclude == InclusionRule.Include)
                {
                    return selectionRuleCriteriaGroup;
                }
                else
                {
                    SelectionRule finalWrapperRule = new SelectionRule("", resolutionLevel);
                    finalWrapperRule.AddCriteria(selectionRuleCriteriaGroup).InclusionRule = InclusionRule.Exclude;
                    return finalWrapperRule;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determines if the provided rule can be added to the current instance.
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public bool CanAdd(IMessageRule rule)
        {
            // Rejects null. Rejects rules the owning message type cannot use: non-outbound rules
            // for an outbound message and non-inbound rules for an inbound one. With no Message
            // set, any non-null rule is accepted.
            if (rule == null)
            {
                return false;
            }

            if (Message != null && Message is MessageOutbound && !rule.IsOutboundRule)
            {
                // Can't add inbound rules to an outbound message.
                return false;
            }

            if (Message != null && Message is MessageInbound && !rule.IsInboundRule)
            {
                // can't add outbound rules to an inbound message.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a decision rule that can be used to evaluate a customer for an inbound message.
        /// </summary>
        /// <param name="parentListDetails"></param>
        /// <returns></returns>
        public override IDecisionRule GetInboundFilter(ClientOpsContext dbContext, PelneRex.Shared.DataModels.Client.MessageList parentListDetails)
        {
            try {
                // The group carries the bracket's AndOrMode, and an empty bracket returns it with
                // no items.
                CustomDecisionRule decisionRuleGroup = new CustomDecisionRule() { AndOrMode = _andOrMode };

                if (_rules == null || !_rules.Any())
                {
                    return decisionRuleGroup;
                }

                // This shortcut applies only to an included single child. A single excluded child
                // goes through the loop and is negated by the final wrapper.
                if (_rules.Count == 1 && IncludeExclude == InclusionRule.Include)
                {
                    // Striped Bracket. 
                    IDecisionRule decisionRule = _rules[0].GetInboundFilter(dbContext, parentListDetails);
                    if (IncludeExclude == InclusionRule.Include)
                    {
                        return decisionRule;
                    }
                    else
                    {
                        decisionRuleGroup.DecisionItems.Add(new DecisionRuleAssociation() { DecisionRule = decisionRule, EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed });
                        return decisionRuleGroup;
                    }
                }

                foreach (IMessageRule nextRule in _rules)
                {
                    // Null results are skipped. Every child that remains is added with
                    // RuleIsPassed.
                    IDecisionRule? decisionRule = nextRule.GetInboundFilter(dbContext, parentListDetails);
                    if (decisionRule != null)
                    {
                        // Always use AND within decisions (we need them to be cumulative for the table stacking logic on the client 
                        // and on the server to work correctly)
                        decisionRuleGroup.DecisionItems.Add(new DecisionRuleAssociation() { DecisionRule = decisionRule, EvaluationMode = DecisionRuleEvaluation.RuleIsPassed });
                    }
                }

                if (IncludeExclude == InclusionRule.Include)
                {
                    return decisionRuleGroup;
                }
                else
                {
                    // Exclusion wraps the whole group in a default-constructed rule that requires
                    // the group not to pass.
                    CustomDecisionRule finalWrapperRule = new CustomDecisionRule();
                    finalWrapperRule.DecisionItems.Add(new DecisionRuleAssociation() { DecisionRule = decisionRuleGroup, EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed });
                    return finalWrapperRule;
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override string TypeName
        {
            get
            {
                return "Brackets";
            }
        }

        /// <summary>
        /// Builds an engagement group file usage list.
        /// </summary>
        /// <param name="fileIDs"></param>
        public override void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            // With no rules, nothing is added. Children append their file IDs to the same list
            // through ref.
            if (_rules == null)
            {
                return;
            }

            foreach (IMessageRule nextRule in _rules)
            {
                nextRule.BuildEngagementGroupFileList(ref fileIDs);
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // The base issues already include the name-length and description-length checks.
                // The name used in messages is derived again here for the empty-group issue.
                List<string> validationIssues = base.ValidationIssues;
                
                string strLogName = _Name;
                if (string.IsNullOrEmpty(_Name))
                {
                    if (Parent != null && !string.IsNullOrEmpty(Parent.Name))
                    {
                        // An unnamed bracket with a named parent is labelled with the parent's
                        // name followed by the localized Rule text.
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
                }

                // An empty group adds one issue.
                if (!_rules.Any())
                {
                    validationIssues.Add(ValidationIssue.PleaseAddAtLeastOneRuleToTheRuleGroup(strLogName));
                }

                foreach (IMessageRule nextRule in _rules)
                {
                    // Each child's issues are appended, so nested brackets report their whole
                    // subtree.
                    validationIssues.AddRange(nextRule.ValidationIssues);
                }

                return validationIssues;

            }
        }
    }
}
