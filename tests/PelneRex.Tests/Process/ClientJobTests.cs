/*
 * Exercises the client job lifecycle and a range of job types against real databases. Each job is
 * submitted as XML, rebuilt from its stored record, executed with connection details for the
 * tenant, and marked completed or failed. The tests then read back the summary, log or results as
 * the client would. The first tests drive these steps inline on a bare test database. The later
 * ones use Run, which performs them on separate contexts and turns exceptions into failures, along
 * with Store or SetConfig to seed a saved rule or configuration value the job reads.
 */
using System.Xml.Linq;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Analysis;
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Tests.Databases;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class ClientJobTests : IDisposable
{
    /// <summary>
    /// A fresh database for each test class instance. xUnit creates one instance per test, so each
    /// test's jobs are isolated, and Dispose removes the database.
    /// </summary>
    private readonly TestDatabase _database = new();

    private ClientOpsContext NewContext() => ContextHelper.GetClientOpsContext(_database.ConnectionString);

    public void Dispose() => _database.Dispose();

    [Fact]
    public void Submitted_job_is_loaded_from_its_record_run_and_its_results_read_back()
    {
        var start = new DateTime(2026, 1, 1);
        var end = new DateTime(2026, 1, 31);
        // This job type reads no database, so Execute is later passed null for its connection
        // details.
        var definition = new ScheduledTriggerExecutionDefinition { FileName = "r.csv", ReportStartDate = start, ReportEndDate = end };
        using var jobs = new ClientJobsDataContext(NewContext());
        // LoadDefinition is given the job ID directly here, without first taking the job for
        // execution.
        var submitted = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, "Triggers", "Report", "jane", definition.DaysLifetime);

        var job = jobs.LoadDefinition(submitted.JobID).CreateJob();
        var results = job.Execute(null, "jane", submitted.JobID);
        jobs.MarkJobAsCompleted(submitted.JobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);

        Assert.Equal(ClientJobStatus.Completed, jobs.GetJobSummary(submitted.JobID).Status);
        // Both report dates round-trip through the stored results unchanged.
        var stored = Assert.IsType<ScheduledTriggerExecutionResults>(jobs.GetResults(null, submitted.JobID, 1, false));
        Assert.Equal(start, stored.ReportStartDate);
        Assert.Equal(end, stored.ReportEndDate);
    }

    [Fact]
    public void Job_whose_definition_is_no_job_definition_fails_to_load_and_stays_waiting()
    {
        // A results object serialised where a definition belongs: its XML can be stored, but it
        // cannot be turned into a job.
        var notADefinition = new ScheduledTriggerExecutionResults { ReportStartDate = new DateTime(2026, 1, 1) };
        using var jobs = new ClientJobsDataContext(NewContext());
        // The job type names the trigger job, so only the stored XML is wrong.
        var submitted = jobs.SubmitJob(Guid.NewGuid(), notADefinition.GetXML(), "ScheduledTriggerExecution", "Triggers", "Report", "jane", 1);

        // Loading throws, and nothing marks the job, so a record that cannot be loaded keeps its
        // WaitingExecution status.
        Assert.Throws<QueryComponentException>(() => jobs.LoadDefinition(submitted.JobID));
        Assert.Equal(ClientJobStatus.WaitingExecution, jobs.GetJobSummary(submitted.JobID).Status);
    }

    [Fact]
    public void Job_taken_for_execution_that_throws_is_marked_failed_with_its_message()
    {
        // A definition with nothing chosen, which Execute rejects with a UserException.
        var noDefinitionChosen = new UpdateModelAttributesJobDefinition();
        using var jobs = new ClientJobsDataContext(NewContext());
        var submitted = jobs.SubmitJob(Guid.NewGuid(), noDefinitionChosen.GetXML(), noDefinitionChosen.JobType, "Administration", "NLP", "jane", noDefinitionChosen.DaysLifetime);
        // Taking the job for execution sets its state to Executing before it is loaded.
        Assert.Equal(nameof(ClientJobStatus.Executing), jobs.GetJobForExecuting(submitted.JobID).State);

        var job = jobs.LoadDefinition(submitted.JobID).CreateJob();
        var error = Assert.Throws<UserException>(() => job.Execute(null, "jane", submitted.JobID));
        // The test records the failure itself, and the stored error message begins with the
        // exception's message.
        jobs.MarkJobAsFailed(submitted.JobID, error.Message, job.Log);

        var summary = jobs.GetJobSummary(submitted.JobID);
        Assert.Equal(ClientJobStatus.Failed, summary.Status);
        Assert.StartsWith("Definition ID has not been set", summary.ErrorMessage);
    }

    [Fact]
    public void Data_viewer_job_returns_the_template_columns_of_the_customers_its_filter_selects()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var template = new ExportTemplate();
        template.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")), false);
        template.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Joined")), false);
        // The filter keeps customers whose City is Cork, which are Kelly and Murphy.
        var filter = db.RuleOn(db.Customers.GetColumn("City"), "Cork");
        var definition = new DataVisualizationDefinition { AttributeTemplate = template, Filter = filter };
        using var jobs = new ClientJobsDataContext(ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase));
        // The filter's ID is the object the job is submitted for.
        var submitted = jobs.SubmitJob(filter.ID, definition.GetXML(), definition.JobType, "Data viewer", "Results", "jane", definition.DaysLifetime);

        var job = jobs.LoadDefinition(submitted.JobID).CreateJob();
        var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", submitted.JobID);
        jobs.MarkJobAsCompleted(submitted.JobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);

        // read back as the client's data viewer reads it: one column a template attribute, one row a customer;
        // the date column (Npgsql reads it as DateOnly) reaches the client as the DateTime it reads
        var read = Assert.IsType<CustomerViewSearchResult>(jobs.GetResults(null, submitted.JobID, 1, false));
        Assert.Equal(template.Attributes.Select(a => a.ID), read.AttributeGroup.ViewAttributes.Select(c => c.ID));
        // Rows are sorted by surname first, so the comparison does not depend on the job's row
        // order. The Joined value must arrive as a DateTime.
        Assert.Equal(new[] { ("Kelly", new DateTime(2026, 1, 20)), ("Murphy", new DateTime(2026, 1, 10)) },
            read.AttributeGroup.ResultRows.Select(r => ((string)r.Values[0].Value, Assert.IsType<DateTime>(r.Values[1].Value))).OrderBy(r => r.Item1));
        // Every row's values follow the template's attribute order, and each value is tagged with
        // its attribute's ID.
        Assert.All(read.AttributeGroup.ResultRows, r => Assert.Equal(template.Attributes.Select(a => a.ID), r.Values.Select(v => v.ViewAttributeID)));
    }

    [Fact]
    public void Analysis_job_counts_the_customers_of_each_value_that_its_filter_selects()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var surname = new AttributeColumn(db.Customers.GetColumn("Surname"));
        var definition = new AnalyzeDefinition
        {
            Attribute = new AttributeColumn(db.Customers.GetColumn("City")),
            FunctionAttribute = surname,
            ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID),
            SelectedAggregations = { "Count" },
            MaxSizeOverride = 10,
            // a rule on the analysed table itself
            Filter = db.RuleOn(db.Customers.GetColumn("Surname"), "Kelly")
        };
        using var jobs = new ClientJobsDataContext(ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase));
        var submitted = jobs.SubmitJob(Guid.NewGuid(), definition.GetXML(), definition.JobType, "Chart widget refresh", "Refresh", "jane", definition.DaysLifetime);

        var job = jobs.LoadDefinition(submitted.JobID).CreateJob();
        var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", submitted.JobID);
        jobs.MarkJobAsCompleted(submitted.JobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);

        // read back as the chart widget reads it
        var read = Assert.IsType<AnalyzeResults>(jobs.GetResults(null, submitted.JobID, 1, false));
        // With the filter keeping only Kelly, the only City counted is Cork, once, which gives the
        // single point Cork:1.
        Assert.Equal(new[] { "Cork:1" }, read.GetResults("Count").Select(p => p.XValue + ":" + p.YValue).OrderBy(p => p));
    }

    [Fact]
    public void Word_cloud_panel_job_counts_the_words_of_its_attribute_leaving_out_its_exclusions()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var panel = new WordCloudAnalysisPanel
        {
            Attribute = new AttributeColumn(db.Customers.GetColumn("City")),
            ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID),
            WordExclusions = { new WordCloudExclusion { Exclusion = "Dublin" } }
        };
        var definition = new AnalysisPanelJobDefinition { Name = "Count Cities", AnalysisPanel = panel };
        using var jobs = new ClientJobsDataContext(ContextHelper.GetClientOpsContext(db.Tenant.Connections.OperationDatabase));
        var submitted = jobs.SubmitJob(panel.ID, definition.GetXML(), definition.JobType, "Analysis panel refresh", "Refresh", "jane", definition.DaysLifetime);

        var job = jobs.LoadDefinition(submitted.JobID).CreateJob();
        var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", submitted.JobID);
        jobs.MarkJobAsCompleted(submitted.JobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);

        // read back as the word cloud designer reads it: the most frequent word first, the excluded word left out
        var read = Assert.IsType<WordCountResults>(jobs.GetResults(null, submitted.JobID, 1, false));
        // Words come back lower-cased. Of Cork twice, Dublin once and Galway once, Dublin is
        // excluded, which leaves cork:2 and then galway:1.
        Assert.Equal(new[] { "cork:2", "galway:1" }, read.Results.Select(r => r.Word + ":" + r.WordCount));
    }

    /// <summary>Submits the definition on the tenant's operational database, and runs the job from its record as the execution service does, each step on its own context.</summary>
    private static int Run(CustomerDatabase db, IClientJobDefinition definition, Guid objectID, SessionObjects? session = null)
    {
        var ops = db.Tenant.Connections.OperationDatabase;
        int jobID;
        IClientJob job;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobID = jobs.SubmitJob(objectID, definition.GetXML(), definition.JobType, definition.JobType, "Run", "jane", definition.DaysLifetime, true).JobID;
            job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
        }
        // A caller-supplied session lets a job read objects, such as an audience definition, that
        // were never persisted.
        job.Session = session ?? new SessionObjects();
        // Jobs that write files take their output writer from the tenant's connections.
        job.OutputWriter = db.Tenant.Connections.GetFileOutputWriter();
        try
        {
            // Completion and failure each open their own context after Execute. A throw from
            // Execute is stored as the job's failure, and callers check the summary instead of
            // catching it.
            var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", jobID);
            using var jobs = new ClientJobsDataContext(ops);
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
        }
        catch (Exception ex)
        {
            using var jobs = new ClientJobsDataContext(ops);
            jobs.MarkJobAsFailed(jobID, ex.Message, job.Log);
        }
        return jobID;
    }

    /// <summary>
    /// Saves the item as a file in a new, uniquely named folder on the operational database and
    /// returns the file's ID. Jobs such as the model project job take that ID as a rule ID.
    /// </summary>
    private static Guid Store(string opsConnection, ISerializor item)
    {
        using var store = new StorageDataContext(opsConnection);
        store.CreateFolder(new FolderStorageItem { Name = "Folder " + Guid.NewGuid().ToString("N") }, "jane", out var folder);
        return store.SaveNewFile(new FileStorageItem(item), "jane", folder.ID).ID;
    }

    [Fact]
    public void Managed_list_job_refreshes_the_list_values_from_its_database_into_the_value_list_cache()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        // A managed list whose values come from the City column of the warehouse Customers table.
        var cities = new ListDatabase { Name = "Cities", TableSchema = db.Schema, TableName = "Customers", ValueColumn = "City" };
        CollectionPersistence.UpdateObjects(ops, new ManagedLists { cities });
        var definition = new ManagedListJobDefinition { ListIDs = { cities.ID }, DatabaseID = cities.DatabaseID, RefreshFromDatabase = true };

        var jobID = Run(db, definition, Guid.NewGuid());
        using var jobs = new ClientJobsDataContext(ops);

        var summary = jobs.GetJobSummary(jobID);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        // The status message counts the refreshed lists, one here.
        Assert.Equal("Lists refreshed: 1", summary.LastStatusMessage);
        using var context = ContextHelper.GetClientOpsContext(ops);
        var cache = Assert.Single(context.ValueListCaches.ToList());
        Assert.Equal((cities.ID, "Cities", "jane", null), (cache.ListID, cache.ListName, cache.ListCreator, cache.ErrorMessage));
        // The cache stores the list items as serialised XML elements. Deserialising each element
        // gives the three distinct cities in the asserted order.
        Assert.Equal(new[] { "Cork", "Dublin", "Galway" }, XElement.Parse(cache.Results).Elements().Select(e => ((ListItem)Deserializor.Deserialize(e)).Value));
    }

    [Fact]
    public void Document_catalog_job_on_a_relational_database_fails_with_the_message_the_client_shows()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        // The test database is relational, so a document catalog job on it must fail.
        var definition = new DocumentDatabaseCatalogJobDefinition { DatabaseID = db.Objects.DatabaseID, CollectionName = "Customers" };

        var jobID = Run(db, definition, definition.DatabaseID);
        using var jobs = new ClientJobsDataContext(db.Tenant.Connections.OperationDatabase);

        var summary = jobs.GetJobSummary(jobID);
        // A failed job is stored without results.
        Assert.Equal((ClientJobStatus.Failed, false), (summary.Status, summary.HasResults));
        Assert.StartsWith("The database is not a document database", summary.ErrorMessage);
    }

    [Fact]
    public void Model_project_job_exports_the_training_set_and_fails_with_the_training_service_refusal_in_its_log()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        var template = new ExportTemplate();
        template.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Surname")), false);
        template.AddNewExportAttribute(new AttributeColumn(db.Customers.GetColumn("Joined")), false);
        template.ExportSettings.IsDateFormatOverridden = true;
        template.ExportSettings.DateFormatOverride = "yyyy-MM-dd";
        var trainingSet = new ModelTrainingSet { ExportTemplate = template, ModelProjectFolderID = Guid.NewGuid(), ReuseFileAssets = false };
        var audience = new DataflowTemplateDefinition("Audience");
        audience.TrainingSets.Add(trainingSet);
        var session = new SessionObjects();
        // The audience lives only in the session, not in the database, so the job can find it only
        // through the session passed to Run.
        session.AddSerializationCollection(new DataflowTemplateDefinitions { audience });
        var definition = new ModelProjectJobDefinition
        {
            RuleID = Store(ops, db.RuleOn(db.Customers.GetColumn("City"), "Cork")),
            AudienceDefinitionID = audience.ID,
            ModelTrainingSetID = trainingSet.ID,
            MinimumNumberOfClusters = 2,
            MaxNumberOfClusters = 4
        };

        // no output directory is set, so the export writes under the working directory
        var earlier = Directory.GetFiles(Environment.CurrentDirectory, "AML_*.csv", SearchOption.AllDirectories);

        var jobID = Run(db, definition, definition.RuleID, session);
        using var jobs = new ClientJobsDataContext(ops);

        // the client shows the failed job's message and its log
        var refusal = QueryComponentUserException.ConfigurationSettingAIStudioAPIAddressHasNotBeenSet().Message;
        var summary = jobs.GetJobSummary(jobID);
        Assert.Equal(ClientJobStatus.Failed, summary.Status);
        Assert.StartsWith(refusal, summary.ErrorMessage);
        var log = jobs.GetJobLog(jobID);
        Assert.Contains("Training the model", log);
        // The log records the training step and ends with the failure line, which shows the export
        // happened before the refusal.
        Assert.EndsWith("Job failed, " + refusal, log.TrimEnd());
        // the date column (Npgsql reads it as DateOnly) is written in the export's date format
        var trainingFile = Assert.Single(Directory.GetFiles(Environment.CurrentDirectory, "AML_*.csv", SearchOption.AllDirectories).Except(earlier));
        // Sorting the lines puts the quoted header last. Surnames are written quoted, and the
        // Joined dates are written unquoted in the overridden format.
        Assert.Equal(new[] { "\"Kelly\",2026-01-20", "\"Murphy\",2026-01-10", "\"Surname\",\"Joined\"" }, System.IO.File.ReadAllLines(trainingFile).Order());
        // Deletes the export's directory so later runs do not find this file.
        Directory.Delete(Path.GetDirectoryName(trainingFile)!, true);
    }

    /// <summary>A configuration value as the administrator sets it: its value and, in its system info, the type it is read as.</summary>
    private static void SetConfig(string ops, string name, string value, string type)
    {
        using var context = ContextHelper.GetClientOpsContext(ops);
        context.ConfigValues.Add(new ConfigValue
        {
            Name = name, Description = name, Group = "Test", Value = value,
            SystemInfo = new XElement("ConfigValue", new XElement("val", new XElement("v", new XAttribute("ObjectType", type)))).ToString()
        });
        context.SaveChanges();
    }

    [Fact]
    public void Broadcast_response_feed_job_reads_the_feed_of_a_broadcast_channels_execution()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        // A poster channel and a completed execution of it are saved so the job can look the
        // execution up by its ID.
        var channel = new ChannelATL { Name = "Posters", ATLDeliveryMethod = "Poster" };
        CollectionPersistence.UpdateObjects(ops, new PelneRex.Resonance.Process.Interactions.Channels.Channels { channel });
        var execution = new ChannelExecution
        {
            OfferActivityName = "Posters", OfferChannelSubName = "", ResultsTableName = "", ExecutionDate = DateTime.Now, ExecutionStatus = "Completed",
            ChannelAssemblyName = "PelneRex", ChannelClassName = typeof(ChannelATL).FullName!, ChannelID = channel.ID, IsActive = true
        };
        using (var context = ContextHelper.GetClientOpsContext(ops))
        {
            context.ChannelExecutions.Add(execution);
            context.SaveChanges();
        }
        // The job is asked for the execution's comments feed.
        var definition = new BroadcastResponseFeedDefinition { ChannelExecutionID = execution.ChannelExecutionID, FeedType = "Comments" };

        var jobID = Run(db, definition, Guid.NewGuid());
        using var jobs = new ClientJobsDataContext(ops);

        var summary = jobs.GetJobSummary(jobID);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        // a poster campaign has no responses to read back
        Assert.Empty(Assert.IsType<BroadcastResponseFeedResults>(jobs.GetResults(null, jobID, 1, false)).ResponseItems);
    }

    [Fact]
    public void Customer_view_job_returns_the_attribute_groups_of_the_customer_its_key_names()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        var surname = new CustomerViewAttribute { Attribute = new AttributeColumn(db.Customers.GetColumn("Surname")) };
        // a view is read at the resolution of its audience definition; a new view holds one group
        var view = new CustomerView { Name = "Customer", AudienceDefinition = new DataflowTemplateDefinition("Customers") { ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID) } };
        // A new view already holds one attribute group. Assert.Single checks this and returns the
        // group, and the Surname attribute is added to it.
        Assert.Single(view.AttributeGroups).ViewAttributes.Add(surname);
        CollectionPersistence.UpdateObjects(ops, new CustomerViews { view });
        // the view's timeline reads the audience's offer history tables; this tenant turns it off
        SetConfig(ops, "SingleViewDisableTimeline", "true", "Boolean");
        // The key is the resolution key value, the customer ID written as text.
        var definition = new CustomerViewJobDefinition { CustomerViewID = view.ID, Key = "3" };

        var jobID = Run(db, definition, view.ID);
        using var jobs = new ClientJobsDataContext(ops);

        var summary = jobs.GetJobSummary(jobID);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        var read = Assert.IsType<CustomerViewResult>(jobs.GetResults(null, jobID, 1, false));
        var row = Assert.Single(Assert.Single(read.AttributeGroups).ResultRows);
        // Customer 3 is Kelly. The single row carries the key back, with the surname tagged by the
        // view attribute's ID.
        Assert.Equal(("3", surname.ID, "Kelly"), (row.ResolutionKeyValue, Assert.Single(row.Values).ViewAttributeID, (string)row.Values[0].Value));
    }

    [Fact]
    public void Sample_table_job_returns_as_many_rows_of_the_table_as_the_tenant_configures()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        // the tenant's sample size, set over the one the scripts ship
        var sampleCount = PelneRex.Shared.Configuration.ConfigurationHelper.GetValue(ops, "TableSampleCount");
        // Overrides the shipped sample size with two, so the row count proves the tenant's setting
        // is read.
        sampleCount.RawValue = 2;
        PelneRex.Shared.Configuration.ConfigurationHelper.UpdateValue(ops, sampleCount);
        var definition = new SampleDataTableDefinition { TableName = "Customers" };

        var jobID = Run(db, definition, Guid.NewGuid());
        using var jobs = new ClientJobsDataContext(ops);

        var summary = jobs.GetJobSummary(jobID);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        var sample = Assert.IsType<SampleDataTableResult>(jobs.GetResults(null, jobID, 1, false)).TableSample;
        Assert.Equal(2, sample.Rows.Count);
        // The sample is a DataTable whose columns include the table's own columns.
        Assert.Contains(sample.Columns.Cast<System.Data.DataColumn>(), c => c.ColumnName == "Surname");
    }

    [Fact]
    public void Waterfall_job_counts_the_customers_left_after_each_criterion_of_the_rule()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var rule = db.RuleOn(db.Customers.GetColumn("City"), "Cork");
        // A second criterion, Surname equal to Kelly, is appended after the City criterion.
        rule.Add(new CriterionAttributeComparison(new AttributeColumn(db.Customers.GetColumn("Surname")), new AttributeConstant("Kelly", ColumnDataType.String), CriterionOperator.EqualTo));
        var definition = new SelectionRuleWaterfallDefinition { Selection = rule };

        // the installer's default for EnableNonNestedStyleWaterfallReport: nested counts
        var jobID = Run(db, definition, rule.ID);
        using var jobs = new ClientJobsDataContext(db.Tenant.Connections.OperationDatabase);

        var summary = jobs.GetJobSummary(jobID);
        Assert.True(summary.Status == ClientJobStatus.Completed, summary.ErrorMessage);
        var read = Assert.IsType<SelectionRuleWaterfallResults>(jobs.GetResults(null, jobID, 1, false));
        // Counts are nested. Two customers pass the City criterion, and one of those also passes
        // Surname, so the counts are two then one, and the total equals the last count.
        Assert.Equal(new long?[] { 2, 1 }, rule.Select(c => read.CriterionCounts.Single(r => r.CriterionID == c.Criterion!.ID).Count));
        Assert.Equal(1, read.TotalCount);
    }
}
