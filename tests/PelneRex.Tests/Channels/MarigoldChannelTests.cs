using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using States = PelneRex.Plugins.Globalization.Shared;
using PelneRex.Resonance.ChannelPlugins.Marigold;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class MarigoldChannelTests
{
    /// <summary>
    /// The channel's action instance at its send step, as a marketing email's fulfilment reaches it: the channel from the
    /// plugin loader with its service address on the loopback server, its channel execution, the audience filter and
    /// e-mail field that the earlier steps found, and the subject and HTML body that its create-email step stored.
    /// </summary>
    private static ActionInstanceMarigold Send(CustomerDatabase db, string url)
    {
        var channel = Assert.IsType<ChannelMarigold>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Marigold", "PelneRex.Resonance.ChannelPlugins.Marigold.ChannelMarigold"));
        channel.ServiceUrl = url;
        channel.Username = "user-" + Guid.NewGuid().ToString("N")[..8];
        channel.Password = "pw&1";
        var execution = new ChannelExecution
        {
            OfferActivityName = "Spring", OfferChannelSubName = "", ResultsTableName = "", ExecutionDate = DateTime.Now, ExecutionStatus = "Executing",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelMarigold).FullName!, ChannelID = channel.ID, IsActive = true
        };
        using (var context = ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            context.SaveChanges();
        }

        var instance = Assert.IsType<ActionInstanceMarigold>(channel.GetActionInstance());
        instance.ProcessAction = new ActionChannelExecution
        {
            Channel = channel, OfferName = "Spring", ActivityName = "Spring", Name = "Email",
            OfferTemplate = new EmailTemplate { EmailMessageType = MessageType.Marketing, SenderName = "Acme", SenderAddress = "news@acme.example" }
        };
        instance.ProcessInstance = new ProcessInteractionActionInstance
        {
            ConnectionDetails = new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections },
            ClientID = db.Tenant.ClientID,
            OutputWriter = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, Directory.CreateTempSubdirectory().FullName)
        };
        instance.ChannelExecutionID = execution.ChannelExecutionID;
        instance.ContentTemplateGroupId = Guid.NewGuid();
        instance.AudienceFilterId = 77;
        instance.EmailFieldId = 5;
        instance.AddPersonalizeContentTemplates(new[]
        {
            PersonalizeContentTemplate.Create("subject_line.txt", "Spring offers"),
            PersonalizeContentTemplate.Create("html_body.html", "<p>Hello {(Email)}</p>")
        });
        return instance;
    }

    private static void SendCampaign(ActionInstanceMarigold instance)
    {
        try
        {
            typeof(ActionInstanceMarigold).GetMethod("SendCampaign", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(instance, null);
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException!).Throw();
        }
    }

    private static (int, string) Marigold(LoopbackServer.Request r, (int, string) created) => (r.Method, r.PathAndQuery.Split('?')[0]) switch
    {
        ("POST", "/services/authorization/oauth2/token") => (200, "{\"access_token\":\"at-1\",\"token_type\":\"bearer\",\"expires_in\":3600}"),
        ("GET", "/services2/api/Object") => (200, "[]"),
        ("POST", "/services2/api/EmailCampaign") => created,
        ("GET", "/services2/api/CampaignStat") => (404, "{\"message\":\"Not found\"}"),
        ("PUT", "/services2/api/EmailCampaign") => (200, "{\"campId\":901}"),
        _ => (404, "")
    };

    [Fact]
    public void Send_creates_the_campaign_for_the_audience_launches_and_approves_it_and_records_it_in_the_send_lookup()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var server = new LoopbackServer(r => Marigold(r, (200, "{\"campId\":901}")));
        var instance = Send(db, server.Url);

        SendCampaign(instance);

        Assert.Equal(new[] { "POST /services/authorization/oauth2/token", "GET /services2/api/Object", "POST /services2/api/EmailCampaign",
            "GET /services2/api/CampaignStat?campId=901", "PUT /services2/api/EmailCampaign?id=901", "PUT /services2/api/EmailCampaign?id=901" },
            server.Requests.Select(r => r.Method + " " + (r.PathAndQuery.StartsWith("/services2/api/Object") ? "/services2/api/Object" : r.PathAndQuery)));
        var login = System.Web.HttpUtility.ParseQueryString(server.Requests[0].Body);
        Assert.Equal((((ChannelMarigold)((ActionChannelExecution)instance.ProcessAction!).Channel!).Username, "pw&1", "password"), (login["username"], login["password"], login["grant_type"]));
        Assert.All(server.Requests.Skip(1), r => Assert.Equal("Bearer at-1", r.Headers["Authorization"]));
        var campaign = JObject.Parse(server.Requests[2].Body);
        var name = $"NORTALIA_{instance.ChannelExecutionID}_Spring_";
        Assert.StartsWith(name, (string)campaign["name"]!);
        Assert.Equal(("Spring offers", "<p>Hello {(Email)}</p>", 77L, 5L, "news@acme.example", "Acme"),
            ((string)campaign["subject"]!, (string)campaign["html_body"]!, (long)campaign["filter_id"]!, (long)campaign["email_prop_id"]!, (string)campaign["from_address"]!, (string)campaign["from_name"]!));
        Assert.Equal(new[] { "LAUNCH", "APPROVE" }, server.Requests.Skip(4).Select(r => (string)JObject.Parse(r.Body)["CampAction"]!));
        var sent = db.Objects.DatabaseAccess.GetDatatable("SELECT \"CampaignId\", \"ChannelExecutionID\", \"ChannelID\" FROM public.\"PelneRexMarigoldSendLookup\"");
        var row = Assert.Single(sent.Rows.Cast<System.Data.DataRow>());
        Assert.Equal((901L, instance.ChannelExecutionID, ((ActionChannelExecution)instance.ProcessAction!).Channel!.ID.ToString()),
            (Convert.ToInt64(row[0]), Convert.ToInt32(row[1]), (string)row[2]));
    }

    [Fact]
    public void Refused_campaign_fails_the_send_with_the_services_message_and_launches_nothing()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var server = new LoopbackServer(r => Marigold(r, (400, "{\"message\":\"Filter 77 does not exist\"}")));
        var instance = Send(db, server.Url);

        var error = Assert.Throws<MarigoldPelneRexException>(() => SendCampaign(instance));

        Assert.Contains("Filter 77 does not exist", error.Message);
        Assert.DoesNotContain(server.Requests, r => r.Method == "PUT");
    }

    [Fact]
    public void Upload_sends_each_export_file_as_a_batch_import_into_the_channels_folder_and_keeps_the_import_ids()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var server = new LoopbackServer(r => r.PathAndQuery == "/services/authorization/oauth2/token"
            ? (200, "{\"access_token\":\"at-1\",\"expires_in\":3600}")
            : (200, "{\"import_id\":4401,\"import_name\":\"contacts_1\"}"));
        var instance = Send(db, server.Url);
        var channel = (ChannelMarigold)((ActionChannelExecution)instance.ProcessAction!).Channel!;
        channel.SelectedDataMap = new() { CustomerId = 12 };
        channel.SelectedPropertyMapInfo = new() { PropertyMapId = 34 };
        channel.SelectedBatchImportFolderInfo = new() { FolderId = 56 };
        channel.DataImportPriority = PelneRex.Resonance.ChannelPlugins.Marigold.Model.DataImportPriority.High;
        var upload = Path.Combine(Path.GetDirectoryName(instance.ExportFilePath)!, "Upload");
        Directory.CreateDirectory(upload);
        System.IO.File.WriteAllText(Path.Combine(upload, "contacts_1.txt"), "Email|RPContactID\nann@example.com|1\n");
        System.IO.File.WriteAllText(Path.Combine(upload, "contacts_1_SEEDS.txt"), "Email|RPContactID\nseed@example.com|0\n");

        typeof(ActionInstanceMarigold).GetMethod("UploadContacts", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(instance, null);

        var import = Assert.Single(server.Requests, r => r.PathAndQuery != "/services/authorization/oauth2/token");
        Assert.Equal(("POST", "/services2/api/Import", "Bearer at-1"), (import.Method, import.PathAndQuery, import.Headers["Authorization"]));
        var body = JObject.Parse(import.Body);
        Assert.Equal((12L, 34L, "contacts_1.txt", "FILE", "UTF8", 800L, 56L), ((long)body["cust_id"]!, (long)body["prop_map_id"]!, (string)body["import_file"]!,
            (string)body["type_id"]!, (string)body["encoding"]!, (long)body["task_priority"]!, (long)body["Obj"]!["parent_obj_id"]!));
        Assert.Equal("Email|RPContactID\nann@example.com|1\n", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)body["file"]!)));
        Assert.StartsWith("NORTALIA Batch Import - ", (string)body["Obj"]!["display_name"]!);
        Assert.Equal(new[] { 4401L }, instance.ImportIds);
    }

    /// <summary>
    /// The channel's data sync as the import task runs it, for a channel with no FTP location (so the activity export files
    /// are not read): the send-level counts of each active execution come from its results' states table.
    /// </summary>
    [Fact]
    public void Data_sync_imports_each_executions_state_counts_from_its_states_table_with_the_derived_not_opened_counts()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var channel = Assert.IsType<ChannelMarigold>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Marigold", "PelneRex.Resonance.ChannelPlugins.Marigold.ChannelMarigold"));
        var execution = new ChannelExecution
        {
            OfferActivityName = "Spring", OfferChannelSubName = "", ResultsTableName = "OH_Spring", ExecutionDate = DateTime.Now, ExecutionStatus = "Completed",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelMarigold).FullName!, ChannelID = channel.ID, IsActive = true
        };
        var connections = db.Tenant.Connections;
        using (var context = ContextHelper.GetClientOpsContext(connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            context.SaveChanges();
            context.ChannelExecutionResults.Add(new ChannelExecutionResult
            {
                ChannelExecutionID = execution.ChannelExecutionID, StateName = "Targeted", StateID = Guid.NewGuid(), StateCategory = channel.Name ?? "", CurrentValue = 5, DateLastUpdated = DateTime.UtcNow
            });
            context.SaveChanges();
        }
        var id = execution.ChannelExecutionID;
        using (var connection = new Npgsql.NpgsqlConnection(db.ConnectionString))
        {
            connection.Open();
            using (var create = new Npgsql.NpgsqlCommand("CREATE TABLE public.\"OH_Spring_States\" (\"ChannelExecutionID\" int, \"FulfillmentState\" varchar(50), \"EventName\" varchar(100), \"RPContactID\" bigint, \"MetricValue\" decimal)", connection))
            {
                create.ExecuteNonQuery();
            }
            foreach (var (executionID, state, eventName, contactID) in new (int, string, string?, long)[]
            {
                (id, "Opened", null, 1), (id, "Opened", null, 2), (id, "Opened", null, 2), (id, "Opened", null, 3),
                (id, "ClickThrough", "https://acme.example/spring", 1), (id, "HardBounced", null, 4), (id + 1, "Opened", null, 5)
            })
            {
                using var insert = new Npgsql.NpgsqlCommand("INSERT INTO public.\"OH_Spring_States\" VALUES (@id, @state, @event, @contact, NULL)", connection);
                insert.Parameters.AddWithValue("id", executionID);
                insert.Parameters.AddWithValue("state", state);
                insert.Parameters.AddWithValue("event", (object?)eventName ?? DBNull.Value);
                insert.Parameters.AddWithValue("contact", contactID);
                insert.ExecuteNonQuery();
            }
        }

        using (var dataContext = new PelneRex.Resonance.Process.WorkflowInteraction.InteractionWorkflowDataContext(connections.OperationDatabase))
        {
            var active = dataContext.ChannelExecutions.Where(c => c.ChannelID == channel.ID && c.IsActive).ToList();
            channel.SynchroniseData(dataContext, connections, db.Objects, active, "", new System.Xml.Linq.XElement("task"));
        }

        using var check = ContextHelper.GetClientOpsContext(connections.OperationDatabase);
        var results = check.ChannelExecutionResults.Where(r => r.ChannelExecutionID == id).ToDictionary(r => r.StateName, r => r.CurrentValue);
        Assert.Equal((3m, 1m, 1m, 0m, 2m, 2m, 1m), (results[States.Opened], results[States.ClickThrough], results[States.HardBounce], results[States.Unsubscribed],
            results[States.NotOpened], results[States.OpenedNotClickedThrough], results[States.SpecificLinkClicks]));
    }
}
