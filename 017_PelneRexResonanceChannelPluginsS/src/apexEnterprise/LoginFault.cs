namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:fault.enterprise.soap.sforce.com")]
    public class LoginFault : ApiFault
    {
    }
}
