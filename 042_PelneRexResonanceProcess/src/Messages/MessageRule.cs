/*
 * Holds a rule with an include/exclude setting and a sort position, attached to a parent inbound
 * message for serialization. Setting the rule rewires event subscriptions: dynamic rules are
 * watched through their save event, and other rules through child validation and edit status
 * monitoring. Both paths feed back into this object's validation state. Validation reports a
 * missing rule, relabels the issues of a single inline message-history criterion, or else flags an
 * invalid rule by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Messages
{
    public class MessageRule : SerializorBase, IOrderedObject
    {
        private IRule _rule;
        private InclusionRule _includeExclude;
        private int _order;

        [ParentSerializorObject]
        public MessageInbound Message { get; set; }

        public MessageListInbound MessageList { get; set; }

        [SerializorProperty("rl", IsDynamic = true, PropogateSaveStatus = true)]
        public IRule Rule
        {
            get
            {
                return _rule;
            }
            set
            {
                if (_rule == value)
                {
                    return;
                }
                // The old rule is detached using its own dynamic flag, so a replaced rule stops
                // driving this object's validation or edit status.
                if (_rule != null)
                {
                    if (_rule.IsDynamic)
                    {
                        _rule.OnSave -= _Rule_OnSave;
                    }
                    else
                    {
                        UnmonitorChildObjectValidationStatusEvents(_rule);
                        UnmonitorChildObjectEditStatusEvents(_rule);
                    }
                }
                _rule = value;
                if (_rule != null)
                {
                    if (_rule.IsDynamic)
                    {
                        _rule.OnSave += _Rule_OnSave;
                    }
                    else
                    {
                        MonitorChildObjectValidationStatusEvents(_rule);
                        MonitorChildObjectEditStatusEvents(_rule);
                    }
                }
                // Both notifications fire even when the rule is cleared to null, so validation
                // then reports the missing rule.
                RaisePropertyChanged(nameof(Rule));
                ValidationStateChanged();
            }
        }

        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();

            // Dynamic rules are not monitored as children and report through OnSave instead, so
            // their save status is not pushed down from here.
            if (_rule != null && !_rule.IsDynamic)
            {
                _rule.PropogateSaveStatus();
            }
        }

        void _Rule_OnSave(object? sender, EventArgs e)
        {
            ValidationStateChanged();
        }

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
                RaisePropertyChanged(nameof(IncludeExclude));
            }
        }

        public bool IsInlineMessageHistoryRule
        {
            get
            {
                // A non-dynamic decision rule with exactly one item, and that item a
                // message-history attribute, qualifies; two items fail even if one is a history
                // attribute.
                if (_rule is OrchestrationDecisionRule o && !o.IsDynamic && o.DecisionItems.Count == 1)
                {
                    var items = o.DecisionItems.OfType<DecisionAttributeMessageHistory>().ToList();
                    return items.Count == 1;
                }
                return false;
            }
        }

        public DecisionAttributeMessageHistory? MessageHistoryCriteria
        {
            get
            {
                if (IsInlineMessageHistoryRule)
                {
                    // The cast and First cannot fail here, because the check above already
                    // confirmed the type and exactly one matching item.
                    return ((OrchestrationDecisionRule)_rule).DecisionItems.OfType<DecisionAttributeMessageHistory>().First();
                }
                return null;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (_rule == null)
                {
                    issues.Add("A message rule needs to be configured with a rule");
                }
                else if (IsInlineMessageHistoryRule)
                {
                    // The non-null assertion holds because the inline check just passed.
                    var mh = MessageHistoryCriteria!;
                    var ruleName = "External History Rule";
                    // Issues are labelled by history source: the current list gives "Local History
                    // Rule", anything else "External History Rule".
                    if (mh.IsUsingCurrentList)
                    {
                        ruleName = "Local History Rule";
                    }
                    foreach (var item in mh.ValidationIssues)
                    {
                        issues.Add($"[{ruleName}] {item}");
                    }
                }
                else if (!_rule.IsValid)
                {
                    // Reached only for rules that are not inline history rules; those are judged
                    // by their criterion's issues rather than by IsValid.
                    issues.Add($"[{_rule.Name}] Rule is currently invalid");
                }

                return issues;
            }
        }

        /// <summary>
        /// Always reports false and the setter discards values, so this entry's order is never
        /// fixed.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                // Equal values return early, so no change notification is raised.
                if (_order == value)
                {
                    return;
                }
                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }
    }
}
