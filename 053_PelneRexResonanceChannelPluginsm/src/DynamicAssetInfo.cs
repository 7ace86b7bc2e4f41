/*
 * Pairs a dynamic content item with a flag saying whether it is HTML.
 */
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class DynamicAssetInfo
    {
        public bool IsHtml { get; set; }

        public DynamicContent Content { get; set; }
    }
}
