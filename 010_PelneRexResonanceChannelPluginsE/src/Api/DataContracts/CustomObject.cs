/*
 * Gives the JSON shapes of a custom object definition and its fields. AddOrUpdateCustomObject
 * writes them when it creates or extends a definition. Null properties are left out, so new
 * definitions and fields go without an id. The type names default to the asset types, and a
 * field's display type defaults to text. Fields starts empty so that new fields can be added at
 * once.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A custom object asset (its definition): the name and the fields its records hold.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class CustomObject
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "CustomObject";

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("fields")]
        public List<CustomObjectAssetField> Fields { get; set; } = new List<CustomObjectAssetField>();
    }

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class CustomObjectAssetField
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "CustomObjectField";

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Set from ContactFieldDataType.Convert when AddOrUpdateCustomObject adds a field.
        /// </summary>
        [JsonProperty("dataType")]
        public string DataType { get; set; }

        [JsonProperty("displayType")]
        public string DisplayType { get; set; } = "text";
    }
}
