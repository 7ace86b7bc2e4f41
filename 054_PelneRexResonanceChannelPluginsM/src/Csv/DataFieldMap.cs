using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

/// <summary>
/// A data field map specifying naming conventions and typing convensions for a CSV data export.
/// </summary>
public class DataFieldMap
{
    public ColumnDataType? AttributeDataType { get; }
    public string? AttributeName { get; set; }
    /// <summary>
    /// The external name for a field.
    /// </summary>
    public string DataFieldName { get; }
    public Guid? DatabaseColumnId { get; }
    public long DataFieldId { get; }
    public Guid? AttributeId { get; }
    /// <summary>
    /// The internal name for a field.
    /// </summary>
    public string InternalDataFieldName { get; }
    public int Ordinal { get; }
    /// <summary>
    /// The hard coded default value of a Parameter Link.
    /// </summary>
    public object? DefaultParameterLinkValue { get; private set; }

    /// <summary>
    /// DatabaseColumnId is set only for column-backed attributes. With a null attribute, every
    /// attribute property stays null and values pass through unconverted.
    /// </summary>
    private DataFieldMap(IAttribute? attribute, string dataFieldName, string internalDataFieldName, int ordinal, long dataFieldId)
    {
        if (attribute is not null)
        {
            AttributeName = MarigoldHelper.ReformatAttributeName(attribute);
            AttributeId = attribute.ID;
            AttributeDataType = attribute.DataType;

            if (attribute is AttributeColumn ac)
            {
                DatabaseColumnId = ac.Column.ID;
            }
        }

        DataFieldName = dataFieldName;
        InternalDataFieldName = internalDataFieldName;
        Ordinal = ordinal;
        DataFieldId = dataFieldId;
    }

    /// <summary>
    /// This overload gives a name but no data type, so GetNativeValue returns values unchanged.
    /// </summary>
    private DataFieldMap(string attributeName, string dataFieldName, string internalDataFieldName, int ordinal, long dataFieldId)
    {
        AttributeName = attributeName;
        DataFieldName = dataFieldName;
        InternalDataFieldName = internalDataFieldName;
        Ordinal = ordinal;
        DataFieldId = dataFieldId;
    }

    private DataFieldMap(string dataFieldName, string internalDataFieldName, int ordinal, long dataFieldId)
    {
        DataFieldName = dataFieldName;
        InternalDataFieldName = internalDataFieldName;
        Ordinal = ordinal;
        DataFieldId = dataFieldId;
    }

    public static DataFieldMap Create(string dataFieldName, string internalDataFieldName, int ordinal, long dataFieldId)
    {
        return new DataFieldMap(dataFieldName, internalDataFieldName, ordinal, dataFieldId);
    }

    public static DataFieldMap Create(IAttribute? attribute, string dataFieldName, string internalDataFieldName, int ordinal, long dataFieldId)
    {
        return new DataFieldMap(attribute, dataFieldName, internalDataFieldName, ordinal, dataFieldId);
    }

    public static DataFieldMap Create(string attributeName, string dataFieldName, string internalDataFieldName, int ordinal, long dataFieldId)
    {
        return new DataFieldMap(attributeName, dataFieldName, internalDataFieldName, ordinal, dataFieldId);
    }

    public void SetDefaultParameterLinkValue(object? defaultParameterLinkValue)
    {
        // The default is stored already converted, so a typed field keeps a typed default. An
        // unparsable default becomes 0, 0m or the current time.
        DefaultParameterLinkValue = GetNativeValue(defaultParameterLinkValue);
    }

    /// <summary>
    /// For the given attribute value, this method first verifies that the attribute value is the expected type for the incoming data.
    /// If the attribute value cannot be converted it's converted into an acceptable default value for the given type.
    /// </summary>
    /// <param name="attributeValue"></param>
    public object? GetNativeValue(object? attributeValue)
    {
        // Types other than the numeric and date kinds below are also returned unchanged.
        if (AttributeDataType is null)
            return attributeValue;

        object? result = attributeValue;

        // Parsing goes through ToString with the current culture. "12.5" fails the long parse and
        // becomes 0. Unsigned values are parsed as signed long too.
        if (AttributeDataType is ColumnDataType.Integer or ColumnDataType.BigInteger)
        {
            if (attributeValue is not null && long.TryParse(attributeValue.ToString(), out var longResult))
            {
                return longResult;
            }

            // Null and unparsable input both fall back to zero rather than null.
            result = 0L;
        }
        else if (AttributeDataType is ColumnDataType.Double or ColumnDataType.Money)
        {
            if (attributeValue is not null && decimal.TryParse(attributeValue.ToString(), out var decimalResult))
            {
                return decimalResult;
            }

            // Float and currency are both held as decimal. "1e5" fails to parse because exponents
            // are not allowed by default, and yields 0m.
            result = decimal.Zero;
        }
        else if (AttributeDataType is ColumnDataType.DateTime or ColumnDataType.Date)
        {
            if (attributeValue is not null && DateTime.TryParse(attributeValue.ToString(), out var dateResult))
            {
                return dateResult;
            }

            // Null or unparsable dates become the local current time, so this result changes from
            // one call to the next.
            result = DateTime.Now;
        }

        return result;
    }
}
