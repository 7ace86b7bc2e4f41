// Stand-in for the Chr.Avro library, which no registry serves: only the members that the Twilio
// channel's AvroCodec and AvroSchemaRegistry call. The Avro work itself is handed on to Apache.Avro.
using System.Reflection;
using Chr.Avro.Abstract;

namespace Chr.Avro.Serialization;

/// <summary>Reads a value of <typeparamref name="T"/> from Avro binary form.</summary>
public delegate T BinaryDeserializer<T>(ref BinaryReader reader);

/// <summary>Builds deserializers that map the fields of a record schema onto an object's members.</summary>
public sealed class BinaryDeserializerBuilder
{
    public BinaryDeserializerBuilder(BindingFlags memberVisibility)
    {
        MemberVisibility = memberVisibility;
    }

    private BindingFlags MemberVisibility { get; }

    public BinaryDeserializer<T> BuildDelegate<T>(Schema schema)
    {
        var apacheSchema = schema.ApacheSchema;
        var datumReader = new global::Avro.Generic.GenericDatumReader<object>(apacheSchema, apacheSchema);
        var flags = MemberVisibility;
        return (ref BinaryReader reader) =>
        {
            using var stream = new MemoryStream(reader.ReadRemaining());
            var datum = datumReader.Read(null!, new global::Avro.IO.BinaryDecoder(stream));
            return (T)AvroObjectMapper.FromAvro(datum, typeof(T), flags)!;
        };
    }
}
