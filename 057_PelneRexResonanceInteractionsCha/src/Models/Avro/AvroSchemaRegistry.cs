/*
 * Loads Avro schemas for the messaging event types from schema files embedded in this assembly and
 * caches them by type. ResourceMap ties each event type to a resource-name suffix, and
 * OpenResource finds and opens the matching manifest resource. Two separate caches hold two forms
 * of each schema: a Chr.Avro Schema read by JsonSchemaReader, and an Apache Avro RecordSchema from
 * Schema.Parse. A type with no mapping, or with no matching resource, raises
 * InvalidOperationException.
 */
using Chr.Avro.Representation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using Schema = Chr.Avro.Abstract.Schema;
using RecordSchema = Avro.RecordSchema;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Avro;

public static class AvroSchemaRegistry
{
    /// <summary>
    /// These values are matched as suffixes, because manifest resource names also carry a namespace
    /// prefix.
    /// </summary>
    public const string SmsSendEventSchema = "Models.Avro.SmsSendEvent.avsc";
    public const string SmsSendResultEventSchema = "Models.Avro.SmsSendResultEvent.avsc";
    public const string DeliveryStatusEventSchema = "Models.Avro.DeliveryStatusEvent.avsc";
    public const string LinkClickEventSchema = "Models.Avro.LinkClickEvent.avsc";
    public const string InboundMessageEventSchema = "Models.Avro.InboundMessageEvent.avsc";
    public const string MalformedBatchFileEventSchema = "Models.Avro.MalformedBatchFileEvent.avsc";

    /// <summary>
    /// Under concurrent first calls, GetOrAdd may run the loader more than once for a type, but
    /// only one result is stored.
    /// </summary>
    private static ConcurrentDictionary<Type, Schema> Cache { get; } = new ConcurrentDictionary<Type, Schema>();

    private static ConcurrentDictionary<Type, RecordSchema> RecordSchemaCache { get; } = new ConcurrentDictionary<Type, RecordSchema>();

    /// <summary>
    /// Lookups use the exact type, so a subclass of a listed event has no entry and throws.
    /// </summary>
    private static Dictionary<Type, string> ResourceMap { get; } = new Dictionary<Type, string>
    {
        [typeof(SmsSendEvent)] = SmsSendEventSchema,
        [typeof(SmsSendResultEvent)] = SmsSendResultEventSchema,
        [typeof(DeliveryStatusEvent)] = DeliveryStatusEventSchema,
        [typeof(LinkClickEvent)] = LinkClickEventSchema,
        [typeof(InboundMessageEvent)] = InboundMessageEventSchema,
        [typeof(MalformedBatchFileEvent)] = MalformedBatchFileEventSchema
    };

    public static Schema GetSchema<T>()
    {
        return Cache.GetOrAdd(typeof(T), Load);
    }

    public static Schema GetSchema(Type type)
    {
        return Cache.GetOrAdd(type, Load);
    }

    public static RecordSchema GetRecordSchema<T>()
    {
        return RecordSchemaCache.GetOrAdd(typeof(T), LoadRecordSchema);
    }

    public static RecordSchema GetRecordSchema(Type type)
    {
        return RecordSchemaCache.GetOrAdd(type, LoadRecordSchema);
    }

    private static Schema Load(Type type)
    {
        using (var reader = OpenResource(type))
        {
            // If parsing throws, the exception leaves GetOrAdd and nothing is cached, so the next
            // call tries again.
            return new JsonSchemaReader().Read(reader.ReadToEnd());
        }
    }

    private static RecordSchema LoadRecordSchema(Type type)
    {
        using (var reader = OpenResource(type))
        {
            // The cast throws InvalidCastException when the file's top-level schema is not a
            // record.
            return (RecordSchema)global::Avro.Schema.Parse(reader.ReadToEnd());
        }
    }

    private static StreamReader OpenResource(Type type)
    {
        if (!ResourceMap.TryGetValue(type, out var relativePath))
        {
            throw new InvalidOperationException($"No Avro schema registered for type {type.FullName}.");
        }

        var assembly = typeof(AvroSchemaRegistry).Assembly;
        // The first name ending in the suffix wins, compared case-sensitively; for example, an
        // assembly-prefixed name ending in "Models.Avro.SmsSendEvent.avsc" matches
        // SmsSendEventSchema.
        var resourceName = Array.Find(assembly.GetManifestResourceNames(),
                               name => name.EndsWith(relativePath, StringComparison.Ordinal))
                           ?? throw new InvalidOperationException($"Embedded Avro schema resource ending in '{relativePath}' not found.");

        var stream = assembly.GetManifestResourceStream(resourceName)
                     ?? throw new InvalidOperationException($"Embedded Avro schema resource '{resourceName}' could not be opened.");

        // Disposing the returned reader in the loaders also closes this stream.
        return new StreamReader(stream);
    }
}
