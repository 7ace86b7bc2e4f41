using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// An attribute written by the user as a SQL expression; "{alias}" in it stands for the
    /// table's alias in the generated query.
    /// </summary>
    [Serializable]
    public class AttributeRawSQL : AttributeBase
    {
        [SerializorProperty("sql")]
        public string RawSQL { get; set; } = string.Empty;

        /// <summary>The table the expression reads (the attribute's DatabaseTable).</summary>
        public DatabaseTable AttributeTable
        {
            get { return DatabaseTable; }
            set { DatabaseTable = value; }
        }

        /// <summary>The data type of the expression's value (the attribute's DataType).</summary>
        public ColumnDataType SQLDataType
        {
            get { return DataType; }
            set { DataType = value; }
        }

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            return "(" + (RawSQL ?? string.Empty).Replace("{alias}", alias ?? string.Empty) + ")";
        }
    }
}
