using Microsoft.EntityFrameworkCore;
using Npgsql;
using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.DataModels;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class CreateDatabaseJobTests
{
    [Fact]
    public void Install_creates_each_system_database_with_the_tables_its_contexts_map_and_the_functions_the_code_calls()
    {
        var databases = new (string Name, Func<string, DbContext>[] Contexts, string[] Functions)[]
        {
            ("Pulse", new Func<string, DbContext>[] { cs => ContextHelper.GetPulseContext(cs) }, new[] { "FireTrigger", "op_Triggers_Housekeeping" }),
            ("Pulse_Logging", new Func<string, DbContext>[] { ContextHelper.GetLoggingContext }, Array.Empty<string>()),
            ("Interaction", new Func<string, DbContext>[] { cs => ContextHelper.GetClientOpsContext(cs), ContextHelper.GetClientReportingContext },
                new[] { "op_HousekeepCompletedRecurringWorkflows", "op_InteractionWorkflows_UpdateLastEventTimestamp" }),
            ("InteractionAudit", new Func<string, DbContext>[] { cs => ContextHelper.GetClientAuditContext(cs) }, Array.Empty<string>()),
        };
        var installAid = OpDatabaseType.PostgreSQL.GetOpInstallerHelper();
        foreach (var database in databases)
        {
            using var created = new TestDatabase(database.Name);
            Assert.False(created.Job.HasWarnings || created.Job.HasErrors, created.Job.LastWarningMessage ?? created.Job.LastErrorMessage);

            using var connection = installAid.GetConnection(created.ConnectionString);
            connection.Open();
            foreach (var context in database.Contexts.Select(c => c(created.ConnectionString)))
            {
                using (context)
                {
                    var tables = context.Model.GetEntityTypes().Select(e => e.GetTableName()).Where(t => t != null).Distinct();
                    Assert.All(tables, table => Assert.True(installAid.TableExists(connection, table, "public"), $"{database.Name} lacks {table}"));
                }
            }
            Assert.All(database.Functions, function => Assert.True(installAid.ProcedureExists(connection, "public", function), $"{database.Name} lacks {function}"));
        }
    }
}
