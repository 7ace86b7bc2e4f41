using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Execution
{
    /// <summary>A session collection in its serialized form, as a runtime session carries it.</summary>
    [Serializable]
    public class SessionCollectionXML
    {
        public string CollectionType { get; set; } = string.Empty;

        public XElement? XML { get; set; }
    }
}
