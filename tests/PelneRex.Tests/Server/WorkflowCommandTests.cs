/*
 * Integration tests that give each test its own PostgreSQL warehouse database, loaded with the
 * sample customer scripts and set as the tenant's database adapter. They then save the sample
 * designs through the server's text commands and drive a fresh ExecutionService until its queue
 * drains. The checks cover schedule rows, the plan's status, the extract file and the offer
 * history table. The order of steps matters: the designs are saved first, and the validation job
 * has to run before the activated workflow can finish, as the second test shows by reversing the
 * two. Dispose drops the warehouse and removes the extract folder.
 */
using Microsoft.Extensions.Configuration;
using Npgsql;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Server;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Server;

/// <summary>
/// The shipped sample interaction's workflow (samples/spring-interaction.xml) activated by the server's command for a
/// client whose PostgreSQL warehouse holds the sample's Customers, after the client's designs and the interaction are
/// saved as the README saves them.
/// </summary>
[Collection("Server")]
public sealed class WorkflowCommandTests : IDisposable
{
    /// <summary>
    /// The string names no database; Warehouse and the maintenance calls each append their own
    /// Database= part. The environment variable lets the tests use another server.
    /// </summary>
    private static readonly string Server = Environment.GetEnvironmentVariable("PELNEREX_TEST_POSTGRES") ?? "Host=127.0.0.1;Port=5432;Username=pelnerex;Password=pelnerex";
    private static readonly string Samples = Path.Combine(AppContext.BaseDirectory, "samples");
    private readonly TestTenant _tenant = new();
    private readonly IConfiguration _configuration;
    /// <summary>
    /// Twelve hex characters from a new GUID keep concurrent or leftover runs apart. The name goes
    /// unquoted into CREATE and DROP DATABASE, and the "N" format yields only lowercase hex, so the
    /// name stays a plain identifier.
    /// </summary>
    private readonly string _warehouse = "pelnerex_warehouse_" + Guid.NewGuid().ToString("N")[..12];
    /// <summary>
    /// The shipped extract channel's folder is rewritten to point here, so each test reads only the
    /// files its own run wrote.
    /// </summary>
    private readonly string _extracts = Directory.CreateTempSubdirectory().FullName;

    public WorkflowCommandTests()
    {
        _configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = _tenant.Cluster.ConnectionString,
            ["QueueService:QueueListener:IsEnabled"] = "false",
        }).Build();
        // AppSettingsConfig is static and shared. The "Server" collection stops xUnit from running
        // these tests in parallel with others that reinitialize it.
        AppSettingsConfig.Initialize(_configuration);
        // CREATE DATABASE is issued through the maintenance database, because the new database
        // does not exist yet.
        Run(Server + ";Database=postgres", "CREATE DATABASE " + _warehouse);
        // Both scripts are joined into one command text, so the customers script runs before the
        // email script.
        Run(Warehouse, File.ReadAllText(Path.Combine(Samples, "customers.sql")) + File.ReadAllText(Path.Combine(Samples, "customers-email.sql")));
        _tenant.SetDatabaseAdapter(DatabaseProvider.PostgreSQL, Warehouse);
    }

    private string Warehouse => Server + ";Database=" + _warehouse;

    public void Dispose()
    {
        // Idle pooled connections to the warehouse are closed first. WITH (FORCE) then ends any
        // sessions still attached, so the drop does not fail because the database is in use.
        NpgsqlConnection.ClearAllPools();
        Run(Server + ";Database=postgres", "DROP DATABASE IF EXISTS " + _warehouse + " WITH (FORCE)");
        // The tenant is disposed only after the warehouse it points at has been dropped.
        _tenant.Dispose();
        Directory.Delete(_extracts, true);
    }

    private static void Run(string connectionString, string sql)
    {
        using var connection = new NpgsqlConnection(connectionString);
        connection.Open();
        using var command = new NpgsqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }

    /// <summary>Passes of the execution service until it starts nothing more.</summary>
    private static void RunQueued(ExecutionService service)
    {
        // Each pass returns the tasks it started, and the loop waits up to two minutes for them
        // before the next pass. Work queued by finished commands is therefore picked up, and the
        // loop ends on the first pass that starts nothing.
        for (var started = service.RunQueuedCommands(); started.Count > 0; started = service.RunQueuedCommands())
        {
            Task.WaitAll(started.ToArray(), TimeSpan.FromMinutes(2));
        }
    }

    /// <summary>The README's six saves, the extract channel's folder set to this test's own.</summary>
    private ServerCommands SaveSamples(StringWriter typed)
    {
        // A temporary copy is used so the shipped sample file stays unchanged; only the folder
        // path is replaced.
        var extractChannel = Path.GetTempFileName();
        File.WriteAllText(extractChannel, File.ReadAllText(Path.Combine(Samples, "extract-channel.xml")).Replace("/tmp/pelnerex-extracts", _extracts));
        var commands = new ServerCommands(new ServerHost(_configuration), typed);
        // The designs are saved in this fixed order, with the interaction last.
        foreach (var design in new[] { Path.Combine(Samples, "customers-definition.xml"), extractChannel, Path.Combine(Samples, "mail-channel.xml"), Path.Combine(Samples, "cork-audience.xml"), Path.Combine(Samples, "spring-offer.xml"), Path.Combine(Samples, "spring-interaction.xml") })
        {
            commands.Run($"save {_tenant.ClientID} {design}");
        }
        // The copy is no longer needed once its save command has run.
        File.Delete(extractChannel);
        return commands;
    }

    private static ExecutionService NewExecutionService() =>
        new(AppSettingsConfig.OperationalDatabase, new WorkflowCommandInvoker(), new ServiceMetrics(), new InteractionExecutionSessionFactory());

    [Fact]
    public void Sample_workflow_selects_the_cork_customers_and_its_extract_channel_delivers_their_template_columns()
    {
        var typed = new StringWriter();
        var commands = SaveSamples(typed);
        var service = NewExecutionService();
        // The validation job is submitted and run before activation, so the workflow's steps find
        // what they wait for.
        commands.Run($"submit {_tenant.ClientID} {Path.Combine(Samples, "validate-definitions-job.xml")}");
        RunQueued(service);

        commands.Run($"activate {_tenant.ClientID} {Path.Combine(Samples, "spring-interaction.xml")}");
        RunQueued(service);

        // Command replies go to typed, so any failing command shows up as "error" text here.
        Assert.DoesNotContain("error", typed.ToString());
        using (var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
        {
            // The validation job's "Client Job" row is left out. Ordering by DateAdded gives the
            // workflow's steps in the order they were scheduled.
            Assert.Equal(new[] { "Audience", "Fulfillment", "Workflow Tidyup" }, context.NortaliaExecutionSchedule.Where(s => s.Type != "Client Job").OrderBy(s => s.DateAdded).Select(s => s.Type));
            Assert.All(context.NortaliaExecutionSchedule.ToList(), s => Assert.Equal("Completed", s.ExecutionStatus));
            Assert.Equal("Completed", context.NortaliaExecutionPlans.Single().ExecutionStatus);
        }
        // the offer's extract template columns of the 10 Cork customers, in the channel's folder (a test run: execution 0)
        var lines = File.ReadAllLines(Path.Combine(_extracts, "NORTALIA_Export_0.txt"));
        // The BOM is trimmed in case the writer put one at the start of the file.
        Assert.Equal("\"Name\",\"CustomerID\"", lines[0].Trim('\uFEFF'));
        // The second column is the customer ID; once sorted, the IDs must be exactly 1 to 10.
        Assert.Equal(Enumerable.Range(1, 10), lines.Skip(1).Select(l => int.Parse(l.Split(',')[1])).OrderBy(id => id));
        Assert.Contains("\"Murphy\",1", lines);
        // and their offer history, in the test run's table
        using var warehouse = new NpgsqlConnection(Warehouse);
        warehouse.Open();
        // The _SandBox table holds the test run's history. Counting distinct selected customers
        // for the Extract channel must give the same 10.
        using var history = new NpgsqlCommand("SELECT count(DISTINCT \"CustomerID\") FROM \"OfferHistory_SandBox\" WHERE \"ChannelName\" = 'Extract' AND \"Selected\"", warehouse);
        Assert.Equal(10L, history.ExecuteScalar());
        // the tidy-up read the run's process instances back: the audience's and the offer activity's, with its channels' exports
        Assert.Equal(2, WorkflowHelper.LoadAllProcessInstances(_tenant.Connections.OperationDatabase, 1).Count);
    }

    [Fact]
    public void Sample_run_activated_before_the_validation_job_is_played_on_by_the_workflow_command_after_it()
    {
        var typed = new StringWriter();
        var commands = SaveSamples(typed);
        var service = NewExecutionService();
        commands.Run($"activate {_tenant.ClientID} {Path.Combine(Samples, "spring-interaction.xml")}");
        RunQueued(service);
        // the audience's table of offer history metadata is not there yet: its step waits, and the run with it
        using (var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
        {
            // Single shows that only the audience step was scheduled and that it is suspended; the
            // later steps were never queued.
            Assert.Equal(("Audience", "Suspended"), context.NortaliaExecutionSchedule.Select(s => new ValueTuple<string, string>(s.Type, s.ExecutionStatus)).Single());
        }
        commands.Run($"submit {_tenant.ClientID} {Path.Combine(Samples, "validate-definitions-job.xml")}");
        RunQueued(service);
        // Earlier replies are cleared, so the assertion below sees only the play command's reply.
        typed.GetStringBuilder().Clear();

        // The 1 is the workflow run number, which the reply echoes as "workflow run 1".
        commands.Run($"workflow {_tenant.ClientID} 1 play");
        RunQueued(service);

        Assert.Equal("workflow run 1: Playing", typed.ToString().Trim());
        using (var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase))
        {
            Assert.Equal("Completed", context.NortaliaExecutionPlans.Single().ExecutionStatus);
        }
        // Eleven lines are one header and the 10 customers.
        Assert.Equal(11, File.ReadAllLines(Path.Combine(_extracts, "NORTALIA_Export_0.txt")).Length);
    }

    [Fact]
    public void Live_activation_of_the_saved_interaction_is_refused_by_the_licence_check()
    {
        var typed = new StringWriter();
        // Only the interaction is saved here; the live check refuses activation before anything is
        // planned.
        var commands = new ServerCommands(new ServerHost(_configuration), typed);
        var interaction = Path.Combine(Samples, "spring-interaction.xml");
        commands.Run($"save {_tenant.ClientID} {interaction}");
        typed.GetStringBuilder().Clear();

        // past the interaction's stored file (the template and approval checks), the licence refuses the production run
        commands.Run($"activate {_tenant.ClientID} {interaction} live");

        // The reply must be exactly the licence error, and no execution plan may have been
        // written.
        Assert.Equal("error: The current license does not permit production interactions", typed.ToString().Trim());
        using var context = ContextHelper.GetPulseContext(AppSettingsConfig.OperationalDatabase);
        Assert.Empty(context.NortaliaExecutionPlans);
    }
}
