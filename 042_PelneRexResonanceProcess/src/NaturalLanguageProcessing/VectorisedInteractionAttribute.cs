/*
 * Adds a group ID and embedding vectors for name, description and sample values to an interaction
 * attribute, with the samples held as one string.
 */
using System;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public class VectorisedInteractionAttribute : InteractionAttribute
    {
        [JsonPropertyName("attribute_group_id")]
        public System.Guid GroupID { get; set; }
        /// <summary>
        /// Because this hides rather than overrides the base list, InteractionAttribute.ToString
        /// keeps rendering the base list and ignores this string.
        /// </summary>
        [JsonPropertyName("attribute_sample_values")]
        new public string SampleValues { get; set; }
        // Due to the library not supporting float[], we need to use System.ReadOnlyMemory<float>. https://www.nuget.org/packages/System.Text.Json
        [JsonPropertyName("attribute_name_vector")]
        public ReadOnlyMemory<float> NameVector { get; set; }
        [JsonPropertyName("attribute_description_vector")]
        public ReadOnlyMemory<float> DescriptionVector { get; set; }
        [JsonPropertyName("attribute_sample_values_vector")]
        public ReadOnlyMemory<float> SampleValuesVector { get; set; }
    }
}
