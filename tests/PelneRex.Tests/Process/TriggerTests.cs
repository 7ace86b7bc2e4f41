/*
 * Checks the one-off schedule trigger and the housekeeping of stored triggers. Each test's
 * association holds one delay activity and a TriggerScheduleOnce. CheckTriggerConditions raises
 * TriggerFired, whose handler can start the workflow or refuse through CanWorkflowStart, and a
 * one-off trigger that fired then raises TriggerExpired. Workflow runs are written to a
 * per-instance test database, while the housekeeping test uses its own cluster database of stored
 * trigger rows.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Tests.Shared;
using Xunit;

namespace PelneRex.Tests.Process;

public sealed class TriggerTests : IDisposable
{
    private readonly TestDatabase _database = new();
    /// <summary>
    /// One interaction ID is shared by everything a test writes, so stored rows can be matched back
    /// to it.
    /// </summary>
    private readonly Guid _interactionID = Guid.NewGuid();

    private ClientOpsContext NewContext() => ContextHelper.GetClientOpsContext(_database.ConnectionString);

    public void Dispose() => _database.Dispose();

    /// <summary>A workflow of one delay, started by a one-off schedule.</summary>
    private WorkflowAssociation Association(DateTime dueUtc)
    {
        var association = new WorkflowAssociation { Name = "Welcome" };
        association.Workflow.AddActivity(new DelayActivity { Name = "Wait", DelayDuration = TimeSpan.FromMinutes(5) });
        association.Trigger = new TriggerScheduleOnce(dueUtc) { InteractionName = "Onboarding" };
        // Wave 1 given here is the value the fired event later exposes as
        // TriggerArguments["Wave"].
        association.ExecutionInitialisation(_interactionID, 1);
        return association;
    }

    /// <summary>Starts the association's workflow the way the process does: its plan, then its run row.</summary>
    private void StartWorkflow(WorkflowAssociation association, TriggerEventArgs e)
    {
        // The plan's InstanceID is passed on, so the stored run row refers to this same plan
        // instance.
        var plan = association.Workflow.GetExecutionPlan(e.TriggerID, association.PrioritizationSettings);
        using var context = NewContext();
        WorkflowHelper.RequestPlayAssociation(context, e.InteractionID, e.InteractionName, association, e.TriggerID, false, "jane", "Interaction", null, WorkflowInstanceStatus.Playing, plan.InstanceID);
    }

    [Fact]
    public void Due_trigger_fires_its_workflow_once_and_then_expires()
    {
        var association = Association(DateTime.UtcNow.AddMinutes(-1));
        var trigger = (TriggerBase)association.Trigger;
        var fired = new List<TriggerEventArgs>();
        bool expired = false;
        // The handler records the event and also starts the workflow, so the run row already
        // exists when CheckTriggerConditions returns.
        trigger.TriggerFired += (_, e) => { fired.Add(e); StartWorkflow(association, e); };
        trigger.TriggerExpired += (_, _) => expired = true;

        // The trigger was due one minute ago, so a single check fires it.
        trigger.CheckTriggerConditions();

        var args = Assert.Single(fired);
        Assert.Equal(association.ID, args.WorkflowAssociationID);
        Assert.Equal(1, args.TriggerArguments["Wave"]);
        Assert.True(trigger.HasExpired);
        Assert.True(expired);
        using var context = NewContext();
        var run = Assert.Single(context.InteractionWorkflows);
        // TriggerID is nullable on the run row, and here it must hold the trigger's own ID.
        Assert.Equal((association.ID, trigger.ID, _interactionID, "Playing"), (run.WorkflowAssociationID, run.TriggerID!.Value, run.InteractionID, run.Status));
    }

    [Fact]
    public void Trigger_not_yet_due_stays_quiet_and_a_refused_start_leaves_it_armed()
    {
        // Due in one hour, so the check must neither fire it nor expire it.
        var later = (TriggerBase)Association(DateTime.UtcNow.AddHours(1)).Trigger;
        int laterFired = 0;
        later.TriggerFired += (_, _) => laterFired++;
        later.CheckTriggerConditions();
        Assert.Equal(0, laterFired);
        Assert.False(later.HasExpired);

        var due = (TriggerBase)Association(DateTime.UtcNow.AddMinutes(-1)).Trigger;
        int dueFired = 0;
        // Setting CanWorkflowStart to false refuses the start. The trigger still fires once, but
        // LastFired stays null and it does not expire.
        due.TriggerFired += (_, e) => { dueFired++; e.CanWorkflowStart = false; };
        due.CheckTriggerConditions();
        Assert.Equal(1, dueFired);
        Assert.Null(due.LastFired);
        Assert.False(due.HasExpired);
    }

    [Fact]
    public void Trigger_service_housekeeping_removes_long_inactive_triggers_and_keeps_active_ones()
    {
        using var cluster = new TestDatabase("Pulse");
        // Builds an initialized stored trigger whose next schedule check is a day away, so none of
        // the rows is due to fire.
        op_InteractionTrigger Stored(bool active, DateTime lastEvent) => new()
        {
            TriggerID = Guid.NewGuid(), WorkflowAssociationID = Guid.NewGuid(), InteractionID = _interactionID, IsActive = active, IsInitialized = true,
            TriggerType = "Scheduled", LastEvent = lastEvent, NextScheduleCheck = DateTime.UtcNow.AddDays(1)
        };
        // Inactive, with its last event 60 days ago, past the 30 passed below. This row is
        // expected to be removed.
        var stale = Stored(false, DateTime.UtcNow.AddDays(-60));
        // Inactive, but its last event is only 5 days ago, within 30 days, so it is kept.
        var recent = Stored(false, DateTime.UtcNow.AddDays(-5));
        // Active, so it is kept even though its last event is 60 days old.
        var active = Stored(true, DateTime.UtcNow.AddDays(-60));
        using (var context = ContextHelper.GetPulseContext(cluster.ConnectionString))
        {
            context.InteractionTriggers.AddRange(stale, recent, active);
            context.SaveChanges();
        }

        // Nothing is due, so the list is empty. The query below shows that this same call also
        // removed the stale row.
        Assert.Empty(TriggerPersistence.GetTriggersToFire(cluster.ConnectionString, 30, true));

        using (var context = ContextHelper.GetPulseContext(cluster.ConnectionString))
        {
            // Both sides are sorted because the order of rows from the database is not fixed.
            Assert.Equal(new[] { recent.TriggerID, active.TriggerID }.OrderBy(id => id), context.InteractionTriggers.Select(t => t.TriggerID).AsEnumerable().OrderBy(id => id));
        }
    }
}
