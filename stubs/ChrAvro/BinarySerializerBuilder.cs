// Stand-in for the Chr.Avro library, which no registry serves: only the members that the Twilio
// channel's AvroCodec and AvroSchemaRegistry call. The Avro work itself is handed on to Apache.Avro.
using System.Reflection;
using Chr.Avro.Abstract;

namespace Chr.Avro.Serialization;

/// <summary>Writes <paramref name="value"/> in Avro binary form.</summary>
public delegate void BinarySerializer<T>(T value, BinaryWriter writer);

/// <summary>Builds serializers that map an object's members onto the fields of a record schema.</summary>
public sealed class BinarySerializerBuilder
{
    public BinarySerializerBuilder(BindingFlags memberVisibility)
    {
        MemberVisibility = memberVisibility;
    }

    private BindingFlags MemberVisibility { get; }

    public BinarySerializer<T> BuildDelegate<T>(Schema schema)
    {
        var apacheSchema = schema.ApacheSchema;
        var datumWriter = new global::Avro.Generic.GenericDatumWriter<object>(apacheSchema);
        var flags = MemberVisibility;
        return (value, writer) =>
        {
            var encoder = new global::Avro.IO.BinaryEncoder(writer.Stream);
            datumWriter.Write(AvroObjectMapper.ToAvro(value, apacheSchema, flags), encoder);
            encoder.Flush();
        };
    }
}
