// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil) that the first commit lacks:
// written from its callers in this folder, with only the members they use.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getServerTimestamp", WrapperNamespace="urn:enterprise.soap.sforce.com", IsWrapped=true)]
    public partial class getServerTimestampRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:enterprise.soap.sforce.com")]
        public SessionHeader SessionHeader;

        public getServerTimestampRequest() {
        }

        public getServerTimestampRequest(SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
}
