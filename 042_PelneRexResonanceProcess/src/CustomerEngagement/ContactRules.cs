/*
 * Defines the base for customer engagement contact rules and one concrete rule that selects
 * records by how many offer-history rows they have in a recent window. Every property setter
 * raises a change notification. Changes to the name, the channel filter switch or the Channels
 * collection also signal that the validation state has changed, so ValidationIssues is read again.
 * GetFilter turns the rule's settings into a SelectionRule built from the tables and resolution
 * level of a DataflowTemplateDefinition. That definition must have an offer table set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    /// <summary>
    /// Base class for all customer engagement contact rules
    /// </summary>
    public abstract class ContactRuleBase : SerializorBase, IContactRule
    {
        /// <summary>
        /// Defaults to true, so a new rule applies to event-based activities until this is cleared.
        /// </summary>
        private bool _applyToEventActivities = true;

        /// <summary>
        /// Indicates whether this rule is being applied to event-based activities
        /// </summary>
        [SerializorProperty("aTEA")]
        public bool ApplyToEventActivities
        {
            get { return this._applyToEventActivities; }
            set
            {
                // Every setter in this file compares before assigning, so PropertyChanged fires
                // only on a real change and assigning the same value again raises nothing.
                if (this._applyToEventActivities != value)
                {
                    this._applyToEventActivities = value;
                    this.RaisePropertyChanged("ApplyToEventActivities");
                }
            }
        }

        /// <summary>
        /// Indicates if this rule is part of an engagement group rule.
        /// </summary>
        public bool IsEngagementGroupRule { get; set; }

        [ParentSerializorObject]
        public EngagementGroup ParentGroup { get; set; }

        private PelneRex.Resonance.SelectionRules.InclusionRule _includeExclude;

        /// <summary>
        /// Defines whether this contact rule includes or excludes matching records
        /// </summary>
        [SerializorProperty("rS")]
        public PelneRex.Resonance.SelectionRules.InclusionRule IncludeExclude
        {
            get { return this._includeExclude; }
            set
            {
                if (this._includeExclude != value)
                {
                    this._includeExclude = value;
                    this.RaisePropertyChanged("IncludeExclude");
                }
            }
        }

        /// <summary>
        /// Always reports false, and the setter discards any value given to it, so this rule never
        /// holds a fixed order.
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }


        private int _order;

        public int Order
        {
            get { return _order; }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    this.RaisePropertyChanged(nameof(Order));
                }
            }
        }


        /// <summary>
        /// Name checks live in ValidationIssues, so a Name change must also signal
        /// ValidationStateChanged; any other property name raises only the base notification here.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);

            if (propertyName == "Name")
            {
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Prefixes the message with the rule name in brackets, using the inherited _Name field. A
        /// 150-character name gives "[first 100 characters] message", and a null, empty or
        /// whitespace name uses the shared unnamed-rule text.
        /// </summary>
        protected string GetValidationMessage(string message)
        {
            var name = this._Name;
            if (string.IsNullOrWhiteSpace(this._Name))
            {
                name = PelneRex.Shared.Globalization.Shared.UnnamedRule;
            }
            else if (this._Name.Length > 100)
            {
                name = this._Name.Substring(0, 100);
            }

            return $"[{name}] {message}";
        }

        /// <summary>
        /// Extends the base list. The blank-name check and the over-100-characters check exclude
        /// each other, so at most one name issue is added.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(this._Name))
                {
                    issues.Add(GetValidationMessage(PelneRex.Shared.Validation.ValidationIssue.EachRuleMustBeConfiguredWithName()));
                }
                else if (this._Name.Length > 100)
                {
                    issues.Add(GetValidationMessage(PelneRex.Shared.Validation.ValidationIssue.RulesNameCannotExceed100CharactersInLength()));
                }

                return issues;
            }
        }

        /// <summary>
        /// Each concrete rule builds its own selection rule from the definition's tables and
        /// resolution level.
        /// </summary>
        public abstract PelneRex.Resonance.SelectionRules.SelectionRule GetFilter(Dataflow.DataflowTemplateDefinition definition);
    }


    /// <summary>
    /// Compares the number of offer-history rows a record has within the last LastNDays days with
    /// Count, using Operator, and can limit those rows to selected channels.
    /// </summary>
    public class ContactRuleOfferHistoryCount : ContactRuleBase
    {
        /// <summary>
        /// Defaults amount to "more than 0 in the last 7 days", which means at least one offer
        /// within a week, with no channel filter. Channels is assigned through its setter so the
        /// collection handler gets attached; the other defaults are written straight to fields, so
        /// no notifications fire.
        /// </summary>
        public ContactRuleOfferHistoryCount()
        {
            this.Channels = new ObservableCollection<PelneRex.Resonance.Process.Interactions.Channels.IChannel>();
            this._Operator = ChannelCountOperator.MoreThan;
            this._Count = 0;
            this._LastNDays = 7;
            this._ApplyChannelFilter = false;
        }

        private bool _ApplyChannelFilter;

        /// <summary>
        /// Indicates whether to include contacts based on having received an offer via a specific channel
        /// </summary>
        [SerializorProperty("aCF")]
        public bool ApplyChannelFilter
        {
            get { return this._ApplyChannelFilter; }
            set
            {
                if (this._ApplyChannelFilter != value)
                {
                    this._ApplyChannelFilter = value;
                    this.RaisePropertyChanged("ApplyChannelFilter");
                    // Switching the filter on or off changes whether the empty-channel check in
                    // ValidationIssues applies, so validation is signalled as well as the property
                    // change.
                    this.ValidationStateChanged();
                }
            }
        }

        private ObservableCollection<IChannel> _Channels;

        /// <summary>
        /// Collection of channels to filter on
        /// </summary>
        [SerializorProperty("ch", IsUpdatableFromSession = true)]
        public ObservableCollection<IChannel> Channels
        {
            get { return this._Channels; }
            set
            {
                if (this._Channels != value)
                {
                    // Detach from the old collection before replacing it, so that collection's
                    // later edits no longer reach this rule. The new collection is then attached,
                    // so adding or removing a channel marks the rule as edited and revalidates it.
                    if (this._Channels != null)
                    {
                        this._Channels.CollectionChanged -= this._Channels_CollectionChanged;
                    }

                    this._Channels = value;

                    if (this._Channels != null)
                    {
                        this._Channels.CollectionChanged += this._Channels_CollectionChanged;
                    }

                    this.RaisePropertyChanged("Channels");
                    this.ValidationStateChanged();
                }
            }
        }

        private int _Count;

        /// <summary>
        /// Number of times contact received the channel
        /// </summary>
        [SerializorProperty("chCnt")]
        public int Count
        {
            get { return this._Count; }
            set
            {
                if (this._Count != value)
                {
                    this._Count = value;
                    this.RaisePropertyChanged("Count");
                }
            }
        }

        private ChannelCountOperator _Operator;

        /// <summary>
        /// Operator used with the offer count
        /// </summary>
        [SerializorProperty("op")]
        public ChannelCountOperator Operator
        {
            get { return this._Operator; }
            set
            {
                if (this._Operator != value)
                {
                    this._Operator = value;
                    this.RaisePropertyChanged("Operator");
                }
            }
        }

        private int _LastNDays;

        /// <summary>
        /// Days back to look for the offer channel count
        /// </summary>
        [SerializorProperty("lND")]
        public int LastNDays
        {
            get { return this._LastNDays; }
            set
            {
                if (this._LastNDays != value)
                {
                    this._LastNDays = value;
                    this.RaisePropertyChanged("LastNDays");
                }
            }
        }

        /// <summary>
        /// Runs on each change inside Channels. Edit status is passed on first, and then validation
        /// is signalled again, because the number of channels decides whether
        /// NoChannelsHaveBeenSelected is reported.
        /// </summary>
        private void _Channels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// filter, nested inside offerRule, holds the offer-history conditions that are aggregated.
        /// negativeFilter holds the same conditions for the branch that keeps records with no
        /// matching history. Any exception is logged as a business error and rethrown with throw;,
        /// which keeps its stack trace.
        /// </summary>
        public override PelneRex.Resonance.SelectionRules.SelectionRule GetFilter(Dataflow.DataflowTemplateDefinition definition)
        {
            try
            {
                var rule = new PelneRex.Resonance.SelectionRules.SelectionRule("Channel filter", definition.ResolutionLevel);
                
                // The offer table is required before any offer criteria can be built; without it
                // this throws, and the catch below logs the exception and rethrows it.
                if (definition.OfferTable == null) { throw CustomerEngagementException.OfferHistoryTableIsNotSet(); }
                // offerRule is built on the offer table at its default resolution, using the
                // column named by the definition's resolution key.
                var offerRule = new PelneRex.Resonance.SelectionRules.SelectionRule("Offer filter", definition.OfferTable.GetAsDefaultResolutionLevel(definition.ResolutionLevel.ResolutionKey.ColumnName));
                var filter = new PelneRex.Resonance.SelectionRules.CriteriaList(string.Empty, definition.OfferTable);

                offerRule.AddCriteria(filter);
                var negativeFilter = new PelneRex.Resonance.SelectionRules.CriteriaList("Not in offer history", definition.OfferTable);

                // Keeps offer rows whose timestamp is at or after now minus LastNDays days; with
                // the default of 7, the window is the past week.
                var dateFilter = new PelneRex.Resonance.SelectionRules.Criterion.CriterionDateComparison(new PelneRex.Resonance.Attribute.AttributeColumn(definition.OfferTable.GetColumn(definition.TimestampField)))
                {
                    Operator = PelneRex.Resonance.SelectionRules.CriterionOperator.GreaterThanEqualTo,
                    CompareToNow = true,
                    TimeInterval = DatePart.Days,
                    NoOfIntervals = this._LastNDays
                };
                filter.Add(dateFilter);
                // negativeFilter gets a copy of the same date condition, so both lists describe
                // the same window of offer rows.
                negativeFilter.Add(dateFilter.Copy());

                if (this._ApplyChannelFilter)
                {
                    // Distinct collapses duplicate channel names into one constant. If the filter
                    // is on but no channels are selected, no channel criterion is added and offers
                    // from every channel count; ValidationIssues reports that case.
                    var channelNames = this._Channels.Select(ch => ch.Name).Distinct().ToList();
                    if (channelNames.Any())
                    {
                        var channelFilter = new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeInList(new PelneRex.Resonance.Attribute.AttributeColumn(definition.OfferTable.GetColumn(definition.ChannelNameField)));
                        foreach (var channel in channelNames)
                        {
                            channelFilter.AddConstant(new PelneRex.Resonance.Attribute.AttributeConstant(channel), false);
                        }

                        filter.Add(channelFilter);
                        negativeFilter.Add(channelFilter.Copy());
                    }
                }

                // Three settings all mean "no offers in the window": at most 0, fewer than 1, and
                // exactly 0. Each of them skips aggregation and excludes every record that matches
                // offerRule.
                if (this._Operator == ChannelCountOperator.LessThanOrEqualTo && this._Count == 0)
                {
                    rule.AddCriteria(offerRule).InclusionRule = PelneRex.Resonance.SelectionRules.InclusionRule.Exclude;
                }
                else if (
                    (this._Operator == ChannelCountOperator.LessThan && this.Count == 1) ||
                    (this._Operator == ChannelCountOperator.EqualTo && this.Count == 0))
                {
                    rule.AddCriteria(offerRule).InclusionRule = PelneRex.Resonance.SelectionRules.InclusionRule.Exclude;
                }
                else
                {
                    // Every other setting compares an aggregate over the offer table, restricted
                    // by offerRule, with Count as an integer constant. With MoreThan and Count 2,
                    // the test is aggregate greater than 2.
                    var comparison = new PelneRex.Resonance.SelectionRules.Criterion.CriterionAttributeComparison(
                        new Attribute.AttributeAggregate(
                            definition.ResolutionLevel.DefaultTable, 
                            "Channel aggregate", 
                            definition.OfferTable, 
                            definition.ResolutionLevel.ResolutionDatabaseKey)
                        {
                            Filter = offerRule
                        },
                        new Attribute.AttributeConstant(
                            this._Count,
                            PelneRex.Resonance.DatabaseObjects.ColumnDataType.Integer));

                    // Each count operator maps to the matching comparison operator.
                    switch (this._Operator)
                    {
                        // Only these four values are mapped; any other ChannelCountOperator leaves
                        // the comparison operator as it was when constructed.
                        case ChannelCountOperator.MoreThan:
                            comparison.Operator = PelneRex.Resonance.SelectionRules.CriterionOperator.GreaterThan;
                            break;
                        case ChannelCountOperator.LessThan:
                            comparison.Operator = PelneRex.Resonance.SelectionRules.CriterionOperator.LessThan;
                            break;
                        case ChannelCountOperator.EqualTo:
                            comparison.Operator = PelneRex.Resonance.SelectionRules.CriterionOperator.EqualTo;
                            break;
                        case ChannelCountOperator.LessThanOrEqualTo:
                            comparison.Operator = PelneRex.Resonance.SelectionRules.CriterionOperator.LessThanEqualTo;
                            break;
                    }

                    rule.AddCriterion(comparison);

                    // A record with no offer history has no aggregate row, so an OR branch keeps
                    // records absent from the negative list for "less than" and "at most".
                    if (this._Operator == ChannelCountOperator.LessThan || this._Operator == ChannelCountOperator.LessThanOrEqualTo)
                    {
                        // With LessThanOrEqualTo and Count 3, the rule becomes aggregate at most 3
                        // OR not matching negativeFilter, so records with no offer in the window
                        // pass too.
                        var negativeSubRule = new PelneRex.Resonance.SelectionRules.CriteriaList("Exclude for less than", definition.ResolutionLevel.DefaultTable);
                        negativeSubRule.Add(negativeFilter).InclusionRule = PelneRex.Resonance.SelectionRules.InclusionRule.Exclude;
                        rule.AddCriteria(negativeSubRule).AndOr = PelneRex.Resonance.SelectionRules.AndOr.Or;
                    }
                }

                return rule;
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // The empty-channel issue is added only while the channel filter is switched on.
                if (this._ApplyChannelFilter && !this._Channels.Any())
                {
                    issues.Add(GetValidationMessage(PelneRex.Shared.Validation.ValidationIssue.NoChannelsHaveBeenSelected()));
                }

                return issues;
            }
        }
    }
}
