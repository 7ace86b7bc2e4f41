/*
 * Checks the data import path. One part is the load job that reads an uploaded delimited file into
 * a new warehouse table described by a saved DataImport. The other is the preview parser
 * DataImportHelper.ExtractDataFromFileStream. For the load job, the import definition is saved as
 * a storage file and the client's cluster row is given the warehouse schema. The CSV goes under
 * the output writer's base, in a folder named by ImportFolderId, with SourceFileName as its name.
 * Results are checked from the job's reported counts and by querying the new table through the
 * provider's quoted identifiers.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

public class DataImportDataLoadJobTests
{
    [Theory]
    [InlineData(DatabaseProvider.PostgreSQL)]
    [InlineData(DatabaseProvider.AzureDatabaseMySQL)]
    public void Data_import_job_loads_the_uploaded_file_into_a_new_table_of_the_warehouse(DatabaseProvider provider)
    {
        // CustomerDatabase supplies a tenant and a warehouse schema on the given provider. The
        // theory runs the same load on PostgreSQL and on MySQL.
        using var db = new CustomerDatabase(provider);
        var ops = db.Tenant.Connections.OperationDatabase;
        // HasHeaderRow makes the first CSV line column names, not data. SourceOrdinal maps each
        // column to a zero-based position in a line, so Grade comes from the third field.
        var import = new DataImport { TableName = "Scores", HasHeaderRow = true, RetentionPeriod = 7 };
        import.Columns!.Add(new DataImportColumn { Name = "CustomerID", DataType = ColumnDataType.Integer, SourceOrdinal = 0 });
        import.Columns.Add(new DataImportColumn { Name = "Score", DataType = ColumnDataType.Integer, SourceOrdinal = 1 });
        import.Columns.Add(new DataImportColumn { Name = "Grade", DataType = ColumnDataType.String, Length = 2, SourceOrdinal = 2 });
        Guid importID;
        using (var store = new StorageDataContext(ops))
        {
            store.CreateFolder(new FolderStorageItem { Name = "Imports" }, "jane", out var folder);
            // The ID of this stored file is what the job definition's DataImportFileID points to.
            importID = store.SaveNewFile(new FileStorageItem(import), "jane", folder.ID).ID;
        }
        // the warehouse schema, as the installer (067's AddClientJob) sets it on the client's row
        using (var cluster = ContextHelper.GetPulseContext(db.Tenant.Cluster.ConnectionString))
        {
            // The target schema is set on the client's cluster row, where the job looks for it.
            cluster.NortaliaClients.Single().DataWarehouseSchema = db.Schema;
            cluster.SaveChanges();
        }
        var objects = DatabaseAdapterFactory.CreateDatabaseObjects(db.Tenant.Connections);
        var writer = db.Tenant.Connections.GetFileOutputWriter();
        var definition = new DataImportDataLoadJobDefinition { ImportFolderId = Guid.NewGuid(), SourceFileName = "scores.csv", DataImportFileID = importID };
        // The job looks for SourceFileName inside this folder, so the CSV is written here.
        var folderPath = writer.CombineWithBase(definition.ImportFolderId.ToString());
        Directory.CreateDirectory(folderPath);
        // A header and two data rows give two rows read and two imported.
        System.IO.File.WriteAllLines(Path.Combine(folderPath, "scores.csv"), new[] { "CustomerID,Score,Grade", "1,70,B", "3,95,A" });

        int jobID;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            // The import file's ID is passed as the job's object ID, and SystemDescription fills
            // the description slot.
            jobID = jobs.SubmitJob(importID, definition.GetXML(), definition.JobType, definition.SystemDescription, "Load", "jane", definition.DaysLifetime, true).JobID;
            var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
            // The job gets an empty session and the same writer whose base holds the CSV.
            job.Session = new SessionObjects();
            job.OutputWriter = writer;
            // Connection details carry the warehouse database objects rather than a client ID.
            var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = objects, ConnectionStrings = db.Tenant.Connections }, "jane", jobID);
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
        }

        using var read = new ClientJobsDataContext(ops);
        // The counts are read back from the stored record, so they must survive being saved.
        var loaded = Assert.IsType<DataImportDataLoadJobResult>(read.GetResults(null, jobID, 1, false));
        Assert.Equal((2, 2), (loaded.RowsRead, loaded.RowsImported));
        var generator = objects.QueryGenerator;
        // Schema and table are quoted separately by the provider's own generator, because
        // PostgreSQL and MySQL quote identifiers differently.
        var table = generator.GetDatabaseObjectIndentifier(db.Schema) + "." + generator.GetDatabaseObjectIndentifier("Scores");
        var rows = objects.DatabaseAccess.GetDatatable($"SELECT {generator.GetDatabaseObjectIndentifier("Score")}, {generator.GetDatabaseObjectIndentifier("Grade")} FROM {table}").Rows.Cast<System.Data.DataRow>();
        // Scores are widened to long and sorted, because the providers may return different
        // integer types and the query sets no row order.
        Assert.Equal(new[] { (70L, "B"), (95L, "A") }, rows.Select(r => (Convert.ToInt64(r[0]), (string)r[1])).OrderBy(r => r.Item1));
    }

    [Fact]
    public void Data_import_job_loads_a_decimal_value_that_does_not_parse_as_null()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        var import = new DataImport { TableName = "Spend", HasHeaderRow = true, RetentionPeriod = 7 };
        import.Columns!.Add(new DataImportColumn { Name = "CustomerID", DataType = ColumnDataType.Integer, SourceOrdinal = 0 });
        import.Columns.Add(new DataImportColumn { Name = "Amount", DataType = ColumnDataType.Decimal, SourceOrdinal = 1 });
        Guid importID;
        using (var store = new StorageDataContext(ops))
        {
            store.CreateFolder(new FolderStorageItem { Name = "Imports" }, "jane", out var folder);
            importID = store.SaveNewFile(new FileStorageItem(import), "jane", folder.ID).ID;
        }
        using (var cluster = ContextHelper.GetPulseContext(db.Tenant.Cluster.ConnectionString))
        {
            cluster.NortaliaClients.Single().DataWarehouseSchema = db.Schema;
            cluster.SaveChanges();
        }
        var objects = DatabaseAdapterFactory.CreateDatabaseObjects(db.Tenant.Connections);
        var writer = db.Tenant.Connections.GetFileOutputWriter();
        var definition = new DataImportDataLoadJobDefinition { ImportFolderId = Guid.NewGuid(), SourceFileName = "spend.csv", DataImportFileID = importID };
        var folderPath = writer.CombineWithBase(definition.ImportFolderId.ToString());
        Directory.CreateDirectory(folderPath);
        // The second row's n/a does not parse as a decimal.
        System.IO.File.WriteAllLines(Path.Combine(folderPath, "spend.csv"), new[] { "CustomerID,Amount", "1,12.5", "2,n/a" });

        // The job is built straight from the definition and run with job ID 1, so nothing is
        // stored in the job table.
        var job = definition.CreateJob();
        job.Session = new SessionObjects();
        job.OutputWriter = writer;
        var loaded = Assert.IsType<DataImportDataLoadJobResult>(job.Execute(new DatabaseConnectionDetails { DatabaseObjects = objects, ConnectionStrings = db.Tenant.Connections }, "jane", 1));

        // The row with the unparsable value still counts as imported.
        Assert.Equal((2, 2), (loaded.RowsRead, loaded.RowsImported));
        var generator = objects.QueryGenerator;
        var table = generator.GetDatabaseObjectIndentifier(db.Schema) + "." + generator.GetDatabaseObjectIndentifier("Spend");
        var rows = objects.DatabaseAccess.GetDatatable($"SELECT {generator.GetDatabaseObjectIndentifier("CustomerID")}, {generator.GetDatabaseObjectIndentifier("Amount")} FROM {table}").Rows.Cast<System.Data.DataRow>();
        // Rows are ordered by CustomerID, so customer 1 holds 12.5 and customer 2 holds null.
        Assert.Equal(new double?[] { 12.5, null }, rows.OrderBy(r => Convert.ToInt32(r[0])).Select(r => r[1] is DBNull ? (double?)null : Convert.ToDouble(r[1])));
    }

    [Fact]
    public void Data_import_preview_takes_a_number_in_a_text_column_and_an_integer_in_a_decimal_or_long_column()
    {
        var definition = new List<DataImportColumn>
        {
            new() { Name = "Code", DataType = ColumnDataType.String, Length = 10, SourceOrdinal = 0 },
            new() { Name = "Amount", DataType = ColumnDataType.Decimal, SourceOrdinal = 1 },
            new() { Name = "Visits", DataType = ColumnDataType.BigInteger, SourceOrdinal = 2 }
        };
        var columns = new List<DataImportColumn>();
        var rows = new List<DataImportRow>();
        // The single data row 123,5,7 puts a number in a String column, an integer in a Decimal
        // column and an integer in a BigInteger column.
        using var reader = new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Code,Amount,Visits\n123,5,7\n")));

        // The final true says the first line is a header. The columns list is passed by ref.
        Assert.True(DataImportHelper.ExtractDataFromFileStream(reader, ',', 10, definition, ref columns, rows, true));
        // Every value must be valid, and InvalidReason is shown when one is not.
        Assert.All(rows.Single().Values, v => Assert.True(v.IsValid, v.InvalidReason));
    }

    [Fact]
    public void Data_import_preview_of_a_file_without_a_header_shows_its_first_line_as_a_row()
    {
        var definition = new List<DataImportColumn>
        {
            new() { Name = "Column1", DataType = ColumnDataType.Integer, SourceOrdinal = 0 },
            new() { Name = "Column2", DataType = ColumnDataType.String, Length = 10, SourceOrdinal = 1 }
        };
        var columns = new List<DataImportColumn>();
        var rows = new List<DataImportRow>();
        using var reader = new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("1,Ann\n2,Bob\n")));

        // Here false says there is no header, so both lines must come back as rows.
        Assert.True(DataImportHelper.ExtractDataFromFileStream(reader, ',', 10, definition, ref columns, rows, false));
        // The second column's values are checked for both rows, starting with the first line's
        // Ann.
        Assert.Equal(new[] { "Ann", "Bob" }, rows.Select(r => r.Values[1].Value));
    }
}
