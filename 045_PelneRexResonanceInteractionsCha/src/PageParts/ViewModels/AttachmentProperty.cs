/*
 * A name and text pair read from an attachment's properties XML element.
 */
using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    [Serializable()]
    public class AttachmentProperty
    {
        #region Public Properties

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("text")]
        public string Text { get; set; }

        #endregion
    }
}
