/*
 * Tests the delimited file analyzer, which reads lines one at a time and infers whether there is a
 * header, the file options and each field's type and length. Analyze sets a comma delimiter,
 * passes each line through AnalyzeLine and keeps whether that line was accepted.
 * FinalizeTypeAnalysis then turns what was seen into the file definition, so it must come after
 * all lines.
 */
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using Xunit;
using FieldType = PelneRex.Resonance.Process.DataIntake.FileDefinition.FileField.FieldType;

namespace PelneRex.Tests.Process;

public class DelimitedFileAnalysisTests
{
    private static (FileAnalyzerDelimited Analyzer, List<bool> Results) Analyze(params string[] lines)
    {
        var analyzer = new FileAnalyzerDelimited();
        analyzer.Initialize(",");
        var results = lines.Select(line => analyzer.AnalyzeLine(line, out _)).ToList();
        return (analyzer, results);
    }

    /// <summary>
    /// Flattens a field into a tuple so whole schemas compare in order in one assertion.
    /// </summary>
    private static (int, string, FieldType, int, string) Describe(FileField f) =>
        (f.Order, f.DisplayName, f.Type, f.MaxLength, f.DatabaseName);

    [Fact]
    public void File_with_a_header_row_takes_its_field_names_from_the_header()
    {
        var (analyzer, results) = Analyze("Name,Age,Joined", "Ann,34,2020-01-05", "Bob,41,2019-11-30");
        var file = analyzer.FinalizeTypeAnalysis();
        var options = (FileOptionsDelimited)file.Options;

        Assert.All(results, Assert.True);
        Assert.True(options.HeaderRow);
        Assert.Equal(1, options.SkipLines);
        Assert.False(options.AllowMissingFields);
        Assert.Equal("Delimited", options.Name);
        Assert.False(file.Schema.IsAnalysisRequired);
        // With a header every field stays String; the header text counts toward the length ("Name"
        // is 4 against "Ann" at 3), and the database name is the upper-cased header.
        Assert.Equal(
            new[] { (1, "Name", FieldType.String, 4, "NAME"), (2, "Age", FieldType.String, 3, "AGE"), (3, "Joined", FieldType.String, 10, "JOINED") },
            file.Schema.Fields.Select(Describe).ToArray());
    }

    [Fact]
    public void File_without_a_header_gets_default_names_typed_fields_and_allows_missing_fields()
    {
        // The empty third value of the second line makes field 3 nullable and allows missing
        // fields. Numbers give Integer with length 2 and dates give Date with format "yyyy-M-d".
        // Names default to "Field 001" onward.
        var (analyzer, results) = Analyze("Ann,34,2020-01-05", "Bob,41,", "Cy,7,2019-11-30");
        var file = analyzer.FinalizeTypeAnalysis();
        var options = (FileOptionsDelimited)file.Options;

        Assert.All(results, Assert.True);
        Assert.False(options.HeaderRow);
        Assert.Equal(0, options.SkipLines);
        Assert.True(options.AllowMissingFields);
        var fields = file.Schema.Fields.ToList();
        Assert.Equal(("Field 001", FieldType.String, 3), (fields[0].DisplayName, fields[0].Type, fields[0].MaxLength));
        Assert.Equal(("Field 002", FieldType.Integer, 2), (fields[1].DisplayName, fields[1].Type, fields[1].MaxLength));
        Assert.Equal(("Field 003", FieldType.Date, 10, "yyyy-M-d"), (fields[2].DisplayName, fields[2].Type, fields[2].MaxLength, fields[2].Format));
        Assert.True(fields[2].IsNullable);
    }

    [Fact]
    public void A_row_with_more_fields_than_the_header_is_rejected()
    {
        // The header sets two fields, so the three-field line returns false and the schema stays
        // at two fields.
        var (analyzer, results) = Analyze("Name,Age", "Ann,34", "Bob,41,extra");

        Assert.Equal(new[] { true, true, false }, results);
        Assert.Equal(2, analyzer.File.Schema.Fields.Count);
    }
}
