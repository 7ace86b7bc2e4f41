namespace PelneRex.Resonance.Shared
{
    public enum LineDelimiter
    {
        /// <summary>
        /// Line ending written after each exported row.
        /// </summary>
        CRLF, CR, LF,

        // Another name the callers use for CRLF.
        CarriageReturnAndLineFeed = CRLF
    }
}
