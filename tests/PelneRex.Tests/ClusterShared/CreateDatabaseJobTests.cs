/*
 * Creates each system database with CreateDatabaseJob through TestDatabase and compares what
 * PostgreSQL holds with the Entity Framework models that read it: every mapped column must exist
 * in the public schema with the mapped type, and the listed functions must exist. A second test
 * writes a temporary source tree holding an upgrade file and JSON seed rows whose text contains
 * apostrophes, runs the upgrade scripts on a created Interaction database and reads the rows back.
 * Model column types are brought to format_type spelling by Canonical before the comparison.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Npgsql;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database;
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
        // Each database with the contexts whose models map its tables and the functions its
        // installation must create.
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
            // TestDatabase runs the create job, whose warnings and errors are checked first.
            using var created = new TestDatabase(database.Name);
            Assert.False(created.Job.HasWarnings || created.Job.HasErrors, created.Job.LastWarningMessage ?? created.Job.LastErrorMessage);

            using var connection = installAid.GetConnection(created.ConnectionString);
            connection.Open();
            // Each mapped column with the type the model gives it, spelled as format_type spells it; a column
            // that two contexts map differently takes either's type.
            var mapped = new List<(string Column, string Type)>();
            // Each context is built on the created database's connection string and disposed once
            // its model is read.
            foreach (var context in database.Contexts.Select(c => c(created.ConnectionString)))
            {
                using (context)
                {
                    // Entity types without a table are skipped.
                    mapped.AddRange(context.Model.GetEntityTypes().Where(e => e.GetTableName() != null).SelectMany(e => e.GetProperties().Select(p =>
                    {
                        // The column name is taken for this table, since a property can map to a
                        // different column name in another table.
                        var table = StoreObjectIdentifier.Table(e.GetTableName()!, e.GetSchema());
                        return ($"{table.Name}.{p.GetColumnName(table)}", Canonical(p.GetColumnType(table)));
                    })));
                }
            }
            var columns = new Dictionary<string, string>();
            // User columns (attnum > 0) that are not dropped, of tables and views in the public
            // schema, keyed as "table.column" like the mapped list.
            using (var command = new NpgsqlCommand("SELECT c.relname || '.' || a.attname, format_type(a.atttypid, a.atttypmod) FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v') AND a.attnum > 0 AND NOT a.attisdropped", (NpgsqlConnection)connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    columns[reader.GetString(0)] = reader.GetString(1);
                }
            }
            // A column is wrong when missing or when none of the types its contexts give matches,
            // e.g. "character varying(50)" from one context and "text" from another passes if the
            // database has either; the message lists each type once.
            var wrong = mapped.GroupBy(m => m.Column).Where(g => !columns.TryGetValue(g.Key, out var type) || !g.Any(m => m.Type == type))
                .Select(g => $"{g.Key} {string.Join(" or ", g.Select(m => m.Type).Distinct())}").ToList();
            Assert.True(wrong.Count == 0, $"{database.Name} lacks or types otherwise: " + string.Join("; ", wrong));
            Assert.All(database.Functions, function => Assert.True(installAid.ProcedureExists(connection, "public", function), $"{database.Name} lacks {function}"));
        }
    }

    [Fact]
    public void Upgrade_seeds_and_refreshes_configuration_rows_whose_seed_text_holds_an_apostrophe()
    {
        using var created = new TestDatabase("Interaction");
        // A temporary source root laid out as the folders the upgrade reads its JSON documents
        // from.
        var root = Directory.CreateTempSubdirectory().FullName;
        var documents = Path.Combine(root, "JSON Documents", "Interaction Database");
        Directory.CreateDirectory(Path.Combine(documents, "Upgrades"));
        Directory.CreateDirectory(Path.Combine(documents, "Inserts"));
        // The upgrade inserts ReportTitle and updates EnableNonNestedStyleWaterfallReport, taking
        // both rows from the seed file written next.
        File.WriteAllText(Path.Combine(documents, "Upgrades", "Upgrade_99_0.json"),
            """{ "Configuration": { "Inserts": [ "ReportTitle" ], "Updates": [ "EnableNonNestedStyleWaterfallReport" ] } }""");
        // A description, a value and a SystemInfo hold apostrophes, which must reach the table
        // unchanged.
        File.WriteAllText(Path.Combine(documents, "Inserts", "op_ConfigValues.json"), """
            { "Fields": { "Name": "text", "Description": "text", "Group": "text", "Value": "text", "SystemInfo": "xml" },
              "Items": [
                { "Name": "EnableNonNestedStyleWaterfallReport", "Description": "Each criterion's own count", "Group": "Selection Rules", "Value": "False", "SystemInfo": "<ConfigValue />" },
                { "Name": "ReportTitle", "Description": "The report's title", "Group": "Reporting", "Value": "Today's", "SystemInfo": "<ConfigValue><v Label='Title' /></ConfigValue>" } ] }
            """);
        // The configuration shared with the create job is pointed at the temporary root, so the
        // upgrade reads these files.
        created.Job.ConfigurationParameters.SourceRootFolder = root;
        // A second job on the same database, asked only for the Interaction upgrade scripts.
        var upgrade = new CreateDatabaseJob
        {
            ConfigurationParameters = created.Job.ConfigurationParameters,
            RootConfigurationElement = XElement.Parse("<Job><RunScripts databaseName=\"Interaction\" type=\"upgrade\"/></Job>")
        };

        upgrade.Execute();

        Assert.False(upgrade.HasWarnings || upgrade.HasErrors, upgrade.LastWarningMessage ?? upgrade.LastErrorMessage);
        // The test connection string carries a "PostgreSQL:" prefix that is cut off before Npgsql
        // gets it.
        using var connection = new NpgsqlConnection(created.ConnectionString["PostgreSQL:".Length..]);
        connection.Open();
        using var command = new NpgsqlCommand("SELECT \"Name\", \"Description\", \"Group\", \"Value\" FROM \"op_ConfigValues\" WHERE \"Name\" IN ('EnableNonNestedStyleWaterfallReport', 'ReportTitle') ORDER BY \"Name\"", connection);
        using var reader = command.ExecuteReader();
        var rows = new List<string>();
        while (reader.Read())
        {
            // Each row is joined with "|" so one comparison covers name, description, group and
            // value.
            rows.Add($"{reader.GetString(0)}|{reader.GetString(1)}|{reader.GetString(2)}|{reader.GetString(3)}");
        }
        // the update refreshes the description and group only, leaving the stored value
        Assert.Equal(new[] { "EnableNonNestedStyleWaterfallReport|Each criterion's own count|Selection Rules|False", "ReportTitle|The report's title|Reporting|Today's" }, rows);
    }

    /// <summary>A PostgreSQL type as format_type writes it (the model's types may use the short names).</summary>
    private static string Canonical(string type) => Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(type.ToLowerInvariant().Replace(", ", ","),
        "^timestamp$", "timestamp without time zone"), "^varchar", "character varying"), @"^char\(", "character("), "^decimal", "numeric");
}
