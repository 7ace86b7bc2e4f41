namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    /// <summary>
    /// A implementable class that encapsulates the prompt that is sent to the AI, a prompt being a combination of instructions, words, examples, attachments.
    /// This interface defines the key activities/methods that facilitate this.
    /// </summary>
    public interface IPromptBuilder
    {
        /// <summary>
        /// Combines the parts below with the user's query into the full text sent to the model.
        /// </summary>
        string BuildPrompt(List<Attribute> attributeInfo, string userQuery);
        /// <summary>
        /// Instruction text that sets the model's context.
        /// </summary>
        string BuildContextMessage();
        /// <summary>
        /// Worked examples included in the prompt.
        /// </summary>
        string BuildExamples();
        /// <summary>
        /// Takes the attribute info as text here, unlike BuildPrompt, which takes a list.
        /// </summary>
        string BuildAttachedData(string attributeInfo, string userQuery);
    }
}
