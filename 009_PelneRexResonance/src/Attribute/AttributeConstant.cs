using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// A literal value in a query. <see cref="DatabaseName(string, IQueryGenerator)"/> writes it as
    /// the generator's dialect needs: strings quoted and escaped through
    /// <see cref="IQueryGenerator.ValidateStringConstant"/>, dates formatted, null as NULL.
    /// </summary>
    [Serializable]
    public class AttributeConstant : AttributeBase
    {
        private object? _value;

        public AttributeConstant()
        {
        }

        public AttributeConstant(object? value)
            : this(value, DataTypeOf(value))
        {
        }

        public AttributeConstant(object? value, ColumnDataType dataType)
            : base(string.Empty, null, dataType)
        {
            _value = value;
        }

        public AttributeConstant(string name, object? value, ColumnDataType dataType)
            : base(name, null, dataType)
        {
            _value = value;
        }

        /// <summary>
        /// A named text constant.
        /// </summary>
        public AttributeConstant(string name, string value)
            : this(name, value, ColumnDataType.String)
        {
        }

        [SerializorProperty("v")]
        public object? Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
            }
        }

        /// <summary>The data type of the value the constant stands for (the attribute's DataType).</summary>
        public ColumnDataType ConstantDataType
        {
            get { return DataType; }
            set { DataType = value; }
        }

        /// <summary>When set, the constant stands for the database's current time rather than its value.</summary>
        [SerializorProperty("cdc")]
        public bool CurrentDateConstant { get; set; }

        /// <summary>When set, a constant with no value is written as NULL (as DatabaseName does for every constant with no value).</summary>
        [SerializorProperty("ian")]
        public bool InsertAsNull { get; set; }

        public override int Length
        {
            get => _value is string text ? text.Length : base.Length;
            // Read back from the serialized "len", where a text value's own length wins anyway.
            set => base.Length = value;
        }

        /// <summary>
        /// The value as content shows it: a date in the given format, no value as "", anything
        /// else as its text.
        /// </summary>
        public string GetDisplayValue(string dateFormat)
        {
            if (_value == null)
            {
                return string.Empty;
            }
            if (_value is DateTime date)
            {
                return string.IsNullOrEmpty(dateFormat) ? date.ToString(CultureInfo.CurrentCulture) : date.ToString(dateFormat, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(_value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        public override string DatabaseName(string alias, IQueryGenerator queryGenerator, List<string> preSamplerQueries, List<string> tidyUpQueries, SelectionRule? tempTableFilter)
        {
            if (CurrentDateConstant)
            {
                return queryGenerator.GetQueryString_CurrentTimeStamp(DataType);
            }
            if (_value == null || _value is DBNull)
            {
                return "NULL";
            }
            switch (DataType)
            {
                case ColumnDataType.Integer:
                case ColumnDataType.BigInteger:
                case ColumnDataType.Decimal:
                    return Convert.ToString(_value, CultureInfo.InvariantCulture)!;
                case ColumnDataType.Money:
                    return Quote(Convert.ToString(_value, CultureInfo.InvariantCulture)!, queryGenerator.IsMoneyConstantQuoted, queryGenerator);
                case ColumnDataType.Bool:
                    bool boolValue = _value is bool b ? b : queryGenerator.ConvertBoolConstant(_value.ToString()!) ?? false;
                    return Quote(queryGenerator.GetBoolConstantValue(boolValue), queryGenerator.IsBooleanConstantQuoted, queryGenerator);
                case ColumnDataType.GUID:
                    return Quote(_value.ToString()!, queryGenerator.IsGUIDConstantQuoted, queryGenerator);
                case ColumnDataType.Date:
                    return Quote(queryGenerator.GetFormattedDate(ToDateTime(_value)), queryGenerator.IsDateConstantQuoted, queryGenerator);
                case ColumnDataType.DateTime:
                    return Quote(queryGenerator.GetFormattedDateTime(ToDateTime(_value)), queryGenerator.IsDateConstantQuoted, queryGenerator);
                case ColumnDataType.Time:
                    TimeSpan time = _value is TimeSpan span ? span : TimeSpan.Parse(_value.ToString()!, CultureInfo.InvariantCulture);
                    return Quote(queryGenerator.GetFormattedTime(time), queryGenerator.IsDateConstantQuoted, queryGenerator);
                case ColumnDataType.DateOrDatepart:
                    // a date part keyword is written bare; anything but a plain word stays quoted text
                    string datePart = Convert.ToString(_value, CultureInfo.InvariantCulture)!;
                    return datePart.Length > 0 && datePart.All(char.IsLetter) ? datePart : Quote(datePart, true, queryGenerator);
                default:
                    return Quote(Convert.ToString(_value, CultureInfo.InvariantCulture)!, true, queryGenerator);
            }
        }

        public override string DatabaseColumnName => string.IsNullOrEmpty(Name) ? string.Empty : base.DatabaseColumnName;

        public override bool IsAllowedWithinInContent => false;

        private static string Quote(string text, bool quoted, IQueryGenerator queryGenerator)
        {
            return quoted ? "'" + queryGenerator.ValidateStringConstant(text) + "'" : text;
        }

        private static DateTime ToDateTime(object value)
        {
            return value is DateTime date ? date : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        private static ColumnDataType DataTypeOf(object? value)
        {
            return value switch
            {
                int or short or byte => ColumnDataType.Integer,
                long => ColumnDataType.BigInteger,
                decimal or double or float => ColumnDataType.Decimal,
                bool => ColumnDataType.Bool,
                DateTime => ColumnDataType.DateTime,
                TimeSpan => ColumnDataType.Time,
                Guid => ColumnDataType.GUID,
                _ => ColumnDataType.String,
            };
        }

        public override string ToString() => Convert.ToString(_value, CultureInfo.InvariantCulture) ?? string.Empty;
    }
}
