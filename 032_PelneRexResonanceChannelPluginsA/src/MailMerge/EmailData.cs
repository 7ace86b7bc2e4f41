/*
 * Wraps one merge field of a data row: its name, raw value, the flags that mark it as sender,
 * name, reply-to, bcc, recipient, subject, table or dynamic asset field, and the text written into
 * the email. Field names are wrapped in %% markers so they can match the first argument of a
 * CustomFormattingFunc. DataSourceRow passes the row's reformatting functions to
 * SetReformattingFunctions, which computes and caches the formatted text. FieldValueAsText returns
 * that cached text, or the raw value when no functions were given. FormatValue applies the first
 * function whose first argument names this field, and otherwise the default format for the column
 * type.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
// ReSharper disable CognitiveComplexity

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public sealed class EmailData : IPersonalizeContentCacheField
    {

        /// <summary>
        /// Fields whose name starts with this prefix count as dynamic assets. See IsDynamicAsset.
        /// </summary>
        public const string RootAssetContentPlaceholder = "rootAssetContent_";

        private string _defaultFormatting;
        /// <summary>
        /// Wraps field names on both sides. "City" becomes "%%City%%".
        /// </summary>
        public const string EncodingFieldNameQualifier = "%%";
        private readonly ColumnDataType _dataType;
        private List<CustomFormattingFunc> _reformattingFunctions;
        /// <summary>
        /// Filled once by SetReformattingFunctions and read by FieldValueAsText. A later
        /// SetDefaultFormatting call does not refresh it.
        /// </summary>
        private string _fieldFormattedValue;

        public EmailData(string fieldName, ColumnDataType dataType, object value)
            : this(fieldName, dataType, value, false) { }

        public EmailData(string fieldName, ColumnDataType dataType, object value, bool isTextSubject)
            : this(fieldName, dataType, value, isTextSubject, false) { }

        public EmailData(string fieldName,ColumnDataType dataType, object value, bool isTextSubject, bool isRecipient)
            : this(fieldName, dataType, value, false, isTextSubject, isRecipient, null, false, false) { }

        public EmailData(string fieldName, ColumnDataType dataType, object value, bool isDynamicSenderMailAddress, bool isTextSubject, bool isRecipient, IEnumerable<string> attributeXml, bool isDynamicReplyToName, bool isDynamicBccEmailAddress)
            : this(fieldName, dataType, value, isDynamicSenderMailAddress, false, isTextSubject, isRecipient, attributeXml, isDynamicReplyToName, isDynamicBccEmailAddress) { }

        /// <summary>
        /// Every other constructor ends here with the missing flags set to false and attributeXml
        /// set to null.
        /// </summary>
        public EmailData(string fieldName, ColumnDataType dataType, object value, bool isDynamicSenderMailAddress, bool isDynamicSenderName, bool isTextSubject, bool isRecipient, IEnumerable<string> attributeXml, bool isDynamicReplyToName, bool isDynamicBccEmailAddress)
        {
            FieldName = fieldName;
            FieldValue = value;
            IsDynamicSenderMailAddress = isDynamicSenderMailAddress;
            IsDynamicSenderName = isDynamicSenderName;
            IsDynamicReplyToName = isDynamicReplyToName;
            IsDynamicBccEmailAddress = isDynamicBccEmailAddress;
            IsRecipient = isRecipient;
            IsTextSubject = isTextSubject;
            EncodedFieldName = QualifyFieldName(FieldName);
            _dataType = dataType;
            
           // A field is a table asset when its name is in the attributeXml list. An XML column is
           // treated the same way.
           if (attributeXml != null)
           {
               IsTableAsset = attributeXml.Contains(fieldName);
           }

           if (!IsTableAsset && _dataType == ColumnDataType.XML)
           {
               IsTableAsset = true;
           }
        }

        public string FieldName { get; }
        
        public string EncodedFieldName { get; }
        
        public object FieldValue { get; }
        
        /// <summary>
        /// The cached text is used only while functions are set. Without them the raw ToString is
        /// returned, and the default formatting is ignored. A null value gives an empty string.
        /// </summary>
        public string FieldValueAsText
        {
            get
            {
                return _reformattingFunctions?.Any() == true
                    ? _fieldFormattedValue ?? FormatValue()
                    : FieldValue?.ToString() ?? string.Empty;
            }
        }
        
        public bool IsDynamicSenderMailAddress { get; }
        public bool IsDynamicSenderName { get; }

        public bool IsDynamicReplyToName { get; }

        public bool IsDynamicBccEmailAddress { get; }

        public bool IsRecipient { get; }

        public bool IsTableAsset { get; }
        
        /// <summary>
        /// True only for a non-blank name that starts with the prefix. The StartsWith check uses
        /// the current culture.
        /// </summary>
        public bool IsDynamicAsset => !string.IsNullOrWhiteSpace(FieldName) && FieldName.StartsWith(RootAssetContentPlaceholder);
        
        public bool IsTextSubject { get; }
        
        /// <summary>
        /// Set default formatting for field
        /// http://msdn.microsoft.com/en-us/library/vstudio/zdtaw1bw(v=vs.100).aspx
        /// </summary>
        public void SetDefaultFormatting(string defaultFormatting)
        {
            _defaultFormatting = defaultFormatting;
        }
        
        /// <summary>
        /// Null, empty or whitespace-only names give an empty string rather than "%%%%".
        /// </summary>
        public static string QualifyFieldName(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                return string.Empty;
            }

            return $"{EncodingFieldNameQualifier}{fieldName}{EncodingFieldNameQualifier}";
        }

        /// <summary>
        /// An empty or null list leaves the earlier cached text in place. FieldValueAsText then
        /// ignores it because its Any check fails. To have the default format included in the
        /// cache, call SetDefaultFormatting first.
        /// </summary>
        internal void SetReformattingFunctions(List<CustomFormattingFunc> reformattingFunctions)
        {
            _reformattingFunctions = reformattingFunctions;

            if (_reformattingFunctions is null || !_reformattingFunctions.Any()) return;

            _fieldFormattedValue = FormatValue();
        }
        
        /// <summary>
        /// Gives the text for this field. It is called from SetReformattingFunctions, and from
        /// FieldValueAsText when nothing is cached. Any case that breaks out falls through to the
        /// raw ToString at the end.
        /// </summary>
        private string FormatValue()
        {
            try
            {
                // Matching is an exact string compare against argument 0. "%%Price%%" matches, but
                // " %%Price%%" with a leading space does not. The first matching function wins.
                var func = _reformattingFunctions
                    .Where(f => f.Parameters.ContainsKey(0) && f.Parameters[0] == EncodedFieldName).FirstOrDefault();

                if (func is not null)
                {
                    switch (func.FunctionName)
                    {
                        // A DateTime value is formatted directly with argument 1. Other values
                        // reach the next case, and a missing argument 1 also falls through to it.
                        case "Custom_FormatDateTime" when (FieldValue is DateTime) && func.Parameters.ContainsKey(1):
                        {
                            var dateValue = (DateTime)FieldValue;
                            return dateValue.ToString(func.Parameters[1]);
                        }
                        case "Custom_FormatDateTime":
                        {
                            // Strings are parsed with DateTime.TryParse under the current culture.
                            // Unparseable text, null, or a missing argument 1 leads to the
                            // raw-value fallback.
                            if (FieldValue != null && DateTime.TryParse(FieldValue.ToString(), out var parsedDate) &&
                                func.Parameters.ContainsKey(1))
                            {
                                return parsedDate.ToString(func.Parameters[1]);
                            }

                            break;
                        }
                        // Same steps as Custom_FormatDateTime. The format string in argument 1
                        // decides which parts of the time are shown.
                        case "Custom_FormatTime" when (FieldValue is DateTime) && func.Parameters.ContainsKey(1):
                        {
                            var dateValue = (DateTime)FieldValue;
                            return dateValue.ToString(func.Parameters[1]);
                        }
                        case "Custom_FormatTime":
                        {
                            if (FieldValue != null && DateTime.TryParse(FieldValue.ToString(), out var parsedTime) &&
                                func.Parameters.ContainsKey(1))
                            {
                                return parsedTime.ToString(func.Parameters[1]);
                            }

                            break;
                        }
                        // double and decimal values are formatted as they are. Anything else goes
                        // through Decimal.TryParse. An int 5 with argument "F2" parses to 5 and
                        // yields "5.00" under a dot-decimal culture.
                        case "Custom_FormatDecimalOrMoney" when (FieldValue is double) && func.Parameters.ContainsKey(1):
                            {
                                var decimalValue = (double)FieldValue;
                                return decimalValue.ToString(func.Parameters[1]);
                            }
                        case "Custom_FormatDecimalOrMoney" when (FieldValue is Decimal) && func.Parameters.ContainsKey(1):
                            {
                                var decimalValue = (decimal)FieldValue;
                                return decimalValue.ToString(func.Parameters[1]);
                            }
                        case "Custom_FormatDecimalOrMoney":
                            {
                                if (FieldValue != null && Decimal.TryParse(FieldValue.ToString(), out var parsedDecimal) &&
                                    func.Parameters.ContainsKey(1))
                                {
                                    return parsedDecimal.ToString(func.Parameters[1]);
                                }

                                break;
                            }
                        // This follows the same path as Custom_FormatDecimalOrMoney. Currency
                        // output comes from the format string, for example "C2".
                        case "Custom_FormatCurrency" when (FieldValue is double) && func.Parameters.ContainsKey(1):
                            {
                                var decimalValue = (double)FieldValue;
                                return decimalValue.ToString(func.Parameters[1]);
                            }
                        case "Custom_FormatCurrency" when (FieldValue is Decimal) && func.Parameters.ContainsKey(1):
                            {
                                var decimalValue = (decimal)FieldValue;
                                return decimalValue.ToString(func.Parameters[1]);
                            }
                        case "Custom_FormatCurrency":
                            {
                                if (FieldValue != null && Decimal.TryParse(FieldValue.ToString(), out var parsedCurrency) &&
                                    func.Parameters.ContainsKey(1))
                                {
                                    return parsedCurrency.ToString(func.Parameters[1]);
                                }

                                break;
                            }
                        // Argument 1 names a culture and argument 2 sets the number of decimal
                        // places. With ("%%P%%","en-US","2") and a double 1234.5, the result is
                        // "$1,234.50". The symbol always goes directly before the number, whatever
                        // the culture's own currency pattern.
                        case "Custom_FormatCurrency2":
                            {
                                var currencyValue = string.Empty;
                                if (func.Parameters.ContainsKey(1))
                                {
                                    currencyValue = func.Parameters[1];
                                }
                                var currentCulture = CultureInfo.CurrentCulture;
                                if (!string.IsNullOrEmpty(currencyValue))
                                {
                                    // An unknown culture name throws CultureNotFoundException. The
                                    // catch below logs it and rethrows it.
                                    currentCulture = CultureInfo.GetCultureInfo(currencyValue);
                                }

                                var format = string.Empty;
                                if (func.Parameters.ContainsKey(2))
                                {
                                    // Unparseable text leaves decimalPlace at 0, so "abc" gives
                                    // format "{0}{1:N0}". Without argument 2 the format stays
                                    // empty, every branch below is skipped, and the raw value is
                                    // returned.
                                    int.TryParse(func.Parameters[2], out var decimalPlace);
                                    format = "{0}{1:N" + decimalPlace.ToString() + "}";
                                }

                                if (FieldValue is Double && !string.IsNullOrEmpty(format))
                                {
                                    var decimalValue = (double)FieldValue;
                                    return string.Format(currentCulture, format,
                                        currentCulture.NumberFormat.CurrencySymbol, decimalValue);
                                }

                                if (FieldValue is Decimal && !string.IsNullOrEmpty(format))
                                {
                                    var decimalValue = (decimal)FieldValue;
                                    return string.Format(currentCulture, format,
                                        currentCulture.NumberFormat.CurrencySymbol, decimalValue);
                                }

                                // Values of other types are parsed as decimal under the current
                                // culture before they are formatted.
                                if (FieldValue != null && Decimal.TryParse(FieldValue.ToString(), out var result) &&
                                    !string.IsNullOrEmpty(format))
                                {
                                    return string.Format(currentCulture, format,
                                        currentCulture.NumberFormat.CurrencySymbol, result);
                                }

                                break;
                            }
                    }
                }
                else
                {
                    // This runs only when no function names this field. Without a default format
                    // the raw value is returned.
                    if (string.IsNullOrEmpty(_defaultFormatting)) return FieldValue?.ToString() ?? string.Empty;
                    
                    // Date and time columns are formatted only when the value is a DateTime. Money
                    // and Decimal columns are formatted only when it is a double, so a decimal
                    // value falls back to raw text.
                    switch (_dataType)
                    {
                        case ColumnDataType.Date:
                        case ColumnDataType.DateTime:
                        {
                            if (FieldValue is DateTime)
                            {
                                var dateValue = (DateTime)FieldValue;
                                return dateValue.ToString(_defaultFormatting);
                            }

                            break;
                        }
                        case ColumnDataType.Time:
                        {
                            if (FieldValue is DateTime)
                            {
                                var dateValue = (DateTime)FieldValue;
                                return dateValue.ToString(_defaultFormatting);
                            }

                            break;
                        }
                        case ColumnDataType.Money:
                        case ColumnDataType.Decimal:
                        {
                            if (FieldValue is double)
                            {
                                var doubleValue = (double)FieldValue;
                                return doubleValue.ToString(_defaultFormatting);
                            }

                            break;
                        }
                    }
                }

                // Shared fallback for every break, for unknown function names, and for unlisted
                // column types.
                return FieldValue?.ToString() ?? string.Empty;
            }
            catch (Exception e)
            {
                // Invalid format strings, for example, throw FormatException here. The bare throw
                // keeps the stack trace, so SetReformattingFunctions and FieldValueAsText pass the
                // error on.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
