/*
 * Defines a document-audience block that narrows records by one decision rule. Depending on
 * EvaluationMode, it either keeps the records the rule targets or excludes them, and new blocks
 * start in the keep mode. Changing Filter or EvaluationMode raises change notifications, including
 * one for the derived FilterDescription text, and a Filter change also re-triggers validation.
 * FilterDescription mentions a join when the rule's document definition differs from the
 * audience's offer-history definition. GetInstance creates the BlockDocFilterInstance that
 * performs the filtering at run time. ValidationIssues reports a missing rule, or one whose
 * DatabaseID differs from the offer-history definition's.
 */
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class BlockDocFilter : BlockDocumentBase
    {
        public BlockDocFilter()
        {
            // A new block keeps the records the rule targets until EvaluationMode is changed.
            this._evaluationMode = DecisionRuleEvaluation.RuleIsPassed;
    	}

        private DocumentDatabaseDecision _filter;
        [SerializorProperty("f", IsDynamic = true)]
        public DocumentDatabaseDecision Filter
        {
            get
            {
                return this._filter;
            }
            set
            {
                // This is a reference comparison, so assigning the same rule object again raises
                // no notifications and no revalidation.
                if (this._filter != value)
                {
                    this._filter = value;
                    this.RaisePropertyChanged("Filter");
                    // FilterDescription is computed from Filter, so it is announced as changed
                    // too.
                    this.RaisePropertyChanged(this, "FilterDescription");
                    // Validity depends on whether a rule is set and on its DatabaseID, as checked
                    // in ValidationIssues.
                    this.ValidationStateChanged();
                }
            }
        }

        DecisionRuleEvaluation _evaluationMode;
        [SerializorProperty("evMo")]
        public DecisionRuleEvaluation EvaluationMode
        {
            get { return _evaluationMode; }
            set
            {
                if (_evaluationMode == value)
                    return;

                _evaluationMode = value;

                RaisePropertyChanged("EvaluationMode");
                // The mode decides between the "retrieves" and "excludes" wording of
                // FilterDescription, so that text is refreshed too.
                RaisePropertyChanged(this, "FilterDescription");
            }
        }

        public string FilterDescription
        {
            get
            {
                // It returns null rather than text while the block has no process or no rule.
                if (Process == null)
                    return null;
                if (_filter == null) 
                    return null;

                // A join is described only when the rule has a document definition, the audience's
                // offer history has one too, and their IDs differ. For example, a rule on
                // definition 5 against an offer history on definition 3 gives "Joins to collection
                // ..."; equal IDs or any missing definition give the plain text.
                if (_filter.DocumentDefinition != null && (Audience as DocumentAudience).OfferHistoryDefinition != null && (Audience as DocumentAudience).OfferHistoryDefinition.DocumentDefinition != null && _filter.DocumentDefinition.ID != ((DocumentAudience)Audience).OfferHistoryDefinition.DocumentDefinition.ID)
                {
                    if (_evaluationMode == DecisionRuleEvaluation.RuleIsPassed)
                    {
                        return $"Joins to collection {_filter.DocumentDefinition.CollectionName} and retrieves records targeted by rule {_filter.Name}";
                    }
                    else
                    {
                        return $"Joins to collection {_filter.DocumentDefinition.CollectionName} and excludes records targeted by rule {_filter.Name}";
                    }
                }
                else
                {
                    if (_evaluationMode == DecisionRuleEvaluation.RuleIsPassed)
                    {
                        return $"Retrieves records targeted by rule {_filter.Name}";
                    }
                    else
                    {
                        return $"Excludes records targeted by rule {_filter.Name}";
                    }
                }
            }
        }

        public override void OnDataflowDefinitionChange()
        {
            // The description depends on the audience's offer-history definition, so it is
            // refreshed on every dataflow definition change before the base handling runs.
            RaisePropertyChanged(this, "FilterDescription");
            base.OnDataflowDefinitionChange();
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // The new name is compared with the backing field _Name, and only a real change
                // updates it and tells child blocks that their input changed.
                if (_Name != value)
                {
                    base.Name = value;
                    RaiseChildrenInputChangeEvent();
                }
            }
        }

        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            return new BlockDocFilterInstance(this, (DocumentAudienceInstance)processInstance);
        }

        public override bool SupportsMultipleOutputCreation()
        {
            // This block can create only a single output.
            return false;
        }

        public override string SubTypeName
        {
            get
            {
                return "Document filter block";
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // The base list is the starting point, and this block's own issues are appended to
                // it.
                List<string> issues = base.ValidationIssues;

                string blockname = this.Name;
                // Unnamed blocks are reported under the shared placeholder name so that each issue
                // still identifies a block.
                if (string.IsNullOrEmpty(this.Name))
                    blockname = PelneRex.Shared.Globalization.Shared.UnnamedBlock;

                if (this.Filter == null)
                {
                    issues.Add(ValidationIssue.NoDecisionRuleHasBeenConfigured(blockname));
                }
                else
                {
                    // A rule without a DatabaseID is not compared; otherwise its DatabaseID must
                    // equal that of the process's offer-history definition.
                    if (this.Filter.DatabaseID != null)
                    {
                        if (this.Filter.DatabaseID != (((DocumentAudience)this.Process).OfferHistoryDefinition).DatabaseID)
                        {
                            issues.Add(ValidationIssue.TheFilterRuleMustBelongToTheSameDatabaseAsOfferHistoryDefinition(blockname));
                        }
                    }
                }

                return issues;
            }
        }
    }
}
