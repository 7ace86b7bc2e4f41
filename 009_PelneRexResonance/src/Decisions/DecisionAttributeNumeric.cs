/*
 * A numeric condition that compares a value with one number or, for the list operators, with a
 * list of numbers. The operator decides which of Value and ValueList counts. CriterionDescription
 * and AddCacheXML both test IsValueless first, then the list operators, and ignore whichever field
 * does not apply. NumberOfDecimalPlaces only shapes the displayed numbers, while Minimum and
 * Maximum are carried through serialization and cloning but not used here.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A number condition: the value compared with Value under the operator, or, for IsInList and
    /// IsNotInList, with each number of ValueList (cached as &lt;V&gt; elements).
    /// </summary>
    [Serializable]
    public class DecisionAttributeNumeric : DecisionAttributeBase
    {
        private DecisionAttributeNumericOperator _operator = DecisionAttributeNumericOperator.IsEqualTo;
        private double _value;
        private ObservableCollection<DecisionNumericValue> _valueList = new ObservableCollection<DecisionNumericValue>();

        public override FactoryItemType ItemType => FactoryItemType.Numeric;

        [SerializorProperty("op")]
        public DecisionAttributeNumericOperator Operator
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
        public double Value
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
        public ObservableCollection<DecisionNumericValue> ValueList
        {
            get { return _valueList; }
            set
            {
                // Null becomes an empty collection, so the description and cache code can
                // enumerate the list without a null check.
                _valueList = value ?? new ObservableCollection<DecisionNumericValue>();
                RaisePropertyChanged("ValueList");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("ndp")]
        public int NumberOfDecimalPlaces { get; set; }

        [SerializorProperty("min")]
        public double? Minimum { get; set; }

        [SerializorProperty("max")]
        public double? Maximum { get; set; }

        private bool IsList => _operator == DecisionAttributeNumericOperator.IsInList || _operator == DecisionAttributeNumericOperator.IsNotInList;

        private bool IsValueless => _operator == DecisionAttributeNumericOperator.Exists || _operator == DecisionAttributeNumericOperator.NotExists;

        public override string CriterionDescription
        {
            get
            {
                // The checks run in order: no value for Exists and NotExists, then a placeholder
                // parameter (only when one is set), then the list, then the single Value.
                string text = Name + " " + OperatorText(_operator);
                if (IsValueless)
                {
                    return text;
                }
                if (IsUsingPlaceholderParameter && PlaceholderParameter != null)
                {
                    return text + " [" + PlaceholderParameter.Name + "]";
                }
                if (IsList)
                {
                    // Example: NumberOfDecimalPlaces 2 and a list of 1 and 2.5 appends " (1.00,
                    // 2.50)" after the operator text; an empty list appends " ()".
                    return text + " (" + string.Join(", ", _valueList.Select(v => Format(v.Value))) + ")";
                }
                return text + " " + Format(_value);
            }
        }

        /// <summary>
        /// This uses the current culture. A negative NumberOfDecimalPlaces is clamped to 0, so -1
        /// gives "F0" and 2.6 shows as "3".
        /// </summary>
        private string Format(double value) => value.ToString("F" + Math.Max(0, NumberOfDecimalPlaces));

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            // Exists and NotExists cache only the operator; Value and the list are left out.
            if (IsValueless)
            {
                return;
            }
            if (IsList)
            {
                foreach (DecisionNumericValue value in _valueList)
                {
                    // One V element is written per list entry, in list order, and duplicates are
                    // written as many times as they appear.
                    attributeElement.Add(new XElement("V", ToCacheString(value.Value)));
                }
            }
            else
            {
                attributeElement.SetAttributeValue("v", ToCacheString(_value));
            }
        }

        protected override IDecisionAttribute CreateClone()
        {
            // The list entries are copied into new DecisionNumericValue objects, so editing the
            // clone's list leaves this one untouched.
            return new DecisionAttributeNumeric
            {
                Operator = _operator,
                Value = _value,
                ValueList = new ObservableCollection<DecisionNumericValue>(_valueList.Select(v => new DecisionNumericValue { Value = v.Value })),
                NumberOfDecimalPlaces = NumberOfDecimalPlaces,
                Minimum = Minimum,
                Maximum = Maximum
            };
        }
    }
}
