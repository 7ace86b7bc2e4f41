/*
 * Gathers the meta items (placeholders) of a selection rule and the test-time overrides stored on
 * that rule, for rule testing. BaseMetaItems rebuilds its list from the rule on every read.
 * MetaItemsOverrides makes sure the rule holds a MetaItems override collection and returns it.
 * ApplyOverrides can switch to another rule and merges the overrides into freshly built base
 * items. ValidationIssues combines a copy of the base items with the overrides and reports
 * required placeholders that have no value.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Metadata
{
    public class SelectionRuleParameters : SerializorBase, ITestRuleMetaitems
    {
        #region Constructors

        private IDatabaseRule _selectionRule;
        /// <summary>
        /// One instance that BaseMetaItems clears and refills, so a list obtained earlier changes
        /// whenever the property is read again.
        /// </summary>
        private MetaItems _baseItems;

        public SelectionRuleParameters()
            : base()
        {
            _baseItems = MetaItems.CreateDetached();
        }

        public SelectionRuleParameters(IDatabaseRule rule)
            : base()
        {
            _selectionRule = rule;
            _baseItems = MetaItems.CreateDetached(true);
        }

        public MetaItems BaseMetaItems
        {
            // Keeps only IMetaItem entries and skips MetaItemWorkflowStartTime items; with no rule
            // the result is empty.
            get
            {
                _baseItems.Clear();
                if (_selectionRule != null)
                {
                    foreach (var parameter in _selectionRule.RuleMetaItems)
                    {
                        if (parameter is IMetaItem && !(parameter is MetaItemWorkflowStartTime))
                        {
                            _baseItems.Add(parameter as IMetaItem);
                        }
                    }
                }
                return _baseItems;
            }
        }

        public MetaItems MetaItemsOverrides
        {
            get
            {
                // Without a rule, each read returns a new, unattached collection, so changes made
                // to it are not kept.
                if (_selectionRule == null)
                {
                    return new MetaItems() { MatchOverridesOnID = true };
                }
                // Replaces a missing override collection, or one of another type, with an empty
                // MetaItems that matches overrides on ID, so the cast below succeeds.
                if (_selectionRule.RuleTestMetadataOverrides == null || !(_selectionRule.RuleTestMetadataOverrides is MetaItems))
                {
                    _selectionRule.SilentSetRuleTestMetaOverrides(new MetaItems() { MatchOverridesOnID = true });
                }
                return (MetaItems)_selectionRule.RuleTestMetadataOverrides;
            }
        }

        public void ApplyOverrides(IDatabaseRule ruleoverride)
        {
            try
            {
                // A null argument keeps the current rule rather than clearing it.
                if (ruleoverride != null)
                {
                    _selectionRule = ruleoverride;
                }
                _baseItems = MetaItems.CreateDetached(true);
                // Reading BaseMetaItems refills the new collection from the rule before the
                // overrides are merged into it.
                BaseMetaItems.UpdateExistingMetaWithOverrides(MetaItemsOverrides);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                try
                {
                    var baseResult = base.ValidationIssues;

                    MetaItems allParams;
                    // Works on Copy() rather than the shared _baseItems, whose contents change on
                    // every BaseMetaItems read.
                    allParams = BaseMetaItems.Copy();
                    if (!allParams.Any())
                    {
                        return baseResult;
                    }

                    MetaItems overrides;
                    overrides = this.MetaItemsOverrides;
                    if (overrides != null && overrides.Any())
                    {
                        allParams = allParams.AddOverrides(overrides);
                    }
                    foreach (IMetaItem parameter in allParams)
                    {
                        // A required item fails when its value is a whitespace string or null. For
                        // example, "  " or null is reported, while a non-string value such as 0
                        // passes.
                        if (parameter.IsRequired && parameter.Value is String && String.IsNullOrWhiteSpace((String)parameter.Value))
                        {
                            baseResult.Add(ValidationIssue.TestPlaceholderMustBeProvidedWithAValueWithFormat(parameter.Name));
                        }
                        else if (parameter.IsRequired && parameter.Value == null)
                        {
                            baseResult.Add(ValidationIssue.TestPlaceholderMustBeProvidedWithAValueWithFormat(parameter.Name));
                        }
                    }
                    return baseResult;
                }
                catch (Exception)
                {
                    // don't let errors prevent us from showing test parameters.
                    return new List<String>();
                }
            }
        }

        #endregion Constructors
    }
}
