/*
 * Value-equal record pairing an asset type with a position and a content offset.
 */
namespace PelneRex.Resonance.OutboundDelivery.MailMerge
{
    internal sealed record AssetPosition
    {
        public int Position { get; set; }
        public int ContentOffset { get; set; }
        public string AssetType { get; set; }
    }
}
