/*
 * Drives the Salesforce channel plugin against a LoopbackServer that plays the service, then
 * checks the requests it recorded and what the channel produced. The Salesforce helper answers the
 * partner SOAP login, the OAuth password token and each Bulk API job and batch call by method and
 * path, and gives 404 for anything else. Send and Synchronise wrap it with the describe, query and
 * result-file answers those flows need. Channel builds a configured plugin through PluginHelper,
 * and SignedInClient authenticates an API client on it before any bulk call. Each handler reads
 * server.Url through a variable assigned in the same statement that creates the server, so the
 * server exists before its first request is handled.
 */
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

/// <summary>
/// Each test starts its own loopback server and disposes it with a using declaration, so recorded
/// requests never carry over between tests.
/// </summary>
public class SalesforceChannelTests
{
    /// <summary>
    /// An enterprise SOAP query answered with HTTP 500 and a fault envelope must surface as a typed
    /// FaultException whose detail holds the exception code parsed from the sf:exceptionCode
    /// element.
    /// </summary>
    [Fact]
    public void Fault_answer_is_read_with_the_exception_code_the_service_sends()
    {
        using var server = new LoopbackServer(_ => (500,
            "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:sf=\"urn:fault.enterprise.soap.sforce.com\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
            "<soapenv:Body><soapenv:Fault><faultcode>sf:INVALID_SESSION_ID</faultcode><faultstring>INVALID_SESSION_ID: Invalid Session ID found in SessionHeader</faultstring>" +
            "<detail><sf:UnexpectedErrorFault xsi:type=\"sf:UnexpectedErrorFault\"><sf:exceptionCode>INVALID_SESSION_ID</sf:exceptionCode>" +
            "<sf:exceptionMessage>Invalid Session ID found in SessionHeader</sf:exceptionMessage></sf:UnexpectedErrorFault></detail></soapenv:Fault></soapenv:Body></soapenv:Envelope>"));
        // The address ends in an extra 00D segment, but the path asserted below stops at the
        // version segment.
        var client = new ApexEnterpriseClientService(new BasicHttpBinding(), server.Url + "services/Soap/c/52.0/00D");

        // Session ID S1 and the query text are what the request body is later searched for.
        var fault = Assert.Throws<FaultException<UnexpectedErrorFault>>(() => client.Query("S1", "SELECT Id FROM Lead"));

        Assert.Equal(ExceptionCode.INVALID_SESSION_ID, fault.Detail.exceptionCode);
        // Exactly one request: the fault is not followed by a retry.
        var request = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/services/Soap/c/52.0/"), (request.Method, request.PathAndQuery));
        Assert.Contains("<sessionId>S1</sessionId>", request.Body);
        Assert.Contains("SELECT Id FROM Lead", request.Body);
    }

    /// <summary>
    /// XML namespace declared on every Bulk API answer below, so the jobInfo, batchInfo and error
    /// elements are read in the namespace the Bulk API uses.
    /// </summary>
    private const string Bulk = "http://www.force.com/2009/06/asyncapi/dataload";

    /// <summary>
    /// Canned service keyed on method and path: the login returns session SID and a server URL on
    /// the loopback address, the token call returns access token AT with the same address as
    /// instance URL, and job 750 with batch 751 goes from Open through Queued and Completed to
    /// Closed. A non-null jobAnswer replaces the job-creation answer so a test can make the service
    /// refuse the job. The job-750 pattern matches any method, so both the status GET and the
    /// closing POST get the Closed answer.
    /// </summary>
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

    /// <summary>
    /// Loads the channel through PluginHelper by assembly and type name, asserting the type, then
    /// points it at the loopback URL and sets the credentials that the login and token assertions
    /// check; password pw and token TOKEN are sent joined as pwTOKEN.
    /// </summary>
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

    /// <summary>
    /// Fails the test unless Authenticate returns "ok". WorkingFolder is the folder that the update
    /// test afterwards expects to hold no files.
    /// </summary>
    private static global::PelneRex.Resonance.ChannelPlugins.Salesforce.API.Client SignedInClient(string url, string folder)
    {
        var client = new global::PelneRex.Resonance.ChannelPlugins.Salesforce.API.Client(Channel(url)) { WorkingFolder = folder };
        Assert.Equal("ok", client.Authenticate());
        return client;
    }

    /// <summary>
    /// One row whose value holds a double quote, so the CSV batch must escape it: 00Q"1 is expected
    /// as "00Q""1", and the LeadId column is expected under the header Id.
    /// </summary>
    private static IDataReader Leads()
    {
        var table = new DataTable();
        table.Columns.Add("LeadId");
        table.Rows.Add("00Q\"1");
        return table.CreateDataReader();
    }

    /// <summary>
    /// A full bulk update against the canned service: the recorded path sequence, the credentials
    /// in the login and token bodies, the job definition, the CSV batch and the closing of the job
    /// are each checked.
    /// </summary>
    [Fact]
    public void Update_signs_in_and_sends_the_rows_as_a_bulk_job_at_the_channel_address()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        LoopbackServer? server = null;
        // server is declared before it is assigned so that the handler lambda can capture it; the
        // lambda only reads it when a request arrives, by which point the assignment has run.
        using var listener = server = new LoopbackServer(r => Salesforce(r, server!.Url));

        // No field mappings are passed, yet the batch still carries the Id column taken from the
        // row.
        var jobId = SignedInClient(server.Url, folder).BulkUpdateSfObject(Leads(), SalesforceObjectEnum.Lead, new ObservableCollection<SalesforceFieldMapping>(), out var status);

        // The job ID comes from the canned jobInfo answer, and the status is empty.
        Assert.Equal(("750", string.Empty), (jobId, status));
        // The exact order: login, token, create job, add batch, poll the job, list its batches,
        // then close the job with a POST to the job path.
        Assert.Equal(new[] { "POST /services/Soap/u/52.0/", "POST /services/oauth2/token", "POST /services/async/52.0/job/", "POST /services/async/52.0/job/750/batch",
            "GET /services/async/52.0/job/750", "GET /services/async/52.0/job/750/batch", "POST /services/async/52.0/job/750" }, server.Requests.Select(r => r.Method + " " + r.PathAndQuery));
        // The SOAP login sends the password with the security token appended.
        Assert.Contains("<urn:username>user@example.com</urn:username><urn:password>pwTOKEN</urn:password>", server.Requests[0].Body);
        // The token request is form-encoded, so the @ in the user name arrives as %40.
        Assert.Equal("grant_type=password&client_id=cid&client_secret=secret&username=user%40example.com&password=pwTOKEN", server.Requests[1].Body);
        Assert.Contains("<operation>update</operation><object>lead</object><contentType>CSV</contentType>", server.Requests[2].Body);
        // The batch carries the session ID from the SOAP login in X-SFDC-Session. Line endings are
        // normalised and the trailing newline trimmed before the CSV is compared.
        Assert.Equal(("SID", "Id\n\"00Q\"\"1\""), (server.Requests[3].Headers["X-SFDC-Session"], server.Requests[3].Body.ReplaceLineEndings("\n").TrimEnd()));
        // The seventh request closes the job by posting the Closed state.
        Assert.Contains("<state>Closed</state>", server.Requests[6].Body);
        // Whatever the client writes to its working folder is gone once the update returns.
        Assert.Empty(Directory.GetFiles(folder));
    }

    /// <summary>
    /// A task upload must keep a value holding both a comma and quotes together as one CSV field.
    /// </summary>
    [Fact]
    public void Task_upload_keeps_a_value_with_a_comma_and_quotes_in_its_column()
    {
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Salesforce(r, server!.Url));
        var tasks = new DataTable();
        tasks.Columns.Add("Subject");
        tasks.Columns.Add("WhoId");
        // Unquoted, this subject would split at its comma into two columns.
        tasks.Rows.Add("Call, then \"mail\"", "00Q1");

        Assert.Equal("750", SignedInClient(server.Url, Directory.CreateTempSubdirectory().FullName).BulkUploadTask(tasks));

        // Header names stay bare, every value is quoted and inner quotes are doubled, so Call,
        // then "mail" becomes "Call, then ""mail""" and WhoId stays the second column.
        Assert.Equal("Subject,WhoId\n\"Call, then \"\"mail\"\"\",\"00Q1\"", server.Requests.Single(r => r.PathAndQuery == "/services/async/52.0/job/750/batch" && r.Method == "POST").Body.ReplaceLineEndings("\n").TrimEnd());
    }

    /// <summary>
    /// A job refused at creation must raise SalesforcePelneRexException with the Bulk error's code
    /// and message, and no batch may follow.
    /// </summary>
    [Fact]
    public void Refused_job_is_thrown_with_the_exception_code_the_bulk_service_answers()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        LoopbackServer? server = null;
        // The jobAnswer override makes job creation answer 400 with an InvalidEntity error body.
        using var listener = server = new LoopbackServer(r => Salesforce(r, server!.Url,
            (400, $"<error xmlns=\"{Bulk}\"><exceptionCode>InvalidEntity</exceptionCode><exceptionMessage>Entity 'lead' is not supported by the Bulk API.</exceptionMessage></error>")));

        var error = Assert.Throws<SalesforcePelneRexException>(() => SignedInClient(server.Url, folder).BulkUpdateSfObject(Leads(), SalesforceObjectEnum.Lead, new ObservableCollection<SalesforceFieldMapping>(), out _));

        // SalesforceErrorCode comes from exceptionCode and Message from exceptionMessage.
        Assert.Equal(("InvalidEntity", "Entity 'lead' is not supported by the Bulk API."), (error.SalesforceErrorCode, error.Message));
        // Failure at job creation stops the update before any batch path is requested.
        Assert.DoesNotContain(server.Requests, r => r.PathAndQuery.Contains("/batch"));
    }

    /// <summary>
    /// The job is accepted, but its batch POST is refused; the update must fail with the batch
    /// error's code and message.
    /// </summary>
    [Fact]
    public void Refused_batch_fails_the_update_with_the_exception_code_the_bulk_service_answers()
    {
        LoopbackServer? server = null;
        // Only the batch POST is refused; every other request falls through to the normal canned
        // answers.
        using var listener = server = new LoopbackServer(r => r.Method == "POST" && r.PathAndQuery == "/services/async/52.0/job/750/batch"
            ? (400, $"<error xmlns=\"{Bulk}\"><exceptionCode>InvalidBatch</exceptionCode><exceptionMessage>Field name not found : Id</exceptionMessage></error>")
            : Salesforce(r, server!.Url));

        var error = Assert.Throws<SalesforcePelneRexException>(() => SignedInClient(server.Url, Directory.CreateTempSubdirectory().FullName).BulkUpdateSfObject(Leads(), SalesforceObjectEnum.Lead, new ObservableCollection<SalesforceFieldMapping>(), out _));

        Assert.Equal(("InvalidBatch", "Field name not found : Id"), (error.SalesforceErrorCode, error.Message));
    }

    /// <summary>
    /// A refused SOAP login must turn the channel's connectivity test to Error, with the login
    /// fault's message in the authentication check.
    /// </summary>
    [Fact]
    public void Refused_login_fails_the_connectivity_test_with_the_login_fault_message()
    {
        // The answer is HTTP 500 with a partner-API LoginFault whose detail holds the exception
        // code and message.
        using var server = new LoopbackServer(_ => (500, "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:sf=\"urn:fault.partner.soap.sforce.com\">" +
            "<soapenv:Body><soapenv:Fault><faultcode>INVALID_LOGIN</faultcode><faultstring>INVALID_LOGIN: Invalid username, password, security token; or user locked out.</faultstring>" +
            "<detail><sf:LoginFault><sf:exceptionCode>INVALID_LOGIN</sf:exceptionCode><sf:exceptionMessage>Invalid username, password, security token; or user locked out.</sf:exceptionMessage></sf:LoginFault></detail>" +
            "</soapenv:Fault></soapenv:Body></soapenv:Envelope>"));
        // Built by hand rather than with Channel, so no ClientId or ClientSecret is set; the login
        // fails before any token request.
        var channel = Assert.IsType<ChannelSalesforce>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Salesforce", "PelneRex.Resonance.ChannelPlugins.Salesforce.ChannelSalesforce"));
        channel.ServiceAddress = server.Url;
        channel.LoginName = "user@example.com";
        channel.LoginPassword.ClearTextPassword = "wrong";
        channel.SecurityToken = "TOKEN";

        // Connection strings are passed as null; the call returns the list of individual checks,
        // with the overall result in the out parameter.
        var tests = channel.GetConnectivityTester().PerformConnectivityTest((PelneRex.Shared.ClientAccess.ConnectionStrings?)null, out var overall);

        Assert.Equal(eConnectivityResult.Error, overall);
        // tests[1] is the authentication check. Its message is the fixed prefix followed by the
        // fault's exceptionMessage, without the INVALID_LOGIN: code that leads the faultstring.
        Assert.Equal("Salesforce CRM authentication failed:- Invalid username, password, security token; or user locked out.", tests[1].Message);
        // The failed login is the only request made, so no token call follows it.
        Assert.Equal(("POST", "/services/Soap/u/52.0/"), (Assert.Single(server.Requests).Method, server.Requests[0].PathAndQuery));
    }

    /// <summary>
    /// The service as a send meets it: the tracking fields the objects already have, the offer's campaign 701C planned, the
    /// bulk job's batch completed, and the leads the job made found by their execution ID.
    /// </summary>
    private static (int, string) Send(LoopbackServer.Request r, string url) => r.PathAndQuery.EndsWith("/describe")
        ? (200, "{\"fields\":[" + string.Join(",", new[] { "RPContactId", "ChannelExecutionID", "ExecutionID", "AddressKey", "ClientID", "NORTALIAExtID", "NORTALIAAcctRefID" }.Select(f => $"{{\"name\":\"{f}__c\"}}")) + "]}")
        : r.PathAndQuery.StartsWith("/services/data/v52.0/query")
            ? (200, Uri.UnescapeDataString(r.PathAndQuery).Contains("from campaign")
                ? "{\"totalSize\":1,\"done\":true,\"records\":[{\"attributes\":{\"type\":\"Campaign\"},\"Id\":\"701C\",\"Name\":\"Spring\",\"Status\":\"Planned\"}]}"
                : "{\"totalSize\":2,\"done\":true,\"records\":[{\"attributes\":{\"type\":\"Lead\"},\"Id\":\"00Q1\",\"AddressKey__c\":\"1\"},{\"attributes\":{\"type\":\"Lead\"},\"Id\":\"00Q3\",\"AddressKey__c\":\"3\"}]}")
            : (r.Method, r.PathAndQuery) == ("GET", "/services/async/52.0/job/750")
                ? (200, $"<jobInfo xmlns=\"{Bulk}\"><id>750</id><state>Closed</state><numberBatchesCompleted>1</numberBatchesCompleted><numberRecordsProcessed>2</numberRecordsProcessed><numberRecordsFailed>0</numberRecordsFailed></jobInfo>")
                : Salesforce(r, url);

    /// <summary>
    /// A send of the audience to a Lead channel: the leads go up in an insert job, and the leads it
    /// makes are then added to the offer's existing campaign 701C in a second batch.
    /// </summary>
    [Fact]
    public void Send_uploads_the_audiences_leads_as_a_bulk_job_and_adds_them_to_the_offers_campaign()
    {
        // A PostgreSQL customer database, whose Customers table supplies the Surname column mapped
        // below.
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Send(r, server!.Url));
        var channel = Channel(server.Url);
        channel.Name = "Leads";
        // Lead is stored by its enum value, since the channel keeps the object as an int.
        channel.SalesForceObjectID = (int)SalesforceObjectEnum.Lead;
        // The only user mapping is LastName from Surname; the remaining columns of the batch
        // header are the tracking fields that the send adds itself.
        channel.SalesforceFieldMappings = new ObservableCollection<SalesforceFieldMapping> { new() { FieldName = "LastName", Attribute = new AttributeColumn(db.Customers.GetColumn("Surname")) } };

        // IsNew false with CampaignId 701C sends to the existing campaign that the canned campaign
        // query returns.
        ChannelRun.Execute<ActionInstanceSalesforce>(db, channel, new SalesforceTemplate { ChannelID = channel.ID, IsNew = false, CampaignId = "701C" }, Directory.CreateTempSubdirectory().FullName);

        // Each posted batch body is split into lines, so element 0 is the header and the rest are
        // data rows.
        var batches = server.Requests.Where(r => r.PathAndQuery == "/services/async/52.0/job/750/batch" && r.Method == "POST").Select(r => r.Body.ReplaceLineEndings("\n").Trim().Split('\n')).ToList();
        // Two batches: first the leads, then the campaign members.
        Assert.Equal(2, batches.Count);
        // the Cork customers as leads, each with its customer as address key
        Assert.Equal("LastName,ExecutionID__c,Description,AddressKey__c,ClientID__c", batches[0][0]);
        // Columns 0 and 3 of each data row are LastName and AddressKey__c, paired with a bar;
        // customers 1 and 3 each appear with their own ID as the address key.
        Assert.Equal(new[] { "\"Murphy\"|\"1\"", "\"Kelly\"|\"3\"" }, batches[0].Skip(1).Select(l => l.Split(',')[0] + "|" + l.Split(',')[3]));
        // then the leads the job made, as members of the campaign
        Assert.Equal(new[] { "\"701C\",\"00Q1\"", "\"701C\",\"00Q3\"" }, batches[1].Skip(1).Select(l => string.Join(",", l.Split(',').Take(2))));
        // Leads are inserted by this job, not updated as in the client tests.
        Assert.Contains("<operation>insert</operation><object>lead</object>", server.Requests.First(r => r.PathAndQuery == "/services/async/52.0/job/").Body);
    }

    /// <summary>
    /// The service as a synchronisation meets it: an object without the tracking fields, every bulk query answered with
    /// no result except two: the leads' own, whose records come back as two result files, Murphy and then Kelly, and the
    /// lookup of the leads made for contacts, lead 00Q1 for contact 1. A job of tasks is refused (and with no file
    /// output directory set for the cluster, a task upload has no pickup folder and fails before it).
    /// </summary>
    private static (int, string) Synchronise(LoopbackServer.Request r, LoopbackServer server)
    {
        // The body of the most recent batch POST, which for a bulk query holds the query text. It
        // is read under a lock on the Requests list itself.
        string LastQuery()
        {
            lock (server.Requests)
            {
                return server.Requests.Last(q => (q.Method, q.PathAndQuery) == ("POST", "/services/async/52.0/job/750/batch")).Body;
            }
        }

        // Describe answers with no fields, so the object lacks the tracking fields. The result
        // list for batch 751 depends on the last query posted: the plain LastName query gets files
        // 752 and 753, the RPContactId lookup gets 754, and any other query an empty list. Each
        // file is CSV with a quoted header. A Task job is refused with 400.
        return r.PathAndQuery.EndsWith("/describe") ? (200, "{\"fields\":[]}")
            : (r.Method, r.PathAndQuery) switch
            {
                ("POST", "/services/async/52.0/job/") when r.Body.Contains("<object>Task</object>", StringComparison.OrdinalIgnoreCase) =>
                    (400, $"<error xmlns=\"{Bulk}\"><exceptionCode>InvalidEntity</exceptionCode><exceptionMessage>Entity 'Task' is not supported by the Bulk API.</exceptionMessage></error>"),
                ("GET", "/services/async/52.0/job/750/batch/751/result") => (200, LastQuery() == "select LastName from Lead"
                    ? $"<result-list xmlns=\"{Bulk}\"><result>752</result><result>753</result></result-list>"
                    : LastQuery().StartsWith("select RPContactId__c, Id from Lead")
                        ? $"<result-list xmlns=\"{Bulk}\"><result>754</result></result-list>"
                        : $"<result-list xmlns=\"{Bulk}\"/>"),
                ("GET", "/services/async/52.0/job/750/batch/751/result/754") => (200, "\"RPContactId__c\",\"Id\"\n\"1\",\"00Q1\"\n"),
                ("GET", "/services/async/52.0/job/750/batch/751/result/752") => (200, "\"LastName\"\n\"Murphy\"\n"),
                ("GET", "/services/async/52.0/job/750/batch/751/result/753") => (200, "\"LastName\"\n\"Kelly\"\n"),
                _ => Salesforce(r, server.Url)
            };
    }

    /// <summary>
    /// A synchronisation whose query results come back as two result files must keep the rows of
    /// both files, not just the first, in the lead mapping table.
    /// </summary>
    [Fact]
    public void Synchronisation_keeps_the_records_of_every_result_file_of_the_download_in_the_mapping_table()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Synchronise(r, server!));
        var channel = Channel(server.Url);
        channel.SalesForceObjectID = (int)SalesforceObjectEnum.Lead;
        channel.SalesForceTableName = "Leads";
        channel.SalesforceFieldMappings = new ObservableCollection<SalesforceFieldMapping>
        {
            new("Lead", "Last Name", "LastName", false, "", "string", 80, false) { Attribute = new AttributeColumn(db.Customers.GetColumn("Surname")) }
        };
        // An active, successful execution 1 of this channel, for the synchronisation to process.
        var execution = new ChannelExecution { ChannelExecutionID = 1, ChannelID = channel.ID, ExecutionStatus = "Successful", ExecutionDate = DateTime.Now, IsActive = true };

        // The first argument is passed as null, with an empty details element, so there is no
        // earlier synchronisation date.
        channel.SynchroniseData(null!, db.Tenant.Connections, db.Objects, new List<ChannelExecution> { execution }, "", new System.Xml.Linq.XElement("r"));

        // Exactly one table whose name starts with NORTALIA_SFLEAD must exist after the run.
        var table = Assert.Single(db.Objects.DatabaseAccess.GetDatatable("SELECT table_name FROM information_schema.tables WHERE table_name LIKE 'NORTALIA_SFLEAD%'").Rows.Cast<DataRow>());
        var leads = db.Objects.DatabaseAccess.GetDatatable($"SELECT \"LastName\" FROM public.\"{table[0]}\" ORDER BY \"LastName\"");
        // Sorted by LastName, both rows are present: one from file 753 and one from file 752.
        Assert.Equal(new[] { "Kelly", "Murphy" }, leads.Rows.Cast<DataRow>().Select(r => (string)r[0]));
    }

    /// <summary>
    /// When the upload of activities as Salesforce tasks fails, the synchronisation must fail and
    /// keep the execution's earlier task sync date, so the same activity is sent again next time.
    /// </summary>
    [Fact]
    public void Failed_activity_upload_fails_the_synchronisation_and_leaves_the_executions_sync_date_unsaved()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        LoopbackServer? server = null;
        using var listener = server = new LoopbackServer(r => Synchronise(r, server!));
        var channel = Channel(server.Url);
        channel.SalesForceObjectID = (int)SalesforceObjectEnum.Lead;
        channel.SalesForceTableName = "Leads";
        // With no field mappings, only the activity upload is exercised against the Synchronise
        // answers.
        channel.SalesforceFieldMappings = new ObservableCollection<SalesforceFieldMapping>();
        // The audience is resolved at customer level through the Customers table and its
        // CustomerID column.
        var audience = new DataflowTemplateDefinition("Customers") { ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID) };
        // Saves the audience definition to the operation database so the execution below can name
        // it by ID.
        PelneRex.Shared.SessionStorage.CollectionPersistence.UpdateObjects(db.Tenant.Connections.OperationDatabase, new DataflowTemplateDefinitions { audience });
        // execution 1 e-mailed Murphy, contact 1, as its results and their details record it
        db.Objects.DatabaseAccess.Execute(new List<string>
        {
            "CREATE TABLE public.\"Results\" (\"CustomerID\" int, \"OfferName\" varchar(100), \"OfferChannelSubName\" varchar(100), \"Timestamp\" timestamp, \"AddressKey\" varchar(100), \"RPContactID\" bigint, \"ChannelExecutionID\" int, \"Selected\" boolean)",
            "INSERT INTO public.\"Results\" VALUES (1, 'Spring offer', 'Email', '2026-01-10 10:00:00', 'murphy@example.com', 1, 1, true)",
            "CREATE TABLE public.\"Results_Details\" (\"ChannelExecutionID\" int, \"DeliveryMethod\" varchar(50))",
            "INSERT INTO public.\"Results_Details\" VALUES (1, 'Email')"
        });
        // Unlike the previous test, this execution names the audience and its Results table, so
        // its contacts' activities are there to upload.
        var execution = new ChannelExecution
        {
            ChannelExecutionID = 1, ChannelID = channel.ID, DataflowTemplateDefinitionID = audience.ID, ResultsTableName = "Results", ExecutionStatus = "Successful", ExecutionDate = DateTime.Now, IsActive = true
        };
        // synchronised up to New Year's Day
        var details = System.Xml.Linq.XElement.Parse("<r><channelExecution id=\"1\" jobTaskLastSynch=\"2026-01-01T00:00:00\" /></r>");

        // The details element carries a jobTaskLastSynch attribute for execution 1, which the
        // assertion after the run reads back.
        channel.SynchroniseData(null!, db.Tenant.Connections, db.Objects, new List<ChannelExecution> { execution }, "", details);

        // the upload of Murphy's e-mail failed, so the next synchronisation sends it again
        Assert.Equal("2026-01-01T00:00:00", (string?)details.Element("channelExecution")!.Attribute("jobTaskLastSynch"));
    }
}
