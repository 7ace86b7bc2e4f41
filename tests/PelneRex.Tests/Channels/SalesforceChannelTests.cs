using System.Collections.ObjectModel;
using System.Data;
using System.ServiceModel;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.ChannelPlugins.Salesforce;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Databases;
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

    private const string Bulk = "http://www.force.com/2009/06/asyncapi/dataload";

    private static (int, string) Salesforce(LoopbackServer.Request r, string url, (int, string)? jobAnswer = null) => (r.Method, r.PathAndQuery) switch
    {
        ("POST", "/services/Soap/u/52.0/") => (200, "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns=\"urn:partner.soap.sforce.com\"><soapenv:Body><loginResponse><result>" +
            $"<serverUrl>{url}services/Soap/u/52.0/00D</serverUrl><sessionId>SID</sessionId><userId>005</userId></result></loginResponse></soapenv:Body></soapenv:Envelope>"),
        ("POST", "/services/oauth2/token") => (200, $"{{\"access_token\":\"AT\",\"instance_url\":\"{url.TrimEnd('/')}\"}}"),
        ("POST", "/services/async/52.0/job/") => jobAnswer ?? (200, $"<jobInfo xmlns=\"{Bulk}\"><id>750</id><operation>update</operation><object>lead</object><state>Open</state></jobInfo>"),
        ("POST", "/services/async/52.0/job/750/batch") => (200, $"<batchInfo xmlns=\"{Bulk}\"><id>751</id><jobId>750</jobId><state>Queued</state></batchInfo>"),
        ("GET", "/services/async/52.0/job/750/batch") => (200, $"<batchInfoList xmlns=\"{Bulk}\"><batchInfo><id>751</id><jobId>750</jobId><state>Completed</state></batchInfo></batchInfoList>"),
        (_, "/services/async/52.0/job/750") => (200, $"<jobInfo xmlns=\"{Bulk}\"><id>750</id><state>Closed</state><numberRecordsProcessed>1</numberRecordsProcessed><numberRecordsFailed>0</numberRecordsFailed></jobInfo>"),
        _ => (404, "")
    };

    private static ChannelSalesforce Channel(string url)
    {
        var channel = Assert.IsType<ChannelSalesforce>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Salesforce", "PelneRex.Resonance.ChannelPlugins.Salesforce.ChannelSalesforce"));
        channel.ServiceAddress = url;
        channel.LoginName = "user@example.com";
        channel.LoginPassword.ClearTextPassword = "pw";
        channel.SecurityToken = "TOKEN";
        channel.ClientId = "cid";
        channel.ClientSecret.ClearTextPassword = "secret";
        return channel;
    }

    private static global::PelneRex.Resonance.ChannelPlugins.Salesforce.API.Client SignedInClient(string url, string folder)
    {
        var client = new global::PelneRex.Resonance.ChannelPlugins.Salesforce.API.Client(Channel(url)) { WorkingFolder = folder };
        Assert.Equal("ok", client.Authenticate());
        return client;
    }

    private static IDataReader Leads()
    {
        var table = new DataTable();
        table.Columns.Add("LeadId");
        table.Rows.Add("00Q\"1");
        return table.CreateDataReader();
    }

    [Fact]
    public void Update_signs_in_and_sends_the_rows_as_a_bulk_job_at_the_channel_address()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Salesforce(r, server!.Url));

        var jobId = SignedInClient(server.Url, folder).BulkUpdateSfObject(Leads(), SalesforceObjectEnum.Lead, new ObservableCollection<SalesforceFieldMapping>(), out var status);

        Assert.Equal(("750", string.Empty), (jobId, status));
        Assert.Equal(new[] { "POST /services/Soap/u/52.0/", "POST /services/oauth2/token", "POST /services/async/52.0/job/", "POST /services/async/52.0/job/750/batch",
            "GET /services/async/52.0/job/750", "GET /services/async/52.0/job/750/batch", "POST /services/async/52.0/job/750" }, server.Requests.Select(r => r.Method + " " + r.PathAndQuery));
        Assert.Contains("<urn:username>user@example.com</urn:username><urn:password>pwTOKEN</urn:password>", server.Requests[0].Body);
        Assert.Equal("grant_type=password&client_id=cid&client_secret=secret&username=user%40example.com&password=pwTOKEN", server.Requests[1].Body);
        Assert.Contains("<operation>update</operation><object>lead</object><contentType>CSV</contentType>", server.Requests[2].Body);
        Assert.Equal(("SID", "Id\n\"00Q\"\"1\""), (server.Requests[3].Headers["X-SFDC-Session"], server.Requests[3].Body.ReplaceLineEndings("\n").TrimEnd()));
        Assert.Contains("<state>Closed</state>", server.Requests[6].Body);
        Assert.Empty(Directory.GetFiles(folder));
    }

    [Fact]
    public void Refused_job_is_thrown_with_the_exception_code_the_bulk_service_answers()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Salesforce(r, server!.Url,
            (400, $"<error xmlns=\"{Bulk}\"><exceptionCode>InvalidEntity</exceptionCode><exceptionMessage>Entity 'lead' is not supported by the Bulk API.</exceptionMessage></error>")));

        var error = Assert.Throws<SalesforcePelneRexException>(() => SignedInClient(server.Url, folder).BulkUpdateSfObject(Leads(), SalesforceObjectEnum.Lead, new ObservableCollection<SalesforceFieldMapping>(), out _));

        Assert.Equal(("InvalidEntity", "Entity 'lead' is not supported by the Bulk API."), (error.SalesforceErrorCode, error.Message));
        Assert.DoesNotContain(server.Requests, r => r.PathAndQuery.Contains("/batch"));
    }

    [Fact]
    public void Refused_login_fails_the_connectivity_test_with_the_login_fault_message()
    {
        using var server = new LoopbackServer(_ => (500, "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:sf=\"urn:fault.partner.soap.sforce.com\">" +
            "<soapenv:Body><soapenv:Fault><faultcode>INVALID_LOGIN</faultcode><faultstring>INVALID_LOGIN: Invalid username, password, security token; or user locked out.</faultstring>" +
            "<detail><sf:LoginFault><sf:exceptionCode>INVALID_LOGIN</sf:exceptionCode><sf:exceptionMessage>Invalid username, password, security token; or user locked out.</sf:exceptionMessage></sf:LoginFault></detail>" +
            "</soapenv:Fault></soapenv:Body></soapenv:Envelope>"));
        var channel = Assert.IsType<ChannelSalesforce>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Salesforce", "PelneRex.Resonance.ChannelPlugins.Salesforce.ChannelSalesforce"));
        channel.ServiceAddress = server.Url;
        channel.LoginName = "user@example.com";
        channel.LoginPassword.ClearTextPassword = "wrong";
        channel.SecurityToken = "TOKEN";

        var tests = channel.GetConnectivityTester().PerformConnectivityTest((PelneRex.Shared.ClientAccess.ConnectionStrings?)null, out var overall);

        Assert.Equal(eConnectivityResult.Error, overall);
        Assert.Equal("Salesforce CRM authentication failed:- Invalid username, password, security token; or user locked out.", tests[1].Message);
        Assert.Equal(("POST", "/services/Soap/u/52.0/"), (Assert.Single(server.Requests).Method, server.Requests[0].PathAndQuery));
    }

    /// <summary>
    /// The channel's action instance as a real-time activity runs it: its channel execution, the campaign that staging the
    /// activity recorded for it, and one trigger message for ann@example.com whose Surname the channel maps to LastName.
    /// </summary>
    private static (ActionInstanceSalesforce, OperationalTriggerMessages, ListenerChannelExecution) RealtimeSend(CustomerDatabase db, string url)
    {
        var channel = Channel(url);
        channel.SalesForceObjectID = (int)SalesforceObjectEnum.Lead;
        var surname = new AttributeColumn(db.Customers.GetColumn("Surname"));
        channel.SalesforceFieldMappings = new ObservableCollection<SalesforceFieldMapping> { new() { FieldName = "LastName", Attribute = surname } };
        var execution = new ChannelExecution
        {
            OfferActivityName = "Leads", OfferChannelSubName = "", ResultsTableName = "", ExecutionDate = DateTime.Now, ExecutionStatus = "Executing",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelSalesforce).FullName!, ChannelID = channel.ID, IsActive = true
        };
        using (var context = ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            context.SaveChanges();
        }

        var instance = Assert.IsType<ActionInstanceSalesforce>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution { Channel = channel, OfferTemplate = new SalesforceTemplate { ChannelID = channel.ID, LeadSource = "Web", LeadStatus = "Open" } };
        instance.ProcessInstance = new ProcessInteractionActionInstance
        {
            ConnectionDetails = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections },
            ClientID = db.Tenant.ClientID,
            OutputWriter = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, Directory.CreateTempSubdirectory().FullName)
        };
        instance.ChannelExecutionID = execution.ChannelExecutionID;
        instance.OfferTemplateInstanceID = 7;

        var helper = typeof(ChannelSalesforce).Assembly.GetType("PelneRex.Resonance.ChannelPlugins.Salesforce.SalesforceHelper")!;
        helper.GetMethod("CreateStageOperationalActivityTable")!.Invoke(null, new object[] { db.Objects });
        var stage = (DatabaseTable)helper.GetMethod("GetStageOperationalActivityTable")!.Invoke(null, new object[] { db.Objects })!;
        db.Objects.DatabaseAccess.Execute(db.Objects.QueryGenerator.GetQueryString_InsertValueRow(stage, new List<AttributeConstant>
        {
            new("CampaignID", "701C", ColumnDataType.String),
            new("ExpectedCRMKeyName", $"NORTALIA_7_{execution.ChannelExecutionID}_{channel.ID.ToString()[..3]}_{db.Tenant.ClientID.ToString()[..3]}", ColumnDataType.String),
            new("DateCreated", DateTime.Now, ColumnDataType.DateTime)
        }));

        var message = new OperationalTriggerMessage { RecordID = 1 };
        message.SendDefinitions[execution.ChannelExecutionID] = new TestSendDefinition
        {
            SendAddresses = new List<string> { "ann@example.com" },
            PreviewParameters = new PreviewParameterCollection(new List<PreviewParameter> { new(surname) { PreviewValue = "Kelly" } })
        };
        return (instance, new OperationalTriggerMessages { Messages = { message } }, new ListenerChannelExecution { ChannelExecutionID = execution.ChannelExecutionID, Channel = channel });
    }

    private static void Fulfil(ActionInstanceSalesforce instance, OperationalTriggerMessages messages, ListenerChannelExecution execution)
    {
        try
        {
            typeof(ActionInstanceSalesforce).GetMethod("ExecuteFufillment_OperationalActivity", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .Invoke(instance, new object[] { messages, execution });
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
        }
    }

    private static (int, string) Realtime(LoopbackServer.Request r, string url, string leadAnswer) => r.PathAndQuery.StartsWith("/services/data/v52.0/query")
        ? (200, "{\"totalSize\":0,\"done\":true,\"records\":[]}")
        : r.PathAndQuery == "/services/data/v52.0/composite/sobjects"
            ? (200, r.Body.Contains("\"type\":\"Lead\"") ? leadAnswer : "[{\"id\":\"00v1\",\"success\":true,\"errors\":[]}]")
            : Salesforce(r, url);

    [Fact]
    public void Real_time_send_creates_each_new_address_as_a_lead_with_its_mapped_values_and_adds_it_to_the_staged_campaign()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Realtime(r, server!.Url, "[{\"id\":\"00Q1\",\"success\":true,\"errors\":[]}]"));
        var (instance, messages, execution) = RealtimeSend(db, server.Url);

        Fulfil(instance, messages, execution);

        Assert.Equal(new[] { "POST /services/Soap/u/52.0/", "POST /services/oauth2/token", "GET", "POST /services/data/v52.0/composite/sobjects", "POST /services/data/v52.0/composite/sobjects" },
            server.Requests.Select(r => r.Method == "GET" ? "GET" : r.Method + " " + r.PathAndQuery));
        Assert.Equal($"SELECT AddressKey__c FROM Lead WHERE ChannelExecutionID__c = {execution.ChannelExecutionID} AND AddressKey__c = 'ann@example.com'",
            Uri.UnescapeDataString(server.Requests[2].PathAndQuery.Split("?q=")[1]));
        var lead = Newtonsoft.Json.Linq.JObject.Parse(server.Requests[3].Body)["records"]![0]!;
        Assert.Equal(("Kelly", "Web", "Open", "ann@example.com", (double)execution.ChannelExecutionID),
            ((string)lead["LastName"]!, (string)lead["LeadSource"]!, (string)lead["Status"]!, (string)lead["AddressKey__c"]!, (double)lead["ChannelExecutionID__c"]!));
        var member = Newtonsoft.Json.Linq.JObject.Parse(server.Requests[4].Body)["records"]![0]!;
        Assert.Equal(("CampaignMember", "701C", "00Q1"), ((string)member["attributes"]!["type"]!, (string)member["CampaignId"]!, (string)member["LeadId"]!));
        var tracked = db.Objects.DatabaseAccess.GetDatatable($"SELECT \"MemberID\", \"TargetEntity\", \"ChannelExecutionID\" FROM \"{db.Objects.QueryGenerator.WriteSchema}\".\"OfferHistory_SFCRMTracking\"");
        Assert.Equal(("00Q1", "Lead", execution.ChannelExecutionID), ((string)tracked.Rows[0][0], (string)tracked.Rows[0][1], Convert.ToInt32(tracked.Rows[0][2])));
    }

    [Fact]
    public void Refused_lead_fails_the_real_time_send_with_the_services_error_and_adds_no_campaign_member()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Realtime(r, server!.Url,
            "[{\"id\":null,\"success\":false,\"errors\":[{\"statusCode\":\"REQUIRED_FIELD_MISSING\",\"message\":\"Required fields are missing: [Company]\"}]}]"));
        var (instance, messages, execution) = RealtimeSend(db, server.Url);

        var error = Assert.Throws<SalesforcePelneRexException>(() => Fulfil(instance, messages, execution));

        Assert.Contains("REQUIRED_FIELD_MISSING", error.Message);
        Assert.Contains("Required fields are missing: [Company]", error.Message);
        Assert.Single(server.Requests, r => r.PathAndQuery.EndsWith("/composite/sobjects"));
    }
}
