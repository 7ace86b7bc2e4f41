/*
 * Defines which external tool a content-creation command targets and the prompt text sent with it.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ContentCreation.Content
{
    #region Models

    public enum ExternalTool
    {
        Writer,
        ChatGPT
    }

    public class ContentCreationCommandParameter
    {
        public string PromptText { get; set; }
        public ExternalTool Tool { get; set; }
    }

    #endregion
}
