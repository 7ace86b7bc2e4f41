using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Function;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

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

        /// <summary>A parameter that reads an element of a document definition's catalog (named and typed as the element).</summary>
        public AttributeParameter(DocumentElement element, IDocumentDefinition definition)
            : base(element.DisplayName ?? element.Name ?? string.Empty, null, element.DataType)
        {
            DocumentAttributeID = element.Id;
            DocumentPath = element.PathName;
            DocumentDefinitionID = definition.ID;
            DatabaseID = definition.DatabaseID;
        }

        /// <summary>The id of the document catalog element the parameter reads, in document mode.</summary>
        [SerializorProperty("dai")]
        public Guid? DocumentAttributeID { get; set; }

        /// <summary>
        /// The database column that the parameter stands for, when it is bound to one.
        /// </summary>
        public AttributeColumn? DatabaseColumn { get; set; }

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

        /// <summary>The declared length of a variable-length text field the parameter is stored in; 0 when not given.</summary>
        [SerializorProperty("fl")]
        public int FieldLength { get; set; }

        /// <summary>The value as shown in previews of the parameter (the value before it is prepared for storing).</summary>
        [SerializorProperty("pv")]
        public object? PreviewValue { get; set; }

        private ICachedAttributeContainer? _cachedAttributeList;

        /// <summary>
        /// The cached attribute list the parameter reads (the object of <see cref="CALID"/>); null while it is not
        /// loaded. Setting it sets <see cref="CALID"/>.
        /// </summary>
        [SerializorProperty("calo")]
        public ICachedAttributeContainer? CachedAttributeList
        {
            get { return _cachedAttributeList; }
            set
            {
                _cachedAttributeList = value;
                if (value != null)
                {
                    CALID = value.ID;
                }
            }
        }

        /// <summary>True when the value is passed through <see cref="SelectedFunction"/> before it is used.</summary>
        [SerializorProperty("af")]
        public bool ApplyFunction { get; set; }

        /// <summary>
        /// The function applied to the value: its format takes the value at the arguments marked
        /// <see cref="QueryFunction.FunctionArgument.IsDefaultAttribute"/> and each other argument's DefaultValue.
        /// </summary>
        [SerializorProperty("sf")]
        public QueryFunction? SelectedFunction { get; set; }

        /// <summary>A function can be applied to text, number and date parameters (the values the function evaluator computes on).</summary>
        public bool CanApplyFunction => DataType is ColumnDataType.String or ColumnDataType.Integer or ColumnDataType.BigInteger
            or ColumnDataType.Decimal or ColumnDataType.Money or ColumnDataType.Date or ColumnDataType.DateTime;

        /// <summary>A value can be read by JSON path for the data types a JSON value maps to (as AttributeHelper types the JSON path parameters).</summary>
        public bool IsJSONPathSupported => DataType is ColumnDataType.String or ColumnDataType.Integer or ColumnDataType.Decimal
            or ColumnDataType.Bool or ColumnDataType.DateTime or ColumnDataType.Time;

        /// <summary>
        /// The text of <see cref="SelectedFunction"/> applied to <paramref name="value"/>: for LEFT({0},{1}) with 3 as
        /// the second argument and value "abcde" this gives LEFT(abcde,3). Without a function the value is returned.
        /// </summary>
        public string ParseArgumentsToFunction(string value)
        {
            if (SelectedFunction == null || string.IsNullOrEmpty(SelectedFunction.FunctionFormat))
            {
                return value;
            }
            List<QueryFunction.FunctionArgument> expected = SelectedFunction.ExpectedArguments ?? new List<QueryFunction.FunctionArgument>();
            int count = expected.Count == 0 ? 1 : expected.Max(a => a.Index) + 1;
            object[] arguments = new object[count];
            for (int i = 0; i < count; i++)
            {
                QueryFunction.FunctionArgument? argument = expected.FirstOrDefault(a => a.Index == i);
                arguments[i] = argument == null || argument.IsDefaultAttribute ? value : argument.DefaultValue?.ToString() ?? string.Empty;
            }
            return string.Format(SelectedFunction.FunctionFormat, arguments);
        }

        /// <summary>The parameter's own value passed through its function (see <see cref="EvaluateParameterFunction(string, bool)"/>).</summary>
        public object EvaluateParameterFunction(bool throwOnError)
        {
            return EvaluateParameterFunction(Value?.ToString() ?? string.Empty, throwOnError);
        }

        /// <summary>
        /// <paramref name="value"/> passed through <see cref="SelectedFunction"/> when <see cref="ApplyFunction"/> is
        /// set (evaluated as the realtime server does, by <see cref="FunctionEvaluator"/>); otherwise the value itself.
        /// A function that cannot be evaluated throws when <paramref name="throwOnError"/> is set, else leaves the value.
        /// </summary>
        public object EvaluateParameterFunction(string value, bool throwOnError)
        {
            if (!ApplyFunction || SelectedFunction == null || string.IsNullOrEmpty(value))
            {
                return value;
            }
            try
            {
                return FunctionEvaluator.Evaluate(ParseArgumentsToFunction(value));
            }
            catch (Exception) when (!throwOnError)
            {
                return value;
            }
        }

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
