using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// One picture or video of a post's attachment. Src is the image shown; an empty Src hides it.
    /// </summary>
    [Serializable()]
    public class Media
    {
        [XmlElement("href")]
        public string Href { get; set; }

        [XmlElement("alt")]
        public string Alt { get; set; }

        [XmlElement("type")]
        public string Type { get; set; }

        [XmlElement("src")]
        public string Src { get; set; }

        [XmlElement("width")]
        public int Width { get; set; }

        [XmlElement("height")]
        public int Height { get; set; }
    }
}
