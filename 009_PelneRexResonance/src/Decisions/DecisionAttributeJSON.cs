/*
 * A JSON element condition that keeps an operator and a text value. It renders them as the
 * designer's description and writes them as the op and v attributes of the cache XML.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>A condition on one element of a JSON document (the factory item's CustomDetails give its path): the element's value compared with Value under the operator (cached as op and v).</summary>
    [Serializable]
    public class DecisionAttributeJSON : DecisionAttributeBase
    {
        private DecisionAttributeStringOperator _operator;
        private string _value;

        public override FactoryItemType ItemType => FactoryItemType.JSON;

        [SerializorProperty("op")]
        public DecisionAttributeStringOperator Operator
        {
            get { return _operator; }
            set
            {
                // Setting the same operator again raises nothing, whereas Value raises its change
                // events on every set, even when the value is unchanged.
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

        /// <summary>
        /// For a string Value the culture makes no difference. A null Value leaves the description
        /// ending in a space after the operator text.
        /// </summary>
        public override string CriterionDescription => Name + " " + OperatorText(_operator) + " " + Convert.ToString(_value, CultureInfo.CurrentCulture);

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            // A null Value makes SetAttributeValue remove the v attribute, so the cache then holds
            // only op.
            attributeElement.SetAttributeValue("v", Convert.ToString(_value, CultureInfo.InvariantCulture));
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeJSON { Operator = _operator, Value = _value };
        }
    }
}
