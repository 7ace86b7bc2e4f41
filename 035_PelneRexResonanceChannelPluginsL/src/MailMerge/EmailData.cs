/*
 * Holds one merge field of an email row: its name, its {{name}} placeholder form, its raw value,
 * its column type and flags for roles such as recipient, subject, dynamic sender, reply-to or BCC.
 * Once a reformatting list is set, text goes through FormatValue. The first function aimed at this
 * field's placeholder picks a date, number, currency or fill rule by its name. An unmatched field
 * falls back to the default format for its column type, and anything else uses ToString. The
 * result is cached, and the fixed-width rules also keep the unpadded text for FieldDataValue.
 */
using System.Globalization;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using static PelneRex.Shared.LoggerHelper;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge
{
    public sealed record EmailData : IPersonalizeContentCacheField
    {
        public const string RootAssetContentPlaceholder = "rootAssetContent_";
        public const string EncodingFieldNameQualifierStart = "{{";
        public const string EncodingFieldNameQualifierEnd = "}}";

        private string? _defaultFormatting = null;

        private readonly ColumnDataType _dataType;

        private List<CustomFormattingFunc>? _reformattingFunctions = null;

        /// <summary>
        /// Filled by SetReformattingFunctions so that FieldValueAsText can return it without
        /// formatting again.
        /// </summary>
        private string? _fieldFormattedValue = null;

        /// <summary>
        /// Set by AddFiller to the text before padding, so FieldDataValue can expose the value
        /// without its fixed-width spaces.
        /// </summary>
        private string? _fieldDataValue = null;

        public EmailData(string fieldName, ColumnDataType dataType, object? value)
            : this(fieldName, dataType, value, false)
        { }

        public EmailData(string fieldName, ColumnDataType dataType, object? value, bool isTextSubject)
            : this(fieldName, dataType, value, isTextSubject, false)
        { }

        /// <summary>
        /// The chained overloads set every flag they do not take to false and attributeXml to null,
        /// so such a field is never a table asset.
        /// </summary>
        public EmailData(string fieldName, ColumnDataType dataType, object? value, bool isTextSubject, bool isRecipient)
            : this(fieldName, dataType, value, false, isTextSubject, isRecipient, null, false, false)
        { }

        public EmailData(
            string fieldName,
            ColumnDataType dataType,
            object? value,
            bool isDynamicSenderMailAddress,
            bool isTextSubject,
            bool isRecipient,
            IEnumerable<string>? attributeXml,
            bool isDynamicReplyToName,
            bool isDynamicBccEmailAddress) : this(
                fieldName,
                dataType,
                value,
                isDynamicSenderMailAddress,
                false, // isDynamicSenderName
                isTextSubject,
                isRecipient,
                attributeXml,
                isDynamicReplyToName,
                isDynamicBccEmailAddress)
        {

        }

        public EmailData(
            string fieldName,
            ColumnDataType dataType,
            object? value,
            bool isDynamicSenderMailAddress,
            bool isDynamicSenderName,
            bool isTextSubject,
            bool isRecipient,
            IEnumerable<string>? attributeXml,
            bool isDynamicReplyToName,
            bool isDynamicBccEmailAddress)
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

            // Enumerable.Contains uses default string equality, so the field name must match an
            // entry exactly, including case.
            if (attributeXml != null)
            {
                IsTableAsset = attributeXml.Contains(fieldName);
            }
        }

        public string FieldName { get; }

        public string EncodedFieldName { get; }

        public object? FieldValue { get; }

        /// <summary>
        /// With no reformatting functions the raw value's ToString is returned and the default
        /// formatting is ignored. With some, the cached or freshly computed FormatValue result is
        /// used.
        /// </summary>
        public string FieldValueAsText =>
            _reformattingFunctions?.Any() == true ? _fieldFormattedValue ?? FormatValue() : FieldValue?.ToString() ?? string.Empty;

        /// <summary>
        /// Falls back to the formatted cache when AddFiller never ran, for example under
        /// Custom_FormatTime or for an unmatched field.
        /// </summary>
        public string FieldDataValue => _fieldDataValue ?? _fieldFormattedValue!;

        public bool IsDynamicSenderMailAddress { get; }

        public bool IsDynamicSenderName { get; }

        public bool IsDynamicReplyToName { get; }

        public bool IsDynamicBccEmailAddress { get; }

        public bool IsRecipient { get; }

        public bool IsTableAsset { get; }

        public bool IsDynamicAsset =>
            !string.IsNullOrWhiteSpace(FieldName) && FieldName.StartsWith(RootAssetContentPlaceholder);

        public bool IsTextSubject { get; }

        /// <summary>
        /// Takes effect only through FormatValue, so it must be set before
        /// SetReformattingFunctions, which computes and caches the formatted text.
        /// </summary>
        public void SetDefaultFormatting(string? defaultFormatting)
        {
            _defaultFormatting = defaultFormatting;
        }

        /// <summary>
        /// Example: Amount becomes {{Amount}}, while a null, empty or whitespace name gives an
        /// empty string rather than {{}}.
        /// </summary>
        public static string QualifyFieldName(string? fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
            {
                return string.Empty;
            }
            return $"{EncodingFieldNameQualifierStart}{fieldName}{EncodingFieldNameQualifierEnd}";
        }

        /// <summary>
        /// Formats eagerly so that later reads of FieldValueAsText reuse the cached text; an empty
        /// list returns before any formatting.
        /// </summary>
        internal void SetReformattingFunctions(List<CustomFormattingFunc>? reformattingFunctions)
        {
            _reformattingFunctions = reformattingFunctions;
            if (_reformattingFunctions?.Any() != true)
            {
                return;
            }
            _fieldFormattedValue = FormatValue();
        }

        private string FormatValue()
        {
            try
            {
                #region  Finding function match
                // Only the first function whose parameter 0 equals this field's qualified name
                // applies, e.g. Custom_FormatFillSpace({{City}},10) for field City. Because
                // parameters are not trimmed, a space before {{City}} prevents the match.
                var formattingFunc = _reformattingFunctions!
                    .Where(f => f.Parameters.ContainsKey(0) && f.Parameters[0] == EncodedFieldName)
                    .FirstOrDefault();

                if (formattingFunc != null)
                {
                    switch (formattingFunc.FunctionName)
                    {
                        // Parameter 1 is the format string and parameter 2 the optional width. A
                        // non-DateTime value is parsed from its text under the current culture,
                        // and an unparseable value falls through to plain ToString.
                        case "Custom_FormatDateTime":
                            if (FieldValue is DateTime fieldValueDateTime && formattingFunc.Parameters.TryGetValue(1, out var dFormatting))
                            {
                                return AddFiller(formattingFunc, 2, fieldValueDateTime.ToString(dFormatting));
                            }
                            if (FieldValue is not null && DateTime.TryParse(FieldValue.ToString(), out var dateTimeValue) &&
                                formattingFunc.Parameters.TryGetValue(1, out dFormatting))
                            {
                                return AddFiller(formattingFunc, 2, dateTimeValue.ToString(dFormatting));
                            }
                            break;
                        // Same rules as Custom_FormatDateTime but with no width padding, so
                        // _fieldDataValue stays unset.
                        case "Custom_FormatTime":
                            if (FieldValue is DateTime fieldValueDateTime2 && formattingFunc.Parameters.TryGetValue(1, out var dFormatting2))
                            {
                                return fieldValueDateTime2.ToString(dFormatting2);
                            }
                            if (FieldValue is not null && DateTime.TryParse(FieldValue.ToString(), out var dateTimeValue2) &&
                                formattingFunc.Parameters.TryGetValue(1, out dFormatting2))
                            {
                                return dateTimeValue2.ToString(dFormatting2);
                            }
                            break;
                        // A double or decimal is formatted directly, and other values are parsed
                        // as decimal first. With format 0.00 the value 3.14159 becomes 3.14, using
                        // the current culture's separator.
                        case "Custom_FormatDecimalOrMoney":
                            if (FieldValue is double fieldValueDouble && formattingFunc.Parameters.TryGetValue(1, out var dFormatting3))
                            {
                                return AddFiller(formattingFunc, 2, fieldValueDouble.ToString(dFormatting3));
                            }
                            if (FieldValue is decimal fieldValueDecimal && formattingFunc.Parameters.TryGetValue(1, out dFormatting3))
                            {
                                return AddFiller(formattingFunc, 2, fieldValueDecimal.ToString(dFormatting3));
                            }
                            if (FieldValue is not null && decimal.TryParse(FieldValue.ToString(), out var decimalValue) &&
                                formattingFunc.Parameters.TryGetValue(1, out dFormatting3))
                            {
                                return AddFiller(formattingFunc, 2, decimalValue.ToString(dFormatting3));
                            }
                            break;
                        // Follows the same rules as Custom_FormatDecimalOrMoney: format in
                        // parameter 1, width in parameter 2.
                        case "Custom_FormatCurrency":
                            if (FieldValue is double fieldValueDouble0 && formattingFunc.Parameters.TryGetValue(1, out var cFormatting0))
                            {
                                return AddFiller(formattingFunc, 2, fieldValueDouble0.ToString(cFormatting0));
                            }
                            if (FieldValue is decimal fieldValueDecimal0 && formattingFunc.Parameters.TryGetValue(1, out cFormatting0))
                            {
                                return AddFiller(formattingFunc, 2, fieldValueDecimal0.ToString(cFormatting0));
                            }

                            if (FieldValue is not null && decimal.TryParse(FieldValue.ToString(), out var decimalValue0) &&
                                formattingFunc.Parameters.TryGetValue(1, out cFormatting0))
                            {
                                return AddFiller(formattingFunc, 2, decimalValue0.ToString(cFormatting0));
                            }
                            break;
                        case "Custom_FormatCurrency2":

                            // Parameter 1 names a culture (empty means the current culture),
                            // parameter 2 gives the decimal places and parameter 3 the width. For
                            // en-US, 2 places and value 1234.5, the format {0}{1:N2} yields
                            // $1,234.50. An unknown culture name makes GetCultureInfo throw.
                            var culture = string.Empty;
                            if (formattingFunc.Parameters.TryGetValue(1, out var beep))
                            {
                                culture = beep;
                            }

                            var cul = CultureInfo.CurrentCulture;
                            if (!string.IsNullOrEmpty(culture))
                            {
                                cul = CultureInfo.GetCultureInfo(culture);
                            }

                            var numberFormat = string.Empty;
                            if (formattingFunc.Parameters.TryGetValue(2, out var beep2))
                            {
                                // A non-numeric place count leaves numDecimalPlaces at 0, giving
                                // N0. Without parameter 2 the format stays empty and the value
                                // falls through to plain ToString.
                                int.TryParse(beep2, out var numDecimalPlaces);
                                numberFormat = "{0}{1:N" + numDecimalPlaces + "}";
                            }

                            if (FieldValue is double dblFormatting1 && !string.IsNullOrEmpty(numberFormat))
                            {
                                return AddFiller(formattingFunc, 3, string.Format(cul, numberFormat, cul.NumberFormat.CurrencySymbol, dblFormatting1));
                            }
                            else if (FieldValue is decimal dblFormatting2 && !string.IsNullOrEmpty(numberFormat))
                            {
                                return AddFiller(formattingFunc, 3, string.Format(cul, numberFormat, cul.NumberFormat.CurrencySymbol, dblFormatting2));
                            }
                            else if (FieldValue is not null && decimal.TryParse(FieldValue.ToString(), out var numberValue) && !string.IsNullOrEmpty(numberFormat))
                            {
                                return AddFiller(formattingFunc, 3, string.Format(cul, numberFormat, cul.NumberFormat.CurrencySymbol, numberValue));
                            }
                            break;
                        // Parameter 1 is the width; any non-null value is padded or cut to it as
                        // text.
                        case "Custom_FormatFillSpace":
                            if (FieldValue != null)
                            {
                                return AddFiller(formattingFunc, 1, FieldValue.ToString()!);
                            }
                            break;
                    }
                }
                else if (!string.IsNullOrEmpty(_defaultFormatting))
                {
                    // Applies only to a DateTime value for the three date column types and to a
                    // double for Double and GUID columns; anything else falls through to ToString.
                    switch (_dataType)
                    {
                        case ColumnDataType.DateTime:
                        case ColumnDataType.DateTimeOffset:
                            if (FieldValue is DateTime dateTime)
                            {
                                return (dateTime).ToString(_defaultFormatting);
                            }
                            break;
                        case ColumnDataType.Date:
                            if (FieldValue is DateTime dateTime2)
                            {
                                return (dateTime2).ToString(_defaultFormatting);
                            }
                            break;
                        case ColumnDataType.Double:
                        case ColumnDataType.GUID:
                            if (FieldValue is double dbl)
                            {
                                return dbl.ToString(_defaultFormatting);
                            }
                            break;
                    }
                }
                #endregion

                // Reached when no case returned, including a matched function whose value or
                // parameters did not fit.
                return FieldValue?.ToString() ?? string.Empty;
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so a bad culture or format string surfaces from
                // SetReformattingFunctions or FieldValueAsText.
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Records the unpadded value in _fieldDataValue before padding, then sizes the text to the
        /// width held in parameter lengthIndex.
        /// </summary>
        private string AddFiller(CustomFormattingFunc formattingFunc, int lengthIndex, string value)
        {
            try
            {
                var length = 0;
                var formattedValue = value;

                _fieldDataValue = value;
                if (formattingFunc.Parameters.TryGetValue(lengthIndex, out var formatLength))
                {
                    // A non-numeric width makes int.Parse throw. The catch then returns the
                    // unpadded value, and _fieldDataValue is already set.
                    length = int.Parse(formatLength);
                }

                // Width 5 turns 42 into 42 plus three spaces, and width 4 cuts 123456 to 1234.
                // PadRight gives at least length characters, so Substring never overruns. A
                // missing, zero or negative width leaves the value unchanged.
                if (length > 0)
                {
                    var filler = " ".PadRight(length);
                    formattedValue = (value + filler).Substring(0, length);
                }

                return formattedValue;
            }
            catch
            {
                return value;
            }

        }

    }

}
