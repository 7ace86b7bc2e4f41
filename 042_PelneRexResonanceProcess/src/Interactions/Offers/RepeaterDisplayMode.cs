namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// How repeated content is rendered: a default table, custom HTML or custom text.
    /// </summary>
    public enum RepeaterDisplayMode
    {
        DefaultTable,

        CustomHTML,

        CustomText
    }
}
