namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Content for one region of an asset attachment, matched by region name.
    /// </summary>
    public record VariantAttachment
    {
        /// <summary>
        /// The region name to use this attachment for.
        /// </summary>
        public string Region { get; set; }

        /// <summary>
        /// The content to use for this region.
        /// </summary>
        public string Content { get; set; }
    }
}
