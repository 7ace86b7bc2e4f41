// Stand-in for a type of the generated Salesforce SOAP proxy (svcutil): only the members that its
// callers in this folder use; each operation names the faults the
// service answers it with, so that a fault's detail (its exceptionCode and message) is read.
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("PelneRex", "stand-in")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:enterprise.soap.sforce.com", ConfigurationName="Soap")]
    public interface Soap {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidSObjectFault), Action="", Name="InvalidSObjectFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="", Name="UnexpectedErrorFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidIdFault), Action="", Name="InvalidIdFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidFieldFault), Action="", Name="InvalidFieldFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<createResponse> createAsync(createRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidSObjectFault), Action="", Name="InvalidSObjectFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="", Name="UnexpectedErrorFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidIdFault), Action="", Name="InvalidIdFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidFieldFault), Action="", Name="InvalidFieldFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<upsertResponse> upsertAsync(upsertRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidSObjectFault), Action="", Name="InvalidSObjectFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(MalformedQueryFault), Action="", Name="MalformedQueryFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidFieldFault), Action="", Name="InvalidFieldFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidIdFault), Action="", Name="InvalidIdFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="", Name="UnexpectedErrorFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidQueryLocatorFault), Action="", Name="InvalidQueryLocatorFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<queryResponse> queryAsync(queryRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidSObjectFault), Action="", Name="InvalidSObjectFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="", Name="UnexpectedErrorFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<describeSObjectResponse> describeSObjectAsync(describeSObjectRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnexpectedErrorFault), Action="", Name="UnexpectedErrorFault", Namespace="urn:fault.enterprise.soap.sforce.com")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<getServerTimestampResponse> getServerTimestampAsync(getServerTimestampRequest request);
    }
}
