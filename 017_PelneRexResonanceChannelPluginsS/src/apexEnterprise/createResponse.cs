// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil): only the members that its
// callers in this folder use.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="createResponse", WrapperNamespace="urn:enterprise.soap.sforce.com", IsWrapped=true)]
    public partial class createResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:enterprise.soap.sforce.com")]
        public LimitInfo[] LimitInfoHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:enterprise.soap.sforce.com")]
        public DebuggingInfo DebuggingInfo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:enterprise.soap.sforce.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result")]
        public SaveResult[] result;

        public createResponse() {
        }

        public createResponse(LimitInfo[] LimitInfoHeader, DebuggingInfo DebuggingInfo, SaveResult[] result) {
            this.LimitInfoHeader = LimitInfoHeader;
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
}
