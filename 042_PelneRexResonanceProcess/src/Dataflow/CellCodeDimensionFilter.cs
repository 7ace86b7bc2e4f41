/*
 * Exposes a database filter as a yes/no cell code dimension. Once a filter is set,
 * SetAvailableValues gives "Yes"/"Y" and "No"/"N". GetAttribute turns the filter into either a
 * constant "Y" attribute or a flag attribute built from its selection rule, depending on whether
 * it is a SQL rule and which database it targets. Parameters add the filter's rule meta items, and
 * validation flags filters whose source database is anonymous.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Dimension which represents a database filter.
    /// </summary>
    public class CellCodeDimensionFilter : CellCodeDimensionBase
    {
        public CellCodeDimensionFilter()
        {
            // _filter is still null here, so the available values list is created empty.
            SetAvailableValues();
        }

        public CellCodeDimensionFilter(IDatabaseRule filter)
        {
            Filter = filter;
            Name = filter.Name;
        }

        private IDatabaseRule _filter = null;
        [SerializorProperty("filter", IsDynamic = true)]
        public IDatabaseRule Filter
        {
            get { return _filter; }
            set
            {
                if (_filter == value)
                {
                    return;
                }
                _filter = value;
                RaisePropertyChanged("Filter");
            }
        }

        public override bool CanAddCustomSelectedValues { get { return false; } }

        public override bool AreAvailableValuesPopulated { get { return true; } }

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                var list = base.Parameters;
                if (_filter != null)
                {
                    list.AddRange(_filter.RuleMetaItems, true);
                }
                return list;
            }
        }

        public override IAttribute GetAttribute()
        {
            if (Filter == null)
            {
                return null;
            }
            else if (Filter == null || !Filter.IsSQLRule)
            {
                // A non-SQL filter becomes a constant named after the filter with value "Y", the
                // same code SetAvailableValues uses for "Yes".
                return new AttributeConstant(
                    Filter.Name,
                    "Y");
            }
            else
            {
                var selectionRule = Filter.GetSelectionRule();
                // Requires ParentTemplate and its OutputDataflowDefinition. If the rule names a
                // database that differs from the output's, for example rule database 3 and output
                // database 5, the rule is flagged as-is. Otherwise it is wrapped in a new rule
                // named after the filter at the output's resolution level.
                if (selectionRule.DatabaseID != null && ParentTemplate.OutputDataflowDefinition.DatabaseID !=  selectionRule.DatabaseID.Value)
                {
                    return new AttributeFlag(selectionRule);
                }
                SelectionRule rule = new SelectionRule(Filter.Name, ParentTemplate.OutputDataflowDefinition.ResolutionLevel);
                rule.AddCriteria(selectionRule);
                return new AttributeFlag(rule);
            }
        }

        public override void SetAvailableValues()
        {
            _AvailableValues = new List<AttributeConstant>();
            if (_filter != null)
            {
                _AvailableValues.Add(new AttributeConstant("Yes", "Y"));
                _AvailableValues.Add(new AttributeConstant("No", "N"));
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                // Each link is null-checked, so a filter without a source database adds no issue.
                if (_filter != null &&
                    _filter.SourceDatabase != null &&
                    _filter.SourceDatabase.IsAnonymous)
                {
                    issues.Add(global::PelneRex.Shared.Validation.ValidationIssue.FilterIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat(_filter.Name));
                }
                return issues;
            }
        }
    }
}
