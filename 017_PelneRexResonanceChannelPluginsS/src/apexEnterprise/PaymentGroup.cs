// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil): only the members that its
// callers in this folder use.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public partial class PaymentGroup : sObject {
    }
}
