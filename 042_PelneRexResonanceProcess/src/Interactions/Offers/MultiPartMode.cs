namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Selects the MIME parts sent in an email.
    /// </summary>
    public enum MultiPartMode
    {
        /// <summary>
        /// Send email as both HTML and Plain-text
        /// </summary>
        MultiPart,

        /// <summary>
        /// Send email as plain-text 
        /// </summary>
        TextOnly,

        /// <summary>
        /// Send email as HTML 
        /// </summary>
        HTMLOnly,
        HtmlOnly = HTMLOnly
    }
}
