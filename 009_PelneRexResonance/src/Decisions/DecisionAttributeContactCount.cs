/*
 * Holds a contact-count condition: an occasion operator and count, an optional time window, and an
 * optional filter on an offer history field. CriterionDescription turns these into readable text
 * and AddCacheXML writes the same settings to the cache XML. Value matters only for operators
 * other than Never and AnyNumberOfOccasions, and InTheLastNDays only when IsAtAnytime is false.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A contact history condition: how often the contact was contacted (the operator with Value
    /// occasions), at any time or in the last InTheLastNDays days, optionally only counting offer
    /// history whose FieldType field holds one of Values. The database mapping turns it into a
    /// database rule (IDatabaseMapping.GetContactCountFilter).
    /// </summary>
    [Serializable]
    public class DecisionAttributeContactCount : DecisionAttributeBase
    {
        /// <summary>
        /// A new condition matches any number of contacts until an operator is chosen.
        /// </summary>
        private DecisionAttributeContactCountOperator _operator = DecisionAttributeContactCountOperator.AnyNumberOfOccasions;
        private ObservableCollection<DecisionStringValue> _values = new ObservableCollection<DecisionStringValue>();

        public override FactoryItemType ItemType => FactoryItemType.ContactCount;

        [SerializorProperty("op")]
        public DecisionAttributeContactCountOperator Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                RaisePropertyChanged("Operator");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>The number of occasions that EqualTo, MoreThan and LessThan compare with.</summary>
        [SerializorProperty("v")]
        public int Value { get; set; }

        [SerializorProperty("aA")]
        public bool IsAtAnytime { get; set; } = true;

        [SerializorProperty("nD")]
        public int InTheLastNDays { get; set; }

        [SerializorProperty("fT")]
        public OfferHistoryFieldType FieldType { get; set; }

        [SerializorProperty("vals")]
        public ObservableCollection<DecisionStringValue> Values
        {
            get { return _values; }
            // A null value is replaced with an empty collection, so the description and cache
            // loops never see null. This setter raises no notification.
            set { _values = value ?? new ObservableCollection<DecisionStringValue>(); }
        }

        public override string CriterionDescription
        {
            get
            {
                string text = "Contacted";
                // With MoreThan, Value 1, values "A" and "B" and a 7-day window, the text is
                // "Contacted", the operator text and "1 time", then "for", the field text and "'A'
                // or 'B'", then "in the last 7 days". Never discards Value and uses its own text.
                switch (_operator)
                {
                    case DecisionAttributeContactCountOperator.Never:
                        text = "Never contacted";
                        break;
                    case DecisionAttributeContactCountOperator.AnyNumberOfOccasions:
                        text += " on any number of occasions";
                        break;
                    default:
                        text += " " + OperatorText(_operator) + " " + Value + " time" + (Value == 1 ? string.Empty : "s");
                        break;
                }
                // The value filter is appended even after "Never contacted".
                if (_values.Any())
                {
                    text += " for " + OperatorText(FieldType) + " " + string.Join(" or ", _values.Select(v => "'" + v.Value + "'"));
                }
                if (!IsAtAnytime)
                {
                    text += " in the last " + InTheLastNDays + " day" + (InTheLastNDays == 1 ? string.Empty : "s");
                }
                return text;
            }
        }

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            // v is always written, even for Never and AnyNumberOfOccasions, where it goes unused.
            attributeElement.SetAttributeValue("v", Value.ToString(CultureInfo.InvariantCulture));
            // The days attribute is present only when the window is restricted; its absence means
            // any time.
            if (!IsAtAnytime)
            {
                attributeElement.SetAttributeValue("days", InTheLastNDays.ToString(CultureInfo.InvariantCulture));
            }
            // fld is written even when there are no values to filter on.
            attributeElement.SetAttributeValue("fld", FieldType.ToString());
            foreach (DecisionStringValue value in _values)
            {
                // Each value becomes a V child element, and a null value becomes empty text.
                attributeElement.Add(new XElement("V", value.Value ?? string.Empty));
            }
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeContactCount
            {
                Operator = _operator,
                Value = Value,
                IsAtAnytime = IsAtAnytime,
                InTheLastNDays = InTheLastNDays,
                FieldType = FieldType,
                Values = new ObservableCollection<DecisionStringValue>(_values.Select(v => new DecisionStringValue { Value = v.Value }))
            };
        }
    }
}
