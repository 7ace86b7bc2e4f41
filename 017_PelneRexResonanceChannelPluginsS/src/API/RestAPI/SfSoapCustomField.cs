/*
 * Describes one custom field for the Metadata API and writes it as the XML children of a metadata
 * element. Value-type properties are written only when their Specified flag is set, so their
 * defaults of false or 0 are never sent unasked. Strings are written only when they are not null.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    public class SfSoapCustomField : SfSoapMetaData
    {
        public bool CaseSensitive { get; set; }

        public bool CaseSensitiveSpecified { get; set; }

        public string Description { get; set; }

        public bool ExternalId { get; set; }

        public bool ExternalIdSpecified { get; set; }

        public string Label { get; set; }

        public int Length { get; set; }

        public bool LengthSpecified { get; set; }

        public int Precision { get; set; }

        public bool PrecisionSpecified { get; set; }

        public bool Required { get; set; }

        public bool RequiredSpecified { get; set; }

        public int Scale { get; set; }

        public bool ScaleSpecified { get; set; }

        public SfSoapFieldType Type { get; set; }

        public bool TypeSpecified { get; set; }

        public bool Unique { get; set; }

        public bool UniqueSpecified { get; set; }

        /// <summary>
        /// Yields elements in a fixed order, one per set property. With nothing set it yields
        /// nothing, and the metadata element then holds only the fullName that the REST client
        /// adds.
        /// </summary>
        internal override IEnumerable<XElement> GetElements(XNamespace ns)
        {
            if (CaseSensitiveSpecified) yield return new XElement(ns + "caseSensitive", ToXml(CaseSensitive));
            if (Description != null) yield return new XElement(ns + "description", Description);
            if (ExternalIdSpecified) yield return new XElement(ns + "externalId", ToXml(ExternalId));
            if (Label != null) yield return new XElement(ns + "label", Label);
            if (LengthSpecified) yield return new XElement(ns + "length", Length);
            if (PrecisionSpecified) yield return new XElement(ns + "precision", Precision);
            if (RequiredSpecified) yield return new XElement(ns + "required", ToXml(Required));
            if (ScaleSpecified) yield return new XElement(ns + "scale", Scale);
            // The type is written as the enum member's name.
            if (TypeSpecified) yield return new XElement(ns + "type", Type.ToString());
            if (UniqueSpecified) yield return new XElement(ns + "unique", ToXml(Unique));
        }
    }
}
