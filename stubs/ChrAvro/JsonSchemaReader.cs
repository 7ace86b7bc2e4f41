// Stand-in for the Chr.Avro library, which no registry serves: only the members that the Twilio
// channel's AvroCodec and AvroSchemaRegistry call. The Avro work itself is handed on to Apache.Avro.
using Chr.Avro.Abstract;

namespace Chr.Avro.Representation;

/// <summary>Reads an Avro schema from its JSON representation.</summary>
public sealed class JsonSchemaReader
{
    /// <summary>Parses <paramref name="schema"/>; a schema that is not valid Avro throws.</summary>
    public Schema Read(string schema)
    {
        return new Schema(global::Avro.Schema.Parse(schema));
    }
}
