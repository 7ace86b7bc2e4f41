using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// "A row of <see cref="AttributeTable"/> has a match in <see cref="ExistsInTable"/>" through the
    /// catalogued join between the two; it is tested by a <see cref="SelectionRules.Criterion.CriterionExists"/>.
    /// </summary>
    [Serializable]
    public class AttributeExists : AttributeBase
    {
        public AttributeExists()
        {
        }

        public AttributeExists(DatabaseTable attributeTable, DatabaseTable existsInTable)
            : this(attributeTable, string.Empty, existsInTable)
        {
        }

        public AttributeExists(DatabaseTable attributeTable, string name, DatabaseTable existsInTable)
            : base(name, attributeTable, ColumnDataType.String)
        {
            ExistsInTable = existsInTable;
        }

        /// <summary>The table whose rows are tested (the attribute's own table).</summary>
        public DatabaseTable AttributeTable
        {
            get { return DatabaseTable; }
            set { DatabaseTable = value; }
        }

        [SerializorProperty("eit")]
        public DatabaseTable ExistsInTable { get; set; } = null!;

        /// <summary>The test is an EXISTS over the join, written by the generator for its criterion; it has no column syntax of its own.</summary>
        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            throw PelneRexException.NotSupportedException("AttributeExists.DatabaseName");
        }

        public override bool IsSupportedInDataSampler => false;

        public override bool IsSupportedInCharts => false;
    }
}
