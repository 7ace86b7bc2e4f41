using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// An aggregate (count, sum, min, max, average or a custom expression) over the rows of
    /// <see cref="TableToAggregate"/> that share the value of <see cref="AggregateByKey"/>, seen
    /// from <see cref="AttributeBase.DatabaseTable"/>. The generator writes it as a sub query
    /// (<see cref="IQueryGenerator.TranslateAggregate"/>), optionally filtered by <see cref="Filter"/>.
    /// </summary>
    [Serializable]
    public class AttributeAggregate : AttributeBase
    {
        public enum AggregateFunction
        {
            Count,
            Sum,
            Minimum,
            Maximum,
            Average,
            Custom,
            /// <summary>The count widget's words for Minimum and Maximum.</summary>
            Min = Minimum,
            Max = Maximum,
        }

        private AggregateFunction _function = AggregateFunction.Count;

        public AttributeAggregate()
        {
            DataType = ColumnDataType.Integer;
        }

        /// <summary>
        /// An aggregate seen from <paramref name="table"/> over <paramref name="tableToAggregate"/>,
        /// grouped by the column of that name in <paramref name="table"/>.
        /// </summary>
        public AttributeAggregate(DatabaseTable table, string name, DatabaseTable tableToAggregate, string aggregateByKeyColumnName)
            : base(name, table, ColumnDataType.Integer)
        {
            TableToAggregate = tableToAggregate;
            DatabaseColumn? keyColumn = table.GetColumn(aggregateByKeyColumnName) ?? table.AddColumn(aggregateByKeyColumnName, ColumnDataType.String, 0);
            AggregateByKey = new AttributeColumn(keyColumn);
        }

        /// <summary>The same, grouped by the column of the database key (a resolution level's key).</summary>
        public AttributeAggregate(DatabaseTable table, string name, DatabaseTable tableToAggregate, DatabaseKey? aggregateByKey)
            : this(table, name, tableToAggregate, aggregateByKey?.DatabaseColumnName ?? string.Empty)
        {
        }

        [SerializorProperty("f")]
        public AggregateFunction Function
        {
            get { return _function; }
            set
            {
                _function = value;
                DataType = value == AggregateFunction.Count ? ColumnDataType.Integer : FunctionColumn?.DataType ?? DataType;
                RaisePropertyChanged("Function");
            }
        }

        /// <summary>The column that Sum, Minimum, Maximum and Average work on.</summary>
        [SerializorProperty("fc")]
        public DatabaseColumn FunctionColumn { get; set; } = null!;

        /// <summary>The expression of a Custom aggregate; "{alias}" stands for the aggregated table's alias.</summary>
        [SerializorProperty("cf")]
        public string? CustomFunction { get; set; }

        [SerializorProperty("tta")]
        public DatabaseTable TableToAggregate { get; set; } = null!;

        /// <summary>The attribute whose value groups the aggregated rows.</summary>
        [SerializorProperty("abk")]
        public IAttribute AggregateByKey { get; set; } = null!;

        /// <summary>A rule that limits the rows aggregated.</summary>
        [SerializorProperty("flt")]
        public IDatabaseRule? Filter { get; set; }

        /// <summary>Set by the generator when the aggregate was written to a temp table: the name to select it by.</summary>
        public string? RuntimeDatabaseName { get; set; }

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            if (!string.IsNullOrEmpty(RuntimeDatabaseName))
            {
                return RuntimeDatabaseName!;
            }
            return queryGenerator.TranslateAggregate(this, alias, false, false, out _);
        }

        public override bool HasMultipleTableReferences => true;

        public override bool IsNumeric => _function != AggregateFunction.Custom || base.IsNumeric;

        public override List<SelectionRule> EmbeddedRules
        {
            get
            {
                var rules = new List<SelectionRule>();
                if (Filter?.IsSQLRule == true)
                {
                    rules.Add(Filter.GetSelectionRule());
                }
                return rules;
            }
        }

        public override List<AttributeAggregate> GetEmbeddedAggregateAttributes(DatabaseTable table) => new List<AttributeAggregate> { this };
    }
}
