/*
 * Runs client configuration jobs through ClientJobProcessor in its PreInstallCore stage against a
 * test tenant's PostgreSQL cluster database, and reads back each job's status, step counts,
 * messages and the cluster rows it leaves. The Job helper names each job after its type and points
 * it at the tenant's cluster database, and Parameters reaches the shared server, optionally on
 * another port. Warnings are gathered by listening for LastWarningMessage changes, since the
 * property holds only the latest. The last two tests build cluster jobs directly and call Execute
 * without the processor.
 */
using System.Diagnostics;
using System.Xml.Linq;
using Npgsql;
using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.ClientJobs.Database;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

/// <summary>067's client database jobs, each run in a stage of the client's configuration (ClientJobProcessor) on a tenant's cluster database.</summary>
[Collection("Server")]
public class ClientDatabaseJobTests
{
    [Fact]
    public void Permission_check_reads_the_servers_version_and_a_check_that_cannot_connect_stops_the_jobs_that_depend_on_it()
    {
        using var tenant = new TestTenant();
        var check = Job<CheckDatabasePermissionJob>(tenant, "<Job/>");
        // A reachable server still ends with warnings, which come from the version text.
        Assert.Equal(DeploymentJobStatus.CompletedWithWarnings, Run(Parameters(), check));
        Assert.Equal(1, check.CompletedStepCount);
        // Debian's version text ("16.4 (Debian ...)") is no plain number: reported, not refused
        Assert.StartsWith("Unable to parse the PostgreSQL version", check.LastWarningMessage);

        // Named "Check" so the offline job's Dependency element refers to it.
        var refused = Job<CheckDatabasePermissionJob>(tenant, "<Job/>");
        refused.Name = "Check";
        var offline = Job<NodeOfflineJob>(tenant, "<Job><Dependency name=\"Check\"/></Job>");
        // Port 1 has nothing listening, so the check cannot connect and the stage ends with
        // errors.
        Assert.Equal(DeploymentJobStatus.CompletedWithErrors, Run(Parameters(port: 1), refused, offline));
        Assert.Equal((0, $"Unable to open a connection to the database. Please check if the database service is running on {Server.Host}."), (refused.CompletedStepCount, refused.LastErrorMessage));
        // The dependent job takes this status, and the empty node manager table below shows it
        // changed nothing.
        Assert.Equal(DeploymentJobStatus.DependentJobHasErrors, offline.CurrentStatus);
        using var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString);
        Assert.Empty(cluster.NortaliaActiveNodeManager);
    }

    [Fact]
    public void Install_check_warns_of_each_missing_or_empty_table_procedure_and_plugin_of_the_cluster_database()
    {
        using var tenant = new TestTenant();
        // Six checks: two tables that should have rows, a missing table, an existing and a missing
        // procedure, and a plugin.
        var job = Job<DatabaseInstallCheckJob>(tenant,
            "<Job><Database name=\"Pulse\"><DatabaseCheck name=\"nortalia_Clients\" type=\"Table\" hasRows=\"True\"/><DatabaseCheck name=\"nortalia_ClusterNodes\" type=\"Table\" hasRows=\"True\"/>" +
            "<DatabaseCheck name=\"missing_table\" type=\"Table\"/><DatabaseCheck name=\"FireTrigger\" type=\"Proc\"/><DatabaseCheck name=\"missing_proc\" type=\"Proc\"/><DatabaseCheck name=\"PelneRex.dll\" type=\"Plugin\"/></Database></Job>");
        var warnings = new List<string?>();
        // Every change is recorded in order, since the property keeps only the last message.
        job.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(job.LastWarningMessage)) warnings.Add(job.LastWarningMessage); };

        Assert.Equal(DeploymentJobStatus.CompletedWithWarnings, Run(Parameters(), job));

        // One step per check, and every check runs even after earlier warnings; only four warn, as
        // nortalia_Clients has rows and FireTrigger exists.
        Assert.Equal((6, 6), (job.TotalStepCount, job.CompletedStepCount));
        Assert.Equal(new[]
        {
            "Table 'nortalia_ClusterNodes' in database 'Pulse' has not been populated with any values",
            "Table missing_table does not exist in database",
            "Stored procedure 'missing_proc' does not exist in database 'Pulse'",
            "Plugin 'PelneRex.dll' has not been uploaded into table 'op_PlugInAssemblies' in database 'Pulse'",
        }, warnings);
    }

    [Fact]
    public void Core_user_job_stores_the_configured_password_hash_on_the_core_user()
    {
        using var tenant = new TestTenant();
        // The row seeded with this fixed ID is the one read back below.
        var core = new Guid("A4DC181A-1B7A-4B5D-B99E-DB3DBD34568F");
        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            cluster.AspNetUsers.Add(new AspNetUsers { UserID = core, UserName = "core", PasswordHash = "old", IsApproved = true, CreateDate = DateTime.Now, LastActivityDate = DateTime.Now, LastLoginDate = DateTime.Now });
            cluster.SaveChanges();
        }
        var parameters = Parameters();
        // The assertion expects the hash stored exactly as given.
        parameters.CorePasswordHash = "AQAAAAEAACcQ";

        Assert.Equal(DeploymentJobStatus.CompletedSuccessfully, Run(parameters, Job<SetCoreUserJob>(tenant, "<Job/>")));

        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            Assert.Equal("AQAAAAEAACcQ", cluster.AspNetUsers.Single(u => u.UserID == core).PasswordHash);
        }
    }

    [Fact]
    public void Cluster_version_job_records_the_installers_file_version_on_the_cluster_row()
    {
        using var tenant = new TestTenant();
        var job = Job<UpdateClusterVersionJob>(tenant, "<Job/>");

        Assert.True(Run(Parameters(), job) == DeploymentJobStatus.CompletedSuccessfully, job.LastErrorMessage);

        using var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString);
        // Version.Parse and ToString normalise the file version text, e.g. "01.02" becomes "1.2",
        // before it is compared with the cluster row.
        var version = Version.Parse(FileVersionInfo.GetVersionInfo(typeof(UpdateClusterVersionJob).Assembly.Location).FileVersion!);
        Assert.Equal(version.ToString(), cluster.NortaliaCluster.Single(c => c.Cluster == "Cluster").Version);
    }

    [Fact]
    public void Node_offline_job_sets_the_upgrade_pending_flag_once_no_node_is_online_and_going_online_clears_it()
    {
        using var tenant = new TestTenant();
        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            // The only node is offline, so an offline request leaves no node online.
            cluster.NortaliaClusterNodes.Add(new NortaliaClusterNodes { ServerName = "node1", NodeManagerInstallStatus = "Offline" });
            cluster.SaveChanges();
        }
        var offline = Job<NodeOfflineJob>(tenant, "<Job><Requests isOfflineRequest=\"true\"/></Job>");

        Assert.Equal(DeploymentJobStatus.CompletedSuccessfully, Run(Parameters(), offline));
        Assert.Equal("All nodes are now off-line", offline.CurrentStatusMessage);
        // The flag is read from the LeadNode row of the active node manager table.
        Assert.True(LeadNode(tenant).IsUpgradePending);

        // A going-online request on the same tenant clears the flag set above.
        Assert.Equal(DeploymentJobStatus.CompletedSuccessfully, Run(Parameters(), Job<NodeOfflineJob>(tenant, "<Job><Requests isOfflineRequest=\"false\"/></Job>")));
        Assert.False(LeadNode(tenant).IsUpgradePending);
    }

    [Fact]
    public void Cluster_database_check_warns_of_each_database_that_exists_under_the_installations_suffix()
    {
        using var tenant = new TestTenant();
        // The text after "Pulse_", e.g. "Pulse_ab12" gives "ab12"; of the two databases checked,
        // the warning below expects only the cluster database to exist.
        var suffix = tenant.Cluster.Name["Pulse_".Length..];
        // Fully qualified to name the class in ClusterJobs.Database, a namespace this file does
        // not import.
        var job = new global::PelneRex.Resonance.ClusterShared.ClusterJobs.Database.WarnIfDatabaseExistsJob
        {
            Name = "Databases",
            ConfigurationParameters = new ConfigurationParameters
            {
                CoreDatabaseType = OpDatabaseType.PostgreSQL,
                OperationalDatabase =
                {
                    ConnectionParameters = { Server = Server.Host, Port = Server.Port, IsUsingCredentials = true, Username = Server.Username, Password = Server.Password },
                    DeploymentSettings = { DatabaseNameSuffix = suffix }
                }
            },
            RootConfigurationElement = XElement.Parse("<Job><Database name=\"Pulse\"/><Database name=\"Reporting\"/></Job>")
        };
        var warnings = new List<string>();
        job.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(job.LastWarningMessage)) warnings.Add(job.LastWarningMessage); };

        job.Execute();

        Assert.Equal("Check if all databases [2] exist: Pulse, Reporting", job.Description);
        Assert.Equal((2, 2), (job.TotalStepCount, job.CompletedStepCount));
        // A database that already exists is reported as a warning, not an error.
        Assert.Equal(new[] { $"Database '{tenant.Cluster.Name}' already exists. This database will be dropped during the installation" }, warnings);
        Assert.False(job.HasErrors);
    }

    [Fact]
    public void Cluster_install_check_connects_to_each_named_database_and_warns_of_its_missing_objects()
    {
        using var tenant = new TestTenant();
        // Fully qualified because the unqualified DatabaseInstallCheckJob in this file is the one
        // from the imported ClientJobs.Database.
        var job = new global::PelneRex.Resonance.ClusterShared.ClusterJobs.Database.DatabaseInstallCheckJob
        {
            Name = "Objects",
            ConfigurationParameters = new ConfigurationParameters
            {
                CoreDatabaseType = OpDatabaseType.PostgreSQL,
                OperationalDatabase = { ConnectionParameters = { Server = Server.Host, Port = Server.Port, IsUsingCredentials = true, Username = Server.Username, Password = Server.Password } }
            },
            RootConfigurationElement = XElement.Parse($"<Job><Database name=\"{tenant.Cluster.Name}\"><DatabaseCheck name=\"nortalia_Clients\" type=\"Table\" hasRows=\"True\"/>" +
                $"<DatabaseCheck name=\"FireTrigger\" type=\"Proc\"/><DatabaseCheck name=\"PelneRex.dll\" type=\"Plugin\"/></Database><Database name=\"{tenant.Operational.Name}\"><DatabaseCheck name=\"nortalia_Clients\" type=\"Table\"/></Database></Job>")
        };
        var warnings = new List<string>();
        job.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(job.LastWarningMessage)) warnings.Add(job.LastWarningMessage); };

        job.Execute();

        // Tables and procedures are counted together and plugins apart: three object checks and
        // one plugin make four steps.
        Assert.Equal("Check if 3 database object(s) and 1 plugin(s) exist", job.Description);
        Assert.Equal((4, 4), (job.TotalStepCount, job.CompletedStepCount));
        // Databases are named in full here; the cluster database has rows in nortalia_Clients and
        // has FireTrigger, so the only warnings are its missing plugin and the operational
        // database lacking nortalia_Clients.
        Assert.Equal(new[]
        {
            $"Plugin 'PelneRex.dll' has not been uploaded into table 'op_PlugInAssemblies' in database '{tenant.Cluster.Name}'",
            $"Table 'nortalia_Clients' does not exist in database '{tenant.Operational.Name}'",
        }, warnings);
        Assert.False(job.HasErrors, job.LastErrorMessage);
    }

    /// <summary>
    /// Opens its own context so it sees what the jobs committed; Single throws unless exactly one
    /// LeadNode row exists.
    /// </summary>
    private static NortaliaActiveNodeManager LeadNode(TestTenant tenant)
    {
        using var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString);
        return cluster.NortaliaActiveNodeManager.Single(n => n.ServiceController == "LeadNode");
    }

    /// <summary>
    /// PELNEREX_TEST_POSTGRES overrides the local server the tests use by default.
    /// </summary>
    private static readonly NpgsqlConnectionStringBuilder Server =
        new(Environment.GetEnvironmentVariable("PELNEREX_TEST_POSTGRES") ?? "Host=127.0.0.1;Port=5432;Username=pelnerex;Password=pelnerex");

    /// <summary>
    /// A port override leaves every other setting as it is, so only the connection target changes.
    /// </summary>
    private static ClientConfigurationParameters Parameters(int? port = null) => new()
    {
        CoreDatabaseType = OpDatabaseType.PostgreSQL,
        OperationalDatabase =
        {
            ConnectionParameters = { Server = Server.Host, Port = port ?? Server.Port, IsUsingCredentials = true, Username = Server.Username, Password = Server.Password }
        }
    };

    /// <summary>
    /// Each job is named after its type unless renamed, and PulseDatabaseNameOverride sends it to
    /// the tenant's cluster database.
    /// </summary>
    private static T Job<T>(TestTenant tenant, string xml) where T : ClientConfigurationJob, new() =>
        new() { Name = typeof(T).Name, PulseDatabaseNameOverride = tenant.Cluster.Name, RootConfigurationElement = XElement.Parse(xml) };

    private static DeploymentJobStatus Run(ClientConfigurationParameters parameters, params IClientConfigurationJob[] jobs)
    {
        // The processor returns one status for the whole stage, e.g. CompletedWithErrors when one
        // of its jobs fails.
        return new ClientJobProcessor(ClientJobProcessorTypes.PreInstallCore, parameters, jobs).Run();
    }
}
