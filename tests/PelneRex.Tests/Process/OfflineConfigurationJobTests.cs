/*
 * Runs offline configuration jobs against a stored Twilio channel through the client job record,
 * and reads the stored results back. RunOnTwilioChannel stores the channel, builds the definition
 * from its ID and points the Twilio base URL at a loopback server. It then submits, executes and
 * completes the job, and returns the results as the expected type. The plugin settings are a
 * static, process-wide value, so the helper swaps them only for the run and restores them in
 * finally.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions.Channels.Twilio;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Process;

public class OfflineConfigurationJobTests
{
    /// <summary>Stores a Twilio channel on the tenant, runs the definition from its job record against a loopback messaging service, and reads the results back.</summary>
    private static T RunOnTwilioChannel<T>(Func<Guid, IClientJobDefinition> definitionFor, LoopbackServer server) where T : class
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        var channel = new ChannelTwilio { Name = "SMS", MessagingServiceID = "MG123" };
        CollectionPersistence.UpdateObjects(ops, new PelneRex.Resonance.Process.Interactions.Channels.Channels { channel });
        // The definition is built after the channel is created, because it needs the channel's ID.
        var definition = definitionFor(channel.ID);
        var saved = AppSettingsConfig.Plugins;
        AppSettingsConfig.Plugins = new PelneRexPluginConfiguration { Twilio = new TwilioSettings { TmsBaseUrl = server.Url } };
        try
        {
            using var jobs = new ClientJobsDataContext(ops);
            var jobID = jobs.SubmitJob(channel.ID, definition.GetXML(), definition.JobType, "Channel", "Offline configuration", "jane", definition.DaysLifetime).JobID;
            var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
            var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", jobID);
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
            // The job must reach Completed before its results are read; the unknown-operation case
            // still completes, with its error carried in the results.
            Assert.Equal(ClientJobStatus.Completed, jobs.GetJobSummary(jobID).Status);
            // Results are read back from the job record rather than taken from Execute, and must
            // be of type T.
            return Assert.IsType<T>(jobs.GetResults(null, jobID, 1, false));
        }
        finally
        {
            // Restores the previous plugin settings even when an assertion inside the try throws.
            AppSettingsConfig.Plugins = saved;
        }
    }

    [Fact]
    public void Offline_configuration_job_returns_the_messaging_services_the_stored_channel_loads()
    {
        // The loopback server returns a JSON list with one messaging service.
        using var server = new LoopbackServer(_ => (200, "[{\"sid\":\"MG123\"}]"));

        var read = RunOnTwilioChannel<OfflineConfigurationResults>(id => new OfflineConfigurationJobDefinition { Id = id, OperationType = "load_messaging_services" }, server);

        // The response body is passed through verbatim as ResultBody, with no error.
        Assert.Equal(("[{\"sid\":\"MG123\"}]", null), (read.ResultBody, read.ErrorMessage));
        Assert.Equal("/api/v1/messagingService", Assert.Single(server.Requests).PathAndQuery);
    }

    [Fact]
    public void Offline_channel_configuration_job_returns_the_channels_refusal_of_an_unknown_operation_as_its_error()
    {
        using var server = new LoopbackServer(_ => (200, "[]"));

        // "delete_everything" is no operation the channel knows, so the channel refuses it before
        // sending any request.
        var read = RunOnTwilioChannel<OfflineChannelConfigurationResults>(id => new OfflineChannelConfigurationJobDefinition { ChannelId = id, OperationType = "delete_everything" }, server);

        Assert.Null(read.ResultBody);
        Assert.Contains("'delete_everything' is not supported", read.ErrorMessage);
        // The refusal happens locally, so the loopback server records no request.
        Assert.Empty(server.Requests);
    }
}
