/*
 * Converts an RSS 2.0 document, whose core elements carry no namespace, into FeedItem objects. It
 * also reads Dublin Core dates, content:encoded bodies, image enclosures and three product
 * extension elements. Each field is set only when its element exists, so absent values keep
 * FeedItem's own defaults. Any exception, including a channel title that is missing or repeated,
 * makes the whole call return null rather than a partial list.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Linq;

    public class RssParser : IFeedParser
    {
        [Localizable(false)]
        public List<FeedItem>? Parse(XDocument feedDocument)
        {
            try
            {
                // For an XDocument, Elements yields only the root element, so a document with no
                // root returns null before any lookups.
                if (!feedDocument.Elements().Any())
                {
                    return null;
                }

                XNamespace slash = "http://purl.org/rss/1.0/modules/slash/";
                XNamespace dc = "http://purl.org/dc/elements/1.1/";
                XNamespace content = "http://purl.org/rss/1.0/modules/content/";
                // Namespace of the product extension elements version, severity and tags read
                // below.
                XNamespace prd = "https://www.pelnerexglobal.com/wp-content/themes/pelnerex/inc/product-feed/dtd/";

                // Single requires exactly one title under an unqualified channel element;
                // otherwise it throws and the catch returns null.
                string source = feedDocument.Descendants("channel").Elements("title").Select(ele => ele.Value).Single();
                var items = from item in feedDocument.Descendants("item")
                            select item;

                var feedItems = new List<FeedItem>();

                foreach (var rssFeedItem in items)
                {
                    var item = new FeedItem();

                    if (rssFeedItem.Element("title") != null)
                    {
                        item.Title = rssFeedItem.Element("title")!.Value;
                    }

                    // pubDate wins over dc:date. When neither exists, PublishedText is left as
                    // FeedItem sets it.
                    if (rssFeedItem.Element("pubDate") != null)
                    {
                        item.PublishedText = rssFeedItem.Element("pubDate")!.Value;
                    }
                    else if (rssFeedItem.Element(dc + "date") != null)   // Look for DC defined pubDate
                    {
                        item.PublishedText = rssFeedItem.Element(dc + "date")!.Value;
                    }

                    if (rssFeedItem.Element("link") != null)
                    {
                        item.Link = rssFeedItem.Element("link")!.Value;
                    }

                    if (rssFeedItem.Element("description") != null)
                    {
                        item.Description = rssFeedItem.Element("description")!.Value;
                    }

                    // Only an enclosure that has both url and type, with a type containing
                    // "image", sets the image URL. For example, "image/jpeg" is taken, while
                    // "audio/mpeg" is skipped.
                    if (rssFeedItem.Element("enclosure") != null && rssFeedItem.Element("enclosure")!.Attribute("url") != null && rssFeedItem.Element("enclosure")!.Attribute("type") != null && rssFeedItem.Element("enclosure")!.Attribute("type")!.Value != null && rssFeedItem.Element("enclosure")!.Attribute("type")!.Value.Contains("image"))
                    {
                        item.RawImageSourceURL = rssFeedItem.Element("enclosure")!.Attribute("url")!.Value;
                    }

                    if (rssFeedItem.Element(content + "encoded") != null)
                    {
                        item.EncodedContent = rssFeedItem.Element(content + "encoded")!.Value;
                    }

                    if (rssFeedItem.Element("guid") != null)
                    {
                        item.Guid = rssFeedItem.Element("guid")!.Value;
                    }

                    // Version.TryParse needs two to four numeric parts, so "2.1.5" becomes a
                    // Version, while "2" or "v2" leaves ProductVersion unset without failing the
                    // item.
                    if (rssFeedItem.Element(prd + "version") != null && !string.IsNullOrEmpty(rssFeedItem.Element(prd + "version")!.Value))
                    {
                        var versionString = rssFeedItem.Element(prd + "version")!.Value;

                        if (Version.TryParse(versionString, out Version? parsedVersion))
                        {
                            item.ProductVersion = parsedVersion;
                        }
                    }

                    // A numeric severity such as "3" becomes 3. A value such as "high" is ignored
                    // rather than failing the feed.
                    if (rssFeedItem.Element(prd + "severity") != null && !string.IsNullOrEmpty(rssFeedItem.Element(prd + "severity")!.Value))
                    {
                        var productSeverity = rssFeedItem.Element(prd + "severity")!.Value;

                        if (int.TryParse(productSeverity, out int parsedProductSeverity))
                        {
                            item.ProductSeverity = parsedProductSeverity;
                        }
                    }

                    // Tags are stored as one raw string with no splitting.
                    if (rssFeedItem.Element(prd + "tags") != null && !string.IsNullOrEmpty(rssFeedItem.Element(prd + "tags")!.Value))
                    {
                        item.ProductTags = rssFeedItem.Element(prd + "tags")!.Value;
                    }

                    // Every item gets the same channel title as its Source.
                    item.Source = source;
                    feedItems.Add(item);
                }

                return feedItems;
            }
            catch
            {
                return null;
            }
        }
    }
}
