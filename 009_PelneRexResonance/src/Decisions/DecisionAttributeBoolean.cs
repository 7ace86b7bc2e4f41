/*
 * Stores one checked flag and describes and caches it as a fixed IsEqualTo comparison with a
 * lowercase "true" or "false" value.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>A yes/no condition: passes when the value is IsChecked (cached as op="IsEqualTo" v="true|false").</summary>
    [Serializable]
    public class DecisionAttributeBoolean : DecisionAttributeBase
    {
        private bool _isChecked;

        public override FactoryItemType ItemType => FactoryItemType.Boolean;

        [SerializorProperty("chk")]
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // Setting the same state again raises no notification.
                if (_isChecked == value)
                {
                    return;
                }
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
                RaiseCriterionDescriptionChange();
            }
        }

        public override string CriterionDescription => Name + " is " + (_isChecked ? "true" : "false");

        protected override void AddCacheXML(XElement attributeElement)
        {
            // The operator is always IsEqualTo. An unchecked box caches v="false", so the
            // condition then requires the value to be false.
            attributeElement.SetAttributeValue("op", "IsEqualTo");
            attributeElement.SetAttributeValue("v", _isChecked ? "true" : "false");
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeBoolean { IsChecked = _isChecked };
        }
    }
}
