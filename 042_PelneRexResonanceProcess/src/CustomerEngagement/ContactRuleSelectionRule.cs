/*
 * Wraps a user-chosen selection rule as a contact rule. GetFilter hands that rule back as is, and
 * validation only checks that one has been set.
 */
using System.Xml.Xsl;
using System.Collections.Generic;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class ContactRuleSelectionRule : ContactRuleBase
    {
        private SelectionRule _Filter;
        /// <summary>
        /// Property holding the filter to apply.
        /// </summary>
        [SerializorProperty("f", IsDynamic = true)]
        public SelectionRule Filter
        {
            get
            {
                return _Filter;
            }
            set
            {
                // Setting a different rule re-runs validation, so the missing-filter issue appears
                // or clears at once.
                if (_Filter != value)
                {
                    _Filter = value;
                    RaisePropertyChanged("Filter");
                    ValidationStateChanged();
                }
            }
        }

        #region ContactRuleBase Members

        /// <summary>
        /// Returns the stored rule itself, or null when none is set. The definition is ignored, and
        /// no criteria are built or copied.
        /// </summary>
        public override SelectionRule GetFilter(DataflowTemplateDefinition definition)
        {
            return _Filter;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // A missing filter is the only issue this class adds to the base list.
                if (_Filter == null)
                {
                    issues.Add(GetValidationMessage(ValidationIssue.PleaseConfigureTheContactRuleWithASelection()));
                }
                return issues;
            }
        }
        #endregion
    }
}
