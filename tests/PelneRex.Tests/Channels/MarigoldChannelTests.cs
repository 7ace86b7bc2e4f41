/*
 * Runs the email channel against a loopback server that answers the service's routes, from token
 * sign-in through table, data-map, record, import, filter and campaign calls. A send goes through
 * them in order. It signs in, imports the audience's addresses as a base64 tab-separated file,
 * finds the import's audience filter by the import's name and creates the campaign on that filter.
 * It then launches and approves the campaign and stores it in the send lookup table. A refused
 * campaign must stop before any launch. The data-sync test instead seeds a states table directly
 * and checks the counts written back as execution results.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using States = PelneRex.Plugins.Globalization.Shared;
using PelneRex.Resonance.ChannelPlugins.Marigold;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.Shared;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class MarigoldChannelTests
{
    /// <summary>
    /// The channel from the plugin loader with its service address on the loopback server and its data map, property map
    /// and import folder, sending a marketing email (subject and HTML body) to the Cork customers' addresses.
    /// </summary>
    private static (ChannelMarigold, EmailTemplate) Email(CustomerDatabase db, string url)
    {
        var channel = Assert.IsType<ChannelMarigold>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.Marigold", "PelneRex.Resonance.ChannelPlugins.Marigold.ChannelMarigold"));
        channel.Name = "Email";
        channel.ServiceUrl = url;
        // An eight-character random suffix keeps the user name distinct per run, and the send test
        // compares it with the sign-in form.
        channel.Username = "user-" + Guid.NewGuid().ToString("N")[..8];
        // The ampersand must survive form encoding, because the send test parses the sign-in body
        // and expects this exact password back.
        channel.Password = "pw&1";
        // Customer 12, property map 34 and folder 56 reappear in the import as cust_id,
        // prop_map_id and the import object's parent_obj_id.
        channel.SelectedDataMap = new() { CustomerId = 12 };
        channel.SelectedPropertyMapInfo = new() { PropertyMapId = 34 };
        channel.SelectedBatchImportFolderInfo = new() { FolderId = 56 };
        channel.DataImportPriority = PelneRex.Resonance.ChannelPlugins.Marigold.Model.DataImportPriority.High;
        channel.IsAutoMapDataFieldsEnabled = true;
        // Entity 7 and the contacts table match what the server's table list returns.
        channel.SelectedDatabaseEntity = new() { TableName = "contacts", EntityId = 7 };
        channel.SelectedLookupTable = new() { TableName = "sends", EntityId = 8 };
        channel.SelectedHostedFolder = new() { FolderId = 9, FolderName = "images" };
        var location = new FTPLocation { Host = "sftp.example", UserName = "acme", RootFolder = "/in" };
        // The location is saved to the operations database before the channel points at it.
        CollectionPersistence.UpdateObjects(db.Tenant.Connections.OperationDatabase, new FTPLocations { location });
        channel.SelectedFtpLocation = location;
        // The address field is a column that ChannelRun.AddEmail adds to the customer database.
        channel.EmailAddressField = new AttributeColumn(ChannelRun.AddEmail(db));
        var template = new EmailTemplate { EmailMessageType = MessageType.Marketing, SenderName = "Acme", SenderAddress = "news@acme.example" };
        template.Subject.Content = "Spring offers";
        template.HTMLContent.Content = "<p>Hello</p>";
        return (channel, template);
    }

    /// <summary>
    /// Routes are matched on method and path with the query cut off, so one route serves every
    /// query, and anything unmatched gets a 404 with an empty body. The created argument lets each
    /// test choose the campaign-create reply. The filter lookup finds ref_id 77 only when asked for
    /// contacts_1, which is the name the import creation returns.
    /// </summary>
    private static (int, string) Marigold(LoopbackServer.Request r, (int, string) created) => (r.Method, r.PathAndQuery.Split('?')[0]) switch
    {
        ("POST", "/services/authorization/oauth2/token") => (200, "{\"access_token\":\"at-1\",\"token_type\":\"bearer\",\"expires_in\":3600}"),
        ("GET", "/services2/api/Table") => (200, r.PathAndQuery.Contains("tableName=")
            ? "[{\"displayName\":\"Email\",\"columnName\":\"email\",\"propId\":1},{\"displayName\":\"RPContactID\",\"columnName\":\"rpcontactid\",\"propId\":2}]"
            : "[{\"entityId\":7,\"tableName\":\"contacts\"}]"),
        ("GET", "/services2/api/DataMap") => (200, "{\"cust_id\":12,\"entity_id\":7,\"propMapProps\":[{\"prop_id\":1,\"seq\":1},{\"prop_id\":2,\"seq\":2}]}"),
        ("GET", "/services2/api/SearchRecords") => (200, "[]"),
        // the import's audience filter, found by the import's name
        ("GET", "/services2/api/Object") => (200, r.PathAndQuery.Contains("name=contacts_1") ? "[{\"obj_id\":70,\"ref_id\":77,\"display_name\":\"contacts_1\"}]" : "[]"),
        ("POST", "/services2/api/Import") => (200, "{\"import_id\":4401,\"import_name\":\"contacts_1\"}"),
        ("GET", "/services2/api/Import") => (200, "{\"import_id\":4401,\"import_name\":\"contacts_1\",\"status_id\":\"DONE\",\"importStat\":{\"importStatMetrics\":[{\"type_id\":\"FILE_ROWS\",\"metric_val\":2}]}}"),
        ("POST", "/services2/api/EmailCampaign") => created,
        ("GET", "/services2/api/CampaignStat") => (404, "{\"message\":\"Not found\"}"),
        ("PUT", "/services2/api/EmailCampaign") => (200, "{\"campId\":901}"),
        _ => (404, "")
    };

    [Fact]
    public void Send_imports_the_audiences_addresses_creates_the_campaign_on_the_imports_filter_launches_and_approves_it_and_records_it_in_the_send_lookup()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var server = new LoopbackServer(r => Marigold(r, (200, "{\"campId\":901}")));
        var (channel, template) = Email(db, server.Url);
        var transfers = new List<IWorkflowCommand>();

        // The remote callback records every workflow command and reports success only for those
        // whose type name contains SFTP.
        var instance = ChannelRun.Execute<ActionInstanceMarigold>(db, channel, template, Directory.CreateTempSubdirectory().FullName,
            remote: c => { transfers.Add(c); return c.GetType().Name.Contains("SFTP"); });

        // the connectivity test lists the channel's SFTP location
        Assert.Single(transfers, c => c is ListContentsFromSFTPCommand);
        // The first request is the token sign-in, whose form body carries the user name, the
        // password and the password grant type.
        var login = System.Web.HttpUtility.ParseQueryString(server.Requests[0].Body);
        Assert.Equal((channel.Username, "pw&1", "password"), (login["username"], login["password"], login["grant_type"]));
        // Every later request carries the bearer token from the sign-in reply.
        Assert.All(server.Requests.Skip(1), r => Assert.Equal("Bearer at-1", r.Headers["Authorization"]));
        var import = JObject.Parse(Assert.Single(server.Requests, r => r.Method == "POST" && r.PathAndQuery == "/services2/api/Import").Body);
        // High priority is sent as task_priority 800, and the other values trace back to the
        // channel's data map, property map and import folder.
        Assert.Equal((12L, 34L, "FILE", 800L, 56L), ((long)import["cust_id"]!, (long)import["prop_map_id"]!, (string)import["type_id"]!, (long)import["task_priority"]!, (long)import["Obj"]!["parent_obj_id"]!));
        // Decoding the file and taking the first tab-separated column of each non-empty line gives
        // the header, then the two addresses in that order.
        Assert.Equal(new[] { "Email", "murphy@example.com", "kelly@example.com" },
            System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)import["file"]!)).Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')[0]));
        var campaign = JObject.Parse(Assert.Single(server.Requests, r => r.Method == "POST" && r.PathAndQuery == "/services2/api/EmailCampaign").Body);
        // filter_id 77 is the ref_id of the filter found by the import's name, and email_prop_id 1
        // is the propId of the Email column from the table read.
        Assert.Equal(("Spring offers", 77L, 1L, "news@acme.example", "Acme"),
            ((string)campaign["subject"]!, (long)campaign["filter_id"]!, (long)campaign["email_prop_id"]!, (string)campaign["from_address"]!, (string)campaign["from_name"]!));
        // The only PUTs are LAUNCH and then APPROVE, in that order.
        Assert.Equal(new[] { "LAUNCH", "APPROVE" }, server.Requests.Where(r => r.Method == "PUT").Select(r => (string)JObject.Parse(r.Body)["CampAction"]!));
        var sent = db.Objects.DatabaseAccess.GetDatatable("SELECT \"CampaignId\", \"ChannelID\" FROM public.\"PelneRexMarigoldSendLookup\"");
        var row = Assert.Single(sent.Rows.Cast<System.Data.DataRow>());
        // The lookup row holds the created campId 901 and the channel ID as text.
        Assert.Equal((901L, channel.ID.ToString()), (Convert.ToInt64(row[0]), (string)row[1]));
    }

    [Fact]
    public void Html_content_with_an_html_element_but_no_body_is_sent_in_the_campaign_with_the_footer_before_its_closing_tag()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var server = new LoopbackServer(r => Marigold(r, (200, "{\"campId\":901}")));
        var (channel, template) = Email(db, server.Url);
        // The case under check is raw HTML that has an html element but no body element.
        template.HTMLContent.IsRawHTML = true;
        template.HTMLContent.Content = "<html><p>Hello</p></html>";

        ChannelRun.Execute<ActionInstanceMarigold>(db, channel, template, Directory.CreateTempSubdirectory().FullName, remote: c => c.GetType().Name.Contains("SFTP"));

        var campaign = JObject.Parse(Assert.Single(server.Requests, r => r.Method == "POST" && r.PathAndQuery == "/services2/api/EmailCampaign").Body);
        var html = (string?)campaign["html_body"];
        Assert.NotNull(html);
        // The singleline flag lets .* span newlines, and the footer text must come after the
        // content and before the closing html tag.
        Assert.Matches("(?s)<p>Hello</p>.*This email was sent to.*</html>", html);
    }

    [Fact]
    public void Refused_campaign_fails_the_send_with_the_services_message_and_launches_nothing()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // Only campaign creation is refused, with a 400 and a message naming the filter.
        using var server = new LoopbackServer(r => Marigold(r, (400, "{\"message\":\"Filter 77 does not exist\"}")));
        var (channel, template) = Email(db, server.Url);

        var error = Assert.Throws<MarigoldPelneRexException>(() => ChannelRun.Execute<ActionInstanceMarigold>(db, channel, template, Directory.CreateTempSubdirectory().FullName,
            remote: c => c.GetType().Name.Contains("SFTP")));

        // The service's message is carried into the exception.
        Assert.Contains("Filter 77 does not exist", error.Message);
        // No PUT means the campaign was neither launched nor approved.
        Assert.DoesNotContain(server.Requests, r => r.Method == "PUT");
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
        // ResultsTableName OH_Spring pairs with the OH_Spring_States table created below, and
        // IsActive keeps the execution in the selection passed to the sync.
        var execution = new ChannelExecution
        {
            OfferActivityName = "Spring", OfferChannelSubName = "", ResultsTableName = "OH_Spring", ExecutionDate = DateTime.Now, ExecutionStatus = "Completed",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelMarigold).FullName!, ChannelID = channel.ID, IsActive = true
        };
        var connections = db.Tenant.Connections;
        using (var context = ContextHelper.GetClientOpsContext(connections.OperationDatabase))
        {
            context.ChannelExecutions.Add(execution);
            // Saving assigns the execution ID that the Targeted result and the state rows use.
            context.SaveChanges();
            // The existing Targeted count of 5 is what not-opened is derived from: 5 targeted
            // minus 3 opened gives 2.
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
            // Contact 2 opens twice but counts once, so Opened is 3 for contacts 1, 2 and 3.
            // Contact 1 also clicks, which leaves 2 opened but not clicked. The row for id + 1
            // belongs to another execution and is left out.
            foreach (var (executionID, state, eventName, contactID) in new (int, string, string?, long)[]
            {
                (id, "Opened", null, 1), (id, "Opened", null, 2), (id, "Opened", null, 2), (id, "Opened", null, 3),
                (id, "ClickThrough", "https://acme.example/spring", 1), (id, "HardBounced", null, 4), (id + 1, "Opened", null, 5)
            })
            {
                // MetricValue is left null for every row.
                using var insert = new Npgsql.NpgsqlCommand("INSERT INTO public.\"OH_Spring_States\" VALUES (@id, @state, @event, @contact, NULL)", connection);
                insert.Parameters.AddWithValue("id", executionID);
                insert.Parameters.AddWithValue("state", state);
                // A missing event name is stored as SQL NULL.
                insert.Parameters.AddWithValue("event", (object?)eventName ?? DBNull.Value);
                insert.Parameters.AddWithValue("contact", contactID);
                insert.ExecuteNonQuery();
            }
        }

        using (var dataContext = new PelneRex.Resonance.Process.WorkflowInteraction.InteractionWorkflowDataContext(connections.OperationDatabase))
        {
            // Only this channel's active executions are passed to the sync.
            var active = dataContext.ChannelExecutions.Where(c => c.ChannelID == channel.ID && c.IsActive).ToList();
            channel.SynchroniseData(dataContext, connections, db.Objects, active, "", new System.Xml.Linq.XElement("task"));
        }

        using var check = ContextHelper.GetClientOpsContext(connections.OperationDatabase);
        // Results are keyed by state name, so two results with the same state for this execution
        // would make ToDictionary throw.
        var results = check.ChannelExecutionResults.Where(r => r.ChannelExecutionID == id).ToDictionary(r => r.StateName, r => r.CurrentValue);
        // Unsubscribed is 0 because no row records it. HardBounce 1 comes from contact 4, and
        // SpecificLinkClicks 1 comes from the single click that has a link.
        Assert.Equal((3m, 1m, 1m, 0m, 2m, 2m, 1m), (results[States.Opened], results[States.ClickThrough], results[States.HardBounce], results[States.Unsubscribed],
            results[States.NotOpened], results[States.OpenedNotClickedThrough], results[States.SpecificLinkClicks]));
    }
}
