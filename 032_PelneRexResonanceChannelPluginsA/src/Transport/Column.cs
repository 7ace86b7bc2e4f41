using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Transport
{
    /// <summary>
    /// A list column, as the XML API names it in requests and answers.
    /// </summary>
    public class Column
    {
        [XmlElement("NAME")]
        public string Name { get; set; }
    }
}
