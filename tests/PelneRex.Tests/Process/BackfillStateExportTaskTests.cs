/*
 * Runs the backfill state export task through the cluster's task manager, as the server would, and
 * checks the file it writes. The test saves an audience definition that requires backfill export
 * and creates that audience's state table in the warehouse with one row. It then enables only this
 * task among the client's registered task rows and runs every due task. Finally it asserts that
 * the task row records success and that exactly one new CSV, named after the state table, holds a
 * header and that row. The static settings must point at the cluster database before the task
 * manager starts.
 */
using Microsoft.Extensions.Configuration;
using Npgsql;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TaskManager;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

/// <summary>
/// The backfill state export task, registered as a client's task row and run by the server's task manager: the state
/// table of an audience definition that asks for backfill files is written out as one.
/// </summary>
[Collection("Server")]
public class BackfillStateExportTaskTests
{
    /// <summary>
    /// The task manager needs a command invoker. This one throws on any call, so the test fails if
    /// the task tries to issue a workflow command.
    /// </summary>
    private sealed class NoCommands : IWorkflowCommandInvoker
    {
        public object Invoke(IWorkflowCommand command) => throw new NotSupportedException();
    }

    [Fact]
    public void Task_run_by_the_task_manager_writes_the_state_table_of_each_backfill_audience_to_a_file()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var tenant = db.Tenant;
        AppSettingsConfig.Initialize(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = tenant.Cluster.ConnectionString,
        }).Build());
        // IsBackfillExportRequired marks this audience for export, and the audience is saved in
        // the operational database's collection where the task can find it.
        var audience = new DataflowTemplateDefinition("Customers")
        {
            ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID),
            OfferTableName = "Offers",
            IsBackfillExportRequired = true,
            BackfillExportTemplate = new ExportTemplate()
        };
        CollectionPersistence.UpdateObjects(tenant.Connections.OperationDatabase, new DataflowTemplateDefinitions { audience });
        // the audience's state table, as its offer history tables are made, with one state recorded
        var generator = db.Objects.QueryGenerator;
        // The state table's schema, name and columns come from the same helper the task uses, so
        // the table built here matches the one it reads.
        var states = CampaignOutputHelper.GetStateTable(audience, generator.WriteSchema, generator);
        using (var connection = new NpgsqlConnection(db.ConnectionString))
        {
            connection.Open();
            // Each column is declared with its database data type, and names are quoted so their
            // mixed case is kept.
            var columns = string.Join(", ", states.Columns.Select(c => $"\"{c.ColumnName}\" {c.DatabaseDataType}"));
            using (var create = new NpgsqlCommand($"CREATE TABLE \"{states.Schema}\".\"{states.TableName}\" ({columns})", connection))
            {
                create.ExecuteNonQuery();
            }
            using var insert = new NpgsqlCommand($"INSERT INTO \"{states.Schema}\".\"{states.TableName}\" VALUES ({string.Join(", ", states.Columns.Select((_, i) => "@p" + i))})", connection);
            foreach (var (column, i) in states.Columns.Select((c, i) => (c, i)))
            {
                // Values are chosen by column. FulfillmentState gets a marker that the output is
                // later searched for, date columns get a fixed date, string columns an empty
                // string, and every other column 1.
                insert.Parameters.AddWithValue("p" + i, column.ColumnName == "FulfillmentState" ? "Delivered"
                    : column.DataType is ColumnDataType.Date or ColumnDataType.DateTime ? new DateTime(2026, 2, 1) : column.DataType == ColumnDataType.String ? "" : 1);
            }
            insert.ExecuteNonQuery();
        }
        // the client's task rows as addclient registers them; only this one is enabled
        using var registered = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString);
        var rows = registered.NortaliaTasks.Where(t => t.ClientID == tenant.ClientID).ToList();
        var row = rows.Single(t => t.TaskClassName == typeof(TaskProcessorBackfillStateExport).FullName);
        // Disables every other task of this client, so RunDueTasks runs only the export task.
        rows.ForEach(t => t.IsEnabled = t == row);
        registered.SaveChanges();
        // no output directory is set, so the file (and its summary) is written under the working directory
        var earlier = Directory.GetFiles(Environment.CurrentDirectory, states.TableName + "_*.csv", SearchOption.AllDirectories);

        var runs = new TaskManagerService(tenant.Cluster.ConnectionString, new NoCommands()).RunDueTasks();
        // RunDueTasks returns the started tasks. Waiting for all of them ensures the status and
        // file checks see finished work.
        System.Threading.Tasks.Task.WaitAll(runs.ToArray());

        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            var ran = cluster.NortaliaTasks.Single(t => t.TaskID == row.TaskID);
            Assert.True(ran.LastExecutionStatus == "Successful", ran.LastErrorMessage);
        }
        var file = Assert.Single(Directory.GetFiles(Environment.CurrentDirectory, states.TableName + "_*.csv", SearchOption.AllDirectories).Except(earlier));
        var lines = File.ReadAllLines(file);
        // The new file's directory is removed before the assertions, so a failing assertion does
        // not leave output behind.
        Directory.Delete(Path.GetDirectoryName(file)!, true);
        // One header line plus the single inserted state row.
        Assert.Equal(2, lines.Length);
        Assert.Contains("FulfillmentState", lines[0]);
        Assert.Contains("Delivered", lines[1]);
    }
}
