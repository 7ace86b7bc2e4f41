/*
 * Holds a date condition whose operator decides which settings count: Value, ValueList,
 * NumberOfDays or Timespan. CriterionDescription and AddCacheXML check them in the same order:
 * operators with no value first, then period, preset timespan and list, and last a relative date
 * or a specific date. A placeholder parameter replaces the value only in the description.
 */
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A date condition. IsEqualTo, IsNotEqualTo, IsAfter and IsBefore compare by day with Value,
    /// or, with DateType RelativeDate, with the day NumberOfDays from today (cached with
    /// dt="RelativeDate" and the number of days as v). IsWithinPeriod passes for a date within the
    /// last NumberOfDays days, PresetTimespan for a date in Timespan (today, this week, ...), and
    /// IsInList / IsNotInList compare with each date of ValueList.
    /// </summary>
    [Serializable]
    public class DecisionAttributeDate : DecisionAttributeBase
    {
        private DecisionAttributeDateOperator _operator = DecisionAttributeDateOperator.IsEqualTo;
        /// <summary>
        /// The default value is the date on which the condition object was created.
        /// </summary>
        private DateTime _value = DateTime.Today;
        private ObservableCollection<DecisionDateValue> _valueList = new ObservableCollection<DecisionDateValue>();
        private DecisionAttributeDateType _dateType = DecisionAttributeDateType.SpecificDate;
        /// <summary>
        /// Holds either the offset from today, for a relative date, or the length of the period,
        /// for IsWithinPeriod.
        /// </summary>
        private int _numberOfDays;
        private PresetTimespan _timespan;

        public override FactoryItemType ItemType => FactoryItemType.Date;

        [SerializorProperty("op")]
        public DecisionAttributeDateOperator Operator
        {
            get { return _operator; }
            set
            {
                if (_operator == value)
                {
                    return;
                }
                _operator = value;
                RaisePropertyChanged("Operator");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("v")]
        public DateTime Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("vals")]
        public ObservableCollection<DecisionDateValue> ValueList
        {
            get { return _valueList; }
            set
            {
                _valueList = value ?? new ObservableCollection<DecisionDateValue>();
                RaisePropertyChanged("ValueList");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>Whether the values carry a time of day as well as the date.</summary>
        [SerializorProperty("iDT")]
        public bool IsDateTime { get; set; }

        [SerializorProperty("dt")]
        public DecisionAttributeDateType DateType
        {
            get { return _dateType; }
            set
            {
                _dateType = value;
                RaisePropertyChanged("DateType");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>Days from today (RelativeDate), or the length of the period (IsWithinPeriod).</summary>
        [SerializorProperty("nD")]
        public int NumberOfDays
        {
            get { return _numberOfDays; }
            set
            {
                _numberOfDays = value;
                RaisePropertyChanged("NumberOfDays");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("ts")]
        public PresetTimespan Timespan
        {
            get { return _timespan; }
            set
            {
                _timespan = value;
                RaisePropertyChanged("Timespan");
                RaiseCriterionDescriptionChange();
            }
        }

        private bool IsList => _operator == DecisionAttributeDateOperator.IsInList || _operator == DecisionAttributeDateOperator.IsNotInList;

        /// <summary>
        /// These operators need no value, so the description stops after the operator text and the
        /// cache holds only op.
        /// </summary>
        private bool IsValueless => _operator == DecisionAttributeDateOperator.Exists || _operator == DecisionAttributeDateOperator.NotExists || _operator == DecisionAttributeDateOperator.InTheFuture;

        /// <summary>
        /// Used only for the description: "g" gives the current culture's short date and time, "d"
        /// its short date alone.
        /// </summary>
        private string Format(DateTime date) => IsDateTime ? date.ToString("g", CultureInfo.CurrentCulture) : date.ToString("d", CultureInfo.CurrentCulture);

        public override string CriterionDescription
        {
            get
            {
                string text = Name + " " + OperatorText(_operator);
                if (IsValueless)
                {
                    return text;
                }
                // For any operator that takes a value, periods and lists included, the
                // placeholder's name replaces the value text.
                if (IsUsingPlaceholderParameter && PlaceholderParameter != null)
                {
                    return text + " [" + PlaceholderParameter.Name + "]";
                }
                switch (_operator)
                {
                    case DecisionAttributeDateOperator.IsWithinPeriod:
                        // A NumberOfDays of 30 gives "... of 30 days", and 1 gives "of 1 day".
                        return text + " of " + _numberOfDays + " day" + (_numberOfDays == 1 ? string.Empty : "s");
                    case DecisionAttributeDateOperator.PresetTimespan:
                        return text + " " + OperatorText(_timespan);
                    case DecisionAttributeDateOperator.IsInList:
                    case DecisionAttributeDateOperator.IsNotInList:
                        return text + " (" + string.Join(", ", _valueList.Select(v => Format(v.Value))) + ")";
                }
                if (_dateType == DecisionAttributeDateType.RelativeDate)
                {
                    // NumberOfDays -3 gives "today - 3 days" and 0 gives "today + 0 days"; "days"
                    // is plural even for 1.
                    return text + " today " + (_numberOfDays < 0 ? "- " : "+ ") + Math.Abs(_numberOfDays) + " days";
                }
                return text + " " + Format(_value);
            }
        }

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            // The cases follow the same order as the description, so each operator caches only the
            // setting it uses.
            switch (_operator)
            {
                case DecisionAttributeDateOperator.Exists:
                case DecisionAttributeDateOperator.NotExists:
                case DecisionAttributeDateOperator.InTheFuture:
                    return;
                case DecisionAttributeDateOperator.IsWithinPeriod:
                    // For a period, v holds a count of days and not a date.
                    attributeElement.SetAttributeValue("v", _numberOfDays.ToString(CultureInfo.InvariantCulture));
                    return;
                case DecisionAttributeDateOperator.PresetTimespan:
                    attributeElement.SetAttributeValue("v", _timespan.ToString());
                    return;
                case DecisionAttributeDateOperator.IsInList:
                case DecisionAttributeDateOperator.IsNotInList:
                    foreach (DecisionDateValue value in _valueList)
                    {
                        // A list is written as V child elements with no v attribute; an empty list
                        // writes only op.
                        attributeElement.Add(new XElement("V", ToCacheString(value.Value)));
                    }
                    return;
            }
            // dt is written only for relative dates; a cached specific date has no dt attribute
            // and a formatted date as v.
            if (_dateType == DecisionAttributeDateType.RelativeDate)
            {
                attributeElement.SetAttributeValue("dt", _dateType.ToString());
                attributeElement.SetAttributeValue("v", _numberOfDays.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                attributeElement.SetAttributeValue("v", ToCacheString(_value));
            }
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeDate
            {
                Operator = _operator,
                Value = _value,
                ValueList = new ObservableCollection<DecisionDateValue>(_valueList.Select(v => new DecisionDateValue { Value = v.Value })),
                IsDateTime = IsDateTime,
                DateType = _dateType,
                NumberOfDays = _numberOfDays,
                Timespan = _timespan
            };
        }
    }
}
