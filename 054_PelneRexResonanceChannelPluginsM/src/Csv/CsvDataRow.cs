using System.ComponentModel;
using System.Text;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

[Localizable(isLocalizable: false)]
public class CsvDataRow
{
    private readonly Dictionary<string, object?> _extendedProperties;
    private readonly Dictionary<string, CsvFieldInfo?> _columnsDictionary;
    private readonly CsvFileGenerator _currentFileGenerator;

    private CsvDataRow(CsvFileGenerator fileGenerator)
    {
        _extendedProperties = new Dictionary<string, object?>();
        _currentFileGenerator = fileGenerator;
        // Each row gets its own copy of the column set, so values never leak between rows.
        _columnsDictionary = _currentFileGenerator.InitializeRowSet();
    }

    public IReadOnlyDictionary<string, object?> ExtendedProperties => _extendedProperties;

    internal static CsvDataRow Create(CsvFileGenerator fileGenerator)
    {
        return new CsvDataRow(fileGenerator);
    }

    /// <summary>
    /// Attributes with no mapped field are silently ignored.
    /// </summary>
    public void AddDataFieldValue(string attributeName, ColumnDataType dataType, object? value)
    {
        var dataFieldMap = _currentFileGenerator.TryGetDataFieldMap(attributeName);

        if (dataFieldMap == null)
        {
            return;
        }

        // Workaround: an EUEI event with no value will have the string Empty.
        if (dataType == ColumnDataType.String && Equals(value, string.Empty))
        {
            value = null;
        }

        // The mapping exists but the row has no such column, which happens when mappings and row
        // set disagree.
        if (!_columnsDictionary.ContainsKey(dataFieldMap.DataFieldName))
        {
            throw MarigoldPelneRexException.FieldNameNotFound(dataFieldMap.AttributeName);
        }

        //set default field value
        if (value == null && dataFieldMap.DefaultParameterLinkValue != null)
        {
            value = dataFieldMap.DefaultParameterLinkValue;
        }

        // Reuses an existing cell, keeping its original DataType; only a new cell takes the given
        // type.
        if (_columnsDictionary[dataFieldMap.DataFieldName] != null)
        {
            _columnsDictionary[dataFieldMap.DataFieldName]!.Value = value;
        }
        else
        {
            _columnsDictionary[dataFieldMap.DataFieldName] = new CsvFieldInfo { DataType = dataType, Value = value };
        }
    }

    public void AddExtendedProperty(string attributeName, object? value)
    {
        this._extendedProperties[attributeName] = value;
    }

    /// <summary>
    /// Joins every column, including empty ones, so each line has as many fields as the header.
    /// </summary>
    public override string ToString()
    {
        var stringBuilder = new StringBuilder(128);
        var first = true;

        foreach (var pair in _columnsDictionary)
        {
            if (!first)
            {
                stringBuilder.Append(_currentFileGenerator.UnescapedFieldDelimiter);
            }

            stringBuilder.Append(EscapeDelimiter(pair.Value?.GetCsvValue()));
            first = false;
        }

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Blank values pass through unchanged; otherwise any delimiter inside the value is replaced by
    /// the escaped form so it cannot split the column.
    /// </summary>
    private string EscapeDelimiter(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return value!;
        }

        return value.Replace(_currentFileGenerator.UnescapedFieldDelimiter, _currentFileGenerator.EscapedFieldDelimiter);
    }

    public string GetDataFieldValue(string dataFieldName)
    {
        return $"{GetDataFieldValueAsObject(dataFieldName)}";
    }

    public object? GetDataFieldValueAsObject(string dataFieldName)
    {
        if (_columnsDictionary.ContainsKey(dataFieldName))
        {
            return _columnsDictionary[dataFieldName]?.Value;
        }

        throw MarigoldPelneRexException.FieldNameNotFound(dataFieldName);
    }

    /// <summary>
    /// Returns an empty string when there is no RPContactID column, and null when the cell has no
    /// value.
    /// </summary>
    public string GetRPContactID()
    {
        if (!_columnsDictionary.TryGetValue("RPContactID", out var csvFieldInfo))
        {
            return string.Empty;
        }

        return csvFieldInfo?.Value?.ToString()!;
    }
}

/// <summary>
/// One cell value with the column type that decides how it is formatted.
/// </summary>
public class CsvFieldInfo
{
    public ColumnDataType DataType { get; set; }
    public object? Value { get; set; }

    public string GetCsvValue()
    {
        return SanitizeValue(Value, DataType);
    }

    private static string SanitizeValue(object? value, ColumnDataType dataType)
    {
        string reformatValue = ReformatValue(value, dataType);

        // Blank cells are written as the literal NULL.
        if (string.IsNullOrWhiteSpace(reformatValue))
        {
            reformatValue = "NULL";
        }
        else
        {
            //remove special spacing characters from csv cell value, otherwise if the starting character
            //ended up being one of these, marigold will have trouble creating a campaign off this csv file
            reformatValue = reformatValue.Trim(['\n', '\r', '\t', ' ']);
        }

        return reformatValue;
    }

    /// <summary>
    /// Formats a value by its column type; any combination not listed falls back to the value's own
    /// ToString.
    /// </summary>
    private static string ReformatValue(object? value, ColumnDataType dataType)
    {
        string formattedValue;

        switch (value)
        {
            case string str when dataType is ColumnDataType.DateTime or ColumnDataType.DateTime:
                {
                    //RPType is properly mapped in Data field, we need to ensure we are using Datetime as data type only
                    //for complex function; because they are all string-based

                    var conversionSuccessful = DateTime.TryParse(str, out var sqlDateTime);
                    formattedValue = conversionSuccessful
                        ? sqlDateTime.ToString("yyyy-MM-dd HH:mm:ss")
                        : str;
                    break;
                }
            case DateTime dateTimeStrictValue when dataType is ColumnDataType.DateTime or ColumnDataType.DateTime:
                formattedValue = dateTimeStrictValue.ToString("yyyy-MM-dd HH:mm:ss");
                break;
            case DateTime dateTimeValue when dataType == ColumnDataType.Time:
                formattedValue = dateTimeValue.ToString("HH:mm:ss");
                break;
            case double doubleStrictValue when dataType == ColumnDataType.Decimal:
                // "#.00" omits the leading zero, so 0.5 becomes ".50" and 0 becomes ".00".
                formattedValue = doubleStrictValue.ToString("#.00");
                break;
            case decimal decimalValue when dataType == ColumnDataType.Decimal:
                formattedValue = decimalValue.ToString("#.00");
                break;
            // RPType and Data field types differ:
            // EstimatedValue is Double on the RP functions but "money" on the data field
            // Actual Value is not specified in RP Functions but "money" in data field
            // CSV value will be converted to decimal, but we ensure 2 decimal points are always presented
            case double when dataType == ColumnDataType.Money:
                var doubleValue = (double)value;
                formattedValue = doubleValue.ToString("#.00");
                break;
            // RPType and Data field types differ:
            // EstimatedValue is Double on the RP functions but "money" on the data field
            // Actual Value is not specified in RP Functions but "money" in data field
            // CSV value will be converted to decimal, but we ensure 2 decimal points are always presented
            case decimal when dataType == ColumnDataType.Money:
                var decimalVal = (decimal)value;
                formattedValue = decimalVal.ToString("#.00");

                break;
            default:
                formattedValue = $"{value}";

                break;
        }

        return formattedValue;
    }
}
