namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// How generated content goes into an editor: replacing its text, or added at the cursor.
    /// </summary>
    public enum ContentInputType
    {
        ReplaceText,
        AddText,
    }
}
