/*
 * An attachment record read from XML, with descriptive strings, a Facebook object type and id, a
 * media collection and name and text properties.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    [Serializable()]
    public class Attachment
    {
        #region Public Properties

        [XmlElement("description")]
        public string Description { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("href")]
        public string Href { get; set; }

        [XmlElement("caption")]
        public string Caption { get; set; }

        [XmlElement("icon")]
        public string Icon { get; set; }

        [XmlElement("fb_object_type")]
        public Object ObjectType { get; set; }

        [XmlElement("fb_object_id")]
        public string ObjectId { get; set; }

        /// <summary>
        /// Each repeated media element becomes one item in this collection.
        /// </summary>
        [XmlElement("media")]
        public ObservableCollection<Media> Media { get; set; }

        /// <summary>
        /// Returns the first Media item, or null when the collection is empty.
        /// </summary>
        public Media DefaultMedia
        {
            get { return Media.FirstOrDefault(); }
        }

        /// <summary>
        /// Each repeated properties element becomes one AttachmentProperty.
        /// </summary>
        [XmlElement("properties")]
        public ObservableCollection<AttachmentProperty> Properties { get; set; }

        #endregion
    }
}
