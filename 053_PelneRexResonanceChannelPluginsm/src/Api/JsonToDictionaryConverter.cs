/*
 * Reads a JSON object into a Dictionary<string, object?> whose values are the properties' token
 * text, optionally with lowercased keys. Writing serializes any non-null value through JToken.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

/// <summary>
/// Converts JSON to a dictionary.
/// </summary>
public class JsonToDictionaryConverter : JsonConverter
{
    public bool EnforceLowercaseKeyNames { get; }

    public JsonToDictionaryConverter(bool enforceLowercaseKeyNames)
    {
        this.EnforceLowercaseKeyNames = enforceLowercaseKeyNames;
    }

    /// <summary>
    /// Leaves EnforceLowercaseKeyNames false, so keys keep their original case.
    /// </summary>
    public JsonToDictionaryConverter()
    {
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        if (value is null)
        {
            writer.WriteNull();
            return;
        }

        JToken.FromObject(value).WriteTo(writer);
    }

    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        var token = JToken.Load(reader);

        var dictionary = new Dictionary<string, object?>();

        // An array, scalar or JSON null yields an empty dictionary rather than null.
        if (token.Type != JTokenType.Object)
        {
            return dictionary;
        }

        foreach (var item in ((JObject)token).Properties())
        {
            var key = this.EnforceLowercaseKeyNames ? item.Name?.ToLower() : item.Name;
            // Empty keys are skipped, and the first property wins on a duplicate key. With
            // lowercasing, "Name" and "name" collide, so only the first is kept.
            if (!string.IsNullOrEmpty(key) && !dictionary.ContainsKey(key))
            {
                // Every value is stored as a string, and nested objects or arrays become their
                // JSON text.
                dictionary.Add(key, item.Value?.ToString());
            }
        }

        return dictionary;
    }

    public override bool CanConvert(Type objectType)
    {
        return typeof(Dictionary<string, object?>).IsAssignableFrom(objectType);
    }
}
