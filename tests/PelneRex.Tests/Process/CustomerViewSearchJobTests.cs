/*
 * Builds a customer view over the Customers table, with Surname and City attributes and one row
 * for each customer ID, and saves it. It then runs a search job whose filter keeps customers whose
 * City equals "Cork". Submitting, fetching for execution, creating, executing and marking the job
 * completed all happen inside one data context. A second context then reads the result back, so
 * the check is on the stored form and not on the objects in memory.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.SingleView;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

public class CustomerViewSearchJobTests
{
    [Fact]
    public void Customer_view_search_job_returns_the_customers_its_filter_on_a_view_attribute_finds()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var ops = db.Tenant.Connections.OperationDatabase;
        var surname = new CustomerViewAttribute { Attribute = new AttributeColumn(db.Customers.GetColumn("Surname")) };
        var city = new CustomerViewAttribute { Attribute = new AttributeColumn(db.Customers.GetColumn("City")) };
        // The resolution level ties each result row to a customer ID value, and that value comes
        // back as ResolutionKeyValue.
        var view = new CustomerView { Name = "Customer", AudienceDefinition = new DataflowTemplateDefinition("Customers") { ResolutionLevel = new ResolutionLevel(db.Customers, db.CustomerID) } };
        // A new view is expected to come with exactly one attribute group, and both the attributes
        // and the search go through it.
        var group = Assert.Single(view.AttributeGroups);
        group.ViewAttributes.Add(surname);
        group.ViewAttributes.Add(city);
        // The view is saved before the search runs, because the definition refers to it only by
        // view.ID.
        CollectionPersistence.UpdateObjects(ops, new CustomerViews { view });
        var search = new CustomerViewSearchArgs { AttributeGroupID = group.ID };
        // The filter names its attribute by view attribute ID, not by column.
        search.Filters.Add(new AttributeFilter { CustomerViewAttributeID = city.ID, Value = "Cork", DataType = ColumnDataType.String, Operator = CriterionOperator.EqualTo });
        var definition = new CustomerViewSearchDefinition { CustomerViewID = view.ID, SearchArguments = search };

        int jobID;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            jobID = jobs.SubmitJob(view.ID, definition.GetXML(), definition.JobType, definition.SystemDescription, "Search", "jane", definition.DaysLifetime, true).JobID;
            var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
            // The job is given a session before Execute runs.
            job.Session = new SessionObjects();
            var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", jobID);
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
        }

        using var read = new ClientJobsDataContext(ops);
        var found = Assert.IsType<CustomerViewSearchResult>(read.GetResults(null, jobID, 1, false));
        Assert.Equal(view.ID, found.CustomerViewID);
        // Customers 1 and 3 are expected, with surnames Murphy and Kelly. Ordering by key makes
        // the comparison independent of the order in which the job returns its rows.
        Assert.Equal(new[] { ("1", "Murphy"), ("3", "Kelly") },
            found.AttributeGroup.ResultRows.Select(r => (r.ResolutionKeyValue, (string)r.Values.Single(v => v.ViewAttributeID == surname.ID).Value)).OrderBy(r => r.ResolutionKeyValue));
    }
}
