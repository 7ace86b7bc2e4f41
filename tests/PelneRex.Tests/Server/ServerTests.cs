/*
 * Exercises the server host, its command line and its execution service against a test tenant's
 * cluster and client databases. The tests share static app settings, so they run one at a time in
 * the Server collection, each configured with the tenant's cluster connection and the queue
 * listener off. Workflows are started by server commands, by saved triggers or by activating a
 * plan directly. One pass of ExecutionService then runs the queued steps, which the tests count
 * and check in the execution schedule and plan tables. Other tests cover saving designs, client
 * jobs, adding a client, plugin upload, session rebuilding and queue partition checkpoints.
 */
using Microsoft.Extensions.Configuration;
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.QueueProcessing;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Server;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClusterShared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Shared;
using Xunit;
using Task = System.Threading.Tasks.Task;

namespace PelneRex.Tests.Server;

/// <summary>
/// Names the Server collection; with parallelization off, its tests in this class and in the
/// dataflow tests run one at a time, as their shared static settings require.
/// </summary>
[CollectionDefinition("Server", DisableParallelization = true)]
public class ServerCollection
{
}

/// <summary>
/// The server's start and its execution service on a cluster database made by the installer's job and a client
/// added by the server's addclient command (<see cref="TestTenant"/>).
/// </summary>
[Collection("Server")]
public sealed class ServerTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own tenant, disposed after the test.
    /// </summary>
    private readonly TestTenant _tenant = new();
    private readonly Guid _clientID;
    private readonly IConfiguration _configuration;

    public ServerTests()
    {
        _clientID = _tenant.ClientID;
        _configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = _tenant.Cluster.ConnectionString,
            ["QueueService:QueueListener:IsEnabled"] = "false",
        }).Build();
        // This must run before any helper reads AppSettingsConfig.OperationalDatabase.
        AppSettingsConfig.Initialize(_configuration);
    }

    public void Dispose() => _tenant.Dispose();

    /// <summary>
    /// Looks up the client's connection strings from the cluster database each time it is read.
    /// </summary>
    private ConnectionStrings Connections => ClientAccessHelper.GetConnectionStrings(_clientID, AppSettingsConfig.OperationalDatabase);

    /// <summary>
    /// Two delay activities, with Second added as the child of First so it runs after it; only
    /// Second's delay varies between callers.
    /// </summary>
    private static WorkflowAssociation TwoSteps(TimeSpan secondDelay)
    {
        var association = new WorkflowAssociation { Name = "Welcome" };
        var first = new DelayActivity { Name = "First", DelayDuration = TimeSpan.Zero };
        association.Workflow.AddActivity(first);
        first.AddActivity(new DelayActivity { Name = "Second", DelayDuration = secondDelay });
        association.Trigger = new TriggerScheduleOnce(DateTime.UtcNow.AddMinutes(-1)) { InteractionName = "Onboarding" };
        return association;
    }

    /// <summary>
    /// Schedule rows are ordered by DateAdded, so tests can compare their names and statuses by
    /// position.
    /// </summary>
    private List<NortaliaExecutionSchedule> Schedules()
    {
        using var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase);
        return context.NortaliaExecutionSchedule.OrderBy(s => s.DateAdded).ToList();
    }

    /// <summary>
    /// A fresh service over the cluster database; tests that need state across passes keep one
    /// instance and pass it to Pass repeatedly.
    /// </summary>
    private static ExecutionService NewExecutionService() =>
        new(AppSettingsConfig.OperationalDatabase, new WorkflowCommandInvoker(), new ServiceMetrics(), new InteractionExecutionSessionFactory());

    /// <summary>One pass of the service; waits for the commands it started. Returns how many.</summary>
    private static int Pass(ExecutionService service)
    {
        // RunQueuedCommands returns the tasks it started; waiting up to a minute for all of them
        // keeps passes from overlapping, and a count of 0 means nothing was due.
        var started = service.RunQueuedCommands();
        Task.WaitAll(started.ToArray(), TimeSpan.FromMinutes(1));
        return started.Count;
    }

    /// <summary>A one-off trigger of the two-step workflow, saved as activation saves it.</summary>
    private (WorkflowAssociation Association, TriggerScheduleOnce Trigger) SaveTrigger(DateTime due)
    {
        // The second delay of an hour keeps the run in progress after its first step.
        var association = TwoSteps(TimeSpan.FromHours(1));
        // This trigger replaces the one TwoSteps set, and the fields below tie the saved row to
        // the association's ID, XML, user and type.
        var trigger = new TriggerScheduleOnce(due) { InteractionName = "Onboarding" };
        association.Trigger = trigger;
        trigger.Name = association.Name;
        trigger.InteractionID = Guid.NewGuid();
        trigger.WorkflowAssociationID = association.ID;
        trigger.WorkflowDetails = association.GetXML();
        trigger.UserName = "jane";
        trigger.WorkflowType = "Interaction";
        TriggerPersistence.SaveTrigger(AppSettingsConfig.OperationalDatabase, trigger, true, 0, true, true, _clientID, null);
        return (association, trigger);
    }

    /// <summary>Runs the started server until the trigger's plan is in the schedule (or a minute has gone).</summary>
    private async Task<ServerHost> RunServerUntilPlanned(Action whenInitialized = null)
    {
        // Starts the real host and waits in two stages: first until the service has initialized
        // the trigger row, then until a plan row appears.
        var host = new ServerHost(_configuration);
        await host.StartAsync();
        try
        {
            await WaitFor(() => TriggerRow().IsInitialized == true);
            whenInitialized?.Invoke();
            await WaitFor(() => PlanRows().Count > 0);
            // The extra three seconds give the plan's first activity time to run before the host
            // stops.
            await Task.Delay(3000);
        }
        finally
        {
            // The host is stopped even if a wait timed out, and it is returned so its metrics can
            // be read.
            host.Stop();
        }
        return host;
    }

    private void AssertPlayedOnce(ServerHost host, WorkflowAssociation association, ITrigger trigger)
    {
        using var ops = ContextHelper.GetClientOpsContext(Connections.OperationDatabase);
        // Exactly one workflow run exists in the client's operations database, tied to this
        // association and trigger.
        var run = Assert.Single(ops.InteractionWorkflows);
        Assert.Equal((association.ID, trigger.ID), (run.WorkflowAssociationID, run.TriggerID!.Value));
        // The run's plan, with the activities of the trigger's stored workflow details, is activated
        // in the execution schedule, and the first has run.
        Assert.Equal(run.WorkflowAssociationInstanceID, Assert.Single(PlanRows()).WorkflowAssociationInstanceId);
        Assert.Equal(("First", "Completed"), Schedules().Select(s => (s.Name, s.ExecutionStatus)).First());
        // The fired-trigger metric reads 1, so the trigger fired only once.
        Assert.Equal(1, host.Metrics.GetValue(AvailableServiceMetrics.NodeManager_Triggers_Fired));
    }

    [Fact]
    public async Task Started_server_plays_a_triggers_workflow_once_when_it_is_run_now()
    {
        // The trigger is due an hour from now, so it only plays because of the run-now request.
        var (association, trigger) = SaveTrigger(DateTime.UtcNow.AddHours(1));
        // Once the service has set the trigger up, it is made due now (a user's "run now"): the
        // service fires it on its own connection.
        var host = await RunServerUntilPlanned(() => TriggerPersistence.RequestTriggerOnAssociation(AppSettingsConfig.OperationalDatabase, _clientID, association.ID));
        AssertPlayedOnce(host, association, trigger);
    }

    [Fact]
    public async Task Started_server_plays_a_triggers_workflow_once_when_it_comes_due()
    {
        // the install's plugin upload: the client's warehouse, which addclient recorded, is reached through its adapter
        ServerInstall.UploadPlugins(_tenant.Cluster.ConnectionString, TextWriter.Null);

        // The trigger is due five seconds after saving, so the running server fires it on its own
        // schedule.
        var (association, trigger) = SaveTrigger(DateTime.UtcNow.AddSeconds(5));
        AssertPlayedOnce(await RunServerUntilPlanned(), association, trigger);
    }

    private List<NortaliaExecutionPlans> PlanRows()
    {
        using var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase);
        return context.NortaliaExecutionPlans.ToList();
    }

    private op_InteractionTrigger TriggerRow()
    {
        using var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase);
        // Single() expects exactly one trigger row in the cluster database and throws if there are
        // none or several.
        return context.InteractionTriggers.Single();
    }

    private static async Task WaitFor(Func<bool> condition)
    {
        // Polls up to 60 times at 500 ms, about 30 seconds, and returns without failing on
        // timeout, leaving the next assertions to catch it.
        for (int i = 0; i < 60 && !condition(); i++)
        {
            await Task.Delay(500);
        }
    }

    [Fact]
    public void Workflow_activated_from_its_xml_runs_its_activities_in_order_then_tidies_up()
    {
        // Activated as the README shows: the association's XML typed to the server's activate command.
        var file = Path.GetTempFileName();
        // The second activity has no delay, so the whole workflow can finish within a few passes.
        var association = TwoSteps(TimeSpan.Zero);
        association.GetXML().Save(file);
        var typed = new StringWriter();
        var commands = new ServerCommands(new ServerHost(_configuration), typed);
        commands.Run($"activate {_clientID} {file} Onboarding");
        File.Delete(file);
        // The activate command prints the new run's number, which is 1 for the tenant's first run.
        Assert.StartsWith("workflow run 1:", typed.ToString());
        var service = NewExecutionService();

        // The first pass runs First, after which Second stands queued.
        Assert.Equal(1, Pass(service));
        var afterFirst = Schedules();
        Assert.Equal(new[] { "First", "Second" }, afterFirst.Select(s => s.Name));
        Assert.Equal(new[] { "Completed", "Queued" }, afterFirst.Select(s => s.ExecutionStatus));

        // The next two passes run Second and then the Workflow Tidyup final command; the fourth
        // finds nothing left.
        Assert.Equal(1, Pass(service));
        Assert.Equal(1, Pass(service));
        Assert.Equal(0, Pass(service));

        var schedules = Schedules();
        // The tidy-up row is identified by its Type rather than its Name.
        Assert.Equal(new[] { "First", "Second", "Workflow Tidyup" }, schedules.Select(s => s.Type == "Workflow Tidyup" ? s.Type : s.Name));
        Assert.All(schedules, s => Assert.Equal(("Completed", false), (s.ExecutionStatus, s.IsActive)));
        using var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase);
        Assert.Equal(("Completed", false), context.NortaliaExecutionPlans.Select(p => new ValueTuple<string, bool>(p.ExecutionStatus, p.IsActive)).Single());
        // the finished test run reads as such (its status row follows the tidy-up's), and its trigger, never saved, is not fired
        typed.GetStringBuilder().Clear();
        commands.Run($"trigger {_clientID} {association.ID} fire");
        Assert.Equal($"workflow association {association.ID}: TestCompleted (workflow run 1)", typed.ToString().Trim());
    }

    [Fact]
    public void Sample_run_paused_in_its_first_delay_is_played_again_to_completed_and_another_run_is_stopped()
    {
        var typed = new StringWriter();
        var commands = new ServerCommands(new ServerHost(_configuration), typed);
        var service = NewExecutionService();
        // Clears the writer before each command, so each call returns only that command's output.
        string Run(string line)
        {
            typed.GetStringBuilder().Clear();
            commands.Run(line);
            return typed.ToString().Trim();
        }
        // Status of the most recently added plan.
        string Plan() => PlanRows().OrderBy(p => p.DateAdded).Last().ExecutionStatus;
        var sample = Path.Combine(AppContext.BaseDirectory, "samples", "activate-workflow.xml");
        // The sample is activated without the trailing argument the other activate calls pass.
        Assert.Equal("workflow run 1: Playing", Run($"activate {_clientID} {sample}"));
        Assert.Equal(1, Pass(service));

        // paused in its first five-second delay, nothing more of it runs
        Assert.Equal("workflow run 1: Paused", Run($"workflow {_clientID} 1 pause"));
        // Waits past the five-second delay, so an unpaused run would now have a step to run.
        Thread.Sleep(6000);
        Assert.Equal(0, Pass(service));
        Assert.Equal("workflow run 1: Playing", Run($"workflow {_clientID} 1 play"));
        // Up to 30 passes, half a second apart, until the plan leaves Running.
        for (var i = 0; i < 30 && Plan() == "Running"; i++)
        {
            Pass(service);
            Thread.Sleep(500);
        }
        Assert.Equal("Completed", Plan());
        Assert.Equal(new[] { "First", "Second" }, Schedules().Where(s => s.Type != "Workflow Tidyup").Select(s => s.Name));

        // another run, of the sample under a new association ID, stopped in its first delay
        var another = Path.GetTempFileName();
        // Replacing the sample's association ID makes the file a new association, which activates
        // as run 2.
        File.WriteAllText(another, File.ReadAllText(sample).Replace("b2e1fb62-c3b1-4af4-9d1f-e2024a3ddca6", Guid.NewGuid().ToString()));
        Assert.Equal("workflow run 2: Playing", Run($"activate {_clientID} {another}"));
        File.Delete(another);
        Assert.Equal(1, Pass(service));
        // Stop answers TestStopped; afterwards no pass runs anything, and the plan and its last
        // schedule row read Terminated and inactive.
        Assert.Equal("workflow run 2: TestStopped", Run($"workflow {_clientID} 2 stop"));
        Assert.Equal(0, Pass(service));
        Assert.Equal("Terminated", Plan());
        Assert.Equal(("First", "Terminated", false), Schedules().Select(s => (s.Name, s.ExecutionStatus, s.IsActive)).Last());
        // An unknown run number is answered with a message, not an exception.
        Assert.Equal("workflow run 99: no such run", Run($"workflow {_clientID} 99 play"));
    }

    [Fact]
    public void Saved_designs_are_stored_where_the_activities_read_them_each_save_their_next_version()
    {
        var channel = new ChannelDataExtract { Name = "Extract" };
        var offer = new Offer { Name = "Spring" };
        var typed = new StringWriter();
        var commands = new ServerCommands(new ServerHost(_configuration), typed);
        // Saves a design by writing its XML to a temporary file and passing that file to the save
        // command.
        void Save(PelneRex.Shared.Serialization.ISerializor design)
        {
            var file = Path.GetTempFileName();
            design.GetXML().Save(file);
            commands.Run($"save {_clientID} {file}");
            File.Delete(file);
        }

        Save(channel);
        Save(offer);
        // Renamed and saved again, each design must come back with its latest name.
        channel.Name = "Extract files";
        offer.Name = "Spring sale";
        Save(channel);
        Save(offer);

        // No output of the save commands may contain the word error.
        Assert.DoesNotContain("error", typed.ToString());
        // the channel collection, stored afresh, is found again by its name with the channel's latest settings
        var channels = CollectionPersistence.GetObjectCollection<PelneRex.Resonance.Process.Interactions.Channels.Channels>(Connections.OperationDatabase);
        // The collection holds a single channel, so the second save did not add a second one.
        Assert.Equal("Extract files", Assert.Single(channels).Name);
        using var storage = new StorageDataContext(Connections.OperationDatabase);
        // The offer's latest serialized object carries the new name and sits in the Designs
        // folder.
        Assert.Equal(("Spring sale", "Designs"), (storage.GetSerializationObject(offer.ID, true).Name, storage.GetFolder(storage.GetLatest(offer.ID).FolderID).Name));
    }

    [Fact]
    public void Command_that_throws_fails_its_row_and_stops_its_plan()
    {
        var plan = new ExecutionPlan { ID = Guid.NewGuid() };
        var failing = new FailingCommand { Name = "Broken" };
        var next = new DelayCommandObject { Name = "Next" };
        // Next is the child of Broken in both link lists; because Broken fails, only Broken's row
        // reaches the schedule.
        failing.ChildCommandObjects.Add(next.ID);
        next.ParentCommandObjects.Add(failing.ID);
        plan.CommandObjects.Add(failing);
        plan.CommandObjects.Add(next);
        plan.InitialCommands.Add(failing.ID);
        // The final tidy-up command carries the plan's ID and instance ID.
        plan.FinalCommand = new WorkflowTidyUpCommand { PlanID = plan.ID, PlanInstanceID = plan.InstanceID };
        // Activates the plan directly, without a workflow or trigger.
        ExecutionHelper.ActivatePlan(Connections.ClientAccess, _clientID, plan, null, Guid.NewGuid(), "Broken", null);

        var service = NewExecutionService();
        Assert.Equal(1, Pass(service));
        // The second pass finds nothing, so the failure queued neither Next nor the tidy-up.
        Assert.Equal(0, Pass(service));

        var row = Assert.Single(Schedules());
        // The exception's message becomes the row's status message.
        Assert.Equal(("Failed", false, "no mail server"), (row.ExecutionStatus, row.IsActive, row.StatusMessage));
        using var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase);
        Assert.Equal(("Failed", false), context.NortaliaExecutionPlans.Select(p => new ValueTuple<string, bool>(p.ExecutionStatus, p.IsActive)).Single());
    }

    [Fact]
    public void Submitted_client_job_is_run_by_the_service_to_completed_and_its_job_command_prints_its_status_and_log()
    {
        // the README's sample: the diagnostics of workflow run 1, typed as submit, then the job's number typed as job
        var typed = new StringWriter();
        var commands = new ServerCommands(new ServerHost(_configuration), typed);
        commands.Run($"submit {_clientID} {Path.Combine(AppContext.BaseDirectory, "samples", "submit-job.xml")}");
        // After splitting on spaces and colons, the third token of the submit output is the job
        // number.
        var jobID = int.Parse(typed.ToString().Split(' ', ':')[2]);

        Assert.Equal(1, Pass(NewExecutionService()));
        typed.GetStringBuilder().Clear();
        commands.Run($"job {_clientID} {jobID}");
        // Queries the submitted job and the number after it, which no job has.
        commands.Run($"job {_clientID} {jobID + 1}");

        // the diagnostics job keeps no log; a number that no job has is answered
        Assert.Equal(new[] { $"client job {jobID} (Workflow diagnostics): Completed", "(no log)", $"no client job {jobID + 1}" },
            typed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        // The job ran as a single execution schedule row.
        Assert.Equal("Completed", Assert.Single(Schedules()).ExecutionStatus);
    }

    [Fact]
    public async Task Trigger_command_deactivates_a_waiting_trigger_and_fires_it_activated_again_so_its_workflow_plays_once()
    {
        // the install's plugin upload: the trigger service reaches the client's databases through its adapter
        ServerInstall.UploadPlugins(_tenant.Cluster.ConnectionString, TextWriter.Null);
        var sample = Path.Combine(AppContext.BaseDirectory, "samples", "trigger-workflow.xml");
        // The association ID inside the sample XML, which the trigger commands need.
        var associationID = Deserializor.Deserialize<WorkflowAssociation>(System.Xml.Linq.XElement.Load(sample)).ID;
        var host = new ServerHost(_configuration);
        var typed = new StringWriter();
        var commands = new ServerCommands(host, typed);
        // True if any trigger row in the cluster database matches the predicate.
        bool Triggers(Func<op_InteractionTrigger, bool> which)
        {
            using var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase);
            return context.InteractionTriggers.AsEnumerable().Any(which);
        }
        await host.StartAsync();
        try
        {
            // each action once the service has set the saved trigger up (its setup clears earlier requests)
            commands.Run($"activate {_clientID} {sample} trigger");
            await WaitFor(() => Triggers(t => t.IsInitialized == true));
            commands.Run($"trigger {_clientID} {associationID} deactivate");
            // a trigger whose workflow never ran is taken off when the service deactivates it; then nothing fires
            await WaitFor(() => !Triggers(_ => true));
            // Firing when no trigger row exists answers NotStarted and fires nothing.
            commands.Run($"trigger {_clientID} {associationID} fire");
            commands.Run($"activate {_clientID} {sample} trigger");
            await WaitFor(() => Triggers(t => t.IsInitialized == true));
            commands.Run($"trigger {_clientID} {associationID} fire");
            // Waits for the plan that the second fire request produces.
            await WaitFor(() => PlanRows().Count > 0);
        }
        finally
        {
            host.Stop();
        }

        // Takes the text after ": " in each output line, which is the state each command reported,
        // in command order.
        Assert.Equal(new[] { "WaitingForTrigger", "DeactivationRequested", "NotStarted", "WaitingForTrigger", "TriggerRequested" },
            typed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(": ")[1]));
        using var ops = ContextHelper.GetClientOpsContext(Connections.OperationDatabase);
        Assert.Equal(associationID, Assert.Single(ops.InteractionWorkflows).WorkflowAssociationID);
        // The fire with no trigger counted nothing, so the metric reads 1.
        Assert.Equal(1, host.Metrics.GetValue(AvailableServiceMetrics.NodeManager_Triggers_Fired));
    }

    [Fact]
    public void Client_added_by_its_command_is_ready_with_its_tasks_and_its_warehouse_reached_through_the_uploaded_adapter()
    {
        var uploaded = new StringWriter();
        ServerInstall.UploadPlugins(_tenant.Cluster.ConnectionString, uploaded);
        // The upload reports the loaded plugin assembly by its file name.
        Assert.Equal("plugin upload PelneRex.dll: loaded", uploaded.ToString().Trim());
        var name = "Beta" + Guid.NewGuid().ToString("N")[..8];
        // The tenant's operational connection string carries a PostgreSQL: prefix; slicing it off
        // leaves a plain Npgsql string, used here as the new client's warehouse.
        var warehouse = _tenant.Operational.ConnectionString["PostgreSQL:".Length..];
        var typed = new StringWriter();
        try
        {
            // addclient takes the name, the warehouse connection string and the schema, then
            // prints "client" followed by the new ID.
            new ServerCommands(new ServerHost(_configuration), typed).Run($"addclient {name} {warehouse} public");
            Assert.StartsWith("client ", typed.ToString());
            var clientID = Guid.Parse(typed.ToString().Split(' ')[1]);

            using (var cluster = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
            {
                var row = cluster.NortaliaClients.Single(c => c.ClientID == clientID);
                // The client's operational and audit databases are named after it with the
                // Interaction_ and InteractionAudit_ prefixes.
                Assert.Equal(("Ready", "Interaction_" + name, "InteractionAudit_" + name, "public"), (row.Status, row.OperationalConnection, row.AuditConnection, row.DataWarehouseSchema));
                // The client's task rows match the SQL-mode task list, compared as sorted names.
                Assert.Equal(ClientTaskHelper.GetTasks(clientID, ClientDatabaseMode.SQL).Select(t => t.TaskName).Order(), cluster.NortaliaTasks.Where(t => t.ClientID == clientID).Select(t => t.TaskName).ToList().Order());
            }
            var connections = ClientAccessHelper.GetConnectionStrings(clientID, AppSettingsConfig.OperationalDatabase);
            // the client's table catalog has its main database, of the warehouse's provider
            var main = Assert.Single(CollectionPersistence.GetObjectCollection<PelneRex.Resonance.DatabaseObjects.Databases>(connections.OperationDatabase));
            Assert.Equal((DatabaseAdapterFactory.MainDatabaseID, DatabaseProvider.PostgreSQL), (main.ID, main.DatabaseType));
            // the warehouse (here the first client's operational database) is read through the PostgreSQL adapter
            var objects = DatabaseAdapterFactory.CreateDatabaseObjects(connections);
            // Five rows are expected in the warehouse's Pulse_Seed table, counted through the
            // adapter.
            Assert.Equal(5, objects.DatabaseAccess.GetCount("SELECT COUNT(*) FROM public.\"Pulse_Seed\""));
        }
        finally
        {
            // The two databases that addclient created are dropped through the postgres
            // maintenance database, even if an assertion failed.
            using var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(warehouse) { Database = "postgres" }.ConnectionString);
            connection.Open();
            foreach (var database in new[] { "Interaction_", "InteractionAudit_" })
            {
                using var drop = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{database}{name}\" WITH (FORCE)", connection);
                drop.ExecuteNonQuery();
            }
        }
    }

    [Fact]
    public void Session_made_before_the_clients_adapter_is_there_is_made_again_with_its_database_objects()
    {
        // Seen is static and shared, so it is cleared before use.
        ProbeCommand.Seen.Clear();
        var service = NewExecutionService();
        // One plan per round, run by the same service: first before the plugin upload, then after
        // it.
        foreach (var upload in new[] { false, true })
        {
            if (upload)
            {
                ServerInstall.UploadPlugins(_tenant.Cluster.ConnectionString, TextWriter.Null);
            }
            var plan = new ExecutionPlan { ID = Guid.NewGuid() };
            var probe = new ProbeCommand { Name = "Probe" };
            plan.CommandObjects.Add(probe);
            plan.InitialCommands.Add(probe.ID);
            plan.FinalCommand = new WorkflowTidyUpCommand { PlanID = plan.ID, PlanInstanceID = plan.InstanceID };
            ExecutionHelper.ActivatePlan(Connections.ClientAccess, _clientID, plan, null, Guid.NewGuid(), "Probe", null);
            Pass(service);
        }
        // before the plugin upload the client's adapter cannot be made; after it, the same service's session has it
        Assert.Equal(new[] { false, true }, ProbeCommand.Seen);
    }

    [Fact]
    public async Task Queue_partition_idle_for_two_days_resumes_from_its_stored_checkpoint()
    {
        // The queue reader service's partition handler, with the server's settings and in-memory cache.
        var handler = new PartitionHandler(new QueueServiceCache(), AppSettingsConfig.OperationalDatabase, _configuration.GetQueueServiceConfiguration().PartitionHandler);
        var tenant = Guid.NewGuid();
        using (var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
        {
            // The key joins the tenant, events and 0 with hyphens, the same parts passed to the
            // ownership call; the checkpoint was last updated two days ago at offset 42.
            context.QueuePartitionCheckpoints.Add(new OpQueuePartitionCheckpoint { PartitionKey = $"{tenant}-events-0", OffsetPosition = "42", LastUpdated = DateTime.UtcNow.AddDays(-2) });
            context.SaveChanges();
        }
        var ownership = await handler.TryGetPartitionOwnershipAsync(tenant, "events", "0");
        // Ownership is granted and the stored offset 42 is returned despite the checkpoint's age.
        Assert.Equal((true, "42"), (ownership.HasOwnership, ownership.OffsetPoisition));
    }

    /// <summary>A plan step that notes whether its session holds the client's database objects.</summary>
    public class ProbeCommand : CommandObjectBase
    {
        /// <summary>
        /// Static, so the test can read what each execution saw; it is shared by all instances.
        /// </summary>
        public static readonly List<bool> Seen = new();

        public override string TypeName => "Probe";

        public override CommandResponse Execute(ExecutionArguments args)
        {
            // Records true only when the session has connection objects that hold database
            // objects.
            Seen.Add(args.Session.ConnectionObjects?.DatabaseObjects != null);
            return new CommandResponse { ResponseStatus = ExecutionStatus.Completed };
        }
    }

    /// <summary>A plan step whose work throws.</summary>
    public class FailingCommand : CommandObjectBase
    {
        public override string TypeName => "Failing";

        /// <summary>
        /// Throws on every execution; its message is what the test finds as the schedule row's
        /// status message.
        /// </summary>
        public override CommandResponse Execute(ExecutionArguments args) => throw new InvalidOperationException("no mail server");
    }
}
