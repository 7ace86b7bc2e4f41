/*
 * Covers three parts of export: writing seeds through a template to a file, template validation,
 * and seed groups with override distribution. The shared Template helper gives two constant
 * attributes, renamed Name and Years, with a semicolon delimiter. Each test starts from a fresh
 * copy of that template.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using Xunit;

namespace PelneRex.Tests.Resonance;

// The export engine that channel data extracts write their files with: columns of an export template, qualified and
// delimited as its settings say, seed records appended, a summary file beside the data file.
public class DataExportTests
{
    /// <summary>
    /// The template, the seeds and GetValue all refer to these same attribute instances.
    /// </summary>
    private static readonly AttributeConstant FirstName = new("First Name", "Ann", ColumnDataType.String);
    private static readonly AttributeConstant Age = new("Age", 30, ColumnDataType.Integer);

    private static ExportTemplate Template()
    {
        var template = new ExportTemplate();
        template.AddAttribute(FirstName, false);
        template.AddAttribute(Age, false);
        // The Other delimiter with a one-character OtherDelimiter gives a semicolon; a longer
        // OtherDelimiter fails validation, as the second test shows.
        template.ExportSettings.ColumnDelimiter = ColumnDelimiter.Other;
        template.ExportSettings.OtherDelimiter = ";";
        // Exported names replace the attribute names in the header row, so the file begins
        // "Name";"Years".
        template.Attributes[0].ExportedAttributeName = "Name";
        template.Attributes[1].ExportedAttributeName = "Years";
        return template;
    }

    [Fact]
    public void Seeds_are_written_as_qualified_delimited_rows_with_a_summary()
    {
        // A unique temporary folder; its out subfolder, where the data file goes, is created
        // before writing.
        var dir = Path.Combine(Path.GetTempPath(), "pelnerex-export-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "out"));
        var writer = new FileOutputWriter(new FileSystemFileManager(), PelneRex.Shared.Configuration.Security.CloudProvider.None, dir);
        var bob = new Seed();
        bob.Values.Add(new SeedValue { Attribute = new SeedAttribute { Attribute = FirstName }, CurrentValue = "Bob \"B\"" });
        bob.Values.Add(new SeedValue { Attribute = new SeedAttribute { Attribute = Age }, CurrentValue = 41 });
        var byDefault = new Seed();
        // This seed has neither an Age value nor a CurrentValue for its name, so it exercises the
        // DefaultValue and an empty column.
        byDefault.Values.Add(new SeedValue { Attribute = new SeedAttribute { Attribute = FirstName, DefaultValue = "Dflt" } });
        var export = new DataExport(Template(), "seeds.txt", "out");

        // ExportSeedsOnly returns the number of rows written, one per seed.
        Assert.Equal(2, export.ExportSeedsOnly(writer, new List<Seed> { bob, byDefault }));
        // Text is qualified with double quotes and inner quotes are doubled, so Bob "B" becomes
        // "Bob ""B"""; the integer 41 stays unquoted; the default seed gives "Dflt" followed by an
        // empty Years field; lines end with CRLF.
        Assert.Equal("\"Name\";\"Years\"\r\n\"Bob \"\"B\"\"\";41\r\n\"Dflt\";\r\n", File.ReadAllText(Path.Combine(dir, "out", "seeds.txt")));
        // A summary file is also written, and the export exposes its path after the call.
        Assert.True(File.Exists(export.ExportSummaryFilePath));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void Template_needs_columns_a_one_character_delimiter_and_unique_column_names()
    {
        // A template with no columns reports at least one issue.
        Assert.NotEmpty(new ExportTemplate().ValidationIssues);
        var template = Template();
        Assert.Empty(template.ValidationIssues);
        // A two-character delimiter adds exactly one issue.
        template.ExportSettings.OtherDelimiter = ";;";
        Assert.Single(template.ValidationIssues);
        template.ExportSettings.OtherDelimiter = ";";
        // Names that differ only in case count as duplicates: X and x give one issue.
        template.Attributes[0].ExportedAttributeName = "X";
        template.Attributes[1].ExportedAttributeName = "x";
        Assert.Single(template.ValidationIssues);
    }

    [Fact]
    public void Seed_groups_are_typed_overridden_and_distributed_between_overrides()
    {
        var group = new SeedGroup { Name = "G", SeedAttributes = new List<IAttribute> { FirstName, Age } };
        // Rows are given as strings: "12" becomes the Age integer 12, while "x" cannot be
        // converted and stays a string.
        group.AddSeedRow(new[] { "Ann", "12" });
        group.AddSeedRow(new[] { "Cy", "x" });
        // The override replaces the name, so seeds[1] reads Out1 instead of Cy; both FIRSTNAME
        // here and FirstName below match the first-name attribute.
        var seeds = group.GetSeeds(new[] { new SeedOverrideValue { AttributeDatabaseName = "FIRSTNAME", OverrideValue = "Out1" } });
        Assert.Equal(12, seeds[0].GetValue(Age));
        Assert.Equal("x", seeds[1].GetValue(Age));
        Assert.Equal("Out1", seeds[1].GetValue(FirstName));

        var distributor = new SeedGroupDistributor { SeedGroups = new List<SeedGroup> { group }, SeedGroupDistribution = SeedGroupDistributionMode.ApplySeedGroupsToEachOverride };
        // Three override sets, A, B and C, each setting only the first name.
        foreach (var name in new[] { "A", "B", "C" })
        {
            var values = new SeedGroupDistributionOverrideValues();
            values.GroupOverrides.Add(new SeedOverrideValue { AttributeDatabaseName = "FirstName", OverrideValue = name });
            distributor.OverrideValues.Add(values);
        }
        // ApplySeedGroupsToEachOverride repeats both group seeds under every override: 2 seeds
        // times 3 overrides gives 6 rows, A,A,B,B,C,C.
        Assert.Equal("A,A,B,B,C,C", string.Join(",", distributor.GetSeeds(null).Select(s => s.GetValue(FirstName))));
        distributor.SeedGroupDistribution = SeedGroupDistributionMode.DistributeSeedsBetweenOverrides;
        // DistributeSeedsBetweenOverrides hands the 2 seeds out one per override in turn, so A and
        // B are used and C gets none.
        Assert.Equal("A,B", string.Join(",", distributor.GetSeeds(null).Select(s => s.GetValue(FirstName))));
    }
}
