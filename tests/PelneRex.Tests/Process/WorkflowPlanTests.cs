/*
 * Tests of the interaction workflow side of processes. A chain of three delay steps is turned into
 * an execution plan, and the tests check the plan's command links and final tidy-up. They also
 * follow a delay command through pause, save and resume. Further tests cover an execution window's
 * reopening time, undo on an interactive step, project variable overrides sent to a data
 * management action, channel de-duplication in a broadcast step, and copy independence of a
 * channel action.
 */
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.ExecutionWindows;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared.Serialization;
using Xunit;

namespace PelneRex.Tests.Process;

public class WorkflowPlanTests
{
    /// <summary>
    /// Each delay is the child of the previous one, so the workflow itself holds only the 2h step.
    /// </summary>
    private static (InteractionWorkflow Workflow, DelayActivity[] Steps) ThreeDelaysInARow()
    {
        var workflow = new InteractionWorkflow();
        var steps = new[]
        {
            new DelayActivity { Name = "Wait 2h", DelayDuration = TimeSpan.FromHours(2) },
            new DelayActivity { Name = "Wait 30m", DelayDuration = TimeSpan.FromMinutes(30) },
            new DelayActivity { Name = "Wait 5m", DelayDuration = TimeSpan.FromMinutes(5) },
        };
        workflow.AddActivity(steps[0]);
        steps[0].AddActivity(steps[1]);
        steps[1].AddActivity(steps[2]);
        return (workflow, steps);
    }

    [Fact]
    public void Plan_runs_the_activities_commands_in_order_and_tidies_up_last()
    {
        var (workflow, steps) = ThreeDelaysInARow();
        var triggerID = Guid.NewGuid();

        // The trigger ID becomes the plan's ID, and the tidy-up command is tied to it.
        var plan = workflow.GetExecutionPlan(triggerID, new TriggerPrioritizationSettings());

        Assert.Equal(triggerID, plan.ID);
        // Only the root step starts the plan; the others run as children.
        Assert.Equal(new[] { steps[0].ID }, plan.InitialCommands);
        // The command objects come out in chain order, one per step, each carrying its step's ID
        // and delay.
        var commands = plan.CommandObjects.Cast<DelayCommandObject>().ToList();
        Assert.Equal(steps.Select(s => s.ID), commands.Select(c => c.ActivityID));
        Assert.Equal(steps.Select(s => s.DelayDuration), commands.Select(c => c.Delay));
        // The parent and child ID lists mirror the chain: 2h, then 30m, then 5m, with no parent at
        // the start and no child at the end.
        Assert.Empty(commands[0].ParentCommandObjects);
        Assert.Equal(new[] { commands[1].ID }, commands[0].ChildCommandObjects);
        Assert.Equal(new[] { commands[0].ID }, commands[1].ParentCommandObjects);
        Assert.Equal(new[] { commands[2].ID }, commands[1].ChildCommandObjects);
        Assert.Equal(new[] { commands[1].ID }, commands[2].ParentCommandObjects);
        Assert.Empty(commands[2].ChildCommandObjects);
        // The final command is the tidy-up, bound to this plan and to this run's InstanceID.
        var tidyUp = Assert.IsType<WorkflowTidyUpCommand>(plan.FinalCommand);
        Assert.Equal(triggerID, tidyUp.PlanID);
        Assert.Equal(plan.InstanceID, tidyUp.PlanInstanceID);
    }

    [Fact]
    public void Delay_command_asks_to_run_again_at_its_resume_time_and_then_completes()
    {
        var (workflow, _) = ThreeDelaysInARow();
        // The first command object is the 2h delay.
        var delay = (DelayCommandObject)workflow.GetExecutionPlan(Guid.NewGuid(), new TriggerPrioritizationSettings()).CommandObjects[0];
        // Capturing the time before Execute lets the range below bracket the resume time.
        var before = DateTime.UtcNow;

        var first = delay.Execute(new ExecutionArguments());

        Assert.True(first.IsResetRequired);
        Assert.NotNull(first.ResetSchedule);
        // The resume time must lie between before + 2h and now + 2h.
        Assert.InRange(first.ResetSchedule!.Value, before.AddHours(2), DateTime.UtcNow.AddHours(2));

        // Saved and read back (a paused plan), the command keeps its resume time.
        var restored = Deserializor.Deserialize<DelayCommandObject>(delay.GetXML());
        var again = restored.Execute(new ExecutionArguments());
        Assert.True(again.IsResetRequired);
        Assert.Equal(first.ResetSchedule!.Value.ToUniversalTime(), again.ResetSchedule!.Value.ToUniversalTime());

        // With the resume time in the past, the command completes and asks for no further reset.
        restored.ResumeTime = DateTime.UtcNow.AddSeconds(-1);
        var last = restored.Execute(new ExecutionArguments());
        Assert.Equal(ExecutionStatus.Completed, last.ResponseStatus);
        Assert.False(last.IsResetRequired);
        Assert.Null(last.ResetSchedule);
    }

    [Fact]
    public void Window_open_on_tuesdays_reopens_at_the_start_of_the_next_tuesday()
    {
        // With day filtering on, Tuesday is the only allowed day.
        var window = new ExecutionWindow { ApplyDayOfWeek = true, DayOfWeekTuesday = true };

        // Monday 1 January 2024, 20:00
        Assert.False(window.IsInExecutionWindow(new DateTime(2024, 1, 1, 20, 0, 0), out var reopens));

        // At Monday 20:00 the window is shut, and it reopens at midnight at the start of Tuesday 2
        // January, not at 20:00 Tuesday.
        Assert.Equal(new DateTime(2024, 1, 2), reopens);
    }

    [Fact]
    public void Undoing_forever_on_an_interactive_audience_step_brings_back_its_duration()
    {
        var step = new InteractiveDataflowActivity { Duration = TimeSpan.FromHours(1) };
        // Undo is enabled before Forever is set, so that change is recorded and can be undone.
        step.UndoRedoManager.IsUndoRedoEnabled = true;
        step.Forever = true;

        step.UndoRedoManager.Undo();

        // Undoing the Forever change must restore both the flag and the 1h duration.
        Assert.Equal((false, TimeSpan.FromHours(1)), (step.Forever, step.Duration));
    }

    [Fact]
    public void Data_management_step_sends_the_value_the_user_set_on_a_project_variable_to_its_action()
    {
        var project = new DataManagementProject();
        // The project's variable is North by value and by default.
        project.ProjectVariables.Add(new ParameterBasic { Name = "Region", Value = "North", DefaultValue = "North" });
        var step = new DataManagementActivity { Name = "Tidy up", DMProject = project };

        // The step exposes the project's variables for editing. The one action built must carry
        // South as an override under the variable's name.
        step.ProjectVariables.Single().Value = "South";
        var action = Assert.IsType<ActionDataManagement>(Assert.Single(step.BuildActions()));

        var sent = Assert.Single(action.VariableOverrides);
        Assert.Equal(("Region", (object?)"South"), (sent.Name, sent.Value));
    }

    [Fact]
    public void Broadcast_step_posts_an_offer_with_two_templates_for_one_channel_once_on_that_channel()
    {
        // The offer has two templates for the same delivery method, and there is one channel for
        // it.
        var channel = new ChannelATL { Name = "Posters", ATLDeliveryMethod = "Facebook" };
        var offer = new Offer { Name = "Spring" };
        offer.OfferTemplateList.Add(new FacebookTemplate());
        offer.OfferTemplateList.Add(new FacebookTemplate());

        var step = new BroadcastActivity(offer, new PelneRex.Resonance.Process.Interactions.Channels.Channels { channel });

        // The broadcast list holds one entry, the channel instance itself, not one per template.
        Assert.Same(channel, Assert.Single(step.BroadcastChannelList).Channel);
    }

    [Fact]
    public void Copy_of_a_channel_action_keeps_inputs_of_its_own()
    {
        var action = new ActionChannelExecution();
        action.InputSamples.Add(new DataflowInput { InputName = "Sample A" });
        // Editing the copy's input lists below must leave the original's lists unchanged: A stays
        // and no metadata input appears.
        var copy = (ActionChannelExecution)action.Copy();

        copy.InputSamples.Clear();
        copy.InputMeta.Add(new MetadataInput("Region"));

        Assert.Equal("Sample A", Assert.Single(action.InputSamples).InputName);
        Assert.Empty(action.InputMeta);
    }
}
