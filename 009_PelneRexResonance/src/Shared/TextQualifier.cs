namespace PelneRex.Resonance.Shared
{
    public enum TextQualifier
    {
        /// <summary>
        /// Character written around text values in exported files.
        /// </summary>
        None, SingleQuote, DoubleQuote,

        // Other names the callers use for the same qualifiers.
        Quote = SingleQuote,
        SingleQuotes = SingleQuote,
        Quotes = DoubleQuote,
        DBQuote = DoubleQuote
    }
}
