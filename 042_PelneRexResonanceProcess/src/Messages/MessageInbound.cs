/*
 * Represents an inbound message whose content is kept per slot of its parent inbound message list
 * and whose targeting is a set of named rules, folded into decision rules for evaluation. Content
 * items follow the list's slots: assigning ContentList re-parents items, and a list change either
 * unlinks every slot or rebuilds the items through ResetSlots. Rules added to the legacy
 * collection are converted into MessageRule entries as they arrive. GetCombinedDecisionRule and
 * its context variant merge the rules into one decision rule, applying each rule's include or
 * exclude setting, and ValidationIssues adds per-slot content problems to the base issues.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.Process.Messages;

public class MessageInbound : MessageBase
{
    public MessageInbound()
    {
        // ContentList starts empty rather than null, which Copy, ResetSlots and ValidationIssues
        // rely on because they dereference it without a null check.
        ContentList = new();
        // Assigning through the setter hooks the conversion handler, so items later added to this
        // collection become MessageRule entries in Rules.
        Rules_Legacy = new ObservableCollection<IMessageRule>();
    }

    private List<InboundContentItem>? _contentList;
    [SerializorProperty("cL", PropogateSaveStatus = true)]
    public List<InboundContentItem>? ContentList
    {
        get
        {
            return _contentList;
        }
        // Parent is only maintained when the whole list is assigned; items added to the existing
        // list with Add are not re-parented by this setter.
        set
        {
            // Assigning the same list instance is a no-op and raises no change notification.
            if (_contentList == value)
            {
                return;
            }

            if (_contentList != null)
            {
                // Old items are detached before the new ones are attached, so an item present in
                // both lists ends with Parent set to this message.
                foreach (var c in _contentList)
                {
                    c.Parent = null;
                }
            }

            _contentList = value;

            if (_contentList != null)
            {
                foreach (var c in _contentList)
                {
                    c.Parent = this;
                }
            }

            RaisePropertyChanged(nameof(ContentList));
        }
    }

    /// <summary>
    /// Builds a new inbound message with fresh content items carrying the same slot, content and
    /// slot ID, then applies SetCopyBaseProperties to it. As in the other methods here, any
    /// exception is logged through HandleException and rethrown.
    /// </summary>
    public override IMessage Copy()
    {
        try
        {
            var cMessage = new MessageInbound();

            foreach (var content in ContentList!)
            {
                cMessage.ContentList!.Add(new InboundContentItem()
                {
                    MessageListSlot = content.MessageListSlot,
                    Content = content.Content,
                    SlotID = content.SlotID
                });
            }

            this.SetCopyBaseProperties(cMessage);
            return cMessage;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override string SubTypeName
    {
        get { return "Inbound"; }
    }

    /// <summary>
    /// Adds an empty rule whose name is made unique against the existing rules, and returns it so
    /// the caller can fill in its condition.
    /// </summary>
    public MessageRule AddNewMessageRule(string name)
    {
        try
        {
            var rule = new MessageRule
            {
                Name = SerializationHelper.GetUniqueName(name, this._Rules!, true)
            };
            Rules!.Add(rule);
            return rule;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds a rule holding an orchestration rule with a single message-history decision attribute.
    /// The attribute uses the same fixed parameter ID that ConvertToDecisionRuleWithContext later
    /// looks up, so its history IDs are filled in when the rule is evaluated with context.
    /// </summary>
    public MessageRule AddNewMessageHistoryRule(string name, bool useCurrentList)
    {
        try
        {
            var rule = new MessageRule
            {
                Name = SerializationHelper.GetUniqueName(name, this._Rules!, true)
            };

            var orchestrationRule = new Interactions.OrchestrationDecisionRule()
            {
                Name = rule.Name
            };
            var decisionItem = new DecisionAttributeMessageHistory
            {
                ParameterID = new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628"),
                IsUserDefined = false,
                IsInlineMessageList = true,
                IsUsingCurrentList = useCurrentList
            };
            // InheritedMessageList is only set when the message sits in an inbound list; otherwise
            // the attribute keeps IsUsingCurrentList without a list.
            if (useCurrentList)
            {
                if (this.ParentList is MessageListInbound inboundList)
                {
                    decisionItem.InheritedMessageList = inboundList;
                }
            }
            orchestrationRule.DecisionItems!.Add(decisionItem);

            rule.Rule = orchestrationRule;
            Rules!.Add(rule);
            return rule;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    private ObservableCollection<IMessageRule>? _rulesLegacy;
    [SerializorProperty("rules", Order = 4)]
    public ObservableCollection<IMessageRule>? Rules_Legacy
    {
        get
        {
            return new ObservableCollection<IMessageRule>();
        }
        set
        {
            if (_rulesLegacy == value)
            {
                return;
            }

            if (_rulesLegacy != null)
            {
                _rulesLegacy.CollectionChanged -= _LegacyRules_CollectionChanged;
            }

            _rulesLegacy = value;

            if (_rulesLegacy != null)
            {
                _rulesLegacy.CollectionChanged += _LegacyRules_CollectionChanged;
            }
        }
    }

    /// <summary>
    /// Only Add actions are handled; removals and resets on the legacy collection leave Rules
    /// untouched. Each added item produces one new rule named from the current count, so with two
    /// rules already present the next is named "Rule 3".
    /// </summary>
    private void _LegacyRules_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
        {
#pragma warning disable CS0612 // Type or member is obsolete
            foreach (IMessageRule rule in e.NewItems!)
            {
                // A message-history rule is rebuilt as an orchestration rule whose message-history
                // attribute carries its day window, inclusion flag, list and a new list holding
                // its system message IDs.
                if (rule is MessageRuleMessageHistory msr)
                {
                    var orchestrationRule = new Interactions.OrchestrationDecisionRule()
                    {
                        Name = rule.Name
                    };
                    var decisionItem = new DecisionAttributeMessageHistory
                    {
                        AnyMessage = msr.AnyMessage,
                        InLastNDays = msr.InLastNDays,
                        Received = msr.IncludeExclude,
                        ParameterID = new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628"),
                        IsUserDefined = false,
                        IsInlineMessageList = true,
                        IsUsingCurrentList = msr.IsUsingCurrentList,
                        MessageList = (MessageListInbound?)msr.MessageList,
                        SystemMessages = new List<Guid>(msr.SystemMessages!)
                    };
                    orchestrationRule.DecisionItems!.Add(decisionItem);
                    Rules!.Add(new MessageRule
                    {
                        Rule = orchestrationRule,
                        Name = $"Rule {Rules!.Count + 1}"
                    });
                }
                else if (rule is MessageRuleRealtimeDecision || rule is MessageRuleBrackets)
                {
                    Rules!.Add(new MessageRule
                    {
                        Rule = rule.GetInboundFilter(null, null),
                        Name = $"Rule {Rules!.Count + 1}"
                    });
                }
                else if (rule is MessageRuleSelectionRule msc)
                {
                    // An included plain SelectionRule is stored directly; any other selection case
                    // falls back to the rule's own inbound filter.
                    if (msc.Selection is SelectionRule &&
                        msc.IncludeExclude == InclusionRule.Include)
                    {
                        Rules!.Add(new MessageRule
                        {
                            Rule = msc.Selection,
                            Name = $"Rule {Rules!.Count + 1}"
                        });
                    }
                    else
                    {
                        Rules!.Add(new MessageRule
                        {
                            Rule = rule.GetInboundFilter(null, null),
                            Name = $"Rule {Rules!.Count + 1}"
                        });
                    }
                }
            }
#pragma warning restore CS0612 // Type or member is obsolete
        }
    }

    /// <summary>
    /// With no rules, returns an empty CustomDecisionRule. A single rule with a condition is
    /// converted and returned alone; otherwise every rule with a condition becomes a child of one
    /// CustomDecisionRule and rules without one are skipped. For example, three rules where one has
    /// no condition give a combined rule with two children.
    /// </summary>
    public IDecisionRule GetCombinedDecisionRule()
    {
        try
        {
            if (Rules?.Any() == true)
            {
                // A single rule with no condition falls through to the combined branch and yields
                // an empty CustomDecisionRule.
                if (Rules.Count == 1 && Rules.First()!.Rule != null)
                {
                    return ConvertToDecisionRule(Rules.First());
                }
                else
                {
                    var combinedRule = new CustomDecisionRule();
                    foreach (var rule in Rules)
                    {
                        if (rule!.Rule != null)
                        {
                            combinedRule.Add(ConvertToDecisionRule(rule));
                        }
                    }
                    return combinedRule;
                }
            }
            else
            {
                return new CustomDecisionRule();
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Same shape as GetCombinedDecisionRule, but each rule is converted with the ops context and
    /// parent list so message-history attributes can resolve their history IDs first.
    /// </summary>
    public IDecisionRule GetCombinedDecisionRuleWithContext(ClientOpsContext opsContext, MessageList parentListDetails)
    {
        try
        {
            if (Rules?.Any() == true)
            {
                if (Rules.Count == 1 && Rules.First()!.Rule != null)
                {
                    return ConvertToDecisionRuleWithContext(Rules.First()!, opsContext, parentListDetails);
                }
                else
                {
                    var combinedRule = new CustomDecisionRule();
                    foreach (var rule in Rules)
                    {
                        if (rule!.Rule != null)
                        {
                            combinedRule.Add(ConvertToDecisionRuleWithContext(rule, opsContext, parentListDetails));
                        }
                    }
                    return combinedRule;
                }
            }
            else
            {
                return new CustomDecisionRule();
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// For a decision rule, every message-history attribute reported under the fixed parameter ID
    /// gets SetMessageHistoryIDs before the rule is returned. An included rule is returned as is;
    /// an excluded one is wrapped so it passes only when the inner rule does not. Anything else
    /// goes through ConvertToDecisionRule.
    /// </summary>
    IDecisionRule ConvertToDecisionRuleWithContext(MessageRule rule, ClientOpsContext opsContext, MessageList parentListDetails)
    {
        try
        {
            if (rule.Rule is IDecisionRule r)
            {
                foreach (var attr in r.GetDecisionAttributes(new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628")))
                {
                    if (attr is DecisionAttributeMessageHistory dam)
                    {
                        dam.SetMessageHistoryIDs(opsContext, parentListDetails);
                    }
                }
                if (rule.IncludeExclude == InclusionRule.Include)
                {
                    return r;
                }
                else
                {
                    var customRule = new CustomDecisionRule()
                    {
                        Name = "Custom",
                    };
                    customRule!.DecisionItems!.Add(new DecisionRuleAssociation()
                    {
                        DecisionRule = r!,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                    });
                    return customRule;
                }
            }
            else
            {
                return ConvertToDecisionRule(rule);
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// SelectionRule is tested first, so a rule of that type takes this branch even if it would
    /// also match the IDecisionRule test. A rule of neither kind becomes an empty rule named
    /// "Custom".
    /// </summary>
    IDecisionRule ConvertToDecisionRule(MessageRule rule)
    {
        try
        {
            if (rule.Rule is SelectionRule r)
            {
                var orchestrationRule = new Interactions.OrchestrationDecisionRule()
                {
                    Name = r.Name
                };
                var decisionItem = new DecisionAttributeSelectionRule
                {
                    ParameterID = new Guid("D0BCFD3A-2F5B-4CEE-B3D6-A34501F4C7E7"),
                    Selection = r,
                    IsSelectedByRule = rule.IncludeExclude == InclusionRule.Include
                };
                orchestrationRule.DecisionItems!.Add(decisionItem);
                return orchestrationRule;
            }
            else if (rule.Rule is IDecisionRule r2)
            {
                if (rule.IncludeExclude == InclusionRule.Include)
                {
                    return r2;
                }
                else
                {
                    var customRule = new CustomDecisionRule()
                    {
                        Name = "Custom",
                    };
                    customRule!.DecisionItems!.Add(new DecisionRuleAssociation()
                    {
                        DecisionRule = r2!,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                    });
                    return customRule;
                }
            }
            else
            {
                return new CustomDecisionRule()
                {
                    Name = "Custom",
                };
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// A null list unlinks every content item from its slot; an inbound list rebuilds the items,
    /// and any other list type leaves content as it is. Errors are logged and not rethrown, so the
    /// base handler always runs.
    /// </summary>
    public override void OnMessageListChange(IMessageList? list)
    {
        try
        {
            if (_contentList != null)
            {
                if (list == null)
                {
                    foreach (var slot in _contentList!)
                    {
                        slot.MessageListSlot = null;
                    }
                }
                else if (list is MessageListInbound inboundList)
                {
                    ResetSlots(inboundList);
                }
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
        }

        base.OnMessageListChange(list);
    }

    /// <summary>
    /// Rebuilds the content items in the order of the list's slots, matching existing items by
    /// SlotID so their content is kept, creating empty items for new slots and dropping items whose
    /// slot no longer exists. For example, items for slots A and B against a list with B and C give
    /// B, kept with its content, followed by a new item for C.
    /// </summary>
    public void ResetSlots(MessageListInbound list)
    {
        try
        {
            var newList = new List<InboundContentItem>();
            foreach (var slot in list.InboundMessageSlots!)
            {
                var existing = _contentList!.Where(lItem => lItem.SlotID == slot.ID).FirstOrDefault();
                if (existing == null)
                {
                    newList.Add(new InboundContentItem()
                    {
                        SlotID = slot.ID,
                        MessageListSlot = slot,
                    });
                }
                else
                {
                    existing.MessageListSlot = slot;
                    newList.Add(existing);
                }
            }
            // Assigning through the property detaches dropped items, re-parents the kept ones and
            // raises the change notification.
            ContentList = newList;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Adds four kinds of problems for content items that are bound to a slot and have content;
    /// unbound or empty items are never reported. One item can appear under more than one check,
    /// for example invalid content that is also not enabled for realtime.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            var baseIssues = base.ValidationIssues;

            var name = this._Name;
            // Names longer than 30 characters are shortened, so a 45-character name becomes its
            // first 30 characters followed by "...".
            if (String.IsNullOrEmpty(_Name))
            {
                name = PelneRex.Shared.Globalization.Shared.UnnamedMessage;
            }
            else if (_Name!.Length > 30)
            {
                name = name.Substring(0, 30) + "...";
            }

            var issues = this._contentList!.Where(slot => slot.MessageListSlot != null && slot.Content != null && slot.Content.IsValid == false);
            foreach (var item in issues)
            {
                // Dynamic content gives a single generic issue for the slot, while other content
                // contributes each of its own validation issues.
                if (item.Content!.IsDynamic)
                {
                    baseIssues.Add(ValidationIssue.TheMessageContentForSlotIsInvalid(name, item.MessageListSlot!.Name!));
                }
                else
                {
                    foreach (var issue in item.Content!.ValidationIssues)
                    {
                        baseIssues.Add(ValidationIssue.ContentValidationIssue(name, item.MessageListSlot!.Name!, issue));
                    }
                }
            }

            var dynamicItem = this._contentList!.Where(
                slot => slot.MessageListSlot != null && slot.Content != null
                && slot.Content as DynamicContent != null && ((DynamicContent)slot.Content).IsRealtimeDynamicEnabled == false);
            foreach (var item in dynamicItem)
            {
                baseIssues.Add($"[{name}] The message content for variant '{item.MessageListSlot!.Name!}' contains a smart asset that is not enabled for realtime");
            }

            var inboundListItem = this._contentList!.Where(
                slot => slot.MessageListSlot != null && slot.Content != null
                && slot.Content as MessageListInbound != null);
            foreach (var item in inboundListItem)
            {
                baseIssues.Add($"[{name}] The message content for variant '{item.MessageListSlot!.Name!}' cannot be configured with an advanced smart asset");
            }

            // Content that is neither dynamic nor an inbound list must have
            // IsRealtimeSmartAssetEnabled set to pass this check.
            var otherAssetItem = this._contentList!.Where(
                slot => slot.MessageListSlot != null && slot.Content != null
                && slot.Content as DynamicContent == null
                && slot.Content as MessageListInbound == null
                && slot.Content.IsRealtimeSmartAssetEnabled == false);
            foreach (var item in otherAssetItem)
            {
                baseIssues.Add($"[{name}] The message content for variant '{item.MessageListSlot!.Name!}' is configured with an asset that is not supported in this context");
            }

            return baseIssues;
        }
    }
}
