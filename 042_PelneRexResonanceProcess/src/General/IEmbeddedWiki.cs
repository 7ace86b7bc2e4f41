namespace PelneRex.Resonance.Process.General
{
    /// <summary>
    /// Represents IEmbeddedWiki.
    /// </summary>
    public interface IEmbeddedWiki
    {
        /// <summary>
        /// Gets or Sets EmbeddedWikiPage.
        /// </summary>
        WikiWebPage EmbeddedWikiPage { get; set; }
    }
}
