using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared;
using System;
using System.Collections.Generic;
using System.IO;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public static class PromptBuilder
    {
        /// <summary>
        /// Turns the attributes into prompt text for the requested prompt type; an unknown type
        /// gives an empty prompt.
        /// </summary>
        public static string BuildAttributesToPrompt(List<Attribute> attributes, PromptType promptType)
        {
            string attributesJson = attributes.ToFormattedString();

            switch (promptType)
            {
                case PromptType.AdditionalAttachedData:
                    return BuildAdditionalAttachedDataPrompt(attributesJson);

                case PromptType.BasicSelectionRule:
                    return BuildBasicSelectionRulePrompt(attributesJson);

                case PromptType.Interaction:
                    return BuildInteractionPrompt(attributesJson);

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds the additional attached data prompt.
        /// This is split into an additional prompt as given the current attributes, the 
        /// llama index query may exceed the available token limit; in this case we still need
        /// the ability to provide additional data such as criteria examples so we pass this as an additional context.
        /// </summary>
        /// <param name="additionalAttachedData"></param>
        /// <returns>string prompt</returns>
        private static string BuildAdditionalAttachedDataPrompt(string additionalAttachedData)
        {
            return GetPrompt(PromptType.AdditionalAttachedData, additionalAttachedData);
        }

        /// <summary>
        /// Builds the basic selection rule prompt.
        /// </summary>
        /// <param name="attachedData"></param>
        /// <returns>string prompt</returns>
        private static string BuildBasicSelectionRulePrompt(string attachedData)
        {
            // The date uses the short pattern of the current culture, so the prompt text depends
            // on server locale and local time.
            var prompt = GetPrompt(PromptType.BasicSelectionRule, attachedData).ReplacePlaceholder("{currentDateTime}", DateTime.Now.ToString("d"));
            return prompt;
        }

        private static string BuildInteractionPrompt(string attachedData)
        {
            var prompt = GetPrompt(PromptType.Interaction, attachedData).ReplacePlaceholder("{currentDateTime}", DateTime.Now.ToString("d"));
            return prompt;
        }



        /// <summary>
        /// A prompt file in the local app data folder takes precedence over the built-in prompt;
        /// the override is logged each time it is used.
        /// </summary>
        private static string GetPrompt(PromptType promptType, string attachedData)
        {
            string promptFileName = GetCustomPromptFileName(promptType);
            string prompt;

            if (!string.IsNullOrEmpty(promptFileName) && File.Exists(promptFileName))
            {
                PelneRex.Shared.LoggerHelper.Log(
                    $"Using custom NLP prompt override for '{promptType}' from '{promptFileName}'; the shipped default prompt is bypassed.",
                    System.Diagnostics.TraceEventType.Information, "Business Error");
                prompt = File.ReadAllText(promptFileName);
            }
            else
            {
                prompt = GetOriginalPromptFileContent(promptType);
            }

            // The attached data is substituted after the override is loaded, so an override file
            // must still contain the {attachedData} placeholder.
            prompt = prompt.ReplacePlaceholder("{attachedData}", attachedData);

            return prompt;
        }

        /// <summary>
        /// Maps a prompt type to its override path, for example BasicSelectionRule to
        /// NORTALIA\AI\BasicSelectionRulePrompt.txt under local app data; unknown types give an
        /// empty string.
        /// </summary>
        private static string GetCustomPromptFileName(PromptType promptType)
        {
            string promptFileName = string.Empty;

            switch (promptType)
            {
                case PromptType.AdditionalAttachedData:
                    promptFileName = "AdditionalAttachedDataPrompt";
                    break;
                case PromptType.BasicSelectionRule:
                    promptFileName = "BasicSelectionRulePrompt";
                    break;
                case PromptType.Interaction:
                    promptFileName = "InteractionPrompt";
                    break;
            }

            // Requires the absolute path for the prompt files
            if (!string.IsNullOrEmpty(promptFileName))
            {
                // Joined with a backslash, so the path matches only where the backslash is the
                // directory separator.
                return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "NORTALIA\\AI\\" + promptFileName + ".txt");
            }
            else
            {
                return string.Empty;
            }
        }

        private static string GetOriginalPromptFileContent(PromptType promptType)
        {
            switch (promptType)
            {
                case PromptType.AdditionalAttachedData:
                    return FileResources.OriginalAdditionalAttachedDataPrompt;

                case PromptType.BasicSelectionRule:
                    return FileResources.OriginalBasicSelectionRulePrompt;

                case PromptType.Interaction:
                    return FileResources.OriginalInteractionPrompt;

                default:
                    return string.Empty;
            }
        }



    }
}
