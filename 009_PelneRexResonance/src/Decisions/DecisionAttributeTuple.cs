/*
 * A tuple condition made of an operator and a text value. It is described in the user's culture
 * and cached as the op and v attributes.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>A tuple condition: the tuple attribute equal or not equal to Value (cached as op and v).</summary>
    [Serializable]
    public class DecisionAttributeTuple : DecisionAttributeBase
    {
        private DecisionAttributeTupleOperator _operator;
        private string _value;

        public override FactoryItemType ItemType => FactoryItemType.Tuple;

        [SerializorProperty("op")]
        public DecisionAttributeTupleOperator Operator
        {
            get { return _operator; }
            set
            {
                if (_operator == value)
                {
                    return;
                }
                // The operator setter returns early on an unchanged value, but the Value setter
                // below has no such check and raises on every set.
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
        /// A null Value ends the description with a space after the operator text.
        /// </summary>
        public override string CriterionDescription => Name + " " + OperatorText(_operator) + " " + Convert.ToString(_value, CultureInfo.CurrentCulture);

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            // A null Value makes SetAttributeValue drop the v attribute, leaving only op in the
            // cache.
            attributeElement.SetAttributeValue("v", Convert.ToString(_value, CultureInfo.InvariantCulture));
        }

        protected override IDecisionAttribute CreateClone()
        {
            // The clone copies only the operator and the value, and it does so through the
            // setters.
            return new DecisionAttributeTuple { Operator = _operator, Value = _value };
        }
    }
}
