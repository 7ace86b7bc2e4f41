using System.ServiceModel;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

/// <summary>
/// The SMS channel's fulfilment of a large audience, in its job's order: the data extension gets a field for each
/// exported column, an import definition maps the file's columns onto them, the import is started and polled, and the
/// batch send is created with a message that looks each contact's fields up. The client the job builds speaks HTTPS only
/// (its transport is fixed in code) and checks the service's certificate against the machine's trusted roots, which no
/// setting relaxes, so a run of the channel's action cannot reach a loopback service at the channel's address: the job's
/// steps are handed a plain HTTP client at the loopback service instead.
/// </summary>
public class ExactTargetSMSChannelTests
{
    private const string Api = "xmlns=\"http://exacttarget.com/wsdl/partnerAPI\"";

    private static (int, string) Service(LoopbackServer.Request r, string importStatus) => (200,
        "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><s:Body>" + (
        r.Body.Contains("<ObjectType>DataExtension</ObjectType>")
            ? $"<RetrieveResponseMsg {Api}><OverallStatus>OK</OverallStatus><RequestID>R1</RequestID><Results xsi:type=\"DataExtension\"><CustomerKey>SMS_DE</CustomerKey><Name>SMS contacts</Name></Results></RetrieveResponseMsg>"
            : r.Body.Contains("<RetrieveRequestMsg")
                ? $"<RetrieveResponseMsg {Api}><OverallStatus>OK</OverallStatus><RequestID>R2</RequestID><Results xsi:type=\"ImportResultsSummary\"><ImportStatus>{importStatus}</ImportStatus><TaskResultID>42</TaskResultID></Results></RetrieveResponseMsg>"
                : r.Body.Contains("<PerformRequestMsg")
                    ? $"<PerformResponseMsg {Api}><Results><Result><StatusCode>OK</StatusCode><Task><StatusCode>OK</StatusCode><ID>42</ID></Task></Result></Results><OverallStatus>OK</OverallStatus></PerformResponseMsg>"
                    : r.Body.Contains("<UpdateRequest")
                        ? $"<UpdateResponse {Api}><Results><StatusCode>OK</StatusCode></Results><OverallStatus>OK</OverallStatus></UpdateResponse>"
                        : $"<CreateResponse {Api}><Results><StatusCode>OK</StatusCode><Object xsi:type=\"SMSTriggeredSend\"><CustomerKey>SEND1</CustomerKey></Object></Results><OverallStatus>OK</OverallStatus></CreateResponse>")
        + "</s:Body></s:Envelope>");

    private static object? Step(ActionInstanceExactTargetSMS_MT instance, string name, params object[] args)
    {
        try
        {
            return typeof(ActionInstanceExactTargetSMS_MT).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(instance, args);
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
            throw;
        }
    }

    /// <summary>
    /// "Hi {Surname}" to the contacts exported as the channel's export template has them: its contact key (Mobile, the
    /// channel's telephone number), their RPContactID (unless the template leaves it out), then the content's Surname.
    /// </summary>
    private static ChannelExactTargetSMS_MT Fulfil(LoopbackServer server, bool exportsRPContactID = true)
    {
        var channel = Assert.IsType<ChannelExactTargetSMS_MT>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.ExactTarget", "PelneRex.Resonance.ChannelPlugins.ExactTarget.ChannelExactTargetSMS_MT"));
        var customers = new DatabaseTable { TableName = "Customers", Schema = "public" };
        var mobile = new AttributeColumn(customers.AddColumn("Mobile", ColumnDataType.String, 20));
        var surname = new AttributeColumn(customers.AddColumn("Surname", ColumnDataType.String, 50));
        channel.TelephoneNumberField = mobile;
        channel.DataExtensionKey = "SMS_DE";
        channel.PhoneDataExtensionFieldName = "MOBILE_NUMBER";
        channel.SubscriberKeyDataExtensionFieldName = "SubscriberKey";
        channel.TriggeredSendDefinitionKey_Batch = "SMS_BATCH";
        var text = new TextContent();
        text.Content = "Hi " + text.EmbedObject(surname);
        var template = new SMSTemplate { TextContent = text };
        var action = new ActionChannelExecution { Channel = channel, OfferTemplate = template };
        var instance = Assert.IsType<ActionInstanceExactTargetSMS_MT>(channel.GetActionInstance());
        instance.ProcessAction = action;
        var export = new ExportTemplate();
        export.AddNewExportAttribute(mobile, false);
        if (exportsRPContactID)
        {
            export.AddNewExportAttribute(new AttributeColumn(customers.AddColumn("RPContactID", ColumnDataType.Integer, "int")), false);
        }
        export.AddNewExportAttribute(surname, false);
        instance.DataExport = new DataExport(export, "contacts.txt", "out");
        using var client = new SoapClient(new BasicHttpBinding(), new EndpointAddress(server.Url + "Service.asmx"));

        var dataExtension = instance.UpdateDataExtension(client, channel, action);
        var importDefinition = (ImportDefinition)Step(instance, "CreateImportDefinition", client, channel, action, dataExtension)!;
        instance.ImportDataToExtension(client, channel, importDefinition, dataExtension);
        Step(instance, "CreateSMSSendDefinition", client, channel, template, false);
        return channel;
    }

    [Fact]
    public void Fulfilment_imports_the_contacts_into_the_data_extension_fields_and_creates_the_batch_send_that_looks_them_up()
    {
        using var server = new LoopbackServer(r => Service(r, "Completed"));

        var channel = Fulfil(server);

        var bodies = server.Requests.Select(r => r.Body).ToList();
        Assert.Equal(6, bodies.Count);
        Assert.Contains("<Filter xsi:type=\"SimpleFilterPart\"><Property>CustomerKey</Property><SimpleOperator>equals</SimpleOperator><Value>SMS_DE</Value>", bodies[0]);
        Assert.Contains("<Fields><Field><Name>String1</Name><FieldType>Text</FieldType>", bodies[1]);
        // the file's contact key column fills both the phone and the subscriber key fields; its RPContactID column is not imported
        Assert.Contains("<FieldMaps><FieldMap><SourceOrdinal>1</SourceOrdinal><DestinationName>MOBILE_NUMBER</DestinationName></FieldMap>" +
            "<FieldMap><SourceOrdinal>1</SourceOrdinal><DestinationName>SubscriberKey</DestinationName></FieldMap><FieldMap><SourceOrdinal>3</SourceOrdinal><DestinationName>String1</DestinationName></FieldMap></FieldMaps>", bodies[2]);
        Assert.Contains("<Action>start</Action><Definitions><Definition xsi:type=\"ImportDefinition\">", bodies[3]);
        Assert.Contains("<Property>TaskResultID</Property><SimpleOperator>equals</SimpleOperator><Value>42</Value>", bodies[4]);
        Assert.Contains("Set @String1 = Lookup(\"SMS_DE\",\"String1\",\"SubscriberKey\",MOBILE_NUMBER)", bodies[5]);
        Assert.Contains("Hi %%=v(@String1)=%%" + System.Security.SecurityElement.Escape(channel.MarketingHelpMessage), bodies[5]);
        Assert.Contains("<SMSTriggeredSendDefinition><CustomerKey>SMS_BATCH</CustomerKey>", bodies[5]);
    }

    [Fact]
    public void Export_template_without_RPContactID_maps_the_contact_key_to_both_fields_and_the_next_column_by_its_ordinal()
    {
        using var server = new LoopbackServer(r => Service(r, "Completed"));

        Fulfil(server, exportsRPContactID: false);

        Assert.Contains("<FieldMaps><FieldMap><SourceOrdinal>1</SourceOrdinal><DestinationName>MOBILE_NUMBER</DestinationName></FieldMap>" +
            "<FieldMap><SourceOrdinal>1</SourceOrdinal><DestinationName>SubscriberKey</DestinationName></FieldMap><FieldMap><SourceOrdinal>2</SourceOrdinal><DestinationName>String1</DestinationName></FieldMap></FieldMaps>", server.Requests[2].Body);
        Assert.Equal(6, server.Requests.Count);
    }

    [Fact]
    public void Import_the_service_reports_in_error_fails_the_fulfilment_before_the_send_is_created()
    {
        using var server = new LoopbackServer(r => Service(r, "Error"));

        var error = Assert.Throws<ExactTargetPelneRexException>(() => Fulfil(server));

        Assert.Equal("ErrorImportingData", error.ResourceKey);
        Assert.Equal(5, server.Requests.Count);
    }
}
