/*
 * Provides a free-form audit entry where the caller supplies the type and subtype strings, with
 * optional pulse text, object identity and version. GeneralType, GeneralSubType, AdditionalDetails
 * and the pulse text carry no DataMember attribute. They reach serialised form only through
 * Details, whose getter writes them as attributes "t", "s" and "p" plus an "info" child, and whose
 * setter reads them back.
 */
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class AuditItemGeneral : AuditItemBase
    {
        private string _pulseMessage;

        public AuditItemGeneral()
        {
        }

        public AuditItemGeneral(string type, string subtype)
        {
            GeneralType = type;
            GeneralSubType = subtype;
        }

        public AuditItemGeneral(string type, string subtype, string pulseMessage, Guid? objectID, string objectName, int? versionMajor = null, int? versionMinor = null)
        {
            GeneralType = type;
            GeneralSubType = subtype;
            _pulseMessage = pulseMessage;
            ObjectID = objectID;
            ObjectName = objectName;
            VersionMajor = versionMajor;
            VersionMinor = versionMinor;
        }

        public string GeneralType { get; set; }

        public string GeneralSubType { get; set; }

        public XElement AdditionalDetails { get; set; }

        public override string AuditType => GeneralType;

        public override string AuditSubType => GeneralSubType;

        public override PulseMessage GetPulseMessage()
        {
            return null;
        }

        [Localizable(false)]
        public override XElement Details
        {
            get
            {
                XElement work = new XElement("details");
                work.SetAttributeValue("t", GeneralType);
                work.SetAttributeValue("s", GeneralSubType);
                // SetAttributeValue with a null value adds no attribute, so a null pulse text
                // leaves out "p", and the setter then keeps its current value.
                work.SetAttributeValue("p", _pulseMessage);
                if (AdditionalDetails != null)
                {
                    // AdditionalDetails is wrapped inside an "info" element rather than added
                    // directly, and the setter unwraps it again.
                    XElement info = new XElement("info");
                    work.Add(info);
                    info.Add(AdditionalDetails);
                }
                return work;
            }
            set
            {
                if (value.Attribute("t") != null)
                {
                    GeneralType = value.Attribute("t")?.Value;
                }
                if (value.Attribute("s") != null)
                {
                    GeneralSubType = value.Attribute("s")?.Value;
                }
                if (value.Attribute("p") != null)
                {
                    _pulseMessage = value.Attribute("p")?.Value;
                }

                // Only the first child element of "info" is restored. If "info" is empty,
                // AdditionalDetails becomes null.
                if (value.Element("info") != null)
                {
                    AdditionalDetails = value.Element("info")?.Elements().FirstOrDefault();
                }
            }
        }
    }
}
