/*
 * Runs an export against a real PostgreSQL customer database built by the test helper. The export
 * resolves at the City level with the already-seen-contacts rule, and the test checks that the
 * file holds one row per distinct city.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Resonance;

// An export read from a tenant's warehouse through the sampler its template builds, as channel exports play it.
public class DataExportDatabaseTests
{
    [Fact]
    public void Export_that_excludes_already_seen_contacts_writes_one_row_per_contact_key_from_postgresql()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var dir = Directory.CreateTempSubdirectory().FullName;
        var city = db.Customers.GetColumn("City");
        // the contacts are the cities: Cork stands twice in the customers
        var template = new ExportTemplate { Resolution = new ResolutionLevel(db.Customers, city), DeduplicationRule = eDeduplicationRule.ExcludeAlreadySeenContacts };
        template.AddNewExportAttribute(new AttributeColumn(city), false);
        template.ExportSettings.SuppressSummaryFile = true;
        var export = new DataExport(template, "seen.txt", "");

        // Play writes into the temporary directory with no cloud provider and returns the number
        // of rows it wrote.
        var rows = export.Play(new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, dir),
            new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, null);

        Assert.Equal(3, rows);
        // Skip(1) drops the header line and Order() makes the check independent of row order; each
        // value is written quoted.
        Assert.Equal(new[] { "\"Cork\"", "\"Dublin\"", "\"Galway\"" }, File.ReadAllLines(Path.Combine(dir, "seen.txt")).Skip(1).Order());
        // The temporary directory is removed only when every assertion has passed.
        Directory.Delete(dir, true);
    }
}
