/*
 * Gives the JSON shape of a field merge asset, created on the service and read back in pages.
 * MergeType defaults to a contact field merge, and the custom object ids and sort apply to the
 * other kind. Null properties are left out when written. The syntax that comes back is the text
 * placed into content for personalisation.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A field merge: the merge syntax that puts a contact or custom object field into an email.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class FieldMerge
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "FieldMerge";

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>contactField or customObjectField.</summary>
        [JsonProperty("mergeType")]
        public string MergeType { get; set; } = "contactField";

        [JsonProperty("contactFieldId")]
        public string ContactFieldId { get; set; }

        [JsonProperty("customObjectId")]
        public string CustomObjectId { get; set; }

        [JsonProperty("customObjectFieldId")]
        public string CustomObjectFieldId { get; set; }

        [JsonProperty("customObjectSort")]
        public string CustomObjectSort { get; set; }

        /// <summary>
        /// GetPersonalizeAttributeName takes this text, through the field mapping, in place of a
        /// plain field name.
        /// </summary>
        [JsonProperty("syntax")]
        public string MergeSyntax { get; set; }
    }
}
