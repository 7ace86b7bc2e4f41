/*
 * Holds an aggregate condition's operator, value, count operator and count. Every setter raises
 * both a property change and a description change; only Operator skips them when the value is
 * unchanged. All four settings are written to the cache XML in the invariant culture.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>An aggregate condition over the values of a many-valued attribute: Value is the most frequent, compared by frequency, or counted under CountOperator against Count (cached as op, v, cOp and c).</summary>
    [Serializable]
    public class DecisionAttributeAggregate : DecisionAttributeBase
    {
        private DecisionAttributeAggregateOperator _operator;
        private string _value;
        private DecisionAttributeAggregateCountOperator _countOperator;
        private int _count;

        public override FactoryItemType ItemType => FactoryItemType.Aggregate;

        [SerializorProperty("op")]
        public DecisionAttributeAggregateOperator Operator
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
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("cOp")]
        public DecisionAttributeAggregateCountOperator CountOperator
        {
            get { return _countOperator; }
            set
            {
                _countOperator = value;
                RaisePropertyChanged("CountOperator");
                RaiseCriterionDescriptionChange();
            }
        }

        [SerializorProperty("c")]
        public int Count
        {
            get { return _count; }
            set
            {
                _count = value;
                RaisePropertyChanged("Count");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>
        /// The description uses only the operator and Value. CountOperator and Count never appear
        /// in it.
        /// </summary>
        public override string CriterionDescription => Name + " " + OperatorText(_operator) + " " + Convert.ToString(_value, CultureInfo.CurrentCulture);

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            attributeElement.SetAttributeValue("v", Convert.ToString(_value, CultureInfo.InvariantCulture));
            attributeElement.SetAttributeValue("cOp", _countOperator.ToString());
            // The invariant culture writes a count such as 1000 as "1000" whatever the user's
            // culture.
            attributeElement.SetAttributeValue("c", Convert.ToString(_count, CultureInfo.InvariantCulture));
        }

        protected override IDecisionAttribute CreateClone()
        {
            // The initializer runs each setter, so the clone raises its own notifications as it is
            // built.
            return new DecisionAttributeAggregate { Operator = _operator, Value = _value, CountOperator = _countOperator, Count = _count };
        }
    }
}
