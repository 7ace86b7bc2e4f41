/*
 * Holds a place read from XML by XmlSerializer: each property binds to the lower-case element
 * named in its attribute, and the coordinates are nullable so that an absent latitude or longitude
 * stays null instead of reading as 0.
 */
using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    /// <summary>
    /// The place a post was made at (shown as " - at {Name}").
    /// </summary>
    [Serializable()]
    public class Location
    {
        [XmlElement("id")]
        public string Id { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("street")]
        public string Street { get; set; }

        [XmlElement("city")]
        public string City { get; set; }

        [XmlElement("country")]
        public string Country { get; set; }

        [XmlElement("latitude")]
        public double? Latitude { get; set; }

        [XmlElement("longitude")]
        public double? Longitude { get; set; }
    }
}
