/*
 * Describes a date band whose lower and higher limits are given relative to the current moment,
 * counted in a chosen time unit. When the band is turned into document-database decisions, each
 * limit that is set is resolved against one reading of the clock and becomes an IsAfter or
 * IsBefore date item. Property setters raise change notifications only on a real change, and the
 * setters that shape the limits also signal a validation-state change. Copy duplicates the limit
 * settings but leaves Parent and Order at their defaults.
 */
using System;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// A band that matches dates lying between two limits relative to now: a number of
    /// <see cref="TimeInterval"/> units before now, now, that many after now, or no limit.
    /// </summary>
    public class RelativeDateBand : SerializorBase, IAttributeBand
    {
        /// <summary>
        /// DaysIgnoreTime differs from Days only in that the current time is first truncated to
        /// midnight; see AddIntervals.
        /// </summary>
        private DatePart _timeInterval = DatePart.Days;
        /// <summary>
        /// With both modes left at NoLimit, the band adds no decision items at all.
        /// </summary>
        private RelativeDateOperator _lowerRangeLimitMode = RelativeDateOperator.NoLimit;
        private RelativeDateOperator _higherRangeLimitMode = RelativeDateOperator.NoLimit;
        private int _lowerNumberOfIntervals;
        private int _higherNumberOfIntervals;
        private bool _isDefault;
        private int _order;

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                // This runs on every assignment, even when the name does not change, because there
                // is no equality check here.
                ValidationStateChanged();
            }
        }

        /// <summary>Set and cleared by the owning AttributeBands.</summary>
        [ParentSerializorObject]
        public ISerializor Parent { get; set; }

        /// <summary>The unit of both limits' interval counts.</summary>
        [SerializorProperty("ti")]
        public DatePart TimeInterval
        {
            get { return _timeInterval; }
            set
            {
                if (_timeInterval == value)
                {
                    return;
                }
                _timeInterval = value;
                // Changing the unit does not signal a validation-state change, unlike the limit
                // modes and counts.
                RaisePropertyChanged("TimeInterval");
            }
        }

        [SerializorProperty("lMode")]
        public RelativeDateOperator LowerRangeLimitMode
        {
            get { return _lowerRangeLimitMode; }
            set
            {
                if (_lowerRangeLimitMode == value)
                {
                    return;
                }
                _lowerRangeLimitMode = value;
                RaisePropertyChanged("LowerRangeLimitMode");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("hMode")]
        public RelativeDateOperator HigherRangeLimitMode
        {
            get { return _higherRangeLimitMode; }
            set
            {
                if (_higherRangeLimitMode == value)
                {
                    return;
                }
                _higherRangeLimitMode = value;
                RaisePropertyChanged("HigherRangeLimitMode");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("lNo")]
        public int LowerNumberOfIntervals
        {
            get { return _lowerNumberOfIntervals; }
            set
            {
                if (_lowerNumberOfIntervals == value)
                {
                    return;
                }
                _lowerNumberOfIntervals = value;
                RaisePropertyChanged("LowerNumberOfIntervals");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("hNo")]
        public int HigherNumberOfIntervals
        {
            get { return _higherNumberOfIntervals; }
            set
            {
                if (_higherNumberOfIntervals == value)
                {
                    return;
                }
                _higherNumberOfIntervals = value;
                RaisePropertyChanged("HigherNumberOfIntervals");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("isDf")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set
            {
                if (_isDefault == value)
                {
                    return;
                }
                _isDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }

        public IAttributeBand Copy()
        {
            // As with discrete bands, Parent and Order are not carried over.
            return new RelativeDateBand()
            {
                Name = Name,
                IsDefault = _isDefault,
                TimeInterval = _timeInterval,
                LowerRangeLimitMode = _lowerRangeLimitMode,
                HigherRangeLimitMode = _higherRangeLimitMode,
                LowerNumberOfIntervals = _lowerNumberOfIntervals,
                HigherNumberOfIntervals = _higherNumberOfIntervals
            };
        }

        /// <summary>
        /// The date a limit stands for, taken from now: intervals before now, now, or intervals after
        /// now; null for no limit.
        /// </summary>
        private DateTime? GetLimitDate(RelativeDateOperator mode, int numberOfIntervals, DateTime now)
        {
            // Example: BeforeNow with 3 intervals in Days gives now minus 3 days. AfterNow with 3
            // gives now plus 3 days. Now ignores the count.
            switch (mode)
            {
                case RelativeDateOperator.BeforeNow:
                    return AddIntervals(now, -numberOfIntervals);
                case RelativeDateOperator.Now:
                    return now;
                case RelativeDateOperator.AfterNow:
                    return AddIntervals(now, numberOfIntervals);
                // NoLimit, and any other mode value, produce no limit date.
                default:
                    return null;
            }
        }

        private DateTime AddIntervals(DateTime date, int count)
        {
            // Days, and any unit not listed here, fall through to the default and add whole days
            // while keeping the time of day.
            switch (_timeInterval)
            {
                case DatePart.Seconds:
                    return date.AddSeconds(count);
                case DatePart.Minutes:
                    return date.AddMinutes(count);
                case DatePart.Hours:
                    return date.AddHours(count);
                case DatePart.Months:
                    return date.AddMonths(count);
                case DatePart.Year:
                    return date.AddYears(count);
                case DatePart.DaysIgnoreTime:
                    // Example: at 14:30 with a count of -2, the result is midnight two days
                    // earlier, not 14:30 two days earlier.
                    return date.Date.AddDays(count);
                default:
                    return date.AddDays(count);
            }
        }

        /// <summary>
        /// Adds the band's limits, worked out from the current time, as date decision items that must
        /// all hold (after the lower limit, before the higher one). Only Date and DateTime fields take
        /// relative date bands; other types add nothing.
        /// </summary>
        public void AddDocDecisionItem(DocumentDatabaseDecision decision, string fieldName, ColumnDataType dataType)
        {
            try
            {
                // For any other column type the method returns before adding anything.
                if (dataType != ColumnDataType.Date && dataType != ColumnDataType.DateTime)
                {
                    return;
                }

                // The clock is read once, so both limits are measured from the same instant.
                var now = DateTime.Now;
                var lower = GetLimitDate(_lowerRangeLimitMode, _lowerNumberOfIntervals, now);
                var higher = GetLimitDate(_higherRangeLimitMode, _higherNumberOfIntervals, now);
                // The lower limit becomes an IsAfter item and the higher limit an IsBefore item.
                // The decision requires both to hold, which selects the dates between them.
                if (lower.HasValue)
                {
                    decision.DecisionItems.Add(new DecisionAttributeDate()
                    {
                        Name = fieldName,
                        Operator = DecisionAttributeDateOperator.IsAfter,
                        IsDateTime = dataType == ColumnDataType.DateTime,
                        Value = lower.Value
                    });
                }
                if (higher.HasValue)
                {
                    decision.DecisionItems.Add(new DecisionAttributeDate()
                    {
                        Name = fieldName,
                        Operator = DecisionAttributeDateOperator.IsBefore,
                        IsDateTime = dataType == ColumnDataType.DateTime,
                        Value = higher.Value
                    });
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its original stack, so callers
                // still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public int Order
        {
            get { return _order; }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged(this, "Order", false);
                }
            }
        }

        /// <summary>
        /// Relative date bands never have a fixed order; assignments to this property are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }
    }
}
