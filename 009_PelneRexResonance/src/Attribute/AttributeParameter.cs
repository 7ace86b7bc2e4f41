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
    /// rule's parameter, a document element). It is a constant once its value is known (callers
    /// hand parameters on where constants are expected); before that it is written as its column
    /// name.
    /// </summary>
    [Serializable]
    public class AttributeParameter : AttributeConstant
    {
        public AttributeParameter()
        {
        }

        public AttributeParameter(string name, ColumnDataType dataType)
            : base(name, null, dataType)
        {
        }

        /// <summary>The id of the document catalog element the parameter reads, in document mode.</summary>
        [SerializorProperty("dai")]
        public Guid? DocumentAttributeID { get; set; }

        /// <summary>The dotted path of that element inside the document.</summary>
        [SerializorProperty("dp")]
        public string? DocumentPath { get; set; }

        /// <summary>The document definition whose catalog holds the element.</summary>
        [SerializorProperty("ddi")]
        public Guid? DocumentDefinitionID { get; set; }

        /// <summary>The document database that holds the element, in document mode.</summary>
        [SerializorProperty("ddbi")]
        public Guid? DocumentDatabaseID { get; set; }

        /// <summary>The cached attribute list the parameter was made from (AttributeHelper writes one per list attribute).</summary>
        [SerializorProperty("cal")]
        public Guid? CALID { get; set; }

        /// <summary>True when the value is read from the document parameter <see cref="JSONParameterName"/> at <see cref="JSONPath"/>.</summary>
        [SerializorProperty("ijp")]
        public bool IsJSONPathParameter { get; set; }

        /// <summary>The name of the parameter that carries the JSON document.</summary>
        [SerializorProperty("jpn")]
        public string? JSONParameterName { get; set; }

        /// <summary>The JSON path of the value inside that document.</summary>
        [SerializorProperty("jp")]
        public string? JSONPath { get; set; }

        /// <summary>The key/value types of a nested (map) element; null for a plain element.</summary>
        [SerializorProperty("ndt")]
        public List<NestedDataType>? NestedDataTypes { get; set; }

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            if (Value != null)
            {
                return base.DatabaseName(alias, queryGenerator, preSamplerQueries, tidyUpQueries, tempTableFilter);
            }
            string column = queryGenerator.GetDatabaseObjectIndentifier(DatabaseColumnName);
            return string.IsNullOrEmpty(alias) ? column : alias + "." + column;
        }
    }
}
