namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;

    /// <summary>
    /// One item of a news feed, as the feed parsers read it: the texts are kept as the feed gives them (the
    /// published time too), with the product fields that the product's own feed adds.
    /// </summary>
    public class FeedItem
    {
        public string? Title { get; set; }

        public string? Link { get; set; }

        public string? PublishedText { get; set; }

        public string? Description { get; set; }

        public string? Guid { get; set; }

        /// <summary>The title of the feed (channel) that the item came from.</summary>
        public string? Source { get; set; }

        /// <summary>The URL of the item's image enclosure, as the feed gives it.</summary>
        public string? RawImageSourceURL { get; set; }

        public string? EncodedContent { get; set; }

        public Version? ProductVersion { get; set; }

        public int ProductSeverity { get; set; }

        public string? ProductTags { get; set; }

        public override string ToString() => this.Title ?? string.Empty;
    }
}
