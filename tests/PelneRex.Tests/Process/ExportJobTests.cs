/*
 * Runs a selection rule export through the shared WebPublishingJobTests.Run helper, writing
 * through a file output writer into a temporary folder. The export template holds the Surname
 * column, and the test reads back the CSV that the job wrote.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class ExportJobTests
{
    [Fact]
    public void Selection_rule_export_job_writes_the_template_columns_of_the_customers_its_rule_selects_to_a_file()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var output = Directory.CreateTempSubdirectory().FullName;
        var template = new ExportTemplate();
        template.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")), false);
        // The rule selects customers whose City is Cork; the test data has two of them, Kelly and
        // Murphy.
        var definition = new SelectionRuleExportDefinition { Selection = db.RuleOn(db.Customers.GetColumn("City"), "Cork"), ExportTemplate = template, FileName = "cork.csv" };

        var (_, results) = WebPublishingJobTests.Run(db.Tenant.Connections, definition,
            new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, output), db.Objects);

        var exported = Assert.IsType<SelectionRuleExportResults>(results);
        Assert.Equal(2, exported.ExportCount);
        // The job writes into a subfolder named after the results' FolderID, under the output
        // folder.
        var lines = System.IO.File.ReadAllLines(Path.Combine(output, exported.FolderID.ToString(), "cork.csv"));
        // Skips the header line, strips quotes and sorts, so row order does not affect the
        // assertion.
        Assert.Equal(new[] { "Kelly", "Murphy" }, lines.Skip(1).Select(l => l.Trim('"')).OrderBy(l => l));
        Directory.Delete(output, true);
    }
}
