namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apex
{
    using System.ServiceModel;
    using System.ComponentModel;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="executeAnonymous", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class executeAnonymousRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        [System.Xml.Serialization.XmlArrayItemAttribute("packageVersions", IsNullable=false)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.AllowFieldTruncationHeader AllowFieldTruncationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DisableFeedTrackingHeader DisableFeedTrackingHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public string String;
        
        public executeAnonymousRequest() {
        }
        
        public executeAnonymousRequest(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.AllowFieldTruncationHeader AllowFieldTruncationHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DisableFeedTrackingHeader DisableFeedTrackingHeader, string String) {
            this.SessionHeader = SessionHeader;
            this.DebuggingHeader = DebuggingHeader;
            this.PackageVersionHeader = PackageVersionHeader;
            this.CallOptions = CallOptions;
            this.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            this.DisableFeedTrackingHeader = DisableFeedTrackingHeader;
            this.String = String;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="executeAnonymousResponse", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class executeAnonymousResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ExecuteAnonymousResult result;
        
        public executeAnonymousResponse() {
        }
        
        public executeAnonymousResponse(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingInfo DebuggingInfo, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ExecuteAnonymousResult result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="runTests", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class runTestsRequest1 {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.RunTestsRequest RunTestsRequest;
        
        public runTestsRequest1() {
        }
        
        public runTestsRequest1(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.RunTestsRequest RunTestsRequest) {
            this.SessionHeader = SessionHeader;
            this.DebuggingHeader = DebuggingHeader;
            this.CallOptions = CallOptions;
            this.RunTestsRequest = RunTestsRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="runTestsResponse", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class runTestsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.RunTestsResult result;
        
        public runTestsResponse() {
        }
        
        public runTestsResponse(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingInfo DebuggingInfo, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.RunTestsResult result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsdlToApex", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class wsdlToApexRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.WsdlToApexInfo info;
        
        public wsdlToApexRequest() {
        }
        
        public wsdlToApexRequest(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.WsdlToApexInfo info) {
            this.SessionHeader = SessionHeader;
            this.CallOptions = CallOptions;
            this.info = info;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsdlToApexResponse", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class wsdlToApexResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.WsdlToApexResult result;
        
        public wsdlToApexResponse() {
        }
        
        public wsdlToApexResponse(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.WsdlToApexResult result) {
            this.result = result;
        }
    }
}
