using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// 'Y' when a row meets a rule and 'N' when it doesn't. The generator writes it
    /// (<see cref="IQueryGenerator.GetAttributeFlagTempTableCreationStrings"/>) as an inline CASE, or
    /// as an outer join to the keys the rule selects when the rule needs joins.
    /// </summary>
    [Serializable]
    public class AttributeFlag : AttributeBase
    {
        public AttributeFlag()
        {
            DataType = ColumnDataType.String;
            Length = 1;
        }

        public AttributeFlag(IDatabaseRule rule)
            : this(rule.Name, rule)
        {
        }

        public AttributeFlag(string name, IDatabaseRule rule)
            : base(name, rule.IsSQLRule ? rule.GetSelectionRule().DatabaseTable : null, ColumnDataType.String)
        {
            FlagRule = rule;
            Length = 1;
        }

        [SerializorProperty("fr")]
        public IDatabaseRule FlagRule { get; set; } = null!;

        /// <summary>True to evaluate the flag at its rule's own resolution rather than the caller's.</summary>
        [SerializorProperty("uar")]
        public bool UseAttributeResolution { get; set; }

        /// <summary>The key the rule's keys are matched on, in place of the resolution key.</summary>
        public DatabaseColumn? TreatAsSubQueryKey { get; set; }

        public ITableJoin? TableJoinOverride { get; set; }

        public override bool IsTempTableCreationRequired => true;

        public override List<SelectionRule> EmbeddedRules
        {
            get
            {
                var rules = new List<SelectionRule>();
                if (FlagRule?.IsSQLRule == true)
                {
                    rules.Add(FlagRule.GetSelectionRule());
                }
                return rules;
            }
        }

        public override void GetTempTableCreationStrings(string parentAlias, string tempTableAlias, IQueryGenerator queryGenerator, ResolutionLevel parentResolution, bool isInQueryFunction, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter, out string selectSyntax, out string fromSyntax)
        {
            queryGenerator.GetAttributeFlagTempTableCreationStrings(this, parentAlias, tempTableAlias, parentResolution, isInQueryFunction, preSamplerQueries, tidyUpQueries, tempTableFilter!, out selectSyntax, out fromSyntax);
        }

        /// <summary>
        /// The flag's expression at <paramref name="alias"/>: the inline form of the generator's syntax. A flag
        /// whose rule needs joins has no inline form and must be added to a query as a temp table attribute.
        /// </summary>
        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            ResolutionLevel resolution = FlagRule.GetSelectionRule().ResolutionLevel;
            queryGenerator.GetAttributeFlagTempTableCreationStrings(this, alias, queryGenerator.GetNextAlias(), resolution, false, preSamplerQueries, tidyUpQueries, tempTableFilter!, out string selectSyntax, out string fromSyntax);
            if (!string.IsNullOrEmpty(fromSyntax))
            {
                throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("AttributeFlag.DatabaseName (a flag whose rule needs joins)");
            }
            return selectSyntax;
        }
    }
}
