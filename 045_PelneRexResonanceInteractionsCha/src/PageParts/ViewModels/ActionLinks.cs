/*
 * Holds a text and href pair mapped from the XML elements text and href.
 */
using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    [Serializable()]
    public class ActionLinks
    {
        [XmlElement("text")]
        public string Text { get; set; }

        [XmlElement("href")]
        public string Href { get; set; }
    }
}
