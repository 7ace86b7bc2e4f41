using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Transport
{
    /// <summary>
    /// The list columns an export writes, by name.
    /// </summary>
    public class ExportColumns
    {
        [XmlElement("COLUMN")]
        public string[] Column { get; set; }
    }
}
