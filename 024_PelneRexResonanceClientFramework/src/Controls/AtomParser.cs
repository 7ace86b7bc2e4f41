/*
 * Turns an Atom 1.0 document into a list of FeedItem objects, one per entry element, with each
 * item tagged with the feed's title as its Source. Any exception while reading makes the method
 * return null instead of a partial list.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Linq;

    public class AtomParser : IFeedParser
    {
        [Localizable(false)]
        public List<FeedItem>? Parse(XDocument feedDocument)
        {
            try
            {
                XNamespace atom10 = "http://www.w3.org/2005/Atom";

                // Single throws unless exactly one feed title exists in the document, so a missing
                // or repeated title ends in the catch and returns null.
                string source = feedDocument.Descendants(atom10 + "feed").Elements(atom10 + "title").Select(ele => ele.Value).Single();

                // Link comes from the href attribute, not the element text. A missing link,
                // updated or summary becomes an empty string, while a missing title stays null.
                // When id is absent, Guid falls back to the link element's text content.
                var feedItems = feedDocument.Descendants(atom10 + "entry").Select(entry => new FeedItem
                {
                    Title = entry.Element(atom10 + "title")?.Value,

                    Link = entry.Element(atom10 + "link")?.Attribute("href")?.Value ?? string.Empty,

                    PublishedText = entry.Element(atom10 + "updated")?.Value ?? string.Empty,

                    Description = entry.Element(atom10 + "summary") != null ? entry.Element(atom10 + "summary")?.Value ?? string.Empty : "",
                    Guid = entry.Element(atom10 + "id") != null ? entry.Element(atom10 + "id")?.Value : entry.Element(atom10 + "link")?.Value,
                    Source = source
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
