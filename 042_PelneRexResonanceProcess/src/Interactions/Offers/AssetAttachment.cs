using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// An asset linked to an offer by key, with optional per-region content overriding it.
    /// </summary>
    public record AssetAttachment
    {
        /// <summary>
        /// The internal asset attached to the offer.
        /// </summary>
        public System.Guid ID { get; set; }

        /// <summary>
        /// The key of the asset, which will be used to replace content in the document with this asset.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The content attached for individual regions.
        /// </summary>
        public List<VariantAttachment> Variants { get; set; }

        public AssetAttachment()
        {
            // Starts with an empty list so callers can add variants without a null check.
            Variants = new List<VariantAttachment>();
        }
    }
}
