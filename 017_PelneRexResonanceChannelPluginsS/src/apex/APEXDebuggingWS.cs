namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apex
{
    using System.ServiceModel;
    using System.ComponentModel;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="compileAndTest", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class compileAndTestRequest1 {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        [System.Xml.Serialization.XmlArrayItemAttribute("packageVersions", IsNullable=false)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileAndTestRequest CompileAndTestRequest;
        
        public compileAndTestRequest1() {
        }
        
        public compileAndTestRequest1(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileAndTestRequest CompileAndTestRequest) {
            this.SessionHeader = SessionHeader;
            this.DebuggingHeader = DebuggingHeader;
            this.PackageVersionHeader = PackageVersionHeader;
            this.CallOptions = CallOptions;
            this.CompileAndTestRequest = CompileAndTestRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="compileAndTestResponse", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class compileAndTestResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingInfo DebuggingInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileAndTestResult result;
        
        public compileAndTestResponse() {
        }
        
        public compileAndTestResponse(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingInfo DebuggingInfo, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileAndTestResult result) {
            this.DebuggingInfo = DebuggingInfo;
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="compileClasses", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class compileClassesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        [System.Xml.Serialization.XmlArrayItemAttribute("packageVersions", IsNullable=false)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("scripts")]
        public string[] scripts;
        
        public compileClassesRequest() {
        }
        
        public compileClassesRequest(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, string[] scripts) {
            this.SessionHeader = SessionHeader;
            this.PackageVersionHeader = PackageVersionHeader;
            this.CallOptions = CallOptions;
            this.scripts = scripts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="compileClassesResponse", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class compileClassesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileClassResult[] result;
        
        public compileClassesResponse() {
        }
        
        public compileClassesResponse(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileClassResult[] result) {
            this.result = result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="compileTriggers", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class compileTriggersRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        [System.Xml.Serialization.XmlArrayItemAttribute("packageVersions", IsNullable=false)]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("scripts")]
        public string[] scripts;
        
        public compileTriggersRequest() {
        }
        
        public compileTriggersRequest(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, string[] scripts) {
            this.SessionHeader = SessionHeader;
            this.PackageVersionHeader = PackageVersionHeader;
            this.CallOptions = CallOptions;
            this.scripts = scripts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="compileTriggersResponse", WrapperNamespace="http://soap.sforce.com/2006/08/apex", IsWrapped=true)]
    public class compileTriggersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://soap.sforce.com/2006/08/apex", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("result")]
        public PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileTriggerResult[] result;
        
        public compileTriggersResponse() {
        }
        
        public compileTriggersResponse(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileTriggerResult[] result) {
            this.result = result;
        }
    }
}
