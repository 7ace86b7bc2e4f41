// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil): only the members that its
// callers in this folder use.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="query", WrapperNamespace="urn:enterprise.soap.sforce.com", IsWrapped=true)]
    public partial class queryRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:enterprise.soap.sforce.com")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:enterprise.soap.sforce.com")]
        public QueryOptions QueryOptions;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:enterprise.soap.sforce.com")]
        public MruHeader MruHeader;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:enterprise.soap.sforce.com")]
        public PackageVersion[] PackageVersionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:enterprise.soap.sforce.com", Order=0)]
        public string queryString;

        public queryRequest() {
        }

        public queryRequest(SessionHeader SessionHeader, QueryOptions QueryOptions, MruHeader MruHeader, PackageVersion[] PackageVersionHeader, string queryString) {
            this.SessionHeader = SessionHeader;
            this.QueryOptions = QueryOptions;
            this.MruHeader = MruHeader;
            this.PackageVersionHeader = PackageVersionHeader;
            this.queryString = queryString;
        }
    }
}
