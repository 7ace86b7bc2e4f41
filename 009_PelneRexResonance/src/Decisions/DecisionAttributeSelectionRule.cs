using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A condition on a selection rule's result for the contact: passes when the contact is
    /// selected by the rule (IsSelectedByRule) or, the other way round, when it is not. The
    /// realtime server reads it as &lt;Attr t="SelectionRule" pID="rule id" op="RuleIsPassed|RuleIsNotPassed"&gt;
    /// with one &lt;Key n="..."/&gt; for the key field the rule's resolution level is resolved on; it
    /// has the rule run for the visitor (by that key) and tests the stored result.
    /// </summary>
    [Serializable]
    public class DecisionAttributeSelectionRule : DecisionAttributeBase
    {
        private SelectionRule _selection = null;
        private bool _isSelectedByRule = true;

        public override FactoryItemType ItemType => FactoryItemType.SelectionRule;

        [SerializorProperty("sel", IsDynamic = true)]
        public SelectionRule Selection
        {
            get { return _selection; }
            set
            {
                _selection = value;
                RaisePropertyChanged("Selection");
                RaiseCriterionDescriptionChange();
            }
        }

        /// <summary>True: the contact must be selected by the rule; false: must not be.</summary>
        [SerializorProperty("iSBR")]
        public bool IsSelectedByRule
        {
            get { return _isSelectedByRule; }
            set
            {
                if (_isSelectedByRule == value)
                {
                    return;
                }
                _isSelectedByRule = value;
                RaisePropertyChanged("IsSelectedByRule");
                RaiseCriterionDescriptionChange();
            }
        }

        public override string CriterionDescription =>
            (_isSelectedByRule ? "Is selected by " : "Is not selected by ") + (_selection?.Name ?? Name);

        protected override void AddCacheXML(XElement attributeElement)
        {
            if (_selection != null)
            {
                attributeElement.SetAttributeValue("pID", _selection.ID);
                attributeElement.SetAttributeValue("p", _selection.Name ?? string.Empty);
                string keyName = _selection.ResolutionLevel?.ResolutionKey?.ColumnName;
                if (!string.IsNullOrEmpty(keyName))
                {
                    attributeElement.Add(new XElement("Key", new XAttribute("n", keyName)));
                }
            }
            attributeElement.SetAttributeValue("op", _isSelectedByRule ? DecisionRuleEvaluation.RuleIsPassed.ToString() : DecisionRuleEvaluation.RuleIsNotPassed.ToString());
        }

        protected override IDecisionAttribute CreateClone()
        {
            return new DecisionAttributeSelectionRule { Selection = _selection, IsSelectedByRule = _isSelectedByRule };
        }
    }
}
