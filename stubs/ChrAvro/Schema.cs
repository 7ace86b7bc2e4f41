// Stand-in for the Chr.Avro library, which no registry serves: only the members that the Twilio
// channel's AvroCodec and AvroSchemaRegistry call. The Avro work itself is handed on to Apache.Avro.
namespace Chr.Avro.Abstract;

/// <summary>
/// An Avro schema, as read from its JSON form by <see cref="Chr.Avro.Representation.JsonSchemaReader"/>.
/// </summary>
public sealed class Schema
{
    internal Schema(global::Avro.Schema apacheSchema)
    {
        ApacheSchema = apacheSchema;
    }

    /// <summary>The parsed schema the encoding is handed on to.</summary>
    internal global::Avro.Schema ApacheSchema { get; }

    public override string ToString() => ApacheSchema.ToString();
}
