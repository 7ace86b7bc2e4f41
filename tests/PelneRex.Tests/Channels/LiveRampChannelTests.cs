/*
 * Tests the LiveRamp channel plugin against a loopback server. Fulfilment builds a file, uploads
 * it over SFTP and tracks it in the warehouse; data synchronisation distributes a tracked upload's
 * segment to destination accounts; and the connectivity test checks SFTP and the API. The helpers
 * build a channel pointed at the server, write a tracking row as a fulfilment would, answer the
 * lookups and batch posts that a synchronisation makes, and read back whether the upload was
 * marked distributed. Synchronisation finds the upload by execution id, looks up its segment, then
 * posts one batch per account, and a refused batch stops it and leaves the row unmarked.
 */
using System.Data;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LiveRamp;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class LiveRampChannelTests
{
    /// <summary>A channel from the plugin loader whose API base address is the loopback server.</summary>
    internal static T Channel<T>(string url) where T : IChannelLiveRamp
    {
        // Loaded by the type's full name, then cast through object to the channel base to set its
        // name and retry count.
        var channel = Assert.IsType<T>(PluginHelper.GetClass("PelneRex.Resonance.ChannelPlugins.LiveRamp", typeof(T).FullName!));
        var channelBase = (PelneRex.Resonance.Process.Interactions.Channels.ChannelBase)(object)channel;
        channelBase.Name = "LiveRamp";
        // No retries, so each request reaches the server once and a refusal fails the call at
        // once.
        channelBase.ApiCallMaxRetry = 0;
        channel.ApiBaseUrl = url;
        channel.ApiKey.ClearTextPassword = "key-1";
        return channel;
    }

    /// <summary>The upload of a fulfilment as the channel's job records it in the warehouse's tracking table.</summary>
    internal static void TrackUpload(CustomerDatabase db, string executionId, int channelExecutionId, Guid channelId)
    {
        // The tracking table must exist before a row is added to it.
        LiveRampHelper.CreateTrackingTable(db.Objects);
        // The row stores the distribution details as JSON: segment HIGH_VALUE to accounts 11 and
        // 12, for this channel.
        LiveRampHelper.AddUploadToTrackingTable(db.Objects, executionId, Newtonsoft.Json.JsonConvert.SerializeObject(new DistributeSegmentDetail
        {
            IsDistributeSegment = true, ChannelId = channelId.ToString(), SegmentName = "HIGH_VALUE", DestinationAccounts = { 11, 12 }
        }), DateTime.Now, channelExecutionId, channelId);
    }

    /// <summary>The upload is complete, the segment HIGH_VALUE is 77, and each account answers the batch with <paramref name="batch"/>.</summary>
    internal static (int, string) LiveRamp(LoopbackServer.Request r, string executionId, (int, string) batch) => (r.Method, r.PathAndQuery) switch
    {
        ("GET", var q) when q == "/v1/data_management/segments/segment_lookup?field_name=RPIEXECUTIONID&value_name=" + executionId =>
            (200, "{\"total\":1,\"segments\":[{\"id\":9,\"value\":\"" + executionId + "\"}]}"),
        ("GET", "/v1/data_management/segments/segment_lookup?field_name=HIGH_VALUE&value_name=1") => (200, "{\"total\":1,\"segments\":[{\"id\":77,\"value\":\"1\"}]}"),
        ("POST", var p) when p.EndsWith("/segments/batch_create") => batch,
        _ => (400, "{\"errors\":[{\"detail\":\"unexpected\"}]}")
    };

    /// <summary>
    /// Reads the flag from the first tracking row; these tests track only one upload.
    /// </summary>
    internal static bool IsDistributed(CustomerDatabase db) => Convert.ToBoolean(db.Objects.DatabaseAccess.GetDatatable(
        $"SELECT \"IsDistributed\" FROM \"{db.Objects.QueryGenerator.WriteSchema}\".\"LiveRampUploadTracking\"").Rows[0][0]);

    /// <summary>
    /// Synchronises only the given channel execution, passing an empty string and a bare task
    /// element.
    /// </summary>
    private static void Synchronise(CustomerDatabase db, ChannelLiveRamp channel, int channelExecutionId) =>
        channel.SynchroniseData(new InteractionWorkflowDataContext(db.Tenant.Connections.OperationDatabase), db.Tenant.Connections, db.Objects,
            new List<ChannelExecution> { new() { ChannelExecutionID = channelExecutionId } }, string.Empty, new XElement("task"));

    [Fact]
    public void Data_synchronisation_distributes_the_uploaded_segment_to_each_selected_account_and_marks_it_distributed()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // Every batch post succeeds and returns segment 77.
        using var server = new LoopbackServer(r => LiveRamp(r, "c_5_1", (200, "{\"segments\":[{\"id\":77}]}")));
        var channel = Channel<ChannelLiveRamp>(server.Url);
        TrackUpload(db, "c_5_1", 5, channel.ID);

        Synchronise(db, channel, 5);

        // Order: find the upload by its execution id, look up the segment value, then post one
        // batch per destination account in the tracked order.
        Assert.Equal(new[]
        {
            "GET /v1/data_management/segments/segment_lookup?field_name=RPIEXECUTIONID&value_name=c_5_1",
            "GET /v1/data_management/segments/segment_lookup?field_name=HIGH_VALUE&value_name=1",
            "POST /v1/distribution/accounts/11/segments/batch_create",
            "POST /v1/distribution/accounts/12/segments/batch_create"
        }, server.Requests.Select(r => r.Method + " " + r.PathAndQuery));
        // Every call carries the API key in the X-Api-Key header.
        Assert.All(server.Requests, r => Assert.Equal("key-1", r.Headers["X-Api-Key"]));
        // The batch body names the looked-up segment id, 77.
        Assert.Equal(77, (int)JObject.Parse(server.Requests[2].Body)["segments"]![0]!["id"]!);
        Assert.True(IsDistributed(db));
    }

    [Fact]
    public void Refused_distribution_fails_the_synchronisation_with_the_services_error_and_leaves_the_upload_to_distribute()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // Batch posts are refused with a validation error for account 11.
        using var server = new LoopbackServer(r => LiveRamp(r, "c_5_1", (400, "{\"errors\":[{\"code\":\"VAL\",\"detail\":\"Account 11 is not active\"}]}")));
        var channel = Channel<ChannelLiveRamp>(server.Url);
        TrackUpload(db, "c_5_1", 5, channel.ID);

        var error = Assert.Throws<LiveRampPelneRexException>(() => Synchronise(db, channel, 5));

        Assert.Contains("Account 11 is not active", error.Message);
        // Refusal at account 11 stops the run before account 12 is posted.
        Assert.Single(server.Requests, r => r.Method == "POST");
        // The tracked row stays undistributed, leaving the upload still to distribute.
        Assert.False(IsDistributed(db));
    }

    [Fact]
    public void Fulfilment_uploads_the_templates_columns_with_the_segment_and_execution_id_columns_to_the_sftp_location_and_tracks_the_upload()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // LiveRamp takes 25 records or more: 25 more customers in Cork
        db.Objects.DatabaseAccess.Execute($"INSERT INTO {db.Objects.QueryGenerator.DefaultSchema}.\"Customers\" SELECT n, 'Cork' || n, 'Cork', '2026-01-01' FROM generate_series(100, 124) n");
        // Any API call gets a single active account, 11.
        using var server = new LoopbackServer(_ => (200, "{\"accounts\":[{\"id\":11,\"name\":\"DSP\",\"status\":\"active\"}]}"));
        var channel = Channel<ChannelLiveRamp>(server.Url);
        channel.SftpHost = "sftp.example";
        channel.SftpUserName = "acme";
        channel.SftpPassword.ClearTextPassword = "pw";
        channel.ExportTemplate = new ExportTemplate();
        channel.ExportTemplate.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")), false);
        // Collects each SFTP upload as its destination path, a colon and the file content.
        var uploads = new List<string>();

        // The offer distributes the segment to account 11 only; account 12 is listed but not
        // selected.
        var instance = ChannelRun.Execute<ActionInstanceLiveRamp>(db, channel, new LiveRampOffer
            {
                IsDistributeSegment = true, SelectedChannelId = channel.ID, SegmentName = "High Value",
                DestinationAccounts = new() { new() { DestinationAccountId = 11, IsSelected = true }, new() { DestinationAccountId = 12 } }
            },
            Directory.CreateTempSubdirectory().FullName, remote: c =>
            {
                // Each send command's local file is read here, so its content can be checked.
                if (c is PelneRex.Shared.Commands.SendToSFTPCommand send)
                {
                    uploads.Add($"{send.DestinationFolder}/{send.DestinationFileName}:" + new StreamReader(send.OutputWriter.OpenReadStream(send.LocalFilePath)).ReadToEnd());
                }
                // Answers true for every SFTP command, sends included, and false for anything
                // else.
                return c is PelneRex.Shared.Commands.SFTPCommandBase;
            });

        var upload = Assert.Single(uploads);
        // The file goes to a fixed onboarding folder.
        Assert.StartsWith("pelnerex_onboarding_pii_us/", upload);
        // Takes the content after the first colon, strips a byte order mark, and splits it into
        // non-empty lines.
        var lines = upload[(upload.IndexOf(':') + 1)..].Trim('\uFEFF').Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        // Template columns come first, then the segment column named from High Value as
        // HIGH_VALUE, then the execution id column.
        Assert.Equal(new[] { "Surname", "HIGH_VALUE", "RPIEXECUTIONID" }, lines[0].Split(',').Select(h => h.Trim('"')));
        Assert.Equal(27, lines.Length - 1);
        // Every row has 1 in the segment column and the run's execution id.
        Assert.Contains($"\"Kelly\",\"1\",\"{instance.LiveRampNortaliaExecutionId}\"", lines);
        // The execution id starts with the client id followed by _0_.
        Assert.StartsWith($"{db.Tenant.ClientID}_0_", instance.LiveRampNortaliaExecutionId);
        // the upload to distribute to the selected account, tracked in the warehouse
        var tracked = db.Objects.DatabaseAccess.GetDatatable($"SELECT \"NORTALIAExecutionID\", \"DistributeDetails\" FROM \"{db.Objects.QueryGenerator.WriteSchema}\".\"LiveRampUploadTracking\"").Rows[0];
        Assert.Equal(instance.LiveRampNortaliaExecutionId, (string)tracked[0]);
        var details = JsonConvert.DeserializeObject<DistributeSegmentDetail>((string)tracked[1])!;
        // Only the selected account, 11, is kept, and the segment is stored under its converted
        // name.
        Assert.Equal(("HIGH_VALUE", "11"), (details.SegmentName, string.Join(",", details.DestinationAccounts)));
        // Nothing is distributed yet; that is left to synchronisation.
        Assert.False(IsDistributed(db));
    }

    [Fact]
    public void Connectivity_test_before_the_fulfilment_logs_on_to_the_channels_own_sftp_location_and_finds_an_active_destination_account()
    {
        // Only a tenant's connections are needed here, no customer database.
        using var tenant = new PelneRex.Tests.Shared.TestTenant();
        using var server = new LoopbackServer(_ => (200, "{\"accounts\":[{\"id\":11,\"name\":\"DSP\",\"status\":\"active\"}]}"));
        var channel = Channel<ChannelLiveRamp>(server.Url);
        channel.SftpHost = "sftp.example";
        channel.SftpUserName = "acme";
        channel.SftpPassword.ClearTextPassword = "pw";
        var tester = channel.GetConnectivityTester();
        var commands = new List<PelneRex.Shared.Commands.IWorkflowCommand>();
        // Records every command the tester asks to run, such as the SFTP login test.
        tester.OnCommandRequest += (_, e) => commands.Add(e.Command);

        var items = tester.PerformConnectivityTest(tenant.Connections, out var overall);

        // The failure message lists each item's result, so a failed check can be traced.
        Assert.True(overall == PelneRex.Shared.HealthCheck.eConnectivityResult.Success, string.Join("; ", items.Select(i => $"{i.Name}: {i.Result} {i.Message}")));
        // The SFTP test uses the channel's own host and user name.
        Assert.Contains(commands, c => c is PelneRex.Shared.Commands.TestSFTPCommand { Host: "sftp.example", UserName: "acme" });
        // The only API call fetches the first page of up to 100 destination accounts.
        Assert.Equal("GET /v1/distribution/accounts?page=1&count=100", server.Requests.Select(r => r.Method + " " + r.PathAndQuery).Single());
    }
}
