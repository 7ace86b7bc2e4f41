/*
 * Wraps a decision rule so it can sit among a parent rule's items, either as a group or as an
 * embedded rule tested for pass or fail. Cache XML, cloning, the scorecard and engagement-group
 * lists, and the meta items all pass through to the wrapped rule. Each of these tolerates a
 * missing rule.
 */
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// A decision rule used as an item of another rule. A group (IsGroup) is a nested part of the
    /// parent and is cached as a nested "Rule" element; any other association embeds a rule of its
    /// own, cached as &lt;Embedded op="RuleIsPassed|RuleIsNotPassed"&gt; around that rule, so that the
    /// parent passes when the embedded rule passes (or, with RuleIsNotPassed, when it fails).
    /// </summary>
    [Serializable]
    public class DecisionRuleAssociation : SerializationCollectionItem, IDecisionItem
    {
        private IDecisionRule? _decisionRule;
        private DecisionRuleEvaluation _evaluationMode = DecisionRuleEvaluation.RuleIsPassed;
        private bool _isGroup;

        [SerializorProperty("rule")]
        public IDecisionRule DecisionRule
        {
            // This can return null while no rule has been set, despite the non-nullable type; the
            // members below check for that with ?.
            get { return _decisionRule!; }
            set
            {
                _decisionRule = value;
                RaisePropertyChanged("DecisionRule");
            }
        }

        [SerializorProperty("op")]
        public DecisionRuleEvaluation EvaluationMode
        {
            get { return _evaluationMode; }
            set
            {
                if (_evaluationMode == value)
                {
                    return;
                }
                _evaluationMode = value;
                RaisePropertyChanged("EvaluationMode");
            }
        }

        [SerializorProperty("grp")]
        public bool IsGroup
        {
            get { return _isGroup; }
            set
            {
                if (_isGroup == value)
                {
                    return;
                }
                _isGroup = value;
                RaisePropertyChanged("IsGroup");
            }
        }

        public IDecisionRule ParentRule { get; set; } = null!;

        /// <summary>
        /// AddCustomCachXML still appends the usual GetCacheXML output under the given rule
        /// element, and the parentRule argument is not used.
        /// </summary>
        public bool HasCustomCacheXML => false;

        public void AddCustomCachXML(IDecisionRule parentRule, XElement ruleElem)
        {
            ruleElem.Add(GetCacheXML());
        }

        public XElement GetCacheXML()
        {
            // With no rule, an empty Rule element stands in, so the output always contains a rule
            // element.
            XElement elemRule = DecisionRule?.GetCacheXML() ?? new XElement("Rule");
            if (IsGroup)
            {
                return elemRule;
            }
            // Example: a non-group association with RuleIsNotPassed wraps the rule's element in
            // Embedded with op="RuleIsNotPassed". A group returns the bare element and ignores
            // EvaluationMode.
            return new XElement("Embedded", new XAttribute("op", EvaluationMode.ToString()), elemRule);
        }

        public IDecisionItem Clone()
        {
            // The rule is deep-cloned through its own Clone. ParentRule is not copied and stays
            // unset on the copy until a caller sets it.
            return new DecisionRuleAssociation
            {
                Name = Name,
                DecisionRule = DecisionRule?.Clone()!,
                EvaluationMode = EvaluationMode,
                IsGroup = IsGroup
            };
        }

        public void BuildScorecardList(ref List<DecisionScorecard> scorecards)
        {
            // The list is an accumulator passed down the rule tree: the wrapped rule adds its
            // items, and a missing rule adds nothing.
            DecisionRule?.BuildScorecardList(ref scorecards);
        }

        public void BuildEngagementGroupList(ref List<Guid> engagementGroupIDs)
        {
            DecisionRule?.BuildEngagementGroupList(ref engagementGroupIDs);
        }

        public void BuildEngagementGroupFileList(ref List<Guid> fileIDs)
        {
            DecisionRule?.BuildEngagementGroupFileList(ref fileIDs);
        }

        public override Type GetParentCollectionType() => typeof(DecisionRuleBase);

        /// <summary>
        /// Only the exact rule instance counts as a dependency, compared by reference.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj) => ReferenceEquals(_decisionRule, depObj);

        public ParameterList<IParameter> RuleMetaItems => DecisionRule?.RuleMetaItems ?? new ParameterList<IParameter>();
    }
}
