/*
 * Runs the fulfillment test job through its whole client job record: submit, fetch for executing,
 * load the definition, create the job, execute and mark completed, then read the summary. Setup
 * stores a SendGrid channel that points at a loopback server, and an offer with one email template
 * in client storage. It also points the client's audit connection at a separate test database. The
 * checks cover the status message, the one HTTP request sent and the single audit entry written.
 */
using PelneRex.Resonance.ChannelPlugins.SendGrid;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Plugins;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public class FulfillmentTestJobTests
{
    [Fact]
    public void Fulfillment_test_job_sends_the_stored_offers_email_template_to_the_test_address_through_the_stored_channel()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        using var audit = new TestDatabase("InteractionAudit");
        using (var cluster = ContextHelper.GetPulseContext(db.Tenant.Cluster.ConnectionString))
        {
            // Audit entries go to the client's audit connection, so it is pointed at the test
            // audit database before the job runs.
            cluster.NortaliaClients.Single().AuditConnection = audit.ConnectionString;
            cluster.SaveChanges();
        }
        var ops = db.Tenant.Connections.OperationDatabase;
        // Answers every request with status 202 and an empty body.
        using var server = new LoopbackServer(_ => (202, ""));
        var channel = Deserializor.Deserialize<ChannelSendGrid>(new ChannelSendGrid { Name = "Mail" }.GetXML());
        channel.APIKey.ClearTextPassword = "SG.test";
        channel.WebApiUrl = server.Url;
        CollectionPersistence.UpdateObjects(ops, new PelneRex.Resonance.Process.Interactions.Channels.Channels { channel });
        var template = new EmailTemplate { SenderName = "Acme", SenderAddress = "news@acme.example" };
        template.Subject.Content = "Spring sale";
        var offer = new Offer { Name = "Spring" };
        offer.OfferTemplateList.Add(template);
        Guid offerID;
        using (var store = new StorageDataContext(ops))
        {
            store.CreateFolder(new FolderStorageItem { Name = "Offers" }, "jane", out var folder);
            // The offer's storage file ID is what the send definition and SubmitJob use to find
            // the offer.
            offerID = store.SaveNewFile(new FileStorageItem(offer), "jane", folder.ID).ID;
        }
        // One send: channel, offer and template by ID, no preview parameters and one test address.
        var definition = new FulfillmentTestDefinition
        {
            TestSendDefinitions = { new TestSendDefinition { ChannelID = channel.ID, OfferID = offerID, TemplateID = template.ID, PreviewParameters = new PreviewParameterCollection(new List<PreviewParameter>()), SendAddresses = { "jane@acme.example" } } }
        };

        using var jobs = new ClientJobsDataContext(ops);
        var jobID = jobs.SubmitJob(offerID, definition.GetXML(), definition.JobType, "Fulfillment test", "Send", "jane", definition.DaysLifetime).JobID;
        var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        job.OutputWriter = db.Tenant.Connections.GetFileOutputWriter();
        // Execute gets the database objects and connection strings; its results are stored by
        // MarkJobAsCompleted along with the log and the last status message.
        var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", jobID);
        jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);

        // One address sent and confirmed out of one.
        Assert.Equal("Send confirmed for 1 / 1", jobs.GetJobSummary(jobID).LastStatusMessage);
        var request = Assert.Single(server.Requests);
        // The channel posts to SendGrid's mail send path on the loopback server's URL, with the
        // address and subject in the body.
        Assert.Equal("/v3/mail/send", request.PathAndQuery);
        Assert.Contains("jane@acme.example", request.Body);
        Assert.Contains("Spring sale", request.Body);
        // one audit entry for the job, naming the offer, its channel and the (obscured) recipient
        using var audits = ContextHelper.GetClientAuditContext(audit.ConnectionString);
        var entry = Assert.Single(audits.AuditHistory.ToList());
        Assert.Equal(("Client Job", "Send Test Emails", "Spring"), (entry.AuditType, entry.AuditSubType, entry.ObjectName));
        // The entry's details name the channel used.
        Assert.Contains("channels=\"Mail\"", entry.Details);
    }
}
