// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil): only the members that its
// callers in this folder use.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    public partial class SoapClient : System.ServiceModel.ClientBase<Soap>, Soap {

        public SoapClient() {
        }

        public SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<createResponse> Soap.createAsync(createRequest request) {
            return base.Channel.createAsync(request);
        }

        public System.Threading.Tasks.Task<createResponse> createAsync(SessionHeader SessionHeader, AssignmentRuleHeader AssignmentRuleHeader, MruHeader MruHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, DisableFeedTrackingHeader DisableFeedTrackingHeader, StreamingEnabledHeader StreamingEnabledHeader, AllOrNoneHeader AllOrNoneHeader, DuplicateRuleHeader DuplicateRuleHeader, LocaleOptions LocaleOptions, DebuggingHeader DebuggingHeader, PackageVersion[] PackageVersionHeader, EmailHeader EmailHeader, sObject[] sObjects) {
            createRequest inValue = new createRequest(SessionHeader, AssignmentRuleHeader, MruHeader, AllowFieldTruncationHeader, DisableFeedTrackingHeader, StreamingEnabledHeader, AllOrNoneHeader, DuplicateRuleHeader, LocaleOptions, DebuggingHeader, PackageVersionHeader, EmailHeader, sObjects);
            return ((Soap)(this)).createAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<upsertResponse> Soap.upsertAsync(upsertRequest request) {
            return base.Channel.upsertAsync(request);
        }

        public System.Threading.Tasks.Task<upsertResponse> upsertAsync(SessionHeader SessionHeader, AssignmentRuleHeader AssignmentRuleHeader, MruHeader MruHeader, AllowFieldTruncationHeader AllowFieldTruncationHeader, DisableFeedTrackingHeader DisableFeedTrackingHeader, StreamingEnabledHeader StreamingEnabledHeader, AllOrNoneHeader AllOrNoneHeader, DuplicateRuleHeader DuplicateRuleHeader, LocaleOptions LocaleOptions, DebuggingHeader DebuggingHeader, PackageVersion[] PackageVersionHeader, EmailHeader EmailHeader, OwnerChangeOption[] OwnerChangeOptions, string externalIDFieldName, sObject[] sObjects) {
            upsertRequest inValue = new upsertRequest(SessionHeader, AssignmentRuleHeader, MruHeader, AllowFieldTruncationHeader, DisableFeedTrackingHeader, StreamingEnabledHeader, AllOrNoneHeader, DuplicateRuleHeader, LocaleOptions, DebuggingHeader, PackageVersionHeader, EmailHeader, OwnerChangeOptions, externalIDFieldName, sObjects);
            return ((Soap)(this)).upsertAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<queryResponse> Soap.queryAsync(queryRequest request) {
            return base.Channel.queryAsync(request);
        }

        public System.Threading.Tasks.Task<queryResponse> queryAsync(SessionHeader SessionHeader, QueryOptions QueryOptions, MruHeader MruHeader, PackageVersion[] PackageVersionHeader, string queryString) {
            queryRequest inValue = new queryRequest(SessionHeader, QueryOptions, MruHeader, PackageVersionHeader, queryString);
            return ((Soap)(this)).queryAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<describeSObjectResponse> Soap.describeSObjectAsync(describeSObjectRequest request) {
            return base.Channel.describeSObjectAsync(request);
        }

        public System.Threading.Tasks.Task<describeSObjectResponse> describeSObjectAsync(SessionHeader SessionHeader, PackageVersion[] PackageVersionHeader, LocaleOptions LocaleOptions, string sObjectType) {
            describeSObjectRequest inValue = new describeSObjectRequest(SessionHeader, PackageVersionHeader, LocaleOptions, sObjectType);
            return ((Soap)(this)).describeSObjectAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getServerTimestampResponse> Soap.getServerTimestampAsync(getServerTimestampRequest request) {
            return base.Channel.getServerTimestampAsync(request);
        }

        public System.Threading.Tasks.Task<getServerTimestampResponse> getServerTimestampAsync(SessionHeader SessionHeader) {
            getServerTimestampRequest inValue = new getServerTimestampRequest(SessionHeader);
            return ((Soap)(this)).getServerTimestampAsync(inValue);
        }
    }
}
