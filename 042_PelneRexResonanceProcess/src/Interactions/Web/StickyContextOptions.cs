namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Whether a chosen context holds for one page or for all pages.
    /// </summary>
    public enum StickyContextOptions
    {
        /// <summary>
        /// This landing page offer/slot will reselect contexts each time it is rendered
        /// </summary>
        PageOnly,
        /// <summary>
        /// Once the offer/slot has selected a context, try to maintain that context on all pages
        /// </summary>
        AllPages
    }
}
