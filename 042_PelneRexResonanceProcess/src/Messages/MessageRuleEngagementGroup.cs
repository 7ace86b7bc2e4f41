namespace PelneRex.Resonance.Process.Messages
{
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Process.CustomerEngagement;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Shared;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Shared.Globalization;

    /// <summary>
    ///     Message rule which routes party IDs based on membership in engagement groups.
    /// </summary>
    public class MessageRuleEngagementGroup : MessageRuleBase
    {
        #region Locals
        private ObservableCollection<EngagementGroup> _engagementGroups;
        #endregion

        #region Constructors
        public MessageRuleEngagementGroup()
        {
            EngagementGroups = new ObservableCollection<EngagementGroup>();
        }
        #endregion

        #region Published Properties
        /// <summary>
        /// A collection of engagement groups to select party IDs based on.
        /// </summary>
        [SerializorProperty("eGrp", IsDynamic = true, AssumeAlwaysDynamic = true)]
        public ObservableCollection<EngagementGroup> EngagementGroups
        {
            get
            {
                return _engagementGroups;
            }
            set
            {
                if (_engagementGroups == value)
                {
                    return;
                }

                if (_engagementGroups != null)
                {
                    // The old collection is unhooked before the field is replaced, so a discarded
                    // collection and its groups no longer raise validation on this rule.
                    EngagementGroups.CollectionChanged -= DedupeEngagementGroups;
                    foreach (EngagementGroup item in _engagementGroups)
                    {
                        item.OnSave -= item_OnSave;
                    }
                }

                _engagementGroups = value;

                if (_engagementGroups != null)
                {
                    // Hooking every group already in the new collection matters because
                    // CollectionChanged only reports later additions and removals.
                    _engagementGroups.CollectionChanged += DedupeEngagementGroups;
                    foreach (EngagementGroup item in _engagementGroups)
                    {
                        item.OnSave += item_OnSave;
                    }
                }

                RaisePropertyChanged("EngagementGroups");

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Despite its name, this handler removes no duplicates; it keeps OnSave subscriptions in
        /// step with Add and Remove changes. Reset, Replace and Move are not handled here, so
        /// groups arriving or leaving through them keep or lack the subscription.
        /// </summary>
        private void DedupeEngagementGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (EngagementGroup newItem in e.NewItems)
                { 
                    newItem.OnSave += item_OnSave;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (EngagementGroup newItem in e.OldItems)
                {
                    newItem.OnSave -= item_OnSave;
                }
            }

            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// A saved group can change its membership filters, which ValidationIssues checks, so
        /// validation is re-raised.
        /// </summary>
        private void item_OnSave(object sender, EventArgs e)
        {
            ValidationStateChanged();
        }
        #endregion

        #region Overridden Functions
        /// <summary>
        ///     A type name representing this rule, to identify to users what this rule is doing.
        /// </summary>
        public override string TypeName => "Engagement Groups";

        /// <summary>
        ///     If true, this rule can provide an inbound trigger or delegation filter function.
        /// </summary>
        public override bool IsInboundRule => true;

        /// <summary>
        ///     If true, this rule can provide outbound selection criteria functions.
        /// </summary>
        public override bool IsOutboundRule => true;


        /// <summary>
        /// Builds one selection rule from every group's own filter. Groups returning no filter are
        /// skipped, and with none left an empty rule is returned. With Include and one filter it is
        /// returned unwrapped; otherwise all filters sit flat under one top-level rule. For three
        /// groups under Include the result is A OR B OR C; under Exclude each of A, B and C is
        /// marked as an exclusion.
        /// </summary>
        public override SelectionRule GetOutboundFilter(string clusterConnection, string opsConnection, IQueryGenerator queryGenerator, ResolutionLevel resolutionLevel, DataflowTemplateDefinition dataflowDefinition, bool isSandbox)
        {
            try
            {
                List<SelectionRule> toplevelItems = new List<SelectionRule>();
                foreach (EngagementGroup egtl in _engagementGroups)
                {

                    SelectionRule egSelection = egtl.GetSelectionFilter();
                    if (egSelection != null)
                    {
                        toplevelItems.Add(egSelection);
                    }
                }

                // we need to optimize grouping functions within selection criteria like this based on AND / OR / INCLUDE / EXCLUDE combinations where only 1 will exist
                // otherwise we can large slowdowns when an interaction is triggered and there are many outbound rules
                if (!toplevelItems.Any())
                {
                    return new SelectionRule(String.Empty, resolutionLevel);
                }
                // if we're only dealing with 1 or less criteria, then we can return that criteria back without having to have additional hierarhcy inside the selection criteria
                else if (toplevelItems.Count == 1 && IncludeExclude == InclusionRule.Include)
                {
                    return toplevelItems[0];
                }
                else
                {
                    SelectionRule toplevel = new SelectionRule(String.Empty, resolutionLevel);

                    // all criteria go into a single toplevel array without nesting inside other selection rules
                    for (int tc = 0; tc < toplevelItems.Count; tc++)
                    {
                        var association = toplevel.AddCriteria(toplevelItems[tc]);

                        // The first criterion keeps its default joining, since there is nothing
                        // before it to OR against.
                        if (IncludeExclude == InclusionRule.Include && tc > 0) // we use OR here as we want to return multiple options in the results
                        {
                            association.AndOr = AndOr.Or;
                        }
                        else if (IncludeExclude == InclusionRule.Exclude) // force all of these criterion to be exlusions, so that a multi-criteria where clause is generated
                        {
                            association.InclusionRule = InclusionRule.Exclude; 
                        }
                    }

                    return toplevel;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        public override IDecisionRule? GetInboundFilter(ClientOpsContext opsContext, MessageList parentListDetails)
        {
            try
            {
                var rule = new EngagementGroupDecisionRule();
                // The decision attribute gets its own copy of the group list, so later edits to
                // this rule's collection do not change a rule already handed out.
                var item = new DecisionAttributeEngagementGroup { ParameterID = new Guid("68455f52-d7de-452c-ad04-b4f294397f06"), IsUserDefined = false, EngagementGroups = new ObservableCollection<EngagementGroup>(_engagementGroups) };
                rule.DecisionItems.Add(item);

                // if we're switching on an 'include' state, then all we need to do is select anyone who was positively detected
                if (this.IncludeExclude == PelneRex.Resonance.SelectionRules.InclusionRule.Include)
                {
                    return rule;
                }

                // if we're switching on a 'exclude' state, we first want to see who was positively detected, but then invert that result
                var customRule = new CustomDecisionRule();
                customRule.DecisionItems.Add(
                    new DecisionRuleAssociation
                    {
                        DecisionRule = rule,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                    });

                return customRule;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        ///     Build a list of engagement groups that belong to this message rule. This helps us when working with rule details 
        ///     inside condition and variant messages, because we can render all of the required helper objects to produce accurate
        ///     messages without having to request those helpers from the whole map.
        /// </summary>
        /// <param name="fileIDs"></param>
        public override void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            if (_engagementGroups != null)
            {
                foreach (var item in EngagementGroups)
                {
                    if (!fileIDs.Contains(item.ID))
                    {
                        fileIDs.Add(item.ID);
                    }

                    if (item.ExcludeGroups != null)
                    {
                        foreach(var excludeGrp in item.ExcludeGroups)
                        {
                            if (excludeGrp.Group != null && !fileIDs.Contains(excludeGrp.Group.ID))
                            {
                                // The insertion point is looked up again on each pass, because
                                // earlier inserts shift the owning group's index.
                                fileIDs.Insert(fileIDs.IndexOf(item.ID), excludeGrp.Group.ID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Create a copy of this message rule with the same properties, but a new ID, so that the new copy
        ///     can be pasted into another location.
        /// </summary>
        /// <returns></returns>
        public override IMessageRule Copy()
        {
            try
            {
                // The copy holds a new collection, but it references the same EngagementGroup
                // objects rather than copies of them.
                var rule = new MessageRuleEngagementGroup
                {
                    EngagementGroups = new ObservableCollection<EngagementGroup>(_engagementGroups),
                };

                SetCopyBaseProperties(rule);

                return rule;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        ///     Return a list of problems in the current configuration, so that the system can prevent packages
        ///     from being saved where simple configuration errors could exit.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // A rule with no name borrows its parent's name, or a generic label. Names over 30
                // characters are cut to 30 characters plus "...", so issue messages stay short.
                string ruleName = _Name;
                if (String.IsNullOrEmpty(_Name))
                {
                    if (Parent != null && !String.IsNullOrEmpty(Parent.Name))
                    {
                        ruleName = Parent.Name + PelneRex.Shared.Globalization.Shared.Rule;
                    }
                    else
                    {
                        ruleName = PelneRex.Shared.Globalization.Shared.UnnamedRule;
                    }
                }
                else if (_Name.Length > 30)
                {
                    ruleName = ruleName.Substring(0, 30) + "...";
                }
                // An empty group list always reports an issue, whichever direction the rule runs.
                if (!_engagementGroups.Any())
                {
                    issues.Add(ValidationIssue.PleaseAddAtLeastOneEngagementGroup(ruleName));
                }
                else
                {
                    // each engagement group needs to have a membership filter appropriate to the direction
                    // the rule is expected to run
                    foreach (var engagementGrp in _engagementGroups)
                    {
                        // Filter checks need the parent list to know the direction; without a
                        // message and list, no per-group issue is raised. Outbound checks only
                        // that an outbound filter exists, while inbound also needs the filter to
                        // be valid.
                        if (Message != null && Message.ParentList != null)
                        {
                            if (Message.ParentList is MessageListOutbound && engagementGrp.OutboundMembershipFilter == null)
                            {
                                issues.Add(ValidationIssue.TheEngagementGroupDoesNotHaveAnOutboundMembershipFilter(ruleName, engagementGrp.Name));
                            }
                            else if (Message.ParentList is MessageListInbound)
                            {
                                if (engagementGrp.InboundMembershipFilter == null)
                                {
                                    issues.Add(ValidationIssue.TheEngagementGroupDoesNotHaveAnInboundMembershipFilter(ruleName, engagementGrp.Name));
                                }
                                else if (!engagementGrp.InboundMembershipFilter.IsValid)
                                {
                                    issues.Add(ValidationIssue.TheEngagementGroupDoesNotHaveAValidInboundMembershipFilter(ruleName, engagementGrp.Name));
                                }
                            }
                        }
                    }
                }

                return issues;
            }
        }
        #endregion
    }
}
