/*
 * Pairs an optional dynamic content item with two independent flags, one for HTML and one for
 * text.
 */
namespace PelneRex.Resonance.ChannelPlugins.Marigold.Content
{
    internal class DynamicAssetInfo
    {
        public bool IsHtml { get; set; }
        public bool IsTextContent { get; set; }
        public Process.Interactions.Offers.DynamicContent? Content { get; set; }
    }
}
