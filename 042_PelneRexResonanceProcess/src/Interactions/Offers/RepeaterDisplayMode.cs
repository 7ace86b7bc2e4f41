namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// How repeated content is rendered: a default table, custom HTML or custom text.
    /// </summary>
    public enum RepeaterDisplayMode
    {
        DefaultTable,

        CustomHTML,

        CustomText,

        /// <summary>
        /// The table forced into plain text: the text part writes its header and splitter lines
        /// before the rows (SendGrid's text table definition).
        /// </summary>
        Force
    }
}
