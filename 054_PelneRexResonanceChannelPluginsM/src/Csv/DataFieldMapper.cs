using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Csv;

/// <summary>
/// Works out, for one execution, which data field of the channel's database entity each value is
/// written to: the contact key (or the standard email field) goes to the email field, the contact
/// id and execution id to the fields of the same name, and each exported or content attribute to
/// the data field the channel maps it to (or, with auto-mapping, to the field of its reformatted
/// name). Attributes that feed dynamic content tables are not mapped.
/// </summary>
public sealed class DataFieldMapper
{
    private readonly IChannelMarigold _channel;
    private readonly string? _contactKeyName;
    private readonly string _standardEmailFieldName;
    private readonly List<IAttribute> _exportedAttributes;
    private readonly List<IAttribute> _dynamicContentTableAttributes;

    private DataFieldMapper(IChannelMarigold channel, string? contactKeyName, string standardEmailFieldName, List<IAttribute>? exportedAttributes, List<IAttribute>? dynamicContentTableAttributes)
    {
        _channel = channel;
        _contactKeyName = contactKeyName;
        _standardEmailFieldName = standardEmailFieldName;
        _exportedAttributes = exportedAttributes ?? new List<IAttribute>();
        _dynamicContentTableAttributes = dynamicContentTableAttributes ?? new List<IAttribute>();
    }

    /// <summary>
    /// True when a saved data field mapping had no internal field name and it was resolved from
    /// the entity's fields for this run only.
    /// </summary>
    public bool RepairedPersistedInternalFieldNames { get; private set; }

    public static DataFieldMapper Create(IChannelMarigold channel, string? contactKeyName, string standardEmailFieldName, List<IAttribute>? exportedAttributes, List<IAttribute>? dynamicContentTableAttributes)
    {
        return new DataFieldMapper(channel, contactKeyName, standardEmailFieldName, exportedAttributes, dynamicContentTableAttributes);
    }

    /// <summary>
    /// Applies the default values of personalized link parameters (keyed by attribute id) to the
    /// maps of those attributes.
    /// </summary>
    public static void ApplyParameterLinkDefaultValues(DataFieldMap[]? dataFieldMappings, IReadOnlyDictionary<Guid, object>? linkParameterDefaults)
    {
        if (dataFieldMappings == null || linkParameterDefaults == null)
        {
            return;
        }

        foreach (var map in dataFieldMappings.Where(m => m.AttributeId != null))
        {
            if (linkParameterDefaults.TryGetValue(map.AttributeId!.Value, out var defaultValue))
            {
                map.SetDefaultParameterLinkValue(defaultValue);
            }
        }
    }

    /// <summary>
    /// Builds the maps. emailFieldId is the property id of the email field (null when the entity
    /// has none); deDupPresent tells whether the channel maps a de-duplication field.
    /// </summary>
    public DataFieldMap[] DiscoverDataMappings(
        out long? emailFieldId,
        out bool deDupPresent,
        MarigoldApiProvider provider,
        DatabaseEntitySchema? schema,
        string standardEmailFieldName,
        List<IAttribute>? contentAttributes,
        bool includeReserveDataFields)
    {
        var entityFields = provider.GetDatabaseFields(_channel.SelectedDatabaseEntity?.TableName, true);
        var maps = new List<DataFieldMap>();
        var ordinal = 0;

        // The email field: matched by display or internal name.
        var emailField = FindField(entityFields, standardEmailFieldName);
        emailFieldId = emailField?.PropertyId;
        if (emailField != null)
        {
            maps.Add(DataFieldMap.Create(_contactKeyName ?? _standardEmailFieldName, emailField.ColumnName, emailField.InternalDataFieldName, ordinal++, emailField.PropertyId));
        }

        // The fields the plugin fills itself.
        foreach (var reservedName in MarigoldHelper.GetReservedFieldNames())
        {
            var reservedField = FindField(entityFields, reservedName);
            if (reservedField != null)
            {
                maps.Add(DataFieldMap.Create(reservedName, reservedField.ColumnName, reservedField.InternalDataFieldName, ordinal++, reservedField.PropertyId));
            }
        }

        var attributes = _exportedAttributes
            .Concat(contentAttributes ?? new List<IAttribute>())
            .Where(a => a != null && !IsDynamicContentTableAttribute(a))
            .GroupBy(a => a.AttributeStaticID)
            .Select(g => g.First())
            .ToList();

        if (_channel.IsAutoMapDataFieldsEnabled)
        {
            foreach (var attribute in attributes)
            {
                var field = FindField(entityFields, MarigoldHelper.ReformatAttributeName(attribute));
                if (field != null && !IsMapped(maps, field))
                {
                    maps.Add(DataFieldMap.Create(attribute, field.ColumnName, field.InternalDataFieldName, ordinal++, field.PropertyId));
                }
            }
        }
        else
        {
            foreach (var dataField in _channel.DataFields ?? new List<DatabaseEntityFieldInfo>())
            {
                var attribute = dataField.CurrentAttribute;
                if (attribute == null || IsMapped(maps, dataField) || IsDynamicContentTableAttribute(attribute)
                    || !attributes.Any(a => a.AttributeStaticID == attribute.AttributeStaticID))
                {
                    continue;
                }

                var internalName = dataField.InternalDataFieldName;
                if (string.IsNullOrWhiteSpace(internalName) || string.Equals(internalName, dataField.ColumnName, StringComparison.Ordinal))
                {
                    var resolved = entityFields.FirstOrDefault(f => f.PropertyId == dataField.PropertyId)?.InternalDataFieldName
                                   ?? GetSystemFieldName(schema, dataField.ColumnName);
                    if (!string.IsNullOrWhiteSpace(resolved) && !string.Equals(resolved, internalName, StringComparison.Ordinal))
                    {
                        internalName = resolved;
                        RepairedPersistedInternalFieldNames = true;
                    }
                }

                maps.Add(DataFieldMap.Create(attribute, dataField.ColumnName, internalName ?? dataField.ColumnName, ordinal++, dataField.PropertyId));
            }
        }

        var dedupe = _channel.SelectedDedupeMappingInfo;
        deDupPresent = dedupe?.SourceAttribute != null && dedupe.DataFieldId != null;
        if (deDupPresent && !maps.Any(m => m.DataFieldId == dedupe!.DataFieldId))
        {
            var dedupeField = entityFields.FirstOrDefault(f => f.PropertyId == dedupe!.DataFieldId);
            maps.Add(DataFieldMap.Create(dedupe!.SourceAttribute, dedupe.DataFieldName, dedupeField?.InternalDataFieldName ?? dedupe.DataFieldName, ordinal++, dedupe.DataFieldId!.Value));
        }

        if (!includeReserveDataFields)
        {
            var excluded = MarigoldHelper.GetExcludedDataFields();
            maps.RemoveAll(m => excluded.Contains(m.InternalDataFieldName, StringComparer.InvariantCultureIgnoreCase));
        }

        return maps.ToArray();
    }

    private bool IsDynamicContentTableAttribute(IAttribute attribute)
    {
        var name = MarigoldHelper.ReformatAttributeName(attribute);
        return _dynamicContentTableAttributes.Any(a => a != null && string.Equals(MarigoldHelper.ReformatAttributeName(a), name, StringComparison.InvariantCultureIgnoreCase));
    }

    private static bool IsMapped(List<DataFieldMap> maps, DatabaseEntityFieldInfo field)
    {
        return maps.Any(m => m.DataFieldId == field.PropertyId);
    }

    private static DatabaseEntityFieldInfo? FindField(IEnumerable<DatabaseEntityFieldInfo> fields, string? name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        return fields.FirstOrDefault(f => string.Equals(f.ColumnName, name, StringComparison.InvariantCultureIgnoreCase))
            ?? fields.FirstOrDefault(f => string.Equals(f.InternalDataFieldName, name, StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// The system name the lookup table schema gives a field display name, or null.
    /// </summary>
    private static string? GetSystemFieldName(DatabaseEntitySchema? schema, string? displayName)
    {
        var properties = schema?.PropertyInfoCollection?
            .Select(p => p.Properties)
            .FirstOrDefault(p => p != null && p.Any(ep => string.Equals(ep.Name, CommonNames.LookupFieldDisplayName, StringComparison.InvariantCultureIgnoreCase)
                                                         && string.Equals(ep.Value, displayName, StringComparison.InvariantCultureIgnoreCase)));
        return properties?.FirstOrDefault(ep => string.Equals(ep.Name, CommonNames.LookupTableFieldSystemName, StringComparison.InvariantCultureIgnoreCase))?.Value;
    }
}
