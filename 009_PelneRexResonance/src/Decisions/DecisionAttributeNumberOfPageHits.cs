/*
 * A page-hit count condition made of a numeric operator and a double threshold. The description
 * shows the threshold in the user's culture, and the cache XML stores it in the invariant culture.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>A page-hit count condition: the number of hits compared with Value under the operator (cached as op and v).</summary>
    [Serializable]
    public class DecisionAttributeNumberOfPageHits : DecisionAttributeBase
    {
        /// <summary>
        /// Not initialised, so a new instance starts with the operator enum's zero value.
        /// </summary>
        private DecisionAttributeNumericOperator _operator;
        private double _value;

        public override FactoryItemType ItemType => FactoryItemType.PageHits;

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

        /// <summary>
        /// The current culture is for display only: 2.5 reads as "2,5" under a culture that uses a
        /// decimal comma.
        /// </summary>
        public override string CriterionDescription => Name + " " + OperatorText(_operator) + " " + Convert.ToString(_value, CultureInfo.CurrentCulture);

        protected override void AddCacheXML(XElement attributeElement)
        {
            attributeElement.SetAttributeValue("op", _operator.ToString());
            // The invariant culture keeps the cached number the same whatever culture the process
            // runs under; 2.5 is always written as "2.5".
            attributeElement.SetAttributeValue("v", Convert.ToString(_value, CultureInfo.InvariantCulture));
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeNumberOfPageHits { Operator = _operator, Value = _value };
        }
    }
}
