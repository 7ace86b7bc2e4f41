using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// A Metadata API component, sent by the REST client's metadata calls as the element the type's name gives.
    /// </summary>
    public abstract class SfSoapMetaData
    {
        public string FullName { get; set; }

        /// <summary>
        /// The component's fields after fullName, in the order the Metadata API lists them.
        /// </summary>
        internal abstract IEnumerable<XElement> GetElements(XNamespace ns);

        internal static string ToXml(bool value) => value ? "true" : "false";
    }
}
