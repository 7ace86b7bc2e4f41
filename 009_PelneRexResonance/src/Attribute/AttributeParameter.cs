using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// An attribute that names a value by its name, filled in at run time (an export's column, a
    /// rule's parameter). Before it has a value it is written as its column name.
    /// </summary>
    [Serializable]
    public class AttributeParameter : AttributeBase
    {
        public AttributeParameter()
        {
        }

        public AttributeParameter(string name, ColumnDataType dataType)
            : base(name, null, dataType)
        {
        }

        /// <summary>The value the parameter stands for, once known.</summary>
        [SerializorProperty("v")]
        public object? Value { get; set; }

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            if (Value != null)
            {
                return new AttributeConstant(Value, DataType).DatabaseName(alias, queryGenerator);
            }
            string column = queryGenerator.GetDatabaseObjectIndentifier(DatabaseColumnName);
            return string.IsNullOrEmpty(alias) ? column : alias + "." + column;
        }
    }
}
