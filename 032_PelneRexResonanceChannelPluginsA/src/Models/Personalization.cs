using System.Xml.Schema;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Models
{
    /// <summary>
    /// A personalization tag of a recipient and its value.
    /// </summary>
    public class Personalization
    {
        [XmlElement("TAG_NAME", Form = XmlSchemaForm.Unqualified)]
        public string TagName { get; set; }

        [XmlElement("VALUE", Form = XmlSchemaForm.Unqualified)]
        public string Value { get; set; }
    }
}
