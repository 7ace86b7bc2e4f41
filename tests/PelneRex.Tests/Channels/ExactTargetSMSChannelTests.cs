using System.ServiceModel;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.ExactTarget;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The SMS channel's import of the exported contacts into its data extension. The client the job builds speaks HTTPS
/// only (its transport is fixed in code), so the job's methods are handed a plain HTTP client at the loopback service.
/// </summary>
public class ExactTargetSMSChannelTests
{
    private const string Envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><s:Body>{0}</s:Body></s:Envelope>";

    private static (int, string) Service(LoopbackServer.Request r, string importStatus) => (200, string.Format(Envelope, r.Body.Contains("PerformRequestMsg")
        ? "<PerformResponseMsg xmlns=\"http://exacttarget.com/wsdl/partnerAPI\"><Results><Result><StatusCode>OK</StatusCode><Task><StatusCode>OK</StatusCode><ID>42</ID></Task></Result></Results>" +
          "<OverallStatus>OK</OverallStatus><RequestID>R1</RequestID></PerformResponseMsg>"
        : "<RetrieveResponseMsg xmlns=\"http://exacttarget.com/wsdl/partnerAPI\"><OverallStatus>OK</OverallStatus><RequestID>R2</RequestID>" +
          $"<Results xsi:type=\"ImportResultsSummary\"><ImportStatus>{importStatus}</ImportStatus><NumberSuccessful>3</NumberSuccessful><TaskResultID>42</TaskResultID></Results></RetrieveResponseMsg>"));

    private static void Import(LoopbackServer server)
    {
        var channel = Assert.IsType<ChannelExactTargetSMS_MT>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.ExactTarget", "PelneRex.Resonance.ChannelPlugins.ExactTarget.ChannelExactTargetSMS_MT"));
        var instance = Assert.IsType<ActionInstanceExactTargetSMS_MT>(channel.GetActionInstance());
        using var client = new SoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url + "Service.asmx"));

        instance.ImportDataToExtension(client, channel, new ImportDefinition { Name = "IMP1", CustomerKey = "IMP1" }, new DataExtension { Name = "SMS contacts" });
    }

    [Fact]
    public void Import_starts_the_import_definition_and_polls_its_task_until_the_service_reports_it_completed()
    {
        using var server = new LoopbackServer(r => Service(r, "Completed"));

        Import(server);

        Assert.Equal(2, server.Requests.Count);
        Assert.Contains("<Action>start</Action><Definitions><Definition xsi:type=\"ImportDefinition\"><CustomerKey>IMP1</CustomerKey>", server.Requests[0].Body);
        Assert.Contains("<ObjectType>ImportResultsSummary</ObjectType>", server.Requests[1].Body);
        Assert.Contains("<Property>TaskResultID</Property><SimpleOperator>equals</SimpleOperator><Value>42</Value>", server.Requests[1].Body);
    }

    [Fact]
    public void Import_the_service_reports_in_error_fails_with_the_import_error()
    {
        using var server = new LoopbackServer(r => Service(r, "Error"));

        var error = Assert.Throws<ExactTargetPelneRexException>(() => Import(server));

        Assert.Equal("ErrorImportingData", error.ResourceKey);
        Assert.Contains("IMP1", error.Message);
    }
}
