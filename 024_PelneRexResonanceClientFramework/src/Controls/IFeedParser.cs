namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    /// Reads the items of one kind of feed document (RSS, RDF or Atom); ParserFactory picks the parser by the
    /// document's root. Parse returns null when the document cannot be read.
    /// </summary>
    public interface IFeedParser
    {
        List<FeedItem>? Parse(XDocument feedDocument);
    }
}
