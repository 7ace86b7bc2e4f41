/*
 * Describes one interaction attribute with the same JSON keys and text rendering as Attribute, but
 * without the IsValid flag.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public class InteractionAttribute
    {
        [JsonPropertyName("attribute_name")]
        public string Name { get; set; }
        [JsonPropertyName("attribute_datatype")]
        public string DataType { get; set; }
        [JsonPropertyName("attribute_id")]
        public System.Guid ID { get; set; }
        [JsonPropertyName("attribute_description")]
        public string Description { get; set; }
        /// <summary>
        /// Null is allowed and makes ToString skip the sample line.
        /// </summary>
        [JsonPropertyName("attribute_sample_values")]
        public List<string> SampleValues { get; set; }

        /// <summary>
        /// Renders the fields as indented JSON-shaped text and omits SampleValues when the list is
        /// null. Any exception is logged under Business Error and rethrown unchanged.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return
                    $" {{\n" +
                    $"   \"Name\": \"{Name}\",\n" +
                    $"   \"Description\": \"{Description}\",\n" +
                    $"   \"DataType\": \"{DataType}\",\n" +
                    $"   \"ID\": \"{ID}\",\n" +
                    (SampleValues != null ? "   \"SampleValues\": [\"" + string.Join("\", \"", SampleValues) + "\"]\n" : string.Empty) +
                    $" }}";
            }
            catch (System.Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
