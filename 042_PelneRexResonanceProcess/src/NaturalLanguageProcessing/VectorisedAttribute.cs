/*
 * Extends Attribute with a group ID and embedding vectors for name, description and sample values,
 * holding the samples as one string instead of a list.
 */
using System;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public class VectorisedAttribute : Attribute
    {
        [JsonPropertyName("attribute_group_id")]
        public System.Guid GroupID { get; set; }
        /// <summary>
        /// Hides the base list property. Attribute.ToString still reads the base list, so text set
        /// here does not appear in its output.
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
