namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System.ComponentModel;
    using System.Xml.Linq;

    /// <summary>
    /// This is a factory that returns the right feed parser to use depending on the feed document.
    /// </summary>
    public class ParserFactory
    {
        /// <summary>
        /// Picks a parser by the root element alone, checking RSS, then RDF, then Atom. An unknown
        /// or missing root gives null.
        /// </summary>
        [Localizable(false)]
        public static IFeedParser? GetParser(XDocument feedDocument)
        {
            if (feedDocument == null)
            {
                return null;
            }

            try
            {
                // Look for RSS
                var searchQuery = feedDocument.Element("rss");
                // RSS is matched on the un-namespaced "rss" root, whatever its version attribute
                // says.
                if (searchQuery != null)
                {
                    return new RssParser();
                }

                // Look for RDF
                XNamespace rDf = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
                searchQuery = feedDocument.Element(rDf + "RDF");
                if (searchQuery != null)
                {
                    return new RdfParser();
                }

                // Look for Atom
                XNamespace atom10 = "http://www.w3.org/2005/Atom";
                searchQuery = feedDocument.Element(atom10 + "feed");
                if (searchQuery != null)
                {
                    return new AtomParser();
                }
            }
            catch
            {
                return null;
            }

            return null;
        }
    }
}
