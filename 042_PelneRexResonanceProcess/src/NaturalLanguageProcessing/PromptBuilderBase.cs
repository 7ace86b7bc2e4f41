/*
 * Assembles a model prompt in a fixed order: the subclass's context message, then numbered worked
 * examples, then the attached attribute data and the user's query. Subclasses supply the context
 * text and a dictionary that maps example queries to their expected attribute lists. BuildExamples
 * serializes each list as indented JSON with enums written as names.
 */
using PelneRex.Resonance.Decisions;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public abstract class PromptBuilderBase : IPromptBuilder
    {
        public abstract string BuildContextMessage();
        /// <summary>
        /// Dictionary containing examples prompts as the key and the ideal
        /// expected query result from GenPT (i.e. JSON string)
        /// as the value.
        /// </summary>
        /// <returns>dictionary</returns>
        protected abstract Dictionary<string, List<NLPAttribute>> BuildExamplePromptDict();

        /// <summary>
        /// Attributes are formatted through ToFormattedString before being attached. The three
        /// parts are concatenated without separators, so each relies on its own newlines.
        /// </summary>
        public string BuildPrompt(List<Attribute> attributes, string userQuery)
        {
            return BuildContextMessage() + BuildExamples() + BuildAttachedData(attributes.ToFormattedString(), userQuery);
        }

        public string BuildExamples()
        {
            var stringBuilder = new StringBuilder();
            var exampleIndex = 0;

            var examples = BuildExamplePromptDict();
            foreach (var example in examples)
            {
                try
                {
                    // Options are rebuilt for each example. JsonStringEnumConverter writes enum
                    // values as their names rather than numbers.
                    var options = new JsonSerializerOptions
                    {
                        WriteIndented = true,
                        Converters = { new JsonStringEnumConverter() }
                    };

                    var expectedResultString = JsonSerializer.Serialize(example.Value, options);
                    if (!string.IsNullOrEmpty(expectedResultString))
                    {
                        // The index advances only for examples that are written, so numbering
                        // stays consecutive when one is skipped or throws.
                        exampleIndex++;
                        stringBuilder.AppendLine();
                        stringBuilder.AppendLine($"Example {exampleIndex}");
                        stringBuilder.AppendLine();
                        stringBuilder.AppendLine("User:");
                        stringBuilder.AppendLine(example.Key);
                        stringBuilder.AppendLine();
                        stringBuilder.AppendLine("Assistant:");
                        stringBuilder.AppendLine(expectedResultString);
                        stringBuilder.AppendLine();
                    }
                }
                catch (Exception ex)
                {
                    // A failing example is logged and skipped rather than aborting the whole
                    // prompt.
                    PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces "Attached data:" and the attribute text, a blank line, then "User:" and the
        /// query, each on its own line.
        /// </summary>
        public string BuildAttachedData(string attributeInfo, string userQuery)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendLine("Attached data:");
            stringBuilder.AppendLine(attributeInfo);
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("User:");
            stringBuilder.AppendLine(userQuery);

            return stringBuilder.ToString();
        }
    }
}
