namespace PelneRex.Resonance.Shared
{
    public enum TextQualifier
    {
        /// <summary>
        /// Character written around text values in exported files.
        /// </summary>
        None, SingleQuote, DoubleQuote
    }
}
