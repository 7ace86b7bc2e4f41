/*
 * Builds a contact rule that turns offer-history names, a choice of which history field to match
 * and an optional time window into a selection rule over the offer table. GetFilter reads the
 * configured field, the deduplicated names and the time settings, and assembles a nested criteria
 * tree from them. ValidationIssues checks the same settings for gaps. Names live in an observable
 * Values collection whose change handler keeps each value's ParentFilter pointing back here and
 * re-runs validation. Contact dates are stored in UTC through the serialized SystemMinDate and
 * SystemMaxDate, and shown in local time through MinContactDate and MaxContactDate.
 */
using System;
using System.Linq;
using System.Xml.Xsl;
using System.Collections.Generic;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Attribute;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class ContactRuleOfferHistoryName : ContactRuleBase
    {
        #region Constructors
        /// <summary>
        /// Defaults to matching interaction names with no time window, and LastNDays starts at
        /// zero. Values is assigned through its property so the collection-changed handler is
        /// attached from the start.
        /// </summary>
        public ContactRuleOfferHistoryName()
        {
            _OfferHistoryField = OfferHistoryFieldType.InteractionName;
            _ApplyTimeConstraint = FilterTimeConstraint.None;
            this.Values = new ObservableCollection<OfferHistoryFieldValue>();
        }
        #endregion

        #region Fields

        private OfferHistoryFieldType _OfferHistoryField;
        private ObservableCollection<OfferHistoryFieldValue> _Values;
        private FilterTimeConstraint _ApplyTimeConstraint;
        private int _LastNDays;
        private DateTime? _SystemMinDate;
        private DateTime? _SystemMaxDate;
        #endregion

        #region Properties

        [PelneRex.Shared.Serialization.SerializorProperty("oHF")]
        public OfferHistoryFieldType OfferHistoryField
        {
            get
            {
                return _OfferHistoryField;
            }
            set
            {
                if (_OfferHistoryField != value)
                {
                    _OfferHistoryField = value;
                    RaisePropertyChanged("OfferHistoryField");
                }
            }
        }
        /// <summary>
        /// The values to filter on.
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("vals", PropogateSaveStatus = true)]
        public ObservableCollection<OfferHistoryFieldValue> Values
        {
            get
            {
                return _Values;
            }
            // Unhooks the handler from the old collection before hooking the new one, so only the
            // current collection sets ParentFilter and triggers revalidation. A null collection is
            // accepted and leaves no handler attached.
            set
            {
                if (_Values != value)
                {
                    if (_Values != null)
                        _Values.CollectionChanged -= _Values_CollectionChanged;
                    _Values = value;
                    if (_Values != null)
                        _Values.CollectionChanged += _Values_CollectionChanged;
                    RaisePropertyChanged("Values");
                    ValidationStateChanged();
                }
            }
        }

        [PelneRex.Shared.Serialization.SerializorProperty("aTC")]
        public FilterTimeConstraint ApplyTimeConstraint
        {
            get
            {
                return _ApplyTimeConstraint;
            }
            set
            {
                if (_ApplyTimeConstraint != value)
                {
                    _ApplyTimeConstraint = value;
                    RaisePropertyChanged("ApplyTimeConstraint");
                    ValidationStateChanged();
                }
            }
        }
        [PelneRex.Shared.Serialization.SerializorProperty("lND")]
        public int LastNDays
        {
            get
            {
                return _LastNDays;
            }
            set
            {
                if (_LastNDays != value)
                {
                    _LastNDays = value;
                    RaisePropertyChanged("LastNDays");
                }
            }
        }
        /// <summary>
        /// Serialized UTC value. Assigning it directly raises no property change and does not
        /// revalidate, unlike MinContactDate.
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("minD")]
        public DateTime? SystemMinDate
        {
            get
            {
                return _SystemMinDate;
            }
            set
            {
                _SystemMinDate = value;
            }
        }
        /// <summary>
        /// Local-time view of SystemMinDate that is not serialized itself. Reading converts with
        /// ToLocalTime and returns null when no date is stored.
        /// </summary>
        public DateTime? MinContactDate
        {
            get
            {
                if (_SystemMinDate != null)
                {
                    return _SystemMinDate.Value.ToLocalTime();
                }
                return null;
            }
            set
            {
                // Skips the update when nothing would change: either both values are null, or the
                // stored UTC value equals the new value converted to UTC. An equal local time
                // therefore raises no notification.
                if ((_SystemMinDate == null && value == null)
                     || (_SystemMinDate != null && value != null
                           && _SystemMinDate.Value == value.Value.ToUniversalTime()))
                {
                    return;
                }

                if (value == null)
                {
                    _SystemMinDate = null;
                }
                else
                {
                    // For example, a local 10:00 in a zone two hours ahead of UTC is stored as
                    // 08:00 UTC.
                    _SystemMinDate = value.Value.ToUniversalTime();
                }

                RaisePropertyChanged("MinContactDate");
                ValidationStateChanged();
            }
        }
        [PelneRex.Shared.Serialization.SerializorProperty("maxD")]
        public DateTime? SystemMaxDate
        {
            get
            {
                return _SystemMaxDate;
            }
            set
            {
                _SystemMaxDate = value;
            }
        }
        /// <summary>
        /// Mirrors MinContactDate for the upper bound: a local-time view over SystemMaxDate, with
        /// the same no-change check before storing in UTC and notifying.
        /// </summary>
        public DateTime? MaxContactDate
        {
            get
            {
                if (_SystemMaxDate != null)
                {
                    return _SystemMaxDate.Value.ToLocalTime();
                }
                return null;
            }
            set
            {
                if ((_SystemMaxDate == null && value == null)
                     || (_SystemMaxDate != null && value != null
                           && _SystemMaxDate.Value == value.Value.ToUniversalTime()))
                {
                    return;
                }

                if (value == null)
                {
                    _SystemMaxDate = null;
                }
                else
                {
                    _SystemMaxDate = value.Value.ToUniversalTime();
                }

                RaisePropertyChanged("MaxContactDate");
                ValidationStateChanged();
            }
        }
        #endregion

        /// <summary>
        /// Keeps the ParentFilter back-reference of each value in step with membership: added items
        /// point to this rule and removed items are cleared. Other actions such as Replace, Move or
        /// Reset change no back-references but still reach the edit-status and validation calls at
        /// the end.
        /// </summary>
        private void _Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {

                        foreach (OfferHistoryFieldValue value in e.NewItems)
                        {
                            value.ParentFilter = this;
                        }

                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {

                        foreach (OfferHistoryFieldValue value in e.OldItems)
                        {
                            value.ParentFilter = null;
                        }

                    }
                    break;
            }

            // Runs for every kind of collection change, so any edit to the names marks the rule
            // edited and refreshes its validation issues.
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        #region ContactRuleBase Members

        /// <summary>
        /// Builds the rule in three layers. The outer rule sits at the dataflow's resolution level.
        /// The inner offer rule covers the offer table, keyed by the resolution key column. A
        /// criteria list on the offer table collects the name and date criteria. The inner rule is
        /// attached to the outer one only after that list is filled. Any exception, including the
        /// two configuration exceptions thrown here, is logged and rethrown.
        /// </summary>
        public override SelectionRule GetFilter(DataflowTemplateDefinition definition)
        {
            try
            {
                SelectionRule rule = new SelectionRule("Channel filter",
                    definition.ResolutionLevel);

                // An offer table is required because the inner rule and every column below are
                // resolved from it.
                if (definition.OfferTable == null)
                {
                    throw PelneRex.Shared.Exceptions.CustomerEngagementException.OfferHistoryTableIsNotSet();
                }
                SelectionRule OfferFilter = new SelectionRule("Offer filter",
                    definition.OfferTable.GetAsDefaultResolutionLevel(
                        definition.ResolutionLevel.ResolutionKey.ColumnName));

                // Criteria to filter contact history on.
                CriteriaList questionFieldsCriteria = new CriteriaList(String.Empty, definition.OfferTable);
                // The criteria list is attached first and filled afterwards; every step below adds
                // to this same list object.
                OfferFilter.AddCriteria(questionFieldsCriteria);

                AttributeColumn timestampColumn;
                // Interaction names are matched in a separate details table in the offer table's
                // schema, so this branch nests its IN criterion inside a criteria list for that
                // table. Timestamps are still read from the offer table.
                if (_OfferHistoryField == OfferHistoryFieldType.InteractionName)
                {
                    DatabaseTable interactionNameDetailsTable = new DatabaseTable()
                    {
                        Schema = definition.OfferTable.Schema,
                        TableName = definition.OfferDetailsTableName
                    };
                    var interactionNameColumn =
                        new AttributeColumn(interactionNameDetailsTable.AddColumn("InteractionName",
                            ColumnDataType.String, 0));
                    // Names are deduplicated before use, so two values with the same name produce
                    // a single constant in the IN list.
                    var names =
                        _Values.Select(val => val.Name)
                            .Distinct()
                            .ToList();
                    // With an empty Values collection no name criterion is added and only a time
                    // constraint, if any, applies. Validation reports that case for this field.
                    if (names.Any())
                    {
                        var inList = new Resonance.SelectionRules.Criterion.CriterionAttributeInList(
                            interactionNameColumn);

                        foreach (string name in names)
                        {
                            inList.AddConstant(new AttributeConstant(name));
                        }

                        var fromDetailsCriteria = new CriteriaList(String.Empty, interactionNameDetailsTable);
                        fromDetailsCriteria.Add(inList);
                        questionFieldsCriteria.Add(fromDetailsCriteria);
                    }
                    timestampColumn = new AttributeColumn(definition.OfferTable.GetColumn(definition.TimestampField));
                }
                else
                {
                    // Maps the chosen field to the offer-table column named in the definition. Any
                    // field value not listed here leaves column null.
                    AttributeColumn column = null;
                    switch (_OfferHistoryField)
                    {
                        case OfferHistoryFieldType.DataflowOutputName:
                            column =
                                new AttributeColumn(definition.OfferTable.GetColumn(definition.SampleNameField));
                            break;
                        case OfferHistoryFieldType.FulfilmentActivityName:
                            column =
                                new AttributeColumn(
                                    definition.OfferTable.GetColumn(definition.ActivityNameField));
                            break;
                        case OfferHistoryFieldType.OfferName:
                            column =
                                new AttributeColumn(definition.OfferTable.GetColumn(definition.OfferNameField));
                            break;
                    }
                    // Reached for a field type with no column mapping, which stops the build with
                    // a configuration error.
                    if (column == null)
                    {
                        throw PelneRex.Shared.Exceptions.CustomerEngagementException.OfferHistoryFieldIsNotSet();
                    }

                    var names = _Values.Select(val => val.Name).Distinct().ToList();
                    // Only create criterion if there are values.
                    if (names.Any())
                    {
                        var inList = new Resonance.SelectionRules.Criterion.CriterionAttributeInList(column);
                        foreach (string name in names)
                        {
                            inList.AddConstant(new AttributeConstant(name));
                        }
                        questionFieldsCriteria.Add(inList);
                    }
                    else if (this._OfferHistoryField == OfferHistoryFieldType.OfferName)
                    {
                        // Offer names are the one field allowed to have no values (see
                        // ValidationIssues). In that case the rule compares the offer name column
                        // to the constant "NA".
                        questionFieldsCriteria.Add(new CriterionAttributeComparison(column,
                            new AttributeConstant("NA"),
                            CriterionOperator.EqualTo));
                    }

                    timestampColumn = new AttributeColumn(definition.OfferTable.GetColumn(definition.TimestampField));
                }

                // A constraint of None adds no date criterion. LastNDays compares the timestamp to
                // the current time in days, with _LastNDays as the number of intervals.
                if (_ApplyTimeConstraint == FilterTimeConstraint.LastNDays)
                {
                    CriterionDateComparison dateCriterion =
                        new CriterionDateComparison(timestampColumn)
                        {
                            Operator = CriterionOperator.DatePartComparison,
                            CompareToNow = true,
                            TimeInterval = DatePart.Days,
                            NoOfIntervals = _LastNDays,
                        };
                    questionFieldsCriteria.Add(dateCriterion);
                }
                else if (_ApplyTimeConstraint == FilterTimeConstraint.DateRange)
                {
                    DateTime? maxDate = null;
                    if (this.MaxContactDate != null)
                    {
                        DateTime tDate = this.MaxContactDate.Value;
                        // The maximum is widened to the last second of its local day so the whole
                        // day is included; for example, a maximum at 14:30 becomes 23:59:59 on the
                        // same day. The minimum keeps its time of day.
                        maxDate = new DateTime(tDate.Year, tDate.Month, tDate.Day, 23, 59, 59);
                    }

                    // With both bounds set, an in-range criterion is used. With one bound, a
                    // single greater-or-equal or less-or-equal comparison is used. With neither
                    // bound, nothing is added, and validation reports that.
                    if (this.MinContactDate != null && maxDate != null)
                    {
                        questionFieldsCriteria.Add(new CriterionAttributeInRange(timestampColumn,
                            this.MinContactDate.Value, maxDate.Value));
                    }
                    // only one contact date will fall into this.
                    else if (this.MinContactDate != null)
                    {
                        questionFieldsCriteria.Add(new CriterionDateComparison(timestampColumn)
                        {
                            Operator = CriterionOperator.GreaterThanEqualTo,
                            ComparisonAttribute =
                                new AttributeConstant(this.MinContactDate.Value, ColumnDataType.Date),
                        });
                    }
                    else if (maxDate != null)
                    {
                        questionFieldsCriteria.Add(new CriterionDateComparison(timestampColumn)
                        {
                            Operator = CriterionOperator.LessThanEqualTo,
                            ComparisonAttribute = new AttributeConstant(maxDate.Value, ColumnDataType.Date),
                        });
                    }
                }
                rule.AddCriteria(OfferFilter);
                return rule;
            }
            catch (Exception ex)
            {
                // Logs under "Business Error" and rethrows with throw; so callers see the original
                // exception and stack trace.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // An empty Values list is an issue for every field except OfferName, which
                // GetFilter handles with its "NA" comparison.
                if (!_Values.Any() && _OfferHistoryField != OfferHistoryFieldType.OfferName)
                {
                    issues.Add(GetValidationMessage(ValidationIssue.NoNamesHaveBeenConfigured()));
                }
                else if (_Values.Any())
                {
                    // Blank or whitespace names are reported first. While any blank name exists,
                    // the 100-character check is skipped.
                    if (_Values.Where(val => String.IsNullOrWhiteSpace(val.Name)).Any())
                    {
                        issues.Add(GetValidationMessage(ValidationIssue.EmptyValuesAreNotPermitted()));
                    }
                    else if (_Values.Where(val => val.Name != null && val.Name.Length > 100).Any())
                    {
                        issues.Add(GetValidationMessage(ValidationIssue.NamesCannotExceed100CharactersInLength()));
                    }

                    // Duplicates are grouped with ordinary case-sensitive string equality, so
                    // "Gold" and "gold" do not count. Each repeated name yields one message
                    // however often it repeats, and this check runs even when blank names were
                    // reported.
                    var duplicates = _Values.GroupBy(node => node.Name).Where(nodeG => nodeG.Count() > 1)
                        .Select(nodeG => nodeG.Key).ToList();
                    foreach (string duplicate in duplicates)
                    {
                        issues.Add(GetValidationMessage(ValidationIssue.ThereAreDuplicateNamesConfiguredAs(duplicate)));
                    }
                }

                // Date checks apply only to the DateRange constraint: at least one bound must be
                // set, and when both are set they are compared in UTC. An equal minimum and
                // maximum is allowed.
                if (this._ApplyTimeConstraint == FilterTimeConstraint.DateRange
                     && this._SystemMinDate == null && this._SystemMaxDate == null)
                {
                    issues.Add(GetValidationMessage(ValidationIssue.NoContactDateRangeHasBeenConfigured()));
                }
                else if (this._ApplyTimeConstraint == FilterTimeConstraint.DateRange
                          && this._SystemMinDate != null && this._SystemMaxDate != null
                          && this._SystemMaxDate.Value < this._SystemMinDate.Value)
                {
                    issues.Add(GetValidationMessage(ValidationIssue.MinimumContactDateMustBeTheSameAsOrBeforeTheMaximumContactDate()));
                }

                return issues;
            }
        }
        #endregion
    }
}
