using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// The execution services' schedule store (NortaliaExecutionPlans / NortaliaExecutionSchedule in the
    /// client access database): activating plans and adding schedules, the actions requested on a running
    /// command or plan, and the status a command's execution service records for its schedule.
    /// </summary>
    public static class ExecutionHelper
    {
        private static readonly string[] FinishedStatuses =
        {
            ExecutionStatus.Completed.ToString(),
            ExecutionStatus.Failed.ToString(),
            ExecutionStatus.Terminated.ToString()
        };

        /// <summary>
        /// True while the schedule is active and still owned by the given execution service; a command
        /// whose schedule was taken over (or removed) must not save its results.
        /// </summary>
        public static bool ValidateScheduleOwnership(string clientAccess, Guid executionID, Guid serviceID)
        {
            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var schedule = context.NortaliaExecutionSchedule.FirstOrDefault(s => s.ExecutionId == executionID);
                return schedule != null && schedule.IsActive && schedule.ExecutionServiceId == serviceID;
            }
        }

        /// <summary>
        /// Records the status of a schedule for the execution service that owns it: the status (null keeps
        /// the current one), the plan-update flag, the command's state (null keeps it) and a message, and
        /// clears the action flags the options name. Returns false when the schedule is gone or owned by
        /// another service.
        /// </summary>
        public static bool UpdateStatus(string clientAccess, Guid executionID, Guid serviceID, UpdateStatusResetOptions resetOptions,
            ExecutionStatus? status, bool isPlanUpdatePending, string executionState = null, string statusMessage = null)
        {
            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var schedule = context.NortaliaExecutionSchedule.FirstOrDefault(s => s.ExecutionId == executionID);
                if (schedule == null || (schedule.ExecutionServiceId.HasValue && schedule.ExecutionServiceId != serviceID))
                {
                    return false;
                }

                schedule.ExecutionServiceId = serviceID;
                if (status.HasValue)
                {
                    schedule.ExecutionStatus = status.Value.ToString();
                }
                schedule.StatusUpdateDate = DateTime.UtcNow;
                if (statusMessage != null)
                {
                    schedule.StatusMessage = statusMessage;
                }
                if (executionState != null)
                {
                    schedule.ExecutionState = executionState;
                }
                schedule.IsPlanUpdatePending = schedule.IsPlanUpdatePending || isPlanUpdatePending;

                if (resetOptions != null)
                {
                    if (resetOptions.ResetSuspend) { schedule.IsSuspendRequested = false; schedule.IsSuspendPending = false; }
                    if (resetOptions.ResetTerminate) { schedule.IsTerminateRequested = false; schedule.IsTerminatePending = false; }
                    if (resetOptions.ResetResume) { schedule.IsResumeRequested = false; schedule.IsResumePending = false; }
                    if (resetOptions.ResetSkip) { schedule.IsSkipRequested = false; schedule.IsSkipPending = false; }
                    if (resetOptions.ResetRewind) { schedule.IsRewindRequested = false; schedule.IsRewindPending = false; }
                }

                context.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Adds a schedule for a single command (no plan), queued to run now (or at its start date).
        /// </summary>
        public static Guid AddNewSchedule(string clientAccess, Guid clientID, ICommandObject command)
        {
            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var schedule = CreateSchedule(clientID, command, null, null, null);
                context.NortaliaExecutionSchedule.Add(schedule);
                context.SaveChanges();
                return schedule.ExecutionId;
            }
        }

        /// <summary>
        /// Adds a schedule for a command of an active plan (one whose parent commands have completed, or
        /// the plan's final command), queued to run now (or at its start date) with the given initial state.
        /// </summary>
        public static Guid AddPlanSchedule(string clientAccess, Guid clientID, Guid planInstanceID, int? workflowAssociationInstanceID,
            ICommandObject command, ISerializor initialState)
        {
            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var schedule = CreateSchedule(clientID, command, planInstanceID, workflowAssociationInstanceID, initialState);
                context.NortaliaExecutionSchedule.Add(schedule);
                context.SaveChanges();
                return schedule.ExecutionId;
            }
        }

        /// <summary>
        /// Activates a plan: stores the plan run (plan XML, the custom state it was activated with, the
        /// interaction it belongs to) and queues a schedule for each of its initial commands, each with the
        /// initial state the command takes from the custom state. Returns the plan's state.
        /// </summary>
        public static PlanState ActivatePlan(string clientAccess, Guid clientID, ExecutionPlan plan, ISerializor state,
            Guid interactionID, string interactionName, int? associationID)
        {
            if (plan == null)
            {
                throw new ArgumentNullException(nameof(plan));
            }

            var planState = new PlanState
            {
                PlanID = plan.ID,
                PlanInstanceID = plan.InstanceID,
                Status = PlanStatus.Active,
                CustomState = state
            };

            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var now = DateTime.UtcNow;
                context.NortaliaExecutionPlans.Add(new NortaliaExecutionPlans
                {
                    PlanInstanceId = plan.InstanceID,
                    PlanId = plan.ID,
                    WorkflowAssociationInstanceId = associationID,
                    PlanObject = plan.GetXML().ToString(SaveOptions.DisableFormatting),
                    DateAdded = now,
                    DateModified = now,
                    ExecutionStatus = ExecutionStatus.Running.ToString(),
                    ExecutionState = state?.GetXML().ToString(SaveOptions.DisableFormatting),
                    ExecutionLastUpdate = now,
                    ClientId = clientID,
                    FileId = interactionID,
                    FileName = interactionName,
                    IsActive = true
                });

                foreach (var commandID in plan.InitialCommands)
                {
                    var command = plan.CommandObjects.FirstOrDefault(c => c.ID == commandID);
                    if (command == null)
                    {
                        continue;
                    }

                    var schedule = CreateSchedule(clientID, command, plan.InstanceID, associationID, command.GetInitialState(state));
                    context.NortaliaExecutionSchedule.Add(schedule);
                    planState.ScheduleStates.Add(new ScheduleState
                    {
                        ID = schedule.ExecutionId,
                        Name = schedule.Name,
                        StartDate = schedule.ScheduledDate ?? now,
                        CurrentStatus = ExecutionStatus.Queued
                    });
                }

                context.SaveChanges();
            }

            return planState;
        }

        /// <summary>
        /// Sets when the schedules of a workflow run's activity run next and queues them again; with a
        /// local trigger (the run is fired here, not by a trigger row) the schedule is made active.
        /// Returns false when the activity has no schedule.
        /// </summary>
        public static bool SetSchedule(string clientAccess, Guid clientID, int workflowAssociationInstanceID, Guid activityID,
            DateTime scheduledDate, bool hasLocalTrigger = false)
        {
            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var schedules = context.NortaliaExecutionSchedule
                    .Where(s => s.ClientId == clientID && s.WorkflowAssociationInstanceId == workflowAssociationInstanceID && s.ActivityId == activityID)
                    .ToList();
                if (schedules.Count == 0)
                {
                    return false;
                }

                foreach (var schedule in schedules)
                {
                    schedule.ScheduledDate = scheduledDate;
                    schedule.ExecutionStatus = ExecutionStatus.Queued.ToString();
                    schedule.StatusUpdateDate = DateTime.UtcNow;
                    if (hasLocalTrigger)
                    {
                        schedule.IsActive = true;
                    }
                }
                context.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Requests an action on a running command (schedule). A command that is running gets the request
        /// flag its execution service acts on (actionCompleted false); one that is not running takes the
        /// action at once (actionCompleted true). Returns false with a message when the schedule does not
        /// exist or the action can't be taken in its state.
        /// </summary>
        public static bool RequestActionOnCommandInstance(string clientAccess, Guid executionID, ExecutionAction action,
            out string errorMessage, out bool actionCompleted)
        {
            errorMessage = null;
            actionCompleted = false;

            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var schedule = context.NortaliaExecutionSchedule.FirstOrDefault(s => s.ExecutionId == executionID);
                if (schedule == null)
                {
                    errorMessage = $"No execution schedule {executionID} was found.";
                    return false;
                }

                if (FinishedStatuses.Contains(schedule.ExecutionStatus))
                {
                    if (action == ExecutionAction.Terminate)
                    {
                        // Already ended: nothing left to stop.
                        actionCompleted = true;
                        return true;
                    }
                    errorMessage = $"Execution {executionID} has already ended ({schedule.ExecutionStatus}).";
                    return false;
                }

                bool isRunning = schedule.ExecutionStatus == ExecutionStatus.Running.ToString()
                    || schedule.ExecutionStatus == ExecutionStatus.Initializing.ToString();
                var now = DateTime.UtcNow;

                switch (action)
                {
                    case ExecutionAction.Terminate:
                        if (isRunning)
                        {
                            schedule.IsTerminateRequested = true;
                        }
                        else
                        {
                            schedule.ExecutionStatus = ExecutionStatus.Terminated.ToString();
                            schedule.IsActive = false;
                            actionCompleted = true;
                        }
                        break;
                    case ExecutionAction.Pause:
                        if (isRunning)
                        {
                            schedule.IsSuspendRequested = true;
                        }
                        else
                        {
                            schedule.ExecutionStatus = ExecutionStatus.Suspended.ToString();
                            actionCompleted = true;
                        }
                        break;
                    case ExecutionAction.Resume:
                        if (schedule.ExecutionStatus != ExecutionStatus.Suspended.ToString() && !schedule.IsSuspendRequested)
                        {
                            errorMessage = $"Execution {executionID} is not paused.";
                            return false;
                        }
                        schedule.IsSuspendRequested = false;
                        schedule.IsResumeRequested = true;
                        if (!isRunning)
                        {
                            schedule.ExecutionStatus = ExecutionStatus.Queued.ToString();
                            schedule.ScheduledDate = now;
                            schedule.IsActive = true;
                            actionCompleted = true;
                        }
                        break;
                    case ExecutionAction.Skip:
                        schedule.IsSkipRequested = true;
                        break;
                    case ExecutionAction.Rewind:
                        schedule.IsRewindRequested = true;
                        break;
                }

                schedule.StatusUpdateDate = now;
                context.SaveChanges();
                return true;
            }
        }

        /// <summary>
        /// Requests an action on a plan run (a workflow run): pause, resume or terminate. The request is
        /// recorded on the plan for the execution services; a resume may hand in the plan again (the
        /// workflow reloaded), which replaces the stored one. Returns false with a message when the plan
        /// does not exist, has ended, or the action does not apply to plans.
        /// </summary>
        public static bool RequestActionOnPlanInstance(string clientAccess, Guid planInstanceID, ExecutionAction action,
            out string errorMessage, ExecutionPlan plan = null)
        {
            errorMessage = null;

            using (var context = ContextHelper.GetPulseContext(clientAccess))
            {
                var planRow = context.NortaliaExecutionPlans.FirstOrDefault(p => p.PlanInstanceId == planInstanceID);
                if (planRow == null)
                {
                    errorMessage = $"No execution plan {planInstanceID} was found.";
                    return false;
                }
                if (!planRow.IsActive)
                {
                    errorMessage = $"Execution plan {planInstanceID} is no longer active.";
                    return false;
                }

                switch (action)
                {
                    case ExecutionAction.Pause:
                        planRow.IsSuspendRequested = true;
                        planRow.IsResumeRequested = false;
                        break;
                    case ExecutionAction.Resume:
                        planRow.IsSuspendRequested = false;
                        planRow.IsResumeRequested = true;
                        if (plan != null)
                        {
                            planRow.PlanObject = plan.GetXML().ToString(SaveOptions.DisableFormatting);
                        }
                        break;
                    case ExecutionAction.Terminate:
                        planRow.IsTerminateRequested = true;
                        break;
                    default:
                        errorMessage = $"{action} can't be requested on an execution plan.";
                        return false;
                }

                planRow.DateModified = DateTime.UtcNow;
                context.SaveChanges();
                return true;
            }
        }

        private static NortaliaExecutionSchedule CreateSchedule(Guid clientID, ICommandObject command, Guid? planInstanceID,
            int? workflowAssociationInstanceID, ISerializor initialState)
        {
            var now = DateTime.UtcNow;
            if (command.CommandInstanceID == Guid.Empty)
            {
                command.CommandInstanceID = Guid.NewGuid();
            }

            return new NortaliaExecutionSchedule
            {
                ExecutionId = command.CommandInstanceID,
                CommandId = command.ID,
                ClientId = clientID,
                Name = command.Name,
                Type = command.TypeName,
                DateAdded = now,
                IsActive = true,
                ScheduledDate = command.ScheduleStartDate ?? now,
                IsAutoComplete = command.IsAutoComplete,
                PlanInstanceId = planInstanceID,
                WorkflowAssociationInstanceId = workflowAssociationInstanceID,
                ActivityId = command.ActivityID == Guid.Empty ? null : command.ActivityID,
                ExecutionStatus = ExecutionStatus.Queued.ToString(),
                StatusUpdateDate = now,
                CommandObject = command.GetXML().ToString(SaveOptions.DisableFormatting),
                IsCancellingSupported = command.SupportsCancellation,
                IsTerminationCleanupSupported = command.SupportsTerminationHousekeeping,
                ExecutionState = initialState?.GetXML().ToString(SaveOptions.DisableFormatting)
            };
        }
    }
}
