using System;
using System.Collections.Generic;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// A decision rule for a list or waterfall.
    /// </summary>
    public class MessageRuleRealtimeDecision : MessageRuleBase
    {
        /// <summary>
        /// Holds the decision rule this message rule wraps. The setter keeps exactly one OnSave
        /// subscription on whichever rule is current.
        /// </summary>
        private IDecisionRule _decision;

        /// <summary>
        /// A dynamic decision rule for the list or waterfall.
        /// </summary>
        [SerializorProperty("dr", IsDynamic = true)]
        public IDecisionRule DecisionRule
        {
            get
            {
                return _decision;
            }
            set
            {
                // Assigning the same instance again returns early, so the handler is never
                // attached twice and no change is raised.
                if (_decision == value)
                {
                    return;
                }

                if (_decision != null)
                {
                    // Detach from the old rule before replacing it. Otherwise saving the old rule
                    // would still refresh this message rule's validation.
                    _decision.OnSave -= _Decision_OnSave;
                }

                _decision = value;

                this.RaisePropertyChanged("DecisionRule");

                if (_decision != null)
                {
                    _decision.OnSave += _Decision_OnSave;
                }

                // Runs after the new rule is attached. Validation then reflects the new rule, or a
                // null rule, straight away.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Saving the decision rule can change its IsValid result, so validation is refreshed
        /// whenever it is saved.
        /// </summary>
        void _Decision_OnSave(object sender, EventArgs e)
        {
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Make a copy of this message rule.
        /// </summary>
        /// <returns></returns>
        public override IMessageRule Copy()
        {
            try
            {
                // The copy shares the same decision rule instance rather than a clone. Both rules
                // therefore subscribe to its OnSave.
                var copy = new MessageRuleRealtimeDecision
                {
                    DecisionRule = _decision
                };

                this.SetCopyBaseProperties(copy);

                return copy;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Is this an inbound rule?
        /// </summary>
        public override bool IsInboundRule
        {
            get { return true; }
        }

        /// <summary>
        /// Is this an outbound rule?
        /// </summary>
        public override bool IsOutboundRule
        {
            get { return false; }
        }

        /// <summary>
        /// Get the type name of this rule.
        /// </summary>
        public override string TypeName
        {
            get { return "Realtime Decision"; }
        }

        /// <summary>
        /// Return the generated distinct rule object for inbound rules.
        /// </summary>
        /// <param name="opsContext">The operational database context.</param>
        /// <param name="parentListDetails">The details of the list or waterfall that contains this message.</param>
        /// <returns></returns>
        public override IDecisionRule GetInboundFilter(ClientOpsContext opsContext, MessageList parentListDetails)
        {
            // Exclusion is expressed by wrapping the decision in a custom rule that passes only
            // when the decision is false.
            if (this.IncludeExclude == SelectionRules.InclusionRule.Exclude)
            {
                var customDecision = new CustomDecisionRule();
                customDecision.DecisionItems.Add(new DecisionRuleAssociation()
                {
                    DecisionRule = _decision,
                    EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                });
                return customDecision;
            }

            // For inclusion the decision rule itself is returned, and it may be null.
            return _decision;
        }

        /// <summary>
        /// Return the generated distinct rule object for outbound rules.
        /// </summary>
        /// <param name="clusterConnection">The connection to the indexed database.</param>
        /// <param name="opsConnection">The connection to the opreational database.</param>
        /// <param name="queryGenerator">The query generator in use.</param>
        /// <param name="resolutionLevel">The level at which this rule is being asked to be converted.</param>
        /// <returns></returns>
        public override SelectionRules.SelectionRule GetOutboundFilter(string clusterConnection, string opsConnection, IQueryGenerator queryGenerator, ResolutionLevel resolutionLevel, DataflowTemplateDefinition dataflowDefinition,
            bool isSandbox)
        {
            // A realtime decision never yields an outbound filter, which matches IsOutboundRule
            // being false.
            return null;
        }

        /// <summary>
        /// Issues with how the rule has been configured.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // Builds a display name for messages. It falls back to the parent name plus a
                // suffix, or an unnamed label. Names over 30 characters keep their first 30 plus
                // "...", so a 40-character name shows as 33 characters.
                string ruleName = _Name;
                if (string.IsNullOrEmpty(_Name))
                {
                    if (Parent != null && !string.IsNullOrEmpty(Parent.Name))
                    {
                        ruleName = Parent.Name + PelneRex.Shared.Globalization.Shared.Rule;
                    }
                    else
                    {
                        ruleName = PelneRex.Shared.Globalization.Shared.UnnamedRule;
                    }
                }
                else if (_Name.Length > 30)
                {
                    ruleName = ruleName.Substring(0, 30) + "...";
                }

                // A missing decision and an invalid decision are reported separately, and only one
                // of the two is added.
                if (_decision == null)
                {
                    issues.Add(ValidationIssue.PleaseConfigureTheRuleWithARealtimeDecision(ruleName));
                }
                else if (!_decision.IsValid)
                {
                    issues.Add(ValidationIssue.TheSpecifiedRealtimeDecisionIsNotValid(ruleName));
                }

                return issues;
            }
        }
    }
}
