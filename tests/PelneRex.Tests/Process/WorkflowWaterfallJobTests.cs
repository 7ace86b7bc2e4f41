/*
 * Checks that a workflow waterfall report job finds the workflow run named by its instance ID. The
 * test starts one run of a one-delay association directly through WorkflowHelper. It then submits,
 * loads and executes the report job by hand and reads the stored results back.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.SessionStorage;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public class WorkflowWaterfallJobTests
{
    [Fact]
    public void Workflow_waterfall_job_reports_the_run_that_its_instance_id_names()
    {
        using var tenant = new TestTenant();
        var ops = tenant.Connections.OperationDatabase;
        var association = new WorkflowAssociation { Name = "Welcome" };
        // The delay is zero; the report is checked only on the fields that identify the run.
        association.Workflow.AddActivity(new DelayActivity { Name = "Wait", DelayDuration = TimeSpan.Zero });
        var interactionID = Guid.NewGuid();
        int runID;
        using (var context = ContextHelper.GetClientOpsContext(ops))
        {
            // RequestPlayAssociation returns the ID of the stored run, and the report definition
            // then names it.
            runID = WorkflowHelper.RequestPlayAssociation(context, interactionID, "Onboarding", association, null, true, "jane", "Interaction", null);
        }
        var definition = new WorkflowWaterfallDefinition { WorkflowAssociationInstanceID = runID };

        int jobID;
        using (var jobs = new ClientJobsDataContext(ops))
        {
            // The job is submitted under the association's ID rather than a new GUID.
            jobID = jobs.SubmitJob(association.ID, definition.GetXML(), definition.JobType, definition.SystemDescription, "Report", "jane", definition.DaysLifetime, true).JobID;
            var job = jobs.LoadDefinition(jobs.GetJobForExecuting(jobID)).CreateJob();
            // The job is given an empty session before it executes.
            job.Session = new SessionObjects();
            var results = job.Execute(new DatabaseConnectionDetails { ConnectionStrings = tenant.Connections }, "jane", jobID);
            jobs.MarkJobAsCompleted(jobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
        }

        using var read = new ClientJobsDataContext(ops);
        var report = Assert.IsType<WorkflowWaterfallResults>(read.GetResults(null, jobID, 1, false)).SummaryResults;
        Assert.NotNull(report);
        // The report must echo the run's interaction ID and name, the association's name as
        // TriggerName, the run ID, and a sandbox flag of true.
        Assert.Equal((interactionID, "Onboarding", "Welcome", runID, true), (report.InteractionID, report.InteractionName, report.TriggerName, report.WorkflowAssociationInstanceID, report.IsSandbox));
    }
}
