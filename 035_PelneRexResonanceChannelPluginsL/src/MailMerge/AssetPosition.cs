namespace PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge
{
    /// <summary>
    /// An asset begin tag found while parsing merged content: where the tag starts, the length of
    /// the content written before it, and its kind ("DynamicAsset" or "TableAsset").
    /// </summary>
    internal sealed record AssetPosition
    {
        public int Position { get; set; }
        public int ContentOffset { get; set; }
        public string AssetType { get; set; }
    }
}
