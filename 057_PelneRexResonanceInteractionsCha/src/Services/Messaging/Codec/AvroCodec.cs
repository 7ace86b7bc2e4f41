/*
 * Encodes and decodes T in Avro binary form, using one schema per closed type T that is looked up
 * once, plus the serializer and deserializer delegates built from that schema. TryParse turns
 * decoding failures into results instead of throwing. An exception or a null result becomes
 * Malformed. A value whose own Validate reports Invalid becomes Invalid and keeps that value.
 * Anything else becomes Ok.
 */
using System.Reflection;
using Chr.Avro.Abstract;
using Chr.Avro.Serialization;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Avro;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;
using BinaryReader = Chr.Avro.Serialization.BinaryReader;
using BinaryWriter = Chr.Avro.Serialization.BinaryWriter;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

public sealed class AvroCodec<T> : IWireCodec<T>
{
    private static Schema Schema { get; } = AvroSchemaRegistry.GetSchema<T>();

    /// <summary>
    /// Must stay below Schema: static initializers run in textual order, so if this moved above it,
    /// it would be built from a null schema.
    /// </summary>
    private static BinarySerializer<T> SerializeDelegate { get; } =
        new BinarySerializerBuilder(BindingFlags.Public | BindingFlags.Instance)
            .BuildDelegate<T>(Schema);

    private static BinaryDeserializer<T> DeserializeDelegate { get; } =
        new BinaryDeserializerBuilder(BindingFlags.Public | BindingFlags.Instance)
            .BuildDelegate<T>(Schema);

    public ParseResult<T> TryParse(ReadOnlySpan<byte> wire)
    {
        T value;
        try
        {
            var reader = new BinaryReader(wire);
            value = DeserializeDelegate(ref reader);
        }
        catch (Exception ex)
        {
            return new ParseResult<T>.Malformed(ex.Message, ex);
        }

        if (value == null)
        {
            return new ParseResult<T>.Malformed("Deserialized payload was null.", null);
        }

        if (value is IValidatable validatable &&
            validatable.Validate() is ValidationResult.Invalid invalid)
        {
            return new ParseResult<T>.Invalid(value, invalid.Reason);
        }

        return new ParseResult<T>.Ok(value);
    }

    public byte[] Serialize(T value)
    {
        using var ms = new MemoryStream();
        var writer = new BinaryWriter(ms);
        SerializeDelegate(value, writer);
        // ToArray copies the written bytes, so the array stays valid after the stream is disposed.
        return ms.ToArray();
    }
}
