// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil) that the first commit lacks:
// written from its callers in this folder, with only the members they use.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:fault.enterprise.soap.sforce.com")]
    public partial class InvalidFieldFault : ApiQueryFault {
    }
}
