/*
 * Checks that the attribute value job counts each distinct City value, plus a null entry, and
 * stores the counts as its results. The list-size setting is seeded on the operational database
 * first. The job is then submitted for the attribute's own ID, executed and marked completed on
 * one context, and its results are read back on another.
 */
using System.Xml.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using PelneRex.Tests.Databases;
using Xunit;

namespace PelneRex.Tests.Process;

public class AttributeValueJobTests
{
    [Fact]
    public void Attribute_value_job_returns_the_values_of_its_attribute_with_their_counts()
    {
        using var db = new CustomerDatabase(DatabaseProvider.PostgreSQL);
        var definition = new AttributeValueJobDefinition { Attribute = new AttributeColumn(db.Customers.GetColumn("City")), RefreshValues = true };
        var ops = db.Tenant.Connections.OperationDatabase;
        using (var context = ContextHelper.GetClientOpsContext(ops))
        {
            // The system info names Int32 as the type the setting is read as. A size of ten
            // exceeds the three distinct cities, which is why the results are a full list.
            context.ConfigValues.Add(new ConfigValue
            {
                Name = "AttributeValueListSize", Description = "Values kept a list", Group = "Test", Value = "10",
                SystemInfo = new XElement("ConfigValue", new XElement("val", new XElement("v", new XAttribute("ObjectType", "Int32")))).ToString()
            });
            context.SaveChanges();
        }
        int jobID;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            // The attribute's ID is the object the job is submitted for, and submit, load, execute
            // and completion all share this one context.
            jobID = jobs.SubmitJob(definition.Attribute.ID, definition.GetXML(), definition.JobType, definition.SystemDescription, "Refresh", "jane", definition.DaysLifetime, true).JobID;
            var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
            job.Session = new SessionObjects();
            var results = job.Execute(new DatabaseConnectionDetails { DatabaseObjects = db.Objects, ConnectionStrings = db.Tenant.Connections }, "jane", jobID);
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
        }

        using var read = new ClientJobsDataContext(ops);
        var values = Assert.IsType<AttributeValueJobResults>(read.GetResults(null, jobID, 1, false));
        Assert.True(values.IsFullList);
        // Cork is counted twice, and Dublin and Galway once each. Ordering by value makes the
        // comparison independent of the order the job returns.
        Assert.Equal(new[] { ("Cork", 2L), ("Dublin", 1L), ("Galway", 1L) }, values.Values.Where(v => !v.IsNullCount).Select(v => (v.Value!.ToString()!, v.TableCount)).OrderBy(v => v.Item1));
        // no customer's city is empty: the null entry is there, counting none
        Assert.Equal(0, Assert.Single(values.Values, v => v.IsNullCount).TableCount);
    }
}
