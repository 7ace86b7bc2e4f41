using System;

namespace PelneRex.Resonance.Contentful
{
    /// <summary>
    /// A media asset of a Contentful space (an image, a video, a document) in one locale.
    /// </summary>
    public record ContentfulAsset
    {
        /// <summary>
        /// ID of the asset.
        /// </summary>
        public string? Id { get; set; }

        /// <summary>
        /// Title of the asset.
        /// </summary>
        public string? AssetName { get; set; }

        /// <summary>
        /// Name of the file behind the asset.
        /// </summary>
        public string? FileName { get; set; }

        /// <summary>
        /// Protocol-relative URL of the file ("//images.ctfassets.net/..."); callers put "https:" before it.
        /// </summary>
        public string? URL { get; set; }

        /// <summary>
        /// The date and time that the asset was created.
        /// </summary>
        public DateTime? CreatedAt { get; set; }
    }
}
