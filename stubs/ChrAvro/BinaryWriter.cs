// Stand-in for the Chr.Avro library, which no registry serves: only the members that the Twilio
// channel's AvroCodec and AvroSchemaRegistry call. The Avro work itself is handed on to Apache.Avro.
namespace Chr.Avro.Serialization;

/// <summary>Writes Avro binary data to a stream.</summary>
public sealed class BinaryWriter
{
    public BinaryWriter(Stream stream)
    {
        Stream = stream;
    }

    internal Stream Stream { get; }
}
