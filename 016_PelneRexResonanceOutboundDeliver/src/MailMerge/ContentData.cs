/*
 * ContentData holds one named field value for personalization and turns it into text through
 * FieldValueAsText. The constructor builds EncodedFieldName by wrapping the name in the given
 * start and end tags. It also marks the field as a table asset when the name appears in the
 * supplied attribute list. Reformatting functions and a default pattern are attached after
 * construction. Once a non-empty function list is present, FormatValue looks for a function whose
 * first parameter is the encoded name. If none matches, it falls back to the default pattern
 * chosen by column data type, and failing that to the raw value's ToString.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.OutboundDelivery.MailMerge
{
    public sealed class ContentData : IPersonalizeContentCacheField
    {
        #region Properties
        public string FieldName { get; }

        public string EncodedFieldName { get; }

        public ColumnDataType DataType { get; }

        public object FieldValue { get; }

        /// <summary>
        /// With a null or empty function list, this skips FormatValue, so any default pattern is
        /// ignored as well. A null value then yields an empty string.
        /// </summary>
        public string FieldValueAsText
        {
            get
            {
                if (_reformattingFunctions?.Any() == true)
                {
                    return FormatValue();
                }

                return this.FieldValue?.ToString() ?? string.Empty;
            }
        }

        public bool IsRecipient { get; }

        /// <summary>
        /// Stays false when the constructor receives a null attribute list.
        /// </summary>
        public bool IsTableAsset { get; }
        #endregion

        #region Constants
        public const string RootAssetContentPlaceholder = "rootAssetContent_";
        #endregion

        #region Private variables
        /// <summary>
        /// Both tags are read only by QualifyFieldName while the constructor runs.
        /// </summary>
        private readonly string _startTag = null;
        private readonly string _endTag = null;
        /// <summary>
        /// Holds the same value as DataType, and FormatValue switches on this copy.
        /// </summary>
        private readonly ColumnDataType _dataType;
        private string _defaultFormatting = null;
        /// <summary>
        /// Stores the list reference itself. DataSourceRow hands the same list object to every
        /// field of a row, and the field stays null until then.
        /// </summary>
        private List<CustomFormattingFunc> _reformattingFunctions = null;
        #endregion

        public ContentData(string fieldName, ColumnDataType dataType, object value,
            string startTag, string endTag)
            : this(fieldName, dataType, value, false, null, startTag, endTag)
        {
        }

        public ContentData(string fieldName, ColumnDataType dataType, object value,
            IEnumerable<string> attibuteXML,
            string startTag, string endTag)
            : this(fieldName, dataType, value, false, attibuteXML, startTag, endTag)
        {

        }

        public ContentData(string fieldName, ColumnDataType dataType, object value,
            bool isRecipient, IEnumerable<string> attibuteXML,
            string startTag, string endTag)
        {
            this._startTag = startTag;
            this._endTag = endTag;
            this.FieldName = fieldName;
            this.FieldValue = value;
            this.IsRecipient = isRecipient;
            this.DataType = dataType;
            // This runs after both tags are assigned, because QualifyFieldName reads them. For
            // example, field Amt with tags [[ and ]] becomes [[Amt]].
            this.EncodedFieldName = QualifyFieldName(this.FieldName);
            this._dataType = dataType;
            if (attibuteXML != null)
            {
                // The plain field name, not the encoded one, is matched exactly and
                // case-sensitively against the list.
                this.IsTableAsset = attibuteXML.Contains(fieldName);
            }
        }

        /// <summary>
        /// The pattern applies to Date, Any, Time, Money and Double fields. It only takes effect
        /// inside FormatValue, so reformatting functions must also be attached.
        /// </summary>
        public void SetDefaultFormatting(string defaultFormatting)
        {
            _defaultFormatting = defaultFormatting;
        }

        /// <summary>
        /// Called by DataSourceRow.SetReformattingFunctions for each field in the row.
        /// </summary>
        internal void SetReformattingFunctions(List<CustomFormattingFunc> reformattingFunctions)
        {
            this._reformattingFunctions = reformattingFunctions;
        }

        /// <summary>
        /// Function parameter 0 must equal EncodedFieldName, tags included, for that function to
        /// apply to this field. Every case that cannot produce formatted text drops to the plain
        /// ToString at the end.
        /// </summary>
        private string FormatValue()
        {
            try
            {
                // Only the first matching function counts, so a second function naming the same
                // field is ignored.
                var function = this._reformattingFunctions.Where(f => f.Parameters.ContainsKey(0) && f.Parameters[0] == this.EncodedFieldName).FirstOrDefault();
                if (function != null)
                {
                    switch (function.FunctionName)
                    {
                        case "Custom_FormatDateTime":
                            // Parameter 1 is a .NET format string; for example, pattern HH:mm
                            // gives hours and minutes. A missing parameter 1 skips both branches.
                            if (this.FieldValue is DateTime dateTimeValue && function.Parameters.TryGetValue(1, out var dateTimePattern))
                            {
                                return dateTimeValue.ToString(dateTimePattern);
                            }
                            // Non-DateTime values are parsed from their text using the current
                            // culture. A failed parse leads to the final ToString.
                            if (this.FieldValue != null && DateTime.TryParse(this.FieldValue.ToString(), out var parsedDateTime) && function.Parameters.TryGetValue(1, out var parsedDateTimePattern))
                            {
                                return parsedDateTime.ToString(parsedDateTimePattern);
                            }
                            break;

                        case "Custom_FormatTime":
                            // Handled exactly like Custom_FormatDateTime; only the function name
                            // differs.
                            if (this.FieldValue is DateTime timeValue && function.Parameters.TryGetValue(1, out var timePattern))
                            {
                                return timeValue.ToString(timePattern);
                            }
                            if (this.FieldValue != null && DateTime.TryParse(this.FieldValue.ToString(), out var parsedTime) && function.Parameters.TryGetValue(1, out var parsedTimePattern))
                            {
                                return parsedTime.ToString(parsedTimePattern);
                            }
                            break;

                        case "Custom_FormatDecimalOrMoney":
                            // Double, then decimal, then decimal parsing of the text are tried in
                            // turn, so int or float values reach the parse step. For example,
                            // pattern N2 turns 1234.5 into 1,234.50 under an en-US culture.
                            if (this.FieldValue is double doubleValue && function.Parameters.TryGetValue(1, out var doublePattern))
                            {
                                return doubleValue.ToString(doublePattern);
                            }
                            if (this.FieldValue is decimal decimalValue && function.Parameters.TryGetValue(1, out var decimalPattern))
                            {
                                return decimalValue.ToString(decimalPattern);
                            }
                            if (this.FieldValue != null && decimal.TryParse(this.FieldValue.ToString(), out var parsedDecimal) && function.Parameters.TryGetValue(1, out var parsedDecimalPattern))
                            {
                                return parsedDecimal.ToString(parsedDecimalPattern);
                            }
                            break;

                        case "Custom_FormatCurrency":
                            // Follows the same three steps as Custom_FormatDecimalOrMoney.
                            if (this.FieldValue is double currencyDouble && function.Parameters.TryGetValue(1, out var currencyDoublePattern))
                            {
                                return currencyDouble.ToString(currencyDoublePattern);
                            }
                            if (this.FieldValue is decimal currencyDecimal && function.Parameters.TryGetValue(1, out var currencyDecimalPattern))
                            {
                                return currencyDecimal.ToString(currencyDecimalPattern);
                            }
                            if (this.FieldValue != null && decimal.TryParse(this.FieldValue.ToString(), out var parsedCurrency) && function.Parameters.TryGetValue(1, out var parsedCurrencyPattern))
                            {
                                return parsedCurrency.ToString(parsedCurrencyPattern);
                            }
                            break;

                        case "Custom_FormatCurrency2":
                            // Parameter 1 is a culture name, and an empty or missing one keeps the
                            // current culture. An unknown name makes GetCultureInfo throw, which
                            // reaches the catch below.
                            var locale = string.Empty;
                            if (function.Parameters.TryGetValue(1, out var cultureName))
                            {
                                locale = cultureName;
                            }
                            var cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                            if (!string.IsNullOrEmpty(locale))
                            {
                                cultureInfo = System.Globalization.CultureInfo.GetCultureInfo(locale);
                            }
                            string format = string.Empty;
                            // Parameter 2 is the number of decimal places, and non-numeric text
                            // parses to 0. Without parameter 2 the format stays empty, every
                            // branch below is skipped, and the raw ToString is returned.
                            if (function.Parameters.TryGetValue(2, out var decimalPlaces))
                            {
                                int.TryParse(decimalPlaces, out var dp);
                                // For example, culture en-US with 2 places gives {0}{1:N2}, so
                                // 1234.5 becomes $1,234.50 with the culture's symbol placed first.
                                format = "{0}{1:N" + dp.ToString() + "}"; //number with decimal places
                            }

                            if (this.FieldValue is double doubleAmount)
                            {
                                if (!string.IsNullOrEmpty(format))
                                {
                                    return string.Format(cultureInfo, format, cultureInfo.NumberFormat.CurrencySymbol, doubleAmount);
                                }
                            }
                            if (this.FieldValue is decimal decimalAmount)
                            {
                                if (!string.IsNullOrEmpty(format))
                                {
                                    return string.Format(cultureInfo, format, cultureInfo.NumberFormat.CurrencySymbol, decimalAmount);
                                }
                            }
                            if (this.FieldValue != null && decimal.TryParse(this.FieldValue.ToString(), out var parsedAmount) && !string.IsNullOrEmpty(format))
                            {
                                return string.Format(cultureInfo, format, cultureInfo.NumberFormat.CurrencySymbol, parsedAmount);
                            }

                            break;
                    }
                }
                else
                {
                    // Reached when no function names this field and no default pattern is set.
                    if (string.IsNullOrEmpty(this._defaultFormatting))
                    {
                        return this.FieldValue?.ToString() ?? string.Empty;
                    }
                    else
                    {
                        switch (this._dataType)
                        {
                            case ColumnDataType.Date:
                            // Any is formatted as a date only when the value really is a DateTime;
                            // other values fall through.
                            case ColumnDataType.Any:
                                if (this.FieldValue is DateTime dateValue)
                                {
                                    return dateValue.ToString(this._defaultFormatting);
                                }
                                break;
                            case ColumnDataType.Time:
                                if (this.FieldValue is DateTime timeValue)
                                {
                                    return timeValue.ToString(this._defaultFormatting);
                                }
                                break;
                            case ColumnDataType.Money:
                            case ColumnDataType.Double:
                                // A Money value held as decimal does not match this test and falls
                                // to the plain ToString.
                                if (this.FieldValue is double doubleValue)
                                {
                                    return doubleValue.ToString(this._defaultFormatting);
                                }
                                break;

                        }
                    }
                }

                return this.FieldValue?.ToString() ?? string.Empty;
            }
            catch (Exception ex)
            {
                // Passes the exception to HandleException, then rethrows it with its stack trace
                // intact, so readers of FieldValueAsText still see it.
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// A blank name gives an empty encoded name. A null tag adds nothing, because string
        /// concatenation treats null as empty.
        /// </summary>
        private string QualifyFieldName(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                return string.Empty;
            }

            return this._startTag + fieldName + this._endTag;
        }
    }
}
