/*
 * Describes one query function: its name, format string, output data type, category and expected
 * arguments, each argument tagged with its own Index. Every constructor sets a default string
 * length of 30, and the two-argument one assumes a string function with no arguments. Two
 * functions are equal when their name and output data type match. Callers find arguments by Index
 * value rather than list position, testing with ArgumentExists or fetching with GetArgument, which
 * throws when the argument is absent.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PelneRex.Resonance.QueryGenerator
{
    public class QueryFunction : SerializationCollectionItem
    {
        /// <summary>
        /// Only the default string length is set here, so ExpectedArguments stays null until it is
        /// assigned.
        /// </summary>
        public QueryFunction() {

            _defaultStringLength = 30;
        }

        public QueryFunction(String strFunctionName, String functionFormat)
        {

            Name = strFunctionName;
            FunctionFormat = functionFormat;
            OutputDataType = ColumnDataType.String;
            Type = FunctionType.String;
            ExpectedArguments = new List<FunctionArgument>();
            _defaultStringLength = 30;
        }

        public QueryFunction(String strFunctionName, String functionFormat, List<FunctionArgument> expectedArguments, ColumnDataType eOutputDataType, FunctionType fType)
        {

            Name = strFunctionName;
            FunctionFormat = functionFormat;
            ExpectedArguments = expectedArguments;
            OutputDataType = eOutputDataType;
            Type = fType;
            _defaultStringLength = 30;
        }

        public override Type GetParentCollectionType()
        {

            return null;
        }

        [SerializorProperty("f")]
        public String FunctionFormat { get; set; }

        [SerializorProperty("o")]
        public ColumnDataType OutputDataType { get; set; }

        /// <summary>The output data type under the name the PostgreSQL generator's function list sets.</summary>
        [XmlIgnore, JsonIgnore]
        public ColumnDataType ReturnDataType { get => OutputDataType; set => OutputDataType = value; }

        /// <summary>The function type under the name the PostgreSQL generator's function list sets.</summary>
        [XmlIgnore, JsonIgnore]
        public FunctionType SelectionRuleType { get => Type; set => Type = value; }

        /// <summary>The expected arguments under the name the PostgreSQL generator's function list sets.</summary>
        [XmlIgnore, JsonIgnore]
        public List<FunctionArgument> Arguments { get => ExpectedArguments; set => ExpectedArguments = value; }

        public enum FunctionType
        {
            String,
            Mathematical,
            DateTime,
            /// <summary>A function that takes a column of any data type.</summary>
            AnyColumnType
        }

        [SerializorProperty("t")]
        public FunctionType Type
        {
            // The setter is private, but the SelectionRuleType alias writes through it, so the
            // value can still change after construction.
            get; private set;
        }

        [SerializorProperty("fa")]

        public List<FunctionArgument> ExpectedArguments
        {
            get; private set;
        }

        int _defaultStringLength;

        [SerializorProperty("sL")]
        public int DefaultStringLength
        {
            get
            {

                // A stored value of zero or less, such as one set to 0 or -5, is replaced by 30 on
                // the next read and written back, so this getter never returns a non-positive
                // length.
                if (_defaultStringLength <= 0)
                {

                    _defaultStringLength = 30;
                }

                return _defaultStringLength;
            }
            set
            {
                // Assigning the value already held stores nothing and raises no change
                // notification.
                if (_defaultStringLength == value)
                {
                    return;
                }
                _defaultStringLength = value;
                RaisePropertyChanged("DefaultStringLength");
            }
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        /// <summary>
        /// Format and arguments are ignored, so functions that differ only in those are equal. Null
        /// or any object that is not a QueryFunction is unequal.
        /// </summary>
        public override bool Equals(object? obj)
        {

            var objAsQueryFunction = obj as QueryFunction;

            if (objAsQueryFunction != null && objAsQueryFunction.Name == Name && objAsQueryFunction.OutputDataType == OutputDataType)
            {

                return true;
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Combines the same two fields that Equals compares, so equal functions get equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {

            return HashCode.Combine(Name, OutputDataType);
        }

        /// <summary>
        /// Matches on each argument's Index property, not its position: with arguments of Index 2
        /// and 1 stored in that order, GetArgument(1) returns the second entry. If several
        /// arguments share an index, the earliest one wins. If none matches, the user exception
        /// built for that index is thrown.
        /// </summary>
        public FunctionArgument GetArgument(int index)
        {

            var arguments = from eArg in ExpectedArguments.Cast<FunctionArgument>()
                            where eArg.Index == index
                            select eArg;

            if (!arguments.Any())
            {

                throw QueryComponentUserException.ArgumentFoundIndex(index);
            }

            return arguments.First();
        }

        /// <summary>
        /// Uses the same Index match as GetArgument but returns false instead of throwing.
        /// </summary>
        public bool ArgumentExists(int index)
        {
            if (!ExpectedArguments.Cast<FunctionArgument>().Where(eArg => eArg.Index == index).Any())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// New instances start with IsDefaultAttribute true, an empty string default value,
        /// IsSQLKeyWord false and empty, non-null predefined value lists.
        /// </summary>
        public class FunctionArgument
        {

            [SerializorProperty("i")]
            public int Index { get; set; }

            [SerializorProperty("c")]
            public ColumnDataType DataType { get; set; }

            [SerializorProperty("d")]
            public String Description { get; set; }

            [SerializorProperty("a")]
            public bool IsDefaultAttribute { get; set; } = true;

            [SerializorProperty("dV")]
            public Object DefaultValue { get; set; } = String.Empty;

            [SerializorProperty("iSKW")]
            public bool IsSQLKeyWord { get; set; } = false;

            [SerializorProperty("pDV")]
            public List<String> PredefinedValues { get; set; } = new List<string>();

            [SerializorProperty("pDVD")]
            public List<String> PredefinedValueDisplayNames { get; set; } = new List<string>();
        }
    }
}
