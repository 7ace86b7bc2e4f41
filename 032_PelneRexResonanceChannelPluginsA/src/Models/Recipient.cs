using System.Xml.Schema;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Models
{
    /// <summary>
    /// One RECIPIENT of a transact mailing: the address, the body type and the personalization values.
    /// </summary>
    public class Recipient
    {
        [XmlElement("EMAIL", Form = XmlSchemaForm.Unqualified)]
        public string Email { get; set; }

        [XmlElement("BODY_TYPE", Form = XmlSchemaForm.Unqualified)]
        public string BodyType { get; set; }

        [XmlElement("PERSONALIZATION", Form = XmlSchemaForm.Unqualified)]
        public Personalization[] Personalization { get; set; }
    }
}
