using Npgsql;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Server;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.TaskManager;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

/// <summary>
/// The audience snapshot requests task, registered as a client's task row by addclient and run by the server's task
/// manager on the client's warehouse.
/// </summary>
[Collection("Server")]
public class DataflowSnapshotTaskTests
{
    private sealed class NoCommands : IWorkflowCommandInvoker
    {
        public object Invoke(IWorkflowCommand command) => throw new NotSupportedException();
    }

    [Fact]
    public void Task_run_by_the_task_manager_reads_and_clears_the_snapshot_requests_in_the_clients_warehouse()
    {
        using var tenant = new TestTenant();
        // the install's plugin upload: the client's warehouse is reached through its adapter
        ServerInstall.UploadPlugins(tenant.Cluster.ConnectionString, TextWriter.Null);
        // a request that an outside system left in the warehouse's request table
        using (var connection = new NpgsqlConnection(tenant.Operational.ConnectionString["PostgreSQL:".Length..]))
        {
            connection.Open();
            using var create = new NpgsqlCommand("CREATE TABLE public.\"NORTALIA_DataflowSnapshotRequests\" (\"KeyName\" varchar(100) NOT NULL, \"UpdateDate\" timestamp); " +
                                                 "INSERT INTO public.\"NORTALIA_DataflowSnapshotRequests\" VALUES ('Spring', @date)", connection);
            // a time with microseconds, as now() stamps it
            create.Parameters.AddWithValue("date", new DateTime(2026, 2, 1, 9, 0, 0).AddTicks(1234560));
            create.ExecuteNonQuery();
        }
        // the client's task rows as addclient registers them; only this one is enabled
        using var registered = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString);
        var rows = registered.NortaliaTasks.Where(t => t.ClientID == tenant.ClientID).ToList();
        var row = rows.Single(t => t.TaskClassName == typeof(TaskDataflowSnapshot).FullName);
        rows.ForEach(t => t.IsEnabled = t == row);
        registered.SaveChanges();

        var runs = new TaskManagerService(tenant.Cluster.ConnectionString, new NoCommands()).RunDueTasks();
        System.Threading.Tasks.Task.WaitAll(runs.ToArray());

        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            var ran = cluster.NortaliaTasks.Single(t => t.TaskID == row.TaskID);
            Assert.True(ran.LastExecutionStatus == "Successful", ran.LastErrorMessage);
            // the request's time is kept as the last one handled
            Assert.Contains("lastUpdate=\"2026-02-01T09:00:00", ran.TaskDetails);
        }
        using var warehouse = new NpgsqlConnection(tenant.Operational.ConnectionString["PostgreSQL:".Length..]);
        warehouse.Open();
        using var count = new NpgsqlCommand("SELECT count(*) FROM public.\"NORTALIA_DataflowSnapshotRequests\"", warehouse);
        Assert.Equal(0L, count.ExecuteScalar());
    }
}
