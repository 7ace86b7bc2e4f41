using System.ComponentModel;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    /// <summary>
    /// The significant prompt types used by the system.
    /// </summary>
    public enum PromptType
    {
        /// <summary>
        /// The Description holds the prompt file name, so renaming a file means changing this text
        /// too.
        /// </summary>
        [Description("AdditionalAttachedData.txt")]
        AdditionalAttachedData,
        /// <summary>
        /// File name for the basic selection rule prompt.
        /// </summary>
        [Description("BasicSelectionRule.txt")]
        BasicSelectionRule,
        /// <summary>
        /// File name for the interaction prompt.
        /// </summary>
        [Description("Interaction.txt")]
        Interaction,
        /// <summary>
        /// File name for the prompt that refines an answer with the attributes that match it.
        /// </summary>
        [Description("Refine.txt")]
        Refine
    }
}
