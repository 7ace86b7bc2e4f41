// Stand-in for the Chr.Avro library, which no registry serves: only the members that the Twilio
// channel's AvroCodec and AvroSchemaRegistry call. The Avro work itself is handed on to Apache.Avro.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using global::Avro;
using global::Avro.Generic;

namespace Chr.Avro.Serialization;

/// <summary>
/// Maps objects to Apache Avro's generic datums and back. A record field matches the member whose
/// name, or <see cref="DataMemberAttribute"/> name, equals the field name ignoring case and
/// underscores, so a member <c>MessageSid</c> fills the field <c>message_sid</c>.
/// </summary>
internal static class AvroObjectMapper
{
    public static object? ToAvro(object? value, global::Avro.Schema schema, BindingFlags flags)
    {
        switch (schema)
        {
            case UnionSchema union:
                if (value is null)
                {
                    return null;
                }

                // The first branch that is not null carries the value.
                var branch = union.Schemas.First(s => s.Tag != global::Avro.Schema.Type.Null);
                return ToAvro(value, branch, flags);
            case RecordSchema record:
                return value is null ? null : ToRecord(value, record, flags);
            case ArraySchema array:
                return value is null
                    ? null
                    : ((IEnumerable)value).Cast<object?>().Select(item => ToAvro(item, array.ItemSchema, flags)).ToArray();
            case EnumSchema enumSchema:
                return value is null ? null : new GenericEnum(enumSchema, value.ToString());
        }

        if (value is null)
        {
            return null;
        }

        return schema.Tag switch
        {
            global::Avro.Schema.Type.String => value switch
            {
                string text => text,
                DateTimeOffset time => time.ToString("O", CultureInfo.InvariantCulture),
                _ => Convert.ToString(value, CultureInfo.InvariantCulture),
            },
            global::Avro.Schema.Type.Long => value switch
            {
                DateTimeOffset time => time.ToUnixTimeMilliseconds(),
                DateTime time => new DateTimeOffset(time.ToUniversalTime()).ToUnixTimeMilliseconds(),
                _ => Convert.ToInt64(value, CultureInfo.InvariantCulture),
            },
            global::Avro.Schema.Type.Int => Convert.ToInt32(value, CultureInfo.InvariantCulture),
            global::Avro.Schema.Type.Boolean => Convert.ToBoolean(value, CultureInfo.InvariantCulture),
            global::Avro.Schema.Type.Double => Convert.ToDouble(value, CultureInfo.InvariantCulture),
            global::Avro.Schema.Type.Float => Convert.ToSingle(value, CultureInfo.InvariantCulture),
            _ => value,
        };
    }

    public static object? FromAvro(object? datum, Type target, BindingFlags flags)
    {
        var type = Nullable.GetUnderlyingType(target) ?? target;
        if (datum is null)
        {
            return type.IsValueType && type == target ? Activator.CreateInstance(type) : null;
        }

        if (datum is GenericRecord record)
        {
            return FromRecord(record, type, flags);
        }

        if (type == typeof(string))
        {
            return Convert.ToString(datum, CultureInfo.InvariantCulture);
        }

        if (type == typeof(Uri))
        {
            return new Uri(Convert.ToString(datum, CultureInfo.InvariantCulture)!, UriKind.RelativeOrAbsolute);
        }

        if (type == typeof(DateTimeOffset))
        {
            return datum is string text
                ? DateTimeOffset.Parse(text, CultureInfo.InvariantCulture)
                : DateTimeOffset.FromUnixTimeMilliseconds(Convert.ToInt64(datum, CultureInfo.InvariantCulture));
        }

        if (type.IsEnum)
        {
            return Enum.Parse(type, datum is GenericEnum symbol ? symbol.Value : datum.ToString()!, ignoreCase: true);
        }

        if (datum is IEnumerable items && datum is not string)
        {
            var elementType = type.IsArray ? type.GetElementType()! : type.GetGenericArguments().Single();
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType))!;
            foreach (var item in items)
            {
                list.Add(FromAvro(item, elementType, flags));
            }

            if (type.IsArray)
            {
                var array = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(array, 0);
                return array;
            }

            return list;
        }

        return Convert.ChangeType(datum, type, CultureInfo.InvariantCulture);
    }

    private static GenericRecord ToRecord(object value, RecordSchema schema, BindingFlags flags)
    {
        var record = new GenericRecord(schema);
        var members = value.GetType().GetProperties(flags);
        foreach (var field in schema.Fields)
        {
            var member = FindMember(members, field.Name);
            record.Add(field.Name, ToAvro(member?.GetValue(value), field.Schema, flags));
        }

        return record;
    }

    private static object FromRecord(GenericRecord record, Type type, BindingFlags flags)
    {
        // Members without a field keep the value the type gives them.
        var value = Activator.CreateInstance(type)!;
        var members = type.GetProperties(flags);
        foreach (var field in record.Schema.Fields)
        {
            var member = FindMember(members, field.Name);
            if (member is null || !member.CanWrite || !record.TryGetValue(field.Name, out var datum))
            {
                continue;
            }

            member.SetValue(value, FromAvro(datum, member.PropertyType, flags));
        }

        return value;
    }

    private static PropertyInfo? FindMember(PropertyInfo[] members, string fieldName)
    {
        var wanted = Normalise(fieldName);
        return members.FirstOrDefault(member =>
            Normalise(member.GetCustomAttribute<DataMemberAttribute>()?.Name ?? member.Name) == wanted
            || Normalise(member.Name) == wanted);
    }

    private static string Normalise(string name) => name.Replace("_", string.Empty).ToUpperInvariant();
}
