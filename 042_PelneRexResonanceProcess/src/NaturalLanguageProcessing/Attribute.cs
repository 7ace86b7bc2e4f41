/*
 * Holds one attribute read from or written to JSON under attribute_* keys and renders it as
 * indented JSON-shaped text. The list extension wraps several renderings in brackets, which is how
 * attributes are attached to prompts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public class Attribute
    {
        [JsonPropertyName("attribute_name")]
        public string Name { get; set; }
        [JsonPropertyName("attribute_description")]
        public string Description { get; set; }
        [JsonPropertyName("attribute_datatype")]
        public string DataType { get; set; }
        [JsonPropertyName("attribute_id")]
        public System.Guid ID { get; set; }
        [JsonPropertyName("attribute_sample_values")]
        public List<string> SampleValues { get; set; }
        /// <summary>
        /// Has no JSON name attribute and starts false; nothing in this class sets it.
        /// </summary>
        public bool IsValid { get; set; } = false;

        /// <summary>
        /// Builds the text by concatenation and leaves out the SampleValues line when the list is
        /// null. Values a and b render as ["a", "b"].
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

    public static class Extensions
    {
        /// <summary>
        /// Joins each attribute's ToString with a comma and newline. An empty list gives the two
        /// brackets with a blank line between them.
        /// </summary>
        public static string ToFormattedString(this List<Attribute> attributes)
        {
            return "[\n" + string.Join(",\n", attributes.Select(a => a.ToString())) + "\n]";
        }
    }
}
