/*
 * An end-to-end test of the event alerting task. A loopback SMTP listener stands in for the mail
 * server, and a user is created in the cluster and registered to one event in the client's
 * operations database. Two events are then fired, and only the alerting task's row is enabled. The
 * task manager's due tasks are run and awaited, and the test checks the task's status, the mailed
 * messages and that the fired events were cleared.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Configuration;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Events;
using PelneRex.Shared.TaskManager;
using Xunit;

namespace PelneRex.Tests.Shared;

/// <summary>
/// The event alerting task, registered as a client's task row and run by the server's task manager: fired events
/// are mailed (to a loopback SMTP listener) to the users registered to them.
/// </summary>
[Collection("Server")]
public class EventAlertingTaskTests
{
    /// <summary>
    /// Any workflow command the task manager passes to this invoker throws, so the run cannot rely
    /// on executing commands.
    /// </summary>
    private sealed class NoCommands : IWorkflowCommandInvoker
    {
        public object Invoke(IWorkflowCommand command) => throw new NotSupportedException();
    }

    /// <summary>Accepts SMTP sessions on loopback and records each message's recipients and data.</summary>
    private sealed class LoopbackSmtp : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system choose a free port; Port reads the chosen port back
        /// after Start.
        /// </summary>
        private readonly TcpListener _listener = new(IPAddress.Loopback, 0);

        public List<(List<string> To, string Data)> Messages { get; } = new();

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public LoopbackSmtp()
        {
            _listener.Start();
            // The accept loop runs on the thread pool until Stop makes the pending accept fail.
            _ = System.Threading.Tasks.Task.Run(Serve);
        }

        private async System.Threading.Tasks.Task Serve()
        {
            while (true)
            {
                // Sessions are handled one at a time, each in turn until the client disconnects or
                // sends QUIT.
                using var client = await _listener.AcceptTcpClientAsync();
                using var stream = client.GetStream();
                using var reader = new StreamReader(stream);
                // SMTP lines end in CRLF. AutoFlush sends each reply before the next client line
                // is read, which the client needs before it continues.
                using var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                await writer.WriteLineAsync("220 loopback");
                var to = new List<string>();
                string? line;
                while ((line = await reader.ReadLineAsync()) != null)
                {
                    if (line.StartsWith("RCPT", StringComparison.OrdinalIgnoreCase))
                    {
                        // The recipient is the text after the first colon with spaces and angle
                        // brackets trimmed, so "RCPT TO:<x>" records "x".
                        to.Add(line[(line.IndexOf(':') + 1)..].Trim(' ', '<', '>'));
                    }
                    // After the 354 reply, lines are collected until a lone "." and joined with
                    // newlines. The 250 sent after the loop acknowledges the end of the message.
                    if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                    {
                        await writer.WriteLineAsync("354 go on");
                        var data = new List<string>();
                        while ((line = await reader.ReadLineAsync()) != null && line != ".")
                        {
                            data.Add(line);
                        }
                        // The lock is needed because this runs on a pool thread while the test
                        // reads Messages.
                        lock (Messages)
                        {
                            Messages.Add((to, string.Join("\n", data)));
                        }
                        // A new list is started, so a second message in the same session does not
                        // inherit the first message's recipients.
                        to = new List<string>();
                    }
                    else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                    {
                        await writer.WriteLineAsync("221 bye");
                        break;
                    }
                    await writer.WriteLineAsync("250 ok");
                }
            }
        }

        /// <summary>
        /// Stopping the listener ends Serve's pending accept.
        /// </summary>
        public void Dispose() => _listener.Stop();
    }

    [Fact]
    public void Task_run_by_the_task_manager_mails_each_fired_event_to_its_registered_users_and_clears_it()
    {
        using var tenant = new TestTenant();
        using var smtp = new LoopbackSmtp();
        // The SMTP settings point the mailer at the loopback listener's chosen port.
        AppSettingsConfig.Initialize(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = tenant.Cluster.ConnectionString,
            ["NORTALIA:SMTP:Address"] = "127.0.0.1",
            ["NORTALIA:SMTP:Port"] = smtp.Port.ToString(),
            ["NORTALIA:SMTP:EmailSenderAddress"] = "server@example.com",
        }).Build());
        var jane = Guid.NewGuid();
        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            // The user must exist and be linked to the tenant's client so that a registration can
            // be resolved to an email address.
            cluster.AspNetUsers.Add(new AspNetUsers { UserID = jane, UserName = "jane", Email = "jane@example.com", IsApproved = true, CreateDate = DateTime.Now, LastActivityDate = DateTime.Now, LastLoginDate = DateTime.Now });
            cluster.NortaliaUsersInClient.Add(new NortaliaUsersInClient { UserID = jane, ClientID = tenant.ClientID });
            cluster.SaveChanges();
        }
        var ops = tenant.Connections.OperationDatabase;
        using (var context = ContextHelper.GetClientOpsContext(ops))
        {
            // The user is registered only to "Workflow Failed".
            context.EventsUserRegistration.Add(new EventsUserRegistration { EventName = "Workflow Failed", UserID = jane });
            context.SaveChanges();
        }
        EventHelper.AddNewEventNotification(ops, new EventNotification { EventName = "Workflow Failed", Subject = "Welcome failed", Description = "The welcome workflow stopped." });
        // No user is registered to this second event, so it must not be mailed, although it must
        // still be cleared.
        EventHelper.AddNewEventNotification(ops, new EventNotification { EventName = "Audience Refreshed", Subject = "Refreshed" });
        // the client's task rows as addclient registers them; only this one is enabled
        using var registered = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString);
        var rows = registered.NortaliaTasks.Where(t => t.ClientID == tenant.ClientID).ToList();
        var row = rows.Single(t => t.TaskClassName == typeof(EventAlertingTask).FullName);
        // Reference equality works because both rows come from the same context. Disabling every
        // other row means RunDueTasks runs only the alerting task.
        rows.ForEach(t => t.IsEnabled = t == row);
        registered.SaveChanges();

        var runs = new TaskManagerService(tenant.Cluster.ConnectionString, new NoCommands()).RunDueTasks();
        System.Threading.Tasks.Task.WaitAll(runs.ToArray());

        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            var ran = cluster.NortaliaTasks.Single(t => t.TaskID == row.TaskID);
            // If the run did not succeed, the task's stored error message becomes the failure
            // text.
            Assert.True(ran.LastExecutionStatus == "Successful", ran.LastErrorMessage);
        }
        // only the event that a user is registered to is mailed, to that user; both are cleared
        var message = Assert.Single(smtp.Messages);
        Assert.Equal(new[] { "jane@example.com" }, message.To);
        Assert.Contains("Subject: Welcome failed", message.Data);
        Assert.Contains("The welcome workflow stopped.", message.Data);
        using var after = ContextHelper.GetClientOpsContext(ops);
        Assert.Empty(after.EventsFired.ToList());
    }
}
