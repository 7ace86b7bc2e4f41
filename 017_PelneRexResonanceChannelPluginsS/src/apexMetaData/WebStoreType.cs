// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil) that the first commit lacks:
// written from its callers in this folder, with only the members they use.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public enum WebStoreType {
    }
}
