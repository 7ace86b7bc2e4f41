namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SoapClient : System.ServiceModel.ClientBase<PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap>, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap {
        
        public SoapClient() {
        }
        
        public SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        #region Soap (Basic)

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Create(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateRequest request) {
            return base.Channel.Create(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateResult[] Create(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateOptions Options, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Objects, out string RequestID, out string OverallStatus) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateRequest();
            inValue.Options = Options;
            inValue.Objects = Objects;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.CreateResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Create(inValue);
            RequestID = retVal.RequestID;
            OverallStatus = retVal.OverallStatus;
            return retVal.Results;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Retrieve(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveRequest1 request) {
            return base.Channel.Retrieve(request);
        }

        public string Retrieve(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveRequest RetrieveRequest, out string RequestID, out PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Results) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveRequest1 inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveRequest1();
            inValue.RetrieveRequest = RetrieveRequest;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.RetrieveResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Retrieve(inValue);
            RequestID = retVal.RequestID;
            Results = retVal.Results;
            return retVal.OverallStatus;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Update(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateRequest request) {
            return base.Channel.Update(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateResult[] Update(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateOptions Options, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Objects, out string RequestID, out string OverallStatus) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateRequest();
            inValue.Options = Options;
            inValue.Objects = Objects;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.UpdateResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Update(inValue);
            RequestID = retVal.RequestID;
            OverallStatus = retVal.OverallStatus;
            return retVal.Results;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Delete(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteRequest request) {
            return base.Channel.Delete(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteResult[] Delete(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteOptions Options, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Objects, out string RequestID, out string OverallStatus) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteRequest();
            inValue.Options = Options;
            inValue.Objects = Objects;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DeleteResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Delete(inValue);
            RequestID = retVal.RequestID;
            OverallStatus = retVal.OverallStatus;
            return retVal.Results;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Query(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryRequest1 request) {
            return base.Channel.Query(request);
        }
        
        public string Query(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryRequest QueryRequest, out string RequestID, out PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Results) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryRequest1 inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryRequest1();
            inValue.QueryRequest = QueryRequest;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.QueryResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Query(inValue);
            RequestID = retVal.RequestID;
            Results = retVal.Results;
            return retVal.OverallStatus;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DescribeResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Describe(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DescribeRequest request) {
            return base.Channel.Describe(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ObjectDefinition[] Describe(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ObjectDefinitionRequest[] DescribeRequests, out string RequestID) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DescribeRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DescribeRequest();
            inValue.DescribeRequests = DescribeRequests;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.DescribeResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Describe(inValue);
            RequestID = retVal.RequestID;
            return retVal.ObjectDefinition;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteResponse1 PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Execute(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteRequest1 request) {
            return base.Channel.Execute(request);
        }
        
        public string Execute(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteRequest[] Requests, out string RequestID, out PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteResponse[] Results) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteRequest1 inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteRequest1();
            inValue.Requests = Requests;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExecuteResponse1 retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Execute(inValue);
            RequestID = retVal.RequestID;
            Results = retVal.Results;
            return retVal.OverallStatus;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Perform(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformRequest request) {
            return base.Channel.Perform(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformResult[] Perform(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformOptions Options, string Action, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Definitions, out string OverallStatus, out string OverallStatusMessage, out string RequestID) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformRequest();
            inValue.Options = Options;
            inValue.Action = Action;
            inValue.Definitions = Definitions;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.PerformResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Perform(inValue);
            OverallStatus = retVal.OverallStatus;
            OverallStatusMessage = retVal.OverallStatusMessage;
            RequestID = retVal.RequestID;
            return retVal.Results;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Configure(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureRequest request) {
            return base.Channel.Configure(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureResult[] Configure(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureOptions Options, string Action, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Configurations, out string OverallStatus, out string OverallStatusMessage, out string RequestID) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureRequest();
            inValue.Options = Options;
            inValue.Action = Action;
            inValue.Configurations = Configurations;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ConfigureResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Configure(inValue);
            OverallStatus = retVal.OverallStatus;
            OverallStatusMessage = retVal.OverallStatusMessage;
            RequestID = retVal.RequestID;
            return retVal.Results;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Schedule(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleRequest request) {
            return base.Channel.Schedule(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleResult[] Schedule(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleOptions Options, string Action, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleDefinition Schedule1, PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.APIObject[] Interactions, out string OverallStatus, out string OverallStatusMessage, out string RequestID) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleRequest();
            inValue.Options = Options;
            inValue.Action = Action;
            inValue.Schedule = Schedule1;
            inValue.Interactions = Interactions;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ScheduleResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Schedule(inValue);
            OverallStatus = retVal.OverallStatus;
            OverallStatusMessage = retVal.OverallStatusMessage;
            RequestID = retVal.RequestID;
            return retVal.Results;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoResponse1 PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.VersionInfo(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoRequest request) {
            return base.Channel.VersionInfo(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoResponse VersionInfo(bool IncludeVersionHistory, out string RequestID) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoRequest();
            inValue.IncludeVersionHistory = IncludeVersionHistory;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.VersionInfoResponse1 retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).VersionInfo(inValue);
            RequestID = retVal.RequestID;
            return retVal.VersionInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.Extract(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractRequest1 request) {
            return base.Channel.Extract(request);
        }
        
        public string Extract(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractRequest[] Requests, out string RequestID, out PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractResult[] Results) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractRequest1 inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractRequest1();
            inValue.Requests = Requests;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.ExtractResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).Extract(inValue);
            RequestID = retVal.RequestID;
            Results = retVal.Results;
            return retVal.OverallStatus;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.GetSystemStatusResponse PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap.GetSystemStatus(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.GetSystemStatusRequest request) {
            return base.Channel.GetSystemStatus(request);
        }
        
        public PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SystemStatusResult[] GetSystemStatus(PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.SystemStatusOptions Options, out string OverallStatus, out string OverallStatusMessage, out string RequestID) {
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.GetSystemStatusRequest inValue = new PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.GetSystemStatusRequest();
            inValue.Options = Options;
            PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.GetSystemStatusResponse retVal = ((PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient.Soap)(this)).GetSystemStatus(inValue);
            OverallStatus = retVal.OverallStatus;
            OverallStatusMessage = retVal.OverallStatusMessage;
            RequestID = retVal.RequestID;
            return retVal.Results;
        }

        #endregion
    }
}
