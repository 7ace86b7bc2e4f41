/*
 * Exercises the identity-link channel at two entry points. One is data synchronisation, which
 * turns a completed execution's recorded count into a subscriber result and distributes its
 * tracked upload. The other is the subscription-group step, which hands an SFTP check to the
 * executing service before any export. Each test builds state in the tenant's operations database,
 * makes one call, then reads back the recorded requests and rows. The execution must be saved
 * before its generated ID can feed the status update and the upload record.
 */
using System.Xml.Linq;
using PelneRex.Resonance.ChannelPlugins.LiveRamp;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class LiveRampIdentityLinkChannelTests
{
    [Fact]
    public void Data_synchronisation_records_the_activations_exported_count_and_distributes_its_upload()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // The same key ties together the server's answers, the completion's rpiexecutionid
        // attribute and the tracked upload, so changing one without the others breaks the match.
        using var server = new LoopbackServer(r => LiveRampChannelTests.LiveRamp(r, "c_5_1", (200, "{\"segments\":[{\"id\":77}]}")));
        var channel = LiveRampChannelTests.Channel<ChannelLiveRampIdentityLink>(server.Url);
        var ops = db.Tenant.Connections.OperationDatabase;
        var execution = new ChannelExecution
        {
            OfferActivityName = "Ramp", OfferChannelSubName = "", ResultsTableName = "NA", ExecutionDate = DateTime.UtcNow, ExecutionStatus = "Executing",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelLiveRampIdentityLink).FullName!, ChannelID = channel.ID, IsActive = true
        };
        using (var context = ContextHelper.GetClientOpsContext(ops))
        {
            context.ChannelExecutions.Add(execution);
            // Saving assigns ChannelExecutionID, which both the status update and TrackUpload
            // below need.
            context.SaveChanges();
            // the activation's result, as its completion records it
            WorkflowHelper.UpdateExecutionStatus(context, channel, execution.ChannelExecutionID, ChannelExecutionStatus.Completed,
                new XElement("LiveRamp", new XAttribute("rpiexecutionid", "c_5_1"), new XAttribute("segmentname", "HIGH_VALUE"), new XAttribute("count", 30)), 1);
        }
        LiveRampChannelTests.TrackUpload(db, "c_5_1", execution.ChannelExecutionID, channel.ID);
        var data = new InteractionWorkflowDataContext(ops);

        // Every execution in the context is passed, not only the active ones, along with an empty
        // string and a bare task element.
        channel.SynchroniseData(data, db.Tenant.Connections, db.Objects, data.ChannelExecutions.ToList(), string.Empty, new XElement("task"));

        var result = ContextHelper.GetClientOpsContext(ops).ChannelExecutionResults.Single();
        // The completion's count attribute of 30 comes back as a single result of 30 under the
        // channel's subscribers metric name.
        Assert.Equal((channel.SubscribersMetricName, 30m), (result.StateName, result.CurrentValue));
        // Exactly two POSTs are expected, one batch-create per account path and in this order, so
        // any extra POST fails the comparison.
        Assert.Equal(new[] { "/v1/distribution/accounts/11/segments/batch_create", "/v1/distribution/accounts/12/segments/batch_create" },
            server.Requests.Where(r => r.Method == "POST").Select(r => r.PathAndQuery));
        Assert.True(LiveRampChannelTests.IsDistributed(db));
    }

    [Fact]
    public void Subscription_group_step_hands_the_connectivity_tests_sftp_check_to_the_executing_service_and_logs_its_refusal()
    {
        using var tenant = new PelneRex.Tests.Shared.TestTenant();
        // Every request gets the same one-account list, whatever its path.
        using var server = new LoopbackServer(_ => (200, "{\"accounts\":[{\"id\":11,\"name\":\"DSP\",\"status\":\"active\"}]}"));
        var channel = LiveRampChannelTests.Channel<ChannelLiveRampIdentityLink>(server.Url);
        channel.SftpHost = "sftp.example";
        channel.SftpUserName = "acme";
        channel.SftpPassword.ClearTextPassword = "pw";
        var ops = tenant.Connections.OperationDatabase;
        // The channel is persisted so that the step, which knows only its ID, can load it with the
        // SFTP settings above.
        CollectionPersistence.UpdateObjects(ops, new PelneRex.Resonance.Process.Interactions.Channels.Channels { channel });
        Guid groupID;
        using (var store = new StorageDataContext(ops))
        {
            store.CreateFolder(new FolderStorageItem { Name = "Groups" }, "jane", out var folder);
            // The group is stored as a file in a new folder, and that file's ID is what the step
            // refers to.
            groupID = store.SaveNewFile(new FileStorageItem(new LiveRampIdentityLinkSubscriptionGroup { Name = "Ramp", SegmentName = "HIGH_VALUE" }), "jane", folder.ID).ID;
        }
        var session = new InteractionExecutionSessionFactory().CreateSession();
        (session.ClientID, session.ConnectionStrings) = (tenant.ClientID, tenant.Connections);
        // Collections are loaded only after the client ID and connections have been set on the
        // session.
        session.LoadSessionCollections();
        var step = new SubscriptionGroupCommand { Name = "Activate", ChannelID = channel.ID, SubscriptionGroupID = groupID };
        var commands = new List<IWorkflowCommand>();
        // the executing service refuses the SFTP log-on, so the activation stops before its export
        step.OnCommandRequest += (_, e) => { commands.Add(e.Command); e.Error = new InvalidOperationException("SFTP log-on refused"); };

        step.Execute(new ExecutionArguments { Session = session, ClientID = tenant.ClientID });

        // The property pattern checks that the SFTP command carried the channel's host and user
        // name.
        Assert.Contains(commands, c => c is TestSFTPCommand { Host: "sftp.example", UserName: "acme" });
        var execution = ContextHelper.GetClientOpsContext(ops).ChannelExecutions.Single();
        Assert.Contains("SFTP log-on refused", execution.ExecutionLog);
        // The refusal leaves one execution row whose log holds the error message and whose status
        // is BroadcastFailed.
        Assert.Equal(ChannelExecutionStatus.BroadcastFailed.ToString(), execution.ExecutionStatus);
    }
}
