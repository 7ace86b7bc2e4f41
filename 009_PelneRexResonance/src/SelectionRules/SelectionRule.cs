using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// A criteria list that selects at a resolution level: the rows of the resolution's table
    /// (one per resolution key) that match its criteria. Query generators count and sample it.
    /// </summary>
    [Serializable]
    public class SelectionRule : CriteriaList
    {
        private ResolutionLevel? _resolutionLevel;

        public SelectionRule()
        {
        }

        public SelectionRule(string name, ResolutionLevel resolutionLevel)
            : base(name, resolutionLevel?.DefaultTable!)
        {
            _resolutionLevel = resolutionLevel;
        }

        /// <summary>
        /// Adds the criterion "<paramref name="column"/> <paramref name="criterionOperator"/> <paramref name="value"/>"
        /// (the value a constant of the column's type) and returns its association.
        /// </summary>
        public CriterionAssociation AddColumnComparison(DatabaseColumn column, object? value, CriterionOperator criterionOperator)
        {
            return AddCriterion(new CriterionAttributeComparison(new AttributeColumn(column), new AttributeConstant(value, column.DataType), criterionOperator));
        }

        /// <summary>As below; with <paramref name="keepID"/> the rule also takes the decision's ID (it stands for the decision).</summary>
        public SelectionRule(IDatabaseRule decision, bool keepID)
            : this(decision)
        {
            if (keepID)
            {
                ID = decision.ID;
            }
        }

        /// <summary>
        /// A rule holding a copy of a decision's selection rule (its name, resolution level and
        /// criteria); empty when the decision gives no selection rule.
        /// </summary>
        public SelectionRule(IDatabaseRule decision)
        {
            var source = decision.GetSelectionRule();
            Name = decision.Name;
            if (source != null)
            {
                ResolutionLevel = source.ResolutionLevel;
                Tag = source.Tag;
                foreach (CriterionAssociation association in source)
                {
                    Add(association.Copy());
                }
            }
        }

        [SerializorProperty("rl")]
        public ResolutionLevel ResolutionLevel
        {
            get { return _resolutionLevel!; }
            set
            {
                if (ReferenceEquals(_resolutionLevel, value))
                {
                    return;
                }
                _resolutionLevel = value;
                RaisePropertyChanged("ResolutionLevel");
                if (value?.DefaultTable != null)
                {
                    DatabaseTable = value.DefaultTable;
                }
            }
        }

        private bool _overrideResolutionLevel;

        /// <summary>Whether the user has chosen the rule's resolution level (rather than the designer's default).</summary>
        [SerializorProperty("orl")]
        public bool OverrideResolutionLevel
        {
            get { return _overrideResolutionLevel; }
            set
            {
                if (_overrideResolutionLevel == value)
                {
                    return;
                }
                _overrideResolutionLevel = value;
                RaisePropertyChanged("OverrideResolutionLevel");
            }
        }

        /// <summary>Selects at another resolution level (its table becomes the rule's table).</summary>
        public void ChangeResolution(ResolutionLevel resolutionLevel)
        {
            ResolutionLevel = resolutionLevel;
        }

        /// <summary>The table of the rule's resolution level.</summary>
        public override DatabaseTable DatabaseTable
        {
            get { return base.DatabaseTable ?? _resolutionLevel?.DefaultTable!; }
            set { base.DatabaseTable = value; }
        }

        public override SelectionRule GetSelectionRule() => this;

        /// <summary>
        /// The rule's own persistance state; when that is Unchanged, Edited if a selection rule it depends on
        /// (a linked rule, found through the rule's dynamic dependants) has unsaved changes. Used by the client to
        /// ask whether a rule shown in a widget has anything to save.
        /// </summary>
        public ePersistanceState CombinedPersistanceState
        {
            get
            {
                if (PersistanceState != ePersistanceState.Unchanged)
                {
                    return PersistanceState;
                }
                var dependants = new List<DynamicDependendObject>();
                GetDynamicDependantObjects(dependants, true, false);
                foreach (DynamicDependendObject dependant in dependants)
                {
                    if (!ReferenceEquals(dependant.SerializorObject, this)
                        && dependant.SerializorObject is SelectionRule rule
                        && rule.PersistanceState != ePersistanceState.Unchanged)
                    {
                        return ePersistanceState.Edited;
                    }
                }
                return ePersistanceState.Unchanged;
            }
        }

        /// <summary>Every table that the rule's criteria read, its own table first.</summary>
        public DatabaseTableCollection GetReferencedTables()
        {
            var tables = new DatabaseTableCollection();
            BuildTableCollection(tables);
            return tables;
        }

        public override ICriterion Copy(bool maintainIDs)
        {
            var copy = new SelectionRule(Name, _resolutionLevel!) { Tag = Tag };
            foreach (CriterionAssociation association in this)
            {
                copy.Add(association.Copy());
            }
            if (maintainIDs)
            {
                copy.ID = ID;
            }
            return copy;
        }

        public override string ToString() => Name;

        /// <summary>
        /// Names every "in list" criterion of <paramref name="criteria"/> (nested lists included)
        /// in full: its attribute and all its values, "Region in (North, South)", so a report or
        /// log that shows criterion names shows what each list holds.
        /// </summary>
        public static void ApplyFullDisplayNameToCriterionAttributeInList(CriteriaList? criteria)
        {
            if (criteria == null)
            {
                return;
            }
            foreach (CriterionAssociation association in criteria)
            {
                if (association.Criterion is CriteriaList nested)
                {
                    ApplyFullDisplayNameToCriterionAttributeInList(nested);
                }
                else if (association.Criterion is CriterionAttributeInList inList)
                {
                    var values = inList.ConstantList.Select(c => c.Value == null ? "NULL" : c.GetDisplayValue(string.Empty));
                    inList.Name = (inList.Attribute?.Name ?? string.Empty) + " in (" + string.Join(", ", values) + ")";
                }
            }
        }
    }
}
