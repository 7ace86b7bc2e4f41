using System.ServiceModel;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class SalesforceChannelTests
{
    [Fact]
    public void Fault_answer_is_read_with_the_exception_code_the_service_sends()
    {
        using var server = new LoopbackServer(_ => (500,
            "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:sf=\"urn:fault.enterprise.soap.sforce.com\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
            "<soapenv:Body><soapenv:Fault><faultcode>sf:INVALID_SESSION_ID</faultcode><faultstring>INVALID_SESSION_ID: Invalid Session ID found in SessionHeader</faultstring>" +
            "<detail><sf:UnexpectedErrorFault xsi:type=\"sf:UnexpectedErrorFault\"><sf:exceptionCode>INVALID_SESSION_ID</sf:exceptionCode>" +
            "<sf:exceptionMessage>Invalid Session ID found in SessionHeader</sf:exceptionMessage></sf:UnexpectedErrorFault></detail></soapenv:Fault></soapenv:Body></soapenv:Envelope>"));
        var client = new ApexEnterpriseClientService(new BasicHttpBinding(), server.Url + "services/Soap/c/52.0/00D");

        var fault = Assert.Throws<FaultException<UnexpectedErrorFault>>(() => client.Query("S1", "SELECT Id FROM Lead"));

        Assert.Equal(ExceptionCode.INVALID_SESSION_ID, fault.Detail.exceptionCode);
        var request = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/services/Soap/c/52.0/"), (request.Method, request.PathAndQuery));
        Assert.Contains("<sessionId>S1</sessionId>", request.Body);
        Assert.Contains("SELECT Id FROM Lead", request.Body);
    }
}
