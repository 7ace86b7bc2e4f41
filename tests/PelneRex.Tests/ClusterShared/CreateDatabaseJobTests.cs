using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Npgsql;
using System.Text.RegularExpressions;
using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Shared.DataModels;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class CreateDatabaseJobTests
{
    [Fact]
    public void Install_creates_each_system_database_with_the_tables_and_columns_its_contexts_map_and_the_functions_the_code_calls()
    {
        var databases = new (string Name, Func<string, DbContext>[] Contexts, string[] Functions)[]
        {
            ("Pulse", new Func<string, DbContext>[] { cs => ContextHelper.GetPulseContext(cs), ContextHelper.GetSpecializedPulseContext }, new[] { "FireTrigger", "op_Triggers_Housekeeping" }),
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
            // Each mapped column with the type the model gives it, spelled as format_type spells it; a column
            // that two contexts map differently takes either's type.
            var mapped = new List<(string Column, string Type)>();
            foreach (var context in database.Contexts.Select(c => c(created.ConnectionString)))
            {
                using (context)
                {
                    mapped.AddRange(context.Model.GetEntityTypes().Where(e => e.GetTableName() != null).SelectMany(e => e.GetProperties().Select(p =>
                    {
                        var table = StoreObjectIdentifier.Table(e.GetTableName()!, e.GetSchema());
                        return ($"{table.Name}.{p.GetColumnName(table)}", Canonical(p.GetColumnType(table)));
                    })));
                }
            }
            var columns = new Dictionary<string, string>();
            using (var command = new NpgsqlCommand("SELECT c.relname || '.' || a.attname, format_type(a.atttypid, a.atttypmod) FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v') AND a.attnum > 0 AND NOT a.attisdropped", (NpgsqlConnection)connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    columns[reader.GetString(0)] = reader.GetString(1);
                }
            }
            var wrong = mapped.GroupBy(m => m.Column).Where(g => !columns.TryGetValue(g.Key, out var type) || !g.Any(m => m.Type == type))
                .Select(g => $"{g.Key} {string.Join(" or ", g.Select(m => m.Type).Distinct())}").ToList();
            Assert.True(wrong.Count == 0, $"{database.Name} lacks or types otherwise: " + string.Join("; ", wrong));
            Assert.All(database.Functions, function => Assert.True(installAid.ProcedureExists(connection, "public", function), $"{database.Name} lacks {function}"));
        }
    }

    /// <summary>A PostgreSQL type as format_type writes it (the model's types may use the short names).</summary>
    private static string Canonical(string type) => Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(type.ToLowerInvariant().Replace(", ", ","),
        "^timestamp$", "timestamp without time zone"), "^varchar", "character varying"), @"^char\(", "character("), "^decimal", "numeric");
}
