namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apex
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Available calls to the Apex SOAP API.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class ApexPortTypeClient : System.ServiceModel.ClientBase<ApexPortType>, ApexPortType {
        public ApexPortTypeClient() : 
                base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
            this.Endpoint.Name = ApexPortTypeClient.EndpointConfiguration.Apex.ToString();
        }
        
        public ApexPortTypeClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ApexPortTypeClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ApexPortTypeClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ApexPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileAndTestResponse> PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType.compileAndTestAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileAndTestRequest1 request) {
            return base.Channel.compileAndTestAsync(request);
        }
        
        public System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileAndTestResponse> compileAndTestAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CompileAndTestRequest CompileAndTestRequest) {
            PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileAndTestRequest1 inValue = new PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileAndTestRequest1();
            inValue.SessionHeader = SessionHeader;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.PackageVersionHeader = PackageVersionHeader;
            inValue.CallOptions = CallOptions;
            inValue.CompileAndTestRequest = CompileAndTestRequest;
            return ((PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType)(this)).compileAndTestAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileClassesResponse> PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType.compileClassesAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileClassesRequest request) {
            return base.Channel.compileClassesAsync(request);
        }
        
        public System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileClassesResponse> compileClassesAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, string[] scripts) {
            PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileClassesRequest inValue = new PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileClassesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.PackageVersionHeader = PackageVersionHeader;
            inValue.CallOptions = CallOptions;
            inValue.scripts = scripts;
            return ((PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType)(this)).compileClassesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileTriggersResponse> PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType.compileTriggersAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileTriggersRequest request) {
            return base.Channel.compileTriggersAsync(request);
        }
        
        public System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileTriggersResponse> compileTriggersAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, string[] scripts) {
            PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileTriggersRequest inValue = new PelneRex.Resonance.ChannelPlugins.Salesforce.apex.compileTriggersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.PackageVersionHeader = PackageVersionHeader;
            inValue.CallOptions = CallOptions;
            inValue.scripts = scripts;
            return ((PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType)(this)).compileTriggersAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.executeAnonymousResponse> PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType.executeAnonymousAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.executeAnonymousRequest request) {
            return base.Channel.executeAnonymousAsync(request);
        }
        
        public System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.executeAnonymousResponse> executeAnonymousAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.PackageVersion[] PackageVersionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.AllowFieldTruncationHeader AllowFieldTruncationHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DisableFeedTrackingHeader DisableFeedTrackingHeader, string String) {
            PelneRex.Resonance.ChannelPlugins.Salesforce.apex.executeAnonymousRequest inValue = new PelneRex.Resonance.ChannelPlugins.Salesforce.apex.executeAnonymousRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.PackageVersionHeader = PackageVersionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllowFieldTruncationHeader = AllowFieldTruncationHeader;
            inValue.DisableFeedTrackingHeader = DisableFeedTrackingHeader;
            inValue.String = String;
            return ((PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType)(this)).executeAnonymousAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.runTestsResponse> PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType.runTestsAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.runTestsRequest1 request) {
            return base.Channel.runTestsAsync(request);
        }
        
        public System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.runTestsResponse> runTestsAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.DebuggingHeader DebuggingHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.RunTestsRequest RunTestsRequest) {
            PelneRex.Resonance.ChannelPlugins.Salesforce.apex.runTestsRequest1 inValue = new PelneRex.Resonance.ChannelPlugins.Salesforce.apex.runTestsRequest1();
            inValue.SessionHeader = SessionHeader;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.CallOptions = CallOptions;
            inValue.RunTestsRequest = RunTestsRequest;
            return ((PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType)(this)).runTestsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.wsdlToApexResponse> PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType.wsdlToApexAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.wsdlToApexRequest request) {
            return base.Channel.wsdlToApexAsync(request);
        }
        
        public System.Threading.Tasks.Task<PelneRex.Resonance.ChannelPlugins.Salesforce.apex.wsdlToApexResponse> wsdlToApexAsync(PelneRex.Resonance.ChannelPlugins.Salesforce.apex.SessionHeader SessionHeader, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.CallOptions CallOptions, PelneRex.Resonance.ChannelPlugins.Salesforce.apex.WsdlToApexInfo info) {
            PelneRex.Resonance.ChannelPlugins.Salesforce.apex.wsdlToApexRequest inValue = new PelneRex.Resonance.ChannelPlugins.Salesforce.apex.wsdlToApexRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.info = info;
            return ((PelneRex.Resonance.ChannelPlugins.Salesforce.apex.ApexPortType)(this)).wsdlToApexAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.Apex)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.Apex)) {
                return new System.ServiceModel.EndpointAddress("https://login.salesforce.com/services/Soap/s/53.0");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return ApexPortTypeClient.GetBindingForEndpoint(EndpointConfiguration.Apex);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return ApexPortTypeClient.GetEndpointAddress(EndpointConfiguration.Apex);
        }

        public enum EndpointConfiguration {
            
            Apex,
        }
    }
}

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API
{
    using PelneRex.Resonance.ChannelPlugins.Salesforce.apex;
    using System.ServiceModel;
    using PelneRex.Shared;

    public class ApexClientService : ApexPortTypeClient, IPluginTrace
    {
        public ApexClientService(System.ServiceModel.Channels.Binding binding, string apexUri)
            : base(binding, new EndpointAddress(apexUri))
        {
        }

        public bool TraceEnabled { get; set; }
    }
}
