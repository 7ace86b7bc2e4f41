// Stand-in for the Chr.Avro library, which no registry serves: only the members that the Twilio
// channel's AvroCodec and AvroSchemaRegistry call. The Avro work itself is handed on to Apache.Avro.
namespace Chr.Avro.Serialization;

/// <summary>Reads Avro binary data from a span of bytes.</summary>
public ref struct BinaryReader
{
    private ReadOnlySpan<byte> _remaining;

    public BinaryReader(ReadOnlySpan<byte> bytes)
    {
        _remaining = bytes;
    }

    /// <summary>Takes every byte not yet read; the reader is left at its end.</summary>
    internal byte[] ReadRemaining()
    {
        var bytes = _remaining.ToArray();
        _remaining = ReadOnlySpan<byte>.Empty;
        return bytes;
    }
}
