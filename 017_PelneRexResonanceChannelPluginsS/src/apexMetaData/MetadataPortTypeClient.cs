namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MetadataPortTypeClient : System.ServiceModel.ClientBase<MetadataPortType>, MetadataPortType
    {
        
        public MetadataPortTypeClient()
        {
        }
        
        public MetadataPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        cancelDeployResponse MetadataPortType.cancelDeploy(cancelDeployRequest request)
        {
            return base.Channel.cancelDeploy(request);
        }

        
        public CancelDeployResult cancelDeploy(SessionHeader SessionHeader, CallOptions CallOptions, string @String)
        {
            cancelDeployRequest inValue = new cancelDeployRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.String = @String;
            cancelDeployResponse retVal = ((MetadataPortType)(this)).cancelDeploy(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<cancelDeployResponse> MetadataPortType.cancelDeployAsync(cancelDeployRequest request)
        {
            return base.Channel.cancelDeployAsync(request);
        }
        
        public Task<cancelDeployResponse> cancelDeployAsync(SessionHeader SessionHeader, CallOptions CallOptions, string @String)
        {
            cancelDeployRequest inValue = new cancelDeployRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.String = @String;
            return ((MetadataPortType)(this)).cancelDeployAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkDeployStatusResponse MetadataPortType.checkDeployStatus(checkDeployStatusRequest request)
        {
            return base.Channel.checkDeployStatus(request);
        }
        
        public DebuggingInfo checkDeployStatus(SessionHeader SessionHeader, CallOptions CallOptions, string asyncProcessId, bool includeDetails, out DeployResult result)
        {
            checkDeployStatusRequest inValue = new checkDeployStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.asyncProcessId = asyncProcessId;
            inValue.includeDetails = includeDetails;
            checkDeployStatusResponse retVal = ((MetadataPortType)(this)).checkDeployStatus(inValue);
            result = retVal.result;
            return retVal.DebuggingInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<checkDeployStatusResponse> MetadataPortType.checkDeployStatusAsync(checkDeployStatusRequest request)
        {
            return base.Channel.checkDeployStatusAsync(request);
        }
        
        public Task<checkDeployStatusResponse> checkDeployStatusAsync(SessionHeader SessionHeader, CallOptions CallOptions, string asyncProcessId, bool includeDetails)
        {
            checkDeployStatusRequest inValue = new checkDeployStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.asyncProcessId = asyncProcessId;
            inValue.includeDetails = includeDetails;
            return ((MetadataPortType)(this)).checkDeployStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkRetrieveStatusResponse MetadataPortType.checkRetrieveStatus(checkRetrieveStatusRequest request)
        {
            return base.Channel.checkRetrieveStatus(request);
        }
        
        public RetrieveResult checkRetrieveStatus(SessionHeader SessionHeader, CallOptions CallOptions, string asyncProcessId, bool includeZip)
        {
            checkRetrieveStatusRequest inValue = new checkRetrieveStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.asyncProcessId = asyncProcessId;
            inValue.includeZip = includeZip;
            checkRetrieveStatusResponse retVal = ((MetadataPortType)(this)).checkRetrieveStatus(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<checkRetrieveStatusResponse> MetadataPortType.checkRetrieveStatusAsync(checkRetrieveStatusRequest request)
        {
            return base.Channel.checkRetrieveStatusAsync(request);
        }
        
        public Task<checkRetrieveStatusResponse> checkRetrieveStatusAsync(SessionHeader SessionHeader, CallOptions CallOptions, string asyncProcessId, bool includeZip)
        {
            checkRetrieveStatusRequest inValue = new checkRetrieveStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.asyncProcessId = asyncProcessId;
            inValue.includeZip = includeZip;
            return ((MetadataPortType)(this)).checkRetrieveStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createMetadataResponse MetadataPortType.createMetadata(createMetadataRequest request)
        {
            return base.Channel.createMetadata(request);
        }
        
        public SaveResult[] createMetadata(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, Metadata[] metadata)
        {
            createMetadataRequest inValue = new createMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.metadata = metadata;
            createMetadataResponse retVal = ((MetadataPortType)(this)).createMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<createMetadataResponse> MetadataPortType.createMetadataAsync(createMetadataRequest request)
        {
            return base.Channel.createMetadataAsync(request);
        }
        
        public Task<createMetadataResponse> createMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, Metadata[] metadata)
        {
            createMetadataRequest inValue = new createMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.metadata = metadata;
            return ((MetadataPortType)(this)).createMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteMetadataResponse MetadataPortType.deleteMetadata(deleteMetadataRequest request)
        {
            return base.Channel.deleteMetadata(request);
        }
        
        public DeleteResult[] deleteMetadata(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, string type, string[] fullNames)
        {
            deleteMetadataRequest inValue = new deleteMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.type = type;
            inValue.fullNames = fullNames;
            deleteMetadataResponse retVal = ((MetadataPortType)(this)).deleteMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<deleteMetadataResponse> MetadataPortType.deleteMetadataAsync(deleteMetadataRequest request)
        {
            return base.Channel.deleteMetadataAsync(request);
        }
        
        public Task<deleteMetadataResponse> deleteMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, string type, string[] fullNames)
        {
            deleteMetadataRequest inValue = new deleteMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.type = type;
            inValue.fullNames = fullNames;
            return ((MetadataPortType)(this)).deleteMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deployResponse MetadataPortType.deploy(deployRequest request)
        {
            return base.Channel.deploy(request);
        }
        
        public AsyncResult deploy(SessionHeader SessionHeader, DebuggingHeader DebuggingHeader, CallOptions CallOptions, byte[] ZipFile, DeployOptions DeployOptions)
        {
            deployRequest inValue = new deployRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.CallOptions = CallOptions;
            inValue.ZipFile = ZipFile;
            inValue.DeployOptions = DeployOptions;
            deployResponse retVal = ((MetadataPortType)(this)).deploy(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<deployResponse> MetadataPortType.deployAsync(deployRequest request)
        {
            return base.Channel.deployAsync(request);
        }
        
        public Task<deployResponse> deployAsync(SessionHeader SessionHeader, DebuggingHeader DebuggingHeader, CallOptions CallOptions, byte[] ZipFile, DeployOptions DeployOptions)
        {
            deployRequest inValue = new deployRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.CallOptions = CallOptions;
            inValue.ZipFile = ZipFile;
            inValue.DeployOptions = DeployOptions;
            return ((MetadataPortType)(this)).deployAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deployRecentValidationResponse MetadataPortType.deployRecentValidation(deployRecentValidationRequest request)
        {
            return base.Channel.deployRecentValidation(request);
        }
        
        public string deployRecentValidation(SessionHeader SessionHeader, DebuggingHeader DebuggingHeader, CallOptions CallOptions, string validationId)
        {
            deployRecentValidationRequest inValue = new deployRecentValidationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.CallOptions = CallOptions;
            inValue.validationId = validationId;
            deployRecentValidationResponse retVal = ((MetadataPortType)(this)).deployRecentValidation(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<deployRecentValidationResponse> MetadataPortType.deployRecentValidationAsync(deployRecentValidationRequest request)
        {
            return base.Channel.deployRecentValidationAsync(request);
        }
        
        public Task<deployRecentValidationResponse> deployRecentValidationAsync(SessionHeader SessionHeader, DebuggingHeader DebuggingHeader, CallOptions CallOptions, string validationId)
        {
            deployRecentValidationRequest inValue = new deployRecentValidationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.DebuggingHeader = DebuggingHeader;
            inValue.CallOptions = CallOptions;
            inValue.validationId = validationId;
            return ((MetadataPortType)(this)).deployRecentValidationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        describeMetadataResponse MetadataPortType.describeMetadata(describeMetadataRequest request)
        {
            return base.Channel.describeMetadata(request);
        }
        
        public DescribeMetadataResult describeMetadata(SessionHeader SessionHeader, CallOptions CallOptions, double asOfVersion)
        {
            describeMetadataRequest inValue = new describeMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.asOfVersion = asOfVersion;
            describeMetadataResponse retVal = ((MetadataPortType)(this)).describeMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<describeMetadataResponse> MetadataPortType.describeMetadataAsync(describeMetadataRequest request)
        {
            return base.Channel.describeMetadataAsync(request);
        }
        
        public Task<describeMetadataResponse> describeMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, double asOfVersion)
        {
            describeMetadataRequest inValue = new describeMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.asOfVersion = asOfVersion;
            return ((MetadataPortType)(this)).describeMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        describeValueTypeResponse MetadataPortType.describeValueType(describeValueTypeRequest request)
        {
            return base.Channel.describeValueType(request);
        }
        
        public DescribeValueTypeResult describeValueType(SessionHeader SessionHeader, string type)
        {
            describeValueTypeRequest inValue = new describeValueTypeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.type = type;
            describeValueTypeResponse retVal = ((MetadataPortType)(this)).describeValueType(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<describeValueTypeResponse> MetadataPortType.describeValueTypeAsync(describeValueTypeRequest request)
        {
            return base.Channel.describeValueTypeAsync(request);
        }
        
        public Task<describeValueTypeResponse> describeValueTypeAsync(SessionHeader SessionHeader, string type)
        {
            describeValueTypeRequest inValue = new describeValueTypeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.type = type;
            return ((MetadataPortType)(this)).describeValueTypeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        listMetadataResponse MetadataPortType.listMetadata(listMetadataRequest request)
        {
            return base.Channel.listMetadata(request);
        }
        
        public FileProperties[] listMetadata(SessionHeader SessionHeader, CallOptions CallOptions, ListMetadataQuery[] queries, double asOfVersion)
        {
            listMetadataRequest inValue = new listMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.queries = queries;
            inValue.asOfVersion = asOfVersion;
            listMetadataResponse retVal = ((MetadataPortType)(this)).listMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<listMetadataResponse> MetadataPortType.listMetadataAsync(listMetadataRequest request)
        {
            return base.Channel.listMetadataAsync(request);
        }
        
        public Task<listMetadataResponse> listMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, ListMetadataQuery[] queries, double asOfVersion)
        {
            listMetadataRequest inValue = new listMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.queries = queries;
            inValue.asOfVersion = asOfVersion;
            return ((MetadataPortType)(this)).listMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        readMetadataResponse MetadataPortType.readMetadata(readMetadataRequest request)
        {
            return base.Channel.readMetadata(request);
        }
        
        public Metadata[] readMetadata(SessionHeader SessionHeader, CallOptions CallOptions, string type, string[] fullNames)
        {
            readMetadataRequest inValue = new readMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.type = type;
            inValue.fullNames = fullNames;
            readMetadataResponse retVal = ((MetadataPortType)(this)).readMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<readMetadataResponse> MetadataPortType.readMetadataAsync(readMetadataRequest request)
        {
            return base.Channel.readMetadataAsync(request);
        }
        
        public Task<readMetadataResponse> readMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, string type, string[] fullNames)
        {
            readMetadataRequest inValue = new readMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.type = type;
            inValue.fullNames = fullNames;
            return ((MetadataPortType)(this)).readMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        renameMetadataResponse MetadataPortType.renameMetadata(renameMetadataRequest request)
        {
            return base.Channel.renameMetadata(request);
        }
        
        public SaveResult renameMetadata(SessionHeader SessionHeader, CallOptions CallOptions, string type, string oldFullName, string newFullName)
        {
            renameMetadataRequest inValue = new renameMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.type = type;
            inValue.oldFullName = oldFullName;
            inValue.newFullName = newFullName;
            renameMetadataResponse retVal = ((MetadataPortType)(this)).renameMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<renameMetadataResponse> MetadataPortType.renameMetadataAsync(renameMetadataRequest request)
        {
            return base.Channel.renameMetadataAsync(request);
        }
        
        public Task<renameMetadataResponse> renameMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, string type, string oldFullName, string newFullName)
        {
            renameMetadataRequest inValue = new renameMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.type = type;
            inValue.oldFullName = oldFullName;
            inValue.newFullName = newFullName;
            return ((MetadataPortType)(this)).renameMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        retrieveResponse MetadataPortType.retrieve(retrieveRequest1 request)
        {
            return base.Channel.retrieve(request);
        }
        
        public AsyncResult retrieve(SessionHeader SessionHeader, CallOptions CallOptions, RetrieveRequest retrieveRequest)
        {
            retrieveRequest1 inValue = new retrieveRequest1();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.retrieveRequest = retrieveRequest;
            retrieveResponse retVal = ((MetadataPortType)(this)).retrieve(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<retrieveResponse> MetadataPortType.retrieveAsync(retrieveRequest1 request)
        {
            return base.Channel.retrieveAsync(request);
        }
        
        public Task<retrieveResponse> retrieveAsync(SessionHeader SessionHeader, CallOptions CallOptions, RetrieveRequest retrieveRequest)
        {
            retrieveRequest1 inValue = new retrieveRequest1();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.retrieveRequest = retrieveRequest;
            return ((MetadataPortType)(this)).retrieveAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateMetadataResponse MetadataPortType.updateMetadata(updateMetadataRequest request)
        {
            return base.Channel.updateMetadata(request);
        }
        
        public SaveResult[] updateMetadata(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, Metadata[] metadata)
        {
            updateMetadataRequest inValue = new updateMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.metadata = metadata;
            updateMetadataResponse retVal = ((MetadataPortType)(this)).updateMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<updateMetadataResponse> MetadataPortType.updateMetadataAsync(updateMetadataRequest request)
        {
            return base.Channel.updateMetadataAsync(request);
        }
        
        public Task<updateMetadataResponse> updateMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, Metadata[] metadata)
        {
            updateMetadataRequest inValue = new updateMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.metadata = metadata;
            return ((MetadataPortType)(this)).updateMetadataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        upsertMetadataResponse MetadataPortType.upsertMetadata(upsertMetadataRequest request)
        {
            return base.Channel.upsertMetadata(request);
        }
        
        public UpsertResult[] upsertMetadata(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, Metadata[] metadata)
        {
            upsertMetadataRequest inValue = new upsertMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.metadata = metadata;
            upsertMetadataResponse retVal = ((MetadataPortType)(this)).upsertMetadata(inValue);
            return retVal.result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<upsertMetadataResponse> MetadataPortType.upsertMetadataAsync(upsertMetadataRequest request)
        {
            return base.Channel.upsertMetadataAsync(request);
        }
        
        public Task<upsertMetadataResponse> upsertMetadataAsync(SessionHeader SessionHeader, CallOptions CallOptions, AllOrNoneHeader AllOrNoneHeader, Metadata[] metadata)
        {
            upsertMetadataRequest inValue = new upsertMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.CallOptions = CallOptions;
            inValue.AllOrNoneHeader = AllOrNoneHeader;
            inValue.metadata = metadata;
            return ((MetadataPortType)(this)).upsertMetadataAsync(inValue);
        }
    }
}
