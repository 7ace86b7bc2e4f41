/*
 * Covers the data intake pieces behind data projects: the analysis request job that detects an
 * uploaded file's layout, the data management connection string parser, the fixed width analyzer's
 * failure limit and the select block's output naming. Run submits a definition against a given
 * object ID and executes it from the stored record. It records completion, or failure with the
 * exception message, and returns the job ID so callers can read the summary and results. SetConfig
 * adds tenant config values that the analysis reads. Each test instance owns a temporary landing
 * directory, which Dispose deletes with its contents.
 */
using System.Xml.Linq;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs.DataProjects;
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Resonance.Process.DataIntake.FileDefinition;
using PelneRex.Resonance.Process.DataIntake.Project;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Tests.Databases;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class DataProjectJobTests : IDisposable
{
    private readonly string _landing = Directory.CreateTempSubdirectory("pelnerex-landing").FullName;

    public void Dispose() => Directory.Delete(_landing, true);

    private static int Run(CustomerDatabase db, IClientJobDefinition definition, Guid objectID)
    {
        var ops = db.Tenant.Connections.OperationDatabase;
        using var jobs = new ClientJobsDataContext(ops);
        int jobID = jobs.SubmitJob(objectID, definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
        var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        job.Session = new SessionObjects();
        job.OutputWriter = db.Tenant.Connections.GetFileOutputWriter();
        try
        {
            var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", jobID);
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
        }
        catch (Exception ex)
        {
            // Only the exception message is stored, and it surfaces as the summary's ErrorMessage.
            jobs.MarkJobAsFailed(jobID, ex.Message, job.Log);
        }
        return jobID;
    }

    private static void SetConfig(string ops, string name, string value, string type)
    {
        using var context = ContextHelper.GetClientOpsContext(ops);
        // SystemInfo records the value's type as an ObjectType attribute on ConfigValue/val/v.
        // Every value these tests set is typed String.
        context.ConfigValues.Add(new ConfigValue
        {
            Name = name, Description = name, Group = "Test", Value = value,
            SystemInfo = new XElement("ConfigValue", new XElement("val", new XElement("v", new XAttribute("ObjectType", type)))).ToString()
        });
        context.SaveChanges();
    }

    [Fact]
    public void Analysis_request_job_finds_the_layout_of_the_projects_uploaded_file()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        // The analysis job takes the project's file from this directory.
        SetConfig(ops, "DataIntakeLandingDirectory", _landing, "String");
        // this tenant's file analysis settings: comma or tab delimited, else fixed width
        foreach (var (name, value) in new[] { ("FileAnalysisDelimitersSeparator", "|"), ("FileAnalysisDelimiters", ",|\\t"), ("FixedWidthSpaceThreshold", "50"),
            ("MaximumLinesToReadForFixedWidth", "100"), ("MinimumNumberOfAnalyzeFailures", "10"), ("MaximumPercentAnalyzeFailures", "5"), ("NumberFirstLinesToRead", "1000"), ("AnalyzeEveryNLines", "1") })
        {
            SetConfig(ops, name, value, "String");
        }
        var project = new DataProject { FileName = "people.csv" };
        // The file sits in the project's ServerFolderName subfolder of the landing directory.
        Directory.CreateDirectory(Path.Combine(_landing, project.ServerFolderName));
        System.IO.File.WriteAllLines(Path.Combine(_landing, project.ServerFolderName, "people.csv"), new[] { "Name,Age", "Ann,34", "Bob,41" });

        // The project's VersionControlID serves as the job's object ID.
        var jobID = Run(db, new AnalysisRequestDefinition { Project = project }, project.VersionControlID!.Value);

        using var jobs = new ClientJobsDataContext(ops);
        var summary = jobs.GetJobSummary(jobID);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        var read = Assert.IsType<AnalysisRequestJobResult>(jobs.GetResults(null, jobID, 1, false));
        Assert.True(read.IsAnalysisSuccessful);
        // A comma-separated file must be detected as delimited, with its header line giving the
        // field names.
        Assert.IsType<FileOptionsDelimited>(read.Project.Instance.Options);
        Assert.Equal(new[] { "Name", "Age" }, read.Project.Instance.Schema.Fields.Select(f => f.DisplayName));
    }

    [Fact]
    public void Data_management_connection_reads_keys_in_any_case_and_a_password_holding_equals_signs()
    {
        // The keys come in mixed case, and the password holds several equals signs.
        var connection = new DataManagementDBConnection("data source=dw1;Initial Catalog=sales;User Id=dm;Password=s3cr=t==");

        // Everything after the first equals sign of a pair belongs to the value, so the password
        // keeps all its equals signs.
        Assert.Equal(("dw1", "sales", "dm", "s3cr=t=="), (connection.Server, connection.Database, connection.UserName, connection.Password));
    }

    [Fact]
    public void Fixed_width_analysis_stops_once_failed_records_pass_the_allowed_share_of_records()
    {
        using var tenant = new TestTenant();
        var ops = tenant.Connections.OperationDatabase;
        foreach (var (name, value) in new[] { ("MinimumNumberOfAnalyzeFailures", "2"), ("MaximumPercentAnalyzeFailures", "20"), ("NumberFirstLinesToRead", "1000"), ("AnalyzeEveryNLines", "1") })
        {
            SetConfig(ops, name, value, "String");
        }
        var schema = new FileSchema();
        // Three fields five characters wide make a record fifteen characters long.
        schema.Fields.SetAsWidthArray(new[] { 5, 5, 5 });
        // AllowShortLines set to false makes the three-character lines count as failed records.
        var file = new FileInstance { Options = new FileOptionsFixedWidth { AllowShortLines = false }, Schema = schema, MinimalSchema = new FileSchema() };
        // ten whole records of three fields, then three cut short: 3 failures in 13 records is over 20 %
        var path = Path.Combine(_landing, "people.txt");
        // Each good line is Ann, 34 and Cork, each padded to five characters.
        System.IO.File.WriteAllLines(path, Enumerable.Repeat("Ann  34   Cork ", 10).Concat(Enumerable.Repeat("Bob", 3)));
        var analyzer = (FileAnalyzerFixedWidth)file.Options.GetAnalyzer();

        // The analyzer reads its failure limits from the tenant config through the connection
        // strings.
        var ex = Assert.Throws<DataIntakeUserException>(() => analyzer.AnalyzeFileSchema(path, file, new DatabaseConnectionDetails { ConnectionStrings = tenant.Connections }));
        // The error is identified by its resource key, not by message text.
        Assert.Equal("ErrorsWereFoundAfterAnalyzingRecords", ex.ResourceKey);
    }

    [Fact]
    public void Select_block_passes_a_renamed_field_on_under_its_output_name()
    {
        var select = new BlockSelect();
        select.SelectFields.Add(new SelectField { Field = new FileField { DisplayName = "Amount" }, Selected = true, OutputName = "Spend" });
        select.SelectFields.Add(new SelectField { Field = new FileField { DisplayName = "City" }, Selected = true });

        var output = select.GetOutputSchema();

        // Database names are the upper-cased display names, with OutputName taking the display
        // name's place where it is set.
        Assert.Equal(new[] { "SPEND", "CITY" }, output.Fields.Select(f => f.DatabaseName));
        // Renaming leaves the source field's own DatabaseName unchanged.
        Assert.Equal("AMOUNT", select.SelectFields[0].Field.DatabaseName);
    }
}
