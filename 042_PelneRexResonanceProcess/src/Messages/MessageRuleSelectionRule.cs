/*
 * Wraps either a decision rule or a database selection rule as one step of a list or waterfall,
 * and turns it into whichever filter form the caller asks for. GetInboundFilter yields a decision
 * rule in every case: it passes decision rules through, or places a database selection inside an
 * attribute decision. GetOutboundFilter yields a SQL selection only for SQL database rules and
 * null otherwise. The Selection setter keeps this object subscribed to the current rule's OnSave,
 * so saving the rule re-runs validation here, and DecisionRule is a second serialized key that
 * only writes into the same field.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// A decision or selection rule for a list or waterfall.
    /// </summary>
    public class MessageRuleSelectionRule : MessageRuleBase
    {
        private IRule _selection;

        /// <summary>
        /// A dynamic decision or selection rule for the list or waterfall.
        /// </summary>
        [SerializorProperty("sr", IsDynamic = true, Order = 1)]
        public IRule Selection
        {
            get
            {
                return _selection;
            }
            set
            {
                // The old rule is unhooked before it is replaced, so saves of a rule no longer
                // held here stop re-validating this message rule; assigning the same instance
                // returns early, which avoids a double subscription.
                if (_selection == value)
                {
                    return;
                }

                if (_selection != null)
                {
                    _selection.OnSave -= _Decision_OnSave;
                }

                _selection = value;

                if (_selection != null)
                {
                    _selection.OnSave += _Decision_OnSave;
                }

                this.RaisePropertyChanged("Selection");

                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// [BACKWARDS COMPAT ONLY] 
        /// </summary>
        [SerializorProperty("dr", IsDynamic = true, Order = 2)]
        public IDecisionRule DecisionRule
        {
            // Reads as null in every case, so this key never supplies a value of its own.
            get
            {
                return null;
            }
            set
            {
                // A null value is ignored, so it cannot clear a rule already held in the shared
                // field; a non-null value is stored and subscribed as Selection would do.
                if (value == null) return;
                if (_selection == value)
                {
                    return;
                }

                if (_selection != null)
                {
                    _selection.OnSave -= _Decision_OnSave;
                }

                _selection = value;

                Selection.OnSave += _Decision_OnSave;
            }
        }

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
                // The copy shares the same rule instance rather than a clone, and its own setter
                // subscribes it to that rule's OnSave, so both message rules re-validate when the
                // rule is saved.
                var copy = new MessageRuleSelectionRule
                {
                    Selection = _selection
                };

                this.SetCopyBaseProperties(copy);

                return copy;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                // HandleException is called first, then the bare throw rethrows the same exception
                // with its original stack trace.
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
            // A null selection counts as outbound; once a rule is set, only a database rule whose
            // IsSQLRule is true qualifies, so a decision rule that is not a database rule makes
            // this false.
            get 
            {
                if (_selection != null)
                {
                    var db = _selection as IDatabaseRule;
                    return db != null && db.IsSQLRule;
                }
                return true;
            }
        }

        /// <summary>
        /// Get the type name of this rule.
        /// </summary>
        public override string TypeName
        {
            get { return "Selection Rule"; }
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
            // Non-database and non-SQL rules yield null here, the same cases for which
            // IsOutboundRule is false when a rule is set.
            var db = _selection as IDatabaseRule;
            if (db == null || db.IsSQLRule == false)
            {
                return null;
            }

            // For Exclude, the rule's selection is nested as a criterion of a new unnamed
            // SelectionRule at the requested resolution level, and that criterion is marked
            // Exclude.
            if (this.IncludeExclude == InclusionRule.Exclude)
            {
                var newRule = new SelectionRule("", resolutionLevel);
                newRule.AddCriteria(db.GetSelectionRule()).InclusionRule = InclusionRule.Exclude;
                return newRule;
            }

            return db.GetSelectionRule();
        }

        /// <summary>
        /// Return the generated distinct rule object for inbound rules.
        /// </summary>
        /// <param name="opsContext">The operational database context.</param>
        /// <param name="parentListDetails">The details of the list or waterfall being analysed.</param>
        /// <returns></returns>
        public override IDecisionRule GetInboundFilter(ClientOpsContext opsContext, MessageList parentListDetails)
        {
            // Decision rules pass through directly, or, for Exclude, are wrapped in a
            // CustomDecisionRule that evaluates as passed when the wrapped rule is not passed.
            if (_selection is IDecisionRule)
            {
                if (this.IncludeExclude == SelectionRules.InclusionRule.Exclude)
                {
                    var customDecision = new CustomDecisionRule();
                    customDecision.DecisionItems.Add(new DecisionRuleAssociation()
                    {
                        DecisionRule = _selection as IDecisionRule,
                        EvaluationMode = DecisionRuleEvaluation.RuleIsNotPassed
                    });
                    return customDecision;
                }

                return _selection as IDecisionRule;
            }
            else
            {
                // Any other selection is cast to a database rule, and its SQL selection goes into
                // an attribute decision inside an orchestration rule; IsSelectedByRule is true for
                // Include and false otherwise. With no selection, the orchestration rule is
                // returned with no items.
                var compoundDecision = new Interactions.OrchestrationDecisionRule();
                if (_selection != null)
                {
                    var attrDecision = new DecisionAttributeSelectionRule()
                    {
                        ParameterID = new Guid("D0BCFD3A-2F5B-4CEE-B3D6-A34501F4C7E7"),
                        Selection = (_selection as IDatabaseRule).GetSelectionRule(),
                        IsSelectedByRule = this.IncludeExclude == SelectionRules.InclusionRule.Include ? true : false
                    };
                    compoundDecision.DecisionItems.Add(attrDecision);
                }

                return compoundDecision;
            }
        }

        /// <summary>
        /// Issues with how the rule has been configured.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // Each issue is prefixed with the rule name. An empty name falls back to the
                // parent's name plus the localized rule suffix, or to the unnamed label. Names
                // over 30 characters are cut, so a 35-character name becomes its first 30
                // characters followed by "...".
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

                if (_selection == null)
                {
                    issues.Add("[" + ruleName + "] Please configure the rule");
                }
                else if (Parent != null && Parent is MessageOutbound)
                {
                    // Under an outbound message, the rule must pass IsOutboundRule, so any non-SQL
                    // rule is reported. Under other parents, only a DocumentDatabaseDecision has
                    // its validity checked, and other rule types add no issue here.
                    if (this.IsOutboundRule == false)
                    {
                        issues.Add("[" + ruleName + "] Only standard and basic selection rules may be used with outbound message lists");
                    }
                }
                else
                {
                    var document = _selection as DocumentDatabaseDecision;
                    if (document != null && document.IsValid == false)
                    {
                        issues.Add("[" + ruleName + "] The selected rule is not valid");
                    }
                }

                return issues;
            }
        }
    }
}
