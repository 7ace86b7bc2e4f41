using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// The author of a post or comment (user or page): its name, picture and profile link.
    /// </summary>
    [Serializable()]
    public class Profile
    {
        [XmlElement("id")]
        public long Id { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("url")]
        public string Url { get; set; }

        [XmlElement("pic_square")]
        public string Pic { get; set; }
    }
}
