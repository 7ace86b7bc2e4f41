/*
 * Describes a profile for the Metadata API and writes its custom flag and field permissions as
 * XML.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    public class SfSoapProfile : SfSoapMetaData
    {
        public bool Custom { get; set; }

        public List<SfSoapProfileFieldLevelSecurity> FieldPermissions { get; set; } = new List<SfSoapProfileFieldLevelSecurity>();

        internal override IEnumerable<XElement> GetElements(XNamespace ns)
        {
            // The custom flag is always written, whatever its value.
            yield return new XElement(ns + "custom", ToXml(Custom));
            // A null permission list writes no permissions.
            foreach (var permission in FieldPermissions ?? new List<SfSoapProfileFieldLevelSecurity>())
            {
                // Each permission always carries editable and field. Readable is added only when
                // ReadableSpecified is set, since XElement skips the null child.
                yield return new XElement(ns + "fieldPermissions",
                    new XElement(ns + "editable", ToXml(permission.Editable)),
                    new XElement(ns + "field", permission.Field),
                    permission.ReadableSpecified ? new XElement(ns + "readable", ToXml(permission.Readable)) : null);
            }
        }
    }
}
