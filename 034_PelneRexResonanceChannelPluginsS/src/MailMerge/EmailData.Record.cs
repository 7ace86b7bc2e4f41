/*
 * Holds one merge field from a data source row: its name, its raw value, the name wrapped as
 * %%name%% for finding placeholders, and flags for the field's role (sender address or name,
 * reply-to name, BCC address, recipient, subject text, table or dynamic asset). FieldValueAsText
 * returns the value's plain ToString text unless a non-empty list of reformatting functions has
 * been set. SetReformattingFunctions formats and caches the text at once, so SetDefaultFormatting
 * must come first for the default format to reach the cached result. FormatValue uses the first
 * function whose parameter 0 matches the encoded name, and otherwise falls back to the default
 * format chosen by column data type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

public sealed record EmailData : PelneRex.Resonance.Process.Dataflow.ProcessInstance.IPersonalizeContentCacheField
{
    /// <summary>
    /// Prefix that IsDynamicAsset looks for at the start of FieldName, e.g.
    /// "rootAssetContent_header" counts as a dynamic asset.
    /// </summary>
    public const string RootAssetContentPlaceholder = "rootAssetContent_";

    /// <summary>
    /// Placed on both sides of a name by QualifyFieldName, so "title" becomes "%%title%%".
    /// </summary>
    public const string EncodingFieldNameQualifier = "%%";

    /// <summary>
    /// Format string used by FormatValue only when no reformatting function matches this field;
    /// null or empty means the raw ToString text.
    /// </summary>
    private string? _defaultFormatting;
    /// <summary>
    /// Used to mark XML columns as table assets and to pick which value types the default format
    /// applies to.
    /// </summary>
    private readonly ColumnDataType _dataType;
    /// <summary>
    /// Null until SetReformattingFunctions runs; a non-empty list is what switches FieldValueAsText
    /// from raw text to formatted text.
    /// </summary>
    private List<CustomFormattingFunc>? _reformattingFunctions;
    /// <summary>
    /// Cached FormatValue result, filled by SetReformattingFunctions; later calls to
    /// SetDefaultFormatting do not refresh it.
    /// </summary>
    private string? _fieldFormattedValue;

    /// <summary>
    /// Every shorter constructor chains down to the full one, passing false for the flags it does
    /// not take and null for attributeXml.
    /// </summary>
    public EmailData(string fieldName, ColumnDataType dataType, object? value) : this(fieldName,
        dataType,
        value,
        false)
    {
    }

    public EmailData(string fieldName, ColumnDataType dataType, object? value, bool isTextSubject) : this(fieldName,
        dataType,
        value,
        isTextSubject,
        false)
    {
    }

    /// <summary>
    /// Passes false for isDynamicSenderMailAddress and null for attributeXml, then continues
    /// through the next overload, which also sets isDynamicSenderName to false.
    /// </summary>
    public EmailData(string fieldName, ColumnDataType dataType, object? value, bool isTextSubject,
        bool isRecipient) : this(fieldName,
        dataType,
        value,
        false,
        isTextSubject,
        isRecipient,
        null,
        false, false)
    {
    }

    public EmailData(string fieldName, ColumnDataType dataType, object? value, bool isDynamicSenderMailAddress,
        bool isTextSubject, bool isRecipient, IEnumerable<string>? attributeXml,
        bool isDynamicReplyToName, bool isDynamicBccEmailAddress) : this(fieldName,
        dataType,
        value,
        isDynamicSenderMailAddress,
        false,
        isTextSubject,
        isRecipient,
        attributeXml,
        isDynamicReplyToName,
        isDynamicBccEmailAddress)
    {
    }

    public EmailData(string fieldName, ColumnDataType dataType, object? value, bool isDynamicSenderMailAddress,
        bool isDynamicSenderName, bool isTextSubject, bool isRecipient, IEnumerable<string>? attributeXml,
        bool isDynamicReplyToName, bool isDynamicBccEmailAddress)
    {
        FieldName = fieldName;
        FieldValue = value;
        IsDynamicSenderMailAddress = isDynamicSenderMailAddress;
        IsDynamicSenderName = isDynamicSenderName;
        IsDynamicReplyToName = isDynamicReplyToName;
        IsDynamicBccEmailAddress = isDynamicBccEmailAddress;
        IsRecipient = isRecipient;
        IsTextSubject = isTextSubject;
        // Computed once here; a null or whitespace name gives an empty EncodedFieldName, which
        // then matches no reformatting function's parameter 0.
        EncodedFieldName = QualifyFieldName(FieldName);
        _dataType = dataType;

        // A field is a table asset if its exact name (default string comparer) is listed in
        // attributeXml; a null list skips this check.
        if (attributeXml != null)
        {
            IsTableAsset = attributeXml.Contains(fieldName);
        }

        // XML columns are always table assets, even when attributeXml is null or does not name the
        // field.
        if (!IsTableAsset && _dataType == ColumnDataType.XML)
        {
            IsTableAsset = true;
        }
    }

    /// <summary>
    ///     The name of the field from a DataSource
    ///     Eg erf_wherevents_title, cat_products_name, rel_contacts_fullname, etc
    /// </summary>
    public string FieldName { get; }

    /// <summary>
    ///     The field name wrapped in the encoding qualifier
    ///     Eg erf_wherevents_title = %%erf_wherevents_title%%
    /// </summary>
    public string EncodedFieldName { get; }

    public object? FieldValue { get; }

    /// <summary>
    /// Never returns null: with functions set it returns the cached text, recomputing via
    /// FormatValue if the cache is empty; otherwise it returns the raw text or an empty string for
    /// a null value.
    /// </summary>
    public string FieldValueAsText
    {
        get
        {
            if (_reformattingFunctions?.Any() ?? false)
            {
                return _fieldFormattedValue ?? FormatValue();
            }

            // Always return a string, never return null (See RP900-22029)
            return FieldValue?.ToString() ?? string.Empty;
        }
    }

    public bool IsDynamicSenderMailAddress { get; }

    public bool IsDynamicSenderName { get; }

    public bool IsDynamicReplyToName { get; }

    public bool IsDynamicBccEmailAddress { get; }

    public bool IsRecipient { get; }

    public bool IsTableAsset { get; }

    /// <summary>
    /// The whitespace check stops StartsWith from running on a null name; the match uses the
    /// current culture.
    /// </summary>
    public bool IsDynamicAsset =>
        !string.IsNullOrWhiteSpace(FieldName) && FieldName.StartsWith(RootAssetContentPlaceholder);

    public bool IsTextSubject { get; }

    /// <summary>
    /// Only stores the format; call it before SetReformattingFunctions, since formatting happens
    /// there and is cached.
    /// </summary>
    public void SetDefaultFormatting(string? defaultFormatting)
    {
        _defaultFormatting = defaultFormatting;
    }

    /// <summary>
    /// Null, empty or whitespace names return an empty string, so an unnamed field never gets a
    /// bare "%%%%" placeholder.
    /// </summary>
    public static string QualifyFieldName(string? fieldName)
    {
        if (string.IsNullOrWhiteSpace(fieldName))
        {
            return string.Empty;
        }

        return EncodingFieldNameQualifier + fieldName + EncodingFieldNameQualifier;
    }

    internal void SetReformattingFunctions(List<CustomFormattingFunc> reformattingFunctions)
    {
        _reformattingFunctions = reformattingFunctions;

        // A null or empty list returns here without touching the cache; FieldValueAsText then
        // ignores any old cached text because it checks the list first.
        if (!_reformattingFunctions?.Any() ?? true)
        {
            return;
        }

        // Formatting eagerly means a bad format string or culture name throws here, not on a later
        // read of FieldValueAsText.
        _fieldFormattedValue = FormatValue();
    }

    private string FormatValue()
    {
        try
        {
            // Matches parameter 0 by ordinal string equality, e.g. a function with Parameters {0:
            // "%%order_date%%", 1: "yyyy-MM-dd"} applies to the field order_date.
            var formattingFunc = _reformattingFunctions?
                .Where(f => f.Parameters.ContainsKey(0) && f.Parameters[0] == EncodedFieldName)
                .FirstOrDefault();

            if (formattingFunc != null)
            {
                switch (formattingFunc.FunctionName)
                {
                    // A DateTime value is formatted with parameter 1 directly; any other value is
                    // parsed from its text with the current culture, and a failed parse or missing
                    // parameter 1 falls through to raw text.
                    case "Custom_FormatDateTime":
                        if (FieldValue is DateTime dateTimeValue && formattingFunc.Parameters.ContainsKey(1))
                        {
                            return dateTimeValue.ToString(formattingFunc.Parameters[1]);
                        }

                        if (FieldValue != null && DateTime.TryParse(FieldValue.ToString(), out var stringDateTimeValue))
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return stringDateTimeValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        break;
                    // Same steps as Custom_FormatDateTime; only the format string in parameter 1
                    // decides whether date or time parts appear.
                    case "Custom_FormatTime":
                        if (FieldValue is DateTime dateTimeTimeValue && formattingFunc.Parameters.ContainsKey(1))
                        {
                            return dateTimeTimeValue.ToString(formattingFunc.Parameters[1]);
                        }

                        if (FieldValue != null && DateTime.TryParse(FieldValue.ToString(), out var stringTimeValue))
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return stringTimeValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        break;
                    // Tries double, then decimal, then parsing the text as decimal, so an int 5 is
                    // reached through "5" parsing to 5m; e.g. 12.5 with "0.00" gives "12.50" in
                    // the current culture.
                    case "Custom_FormatDecimalOrMoney":
                        if (FieldValue is double doubleDecimaValue)
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return doubleDecimaValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        if (FieldValue is decimal decimalValue)
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return decimalValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        if (FieldValue != null && decimal.TryParse(FieldValue.ToString(), out var stringDecimalValue))
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return stringDecimalValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        break;
                    // Same checks as Custom_FormatDecimalOrMoney; a currency symbol appears only
                    // if the format string in parameter 1 asks for one, such as "C".
                    case "Custom_FormatCurrency":
                        if (FieldValue is double doubleCurrencyValue)
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return doubleCurrencyValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        if (FieldValue is decimal decimalMoneyValue)
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return decimalMoneyValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        if (FieldValue != null && decimal.TryParse(FieldValue.ToString(), out var stringMoneyValue))
                        {
                            if (formattingFunc.Parameters.ContainsKey(1))
                            {
                                return stringMoneyValue.ToString(formattingFunc.Parameters[1]);
                            }
                        }

                        break;
                    // Parameter 1 is a culture name and parameter 2 a count of decimal places;
                    // e.g. "en-US" and "2" with 1234.5 build "{0}{1:N2}" and give "$1,234.50", the
                    // symbol joined without a space.
                    case "Custom_FormatCurrency2":
                        var cultureName = string.Empty;
                        if (formattingFunc.Parameters.ContainsKey(1))
                        {
                            cultureName = formattingFunc.Parameters[1];
                        }

                        // With no culture name the current culture supplies both the symbol and
                        // the group and decimal separators.
                        var culture = CultureInfo.CurrentCulture;
                        if (!string.IsNullOrEmpty(cultureName))
                        {
                            // An unknown culture name throws here; the catch below logs it and
                            // rethrows.
                            culture = CultureInfo.GetCultureInfo(cultureName);
                        }

                        var decimalPlacesString = string.Empty;
                        if (formattingFunc.Parameters.ContainsKey(2))
                        {
                            // If parameter 2 is not a number, decimalPlaces stays 0 and the
                            // pattern becomes "{0}{1:N0}"; with no parameter 2 the pattern stays
                            // empty and every branch falls through to raw text.
                            int.TryParse(formattingFunc.Parameters[2], out var decimalPlaces);
                            decimalPlacesString = "{0}{1:N" + decimalPlaces + "}";
                        }

                        if (FieldValue is double doubleCurrency2Value)
                        {
                            if (!string.IsNullOrEmpty(decimalPlacesString))
                            {
                                return string.Format(culture, decimalPlacesString, culture.NumberFormat.CurrencySymbol,
                                    doubleCurrency2Value);
                            }
                        }

                        if (FieldValue is decimal decimalMoney2Value)
                        {
                            // The decimal and parsed-text paths rebuild the same pattern that was
                            // built above.
                            decimalPlacesString = string.Empty;
                            if (formattingFunc.Parameters.ContainsKey(2))
                            {
                                int.TryParse(formattingFunc.Parameters[2], out var decimalPlaces);
                                decimalPlacesString = "{0}{1:N" + decimalPlaces + "}";
                            }

                            if (!string.IsNullOrEmpty(decimalPlacesString))
                            {
                                return string.Format(culture, decimalPlacesString, culture.NumberFormat.CurrencySymbol,
                                    decimalMoney2Value);
                            }
                        }

                        if (FieldValue != null && decimal.TryParse(FieldValue.ToString(), out var stringMoney2Value))
                        {
                            decimalPlacesString = string.Empty;
                            if (formattingFunc.Parameters.ContainsKey(2))
                            {
                                int.TryParse(formattingFunc.Parameters[2], out var decimalPlaces);
                                decimalPlacesString = "{0}{1:N" + decimalPlaces + "}";
                            }

                            if (!string.IsNullOrEmpty(decimalPlacesString))
                            {
                                return string.Format(culture, decimalPlacesString, culture.NumberFormat.CurrencySymbol,
                                    stringMoney2Value);
                            }
                        }

                        break;
                }
            }
            else
            {
                // No function matched this field, so only the default format can apply; without
                // one the raw text is returned.
                if (string.IsNullOrEmpty(_defaultFormatting))
                    // Always return a string, never return null (See RP900-22029)
                {
                    return FieldValue?.ToString() ?? string.Empty;
                }

                // The default format applies only to DateTime values in date, offset or timestamp
                // columns and double values in Double or Money columns; any other pairing, such as
                // a decimal in a Money column, falls through to raw text.
                switch (_dataType)
                {
                    case ColumnDataType.DateTime:
                    case ColumnDataType.DateTimeOffset:
                        if (FieldValue is DateTime dateTimeValue)
                        {
                            return dateTimeValue.ToString(_defaultFormatting);
                        }

                        break;
                    case ColumnDataType.TimeStamp:
                        if (FieldValue is DateTime dateTimeTimeValue)
                        {
                            return dateTimeTimeValue.ToString(_defaultFormatting);
                        }

                        break;
                    case ColumnDataType.Double:
                    case ColumnDataType.Money:
                        if (FieldValue is double doubleValue)
                        {
                            return doubleValue.ToString(_defaultFormatting);
                        }

                        break;
                }
            }

            // Always return a string, never return null (See RP900-22029)
            return FieldValue?.ToString() ?? string.Empty;
        }
        catch (Exception ex)
        {
            // Logs the error, then rethrow keeps the original stack trace for the caller.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Renders "EmailData { FieldName = ..., ... }"; since it reads FieldValueAsText, it can run
    /// FormatValue when the cache is empty.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(EmailData));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly used up rather than
        // letting the process overflow.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("FieldName = ");
        builder.Append(FieldName);
        builder.Append(", EncodedFieldName = ");
        builder.Append(EncodedFieldName);
        builder.Append(", FieldValue = ");
        // Appends the value's ToString text; a null value appends nothing.
        builder.Append(FieldValue);
        builder.Append(", FieldValueAsText = ");
        builder.Append(FieldValueAsText);
        builder.Append(", IsDynamicSenderMailAddress = ");
        builder.Append(IsDynamicSenderMailAddress.ToString());
        builder.Append(", IsDynamicSenderName = ");
        builder.Append(IsDynamicSenderName.ToString());
        builder.Append(", IsDynamicReplyToName = ");
        builder.Append(IsDynamicReplyToName.ToString());
        builder.Append(", IsDynamicBccEmailAddress = ");
        builder.Append(IsDynamicBccEmailAddress.ToString());
        builder.Append(", IsRecipient = ");
        builder.Append(IsRecipient.ToString());
        builder.Append(", IsTableAsset = ");
        builder.Append(IsTableAsset.ToString());
        builder.Append(", IsDynamicAsset = ");
        builder.Append(IsDynamicAsset.ToString());
        builder.Append(", IsTextSubject = ");
        builder.Append(IsTextSubject.ToString());
        return true;
    }
}
