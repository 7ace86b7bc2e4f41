/*
 * Reads an RSS 1.0 (RDF) document into FeedItem objects. Channel, title and item elements are
 * looked up in the RSS 1.0 namespace and dates in Dublin Core, and any failure returns null.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Linq;

    public class RdfParser : IFeedParser
    {
        [Localizable(false)]
        public List<FeedItem>? Parse(XDocument feedDocument)
        {
            try
            {
                XNamespace dc = "http://purl.org/dc/elements/1.1/";
                XNamespace rDf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
                XNamespace rss = "http://purl.org/rss/1.0/";

                // Exactly one channel title must exist, or Single throws and the method returns
                // null.
                string source = feedDocument.Descendants(rss + "channel").Elements(rss + "title").Select(ele => ele.Value).Single();

                // The item's link text doubles as its Guid. A missing date or description becomes
                // an empty string, while a missing title or link stays null.
                var feedItems = feedDocument.Descendants(rss + "item").Select(item => new FeedItem
                {
                    Title = item.Element(rss + "title")?.Value, Link = item.Element(rss + "link")?.Value, PublishedText = item.Element(dc + "date")?.Value ?? string.Empty, Description = item.Element(rss + "description")?.Value ?? string.Empty, Guid = item.Element(rss + "link")?.Value, Source = source
                }).ToList();
                return feedItems;
            }
            catch
            {
                return null;
            }
        }
    }
}
