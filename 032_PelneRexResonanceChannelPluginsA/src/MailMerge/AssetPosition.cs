/*
 * Records where an asset sits: a position, an offset into content, and the asset's type text.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    internal sealed record AssetPosition
    {
        public int Position { get; set; }
        public int ContentOffset { get; set; }
        public string AssetType { get; set; }
    }
}
