/*
 * Turns the criteria descriptions and error messages from a rule-building attempt into the reply
 * text for the chat.
 */
using PelneRex.Resonance.Web.Shared;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    public static class ChatAssistantHelper
    {
        /// <summary>
        /// With descriptions ["Age &gt; 30"] and no errors, the reply is the header line, " - Age
        /// &gt; 30", a blank line and the closing 'build' instruction.
        /// </summary>
        public static string BuildModelChatResponse(List<string> criterionDescriptions, List<string> errorMessages)
        {
            var response = new StringBuilder();

            if (criterionDescriptions != null && criterionDescriptions.Any())
            {
                response.AppendLine($"Here is what I've built so far:");
                foreach (var line in criterionDescriptions)
                {
                    response.AppendLine($" - {line}");
                }

                // Errors are reported only alongside at least one description. With no
                // descriptions, the fallback message is returned and the errors are dropped.
                if (errorMessages != null && errorMessages.Any())
                {
                    response.AppendLine();
                    response.AppendLine($"Unable to build the entire rule:");
                    foreach (var line in errorMessages)
                    {
                        response.AppendLine(line);
                    }
                }

                response.AppendLine();
                response.Append("Click 'build' to build the basic selection rule criteria or respond to continue editing the criteria.");
            }
            else
            {
                response.AppendLine($"I am unable to build the criteria. Please try again.");
            }

            return response.ToString();
        }
    }
}
