/*
 * Checks end to end that the database list cache task, found as the client's task row and run by
 * the task manager, rebuilds the client's value list caches from the customer table. The test
 * saves a cached database list, a database list with its cache disabled and a basic list, adds a
 * leftover cache row for a list that no longer exists, and enables only the cache task's row. It
 * then runs the due tasks and waits for them. Finally it reads the task's status from the cluster
 * database and the cache rows from the operations database.
 */
using System.Xml.Linq;
using Microsoft.Extensions.Configuration;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

/// <summary>
/// The database value list cache task, registered as a client's task row and run by the server's task manager, on a
/// customer table on PostgreSQL.
/// </summary>
[Collection("Server")]
public class DatabaseListCacheTaskTests
{
    /// <summary>
    /// Invoker handed to the task manager that throws NotSupportedException on every command.
    /// </summary>
    private sealed class NoCommands : IWorkflowCommandInvoker
    {
        public object Invoke(IWorkflowCommand command) => throw new NotSupportedException();
    }

    [Fact]
    public void Task_run_by_the_task_manager_caches_the_values_of_the_database_lists_that_keep_a_cache()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var tenant = db.Tenant;
        AppSettingsConfig.Initialize(new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ConnectionStrings:OperationalDatabase"] = tenant.Cluster.ConnectionString,
        }).Build());
        var ops = tenant.Connections.OperationDatabase;
        var cities = new ListDatabase { Name = "Cities", TableSchema = db.Schema, TableName = "Customers", ValueColumn = "City" };
        // Same table as the cached list but with DisableValueCache set, so it must end up with no
        // cache row.
        var surnames = new ListDatabase { Name = "Surnames", TableSchema = db.Schema, TableName = "Customers", ValueColumn = "Surname", DisableValueCache = true };
        var local = new ListBasic { Name = "Regions", Items = new List<ListItem> { new() { Value = "M", Name = "Munster" } } };
        CollectionPersistence.UpdateObjects(ops, new ManagedLists { cities, surnames, local });
        // ID of no saved list; the cache row written under it is expected to be gone after the
        // run.
        var stale = Guid.NewGuid();
        using (var context = ContextHelper.GetClientOpsContext(ops))
        {
            context.ValueListCaches.Add(new ValueListCache { ListID = stale, ListName = "Gone", ResultsDate = DateTime.Now, Results = "<Items />" });
            context.SaveChanges();
        }
        // the client's task rows as the installer registers them; the value list cache is run now
        using var registered = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString);
        var rows = registered.NortaliaTasks.Where(t => t.ClientID == tenant.ClientID).ToList();
        var row = rows.Single(t => t.TaskClassName == typeof(DatabaseListCacheTask).FullName);
        // Enables the cache task's row and disables every other task of this client, so
        // RunDueTasks picks up only this task; the rows come from one context, so the reference
        // comparison is reliable.
        rows.ForEach(t => t.IsEnabled = t == row);
        registered.SaveChanges();

        var runs = new TaskManagerService(tenant.Cluster.ConnectionString, new NoCommands()).RunDueTasks();
        // RunDueTasks returns the started tasks; waiting on all of them keeps the assertions below
        // from racing the run.
        System.Threading.Tasks.Task.WaitAll(runs.ToArray());

        using (var cluster = ContextHelper.GetPulseContext(tenant.Cluster.ConnectionString))
        {
            var ran = cluster.NortaliaTasks.Single(t => t.TaskID == row.TaskID);
            // The task's last error message is the failure text, so a failed run reports why it
            // failed.
            Assert.True(ran.LastExecutionStatus == "Successful", ran.LastErrorMessage);
        }
        using var after = ContextHelper.GetClientOpsContext(ops);
        // the cached database list is filled from the table; the one that keeps no cache and the old list's rows are gone
        var cache = Assert.Single(after.ValueListCaches.ToList());
        Assert.Equal((cities.ID, "Cities", null), (cache.ListID, cache.ListName, cache.ErrorMessage));
        // Results is an XML element whose children each deserialize to a ListItem; the expected
        // values are in alphabetical order, so the cache's order is checked too.
        var values = XElement.Parse(cache.Results).Elements().Select(e => ((ListItem)Deserializor.Deserialize(e)).Value);
        Assert.Equal(new[] { "Cork", "Dublin", "Galway" }, values);
    }
}
