/*
 * Each Column item is serialized as a repeated COLUMN element, with no wrapping element.
 */
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Transport
{
    public class Columns
    {
        [XmlElement("COLUMN")]
        public Column[] Column { get; set; }
    }
}
