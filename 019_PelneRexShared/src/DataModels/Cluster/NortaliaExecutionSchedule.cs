/*
 * Holds one scheduled command: what to run and when, and the client, plan instance, workflow and
 * activity it belongs to. It also holds its status and state, the execution service handling it,
 * and paired Requested and Pending flags for suspend, terminate, resume, skip and rewind. It links
 * to NortaliaExecutionPlans, NortaliaExecutionServices and NortaliaClients, and each of those
 * keeps a list of schedules.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaExecutionSchedule
    {
        public Guid ExecutionId { get; set; }
        public Guid CommandId { get; set; }
        /// <summary>
        /// Nullable, unlike NortaliaExecutionPlans.ClientId, so a schedule need not belong to a
        /// client.
        /// </summary>
        public Guid? ClientId { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public DateTime DateAdded { get; set; }
        public bool IsActive { get; set; }
        public DateTime? ScheduledDate { get; set; }
        public bool IsAutoComplete { get; set; }
        /// <summary>
        /// Null when the schedule is not tied to a plan instance.
        /// </summary>
        public Guid? PlanInstanceId { get; set; }
        public int? WorkflowAssociationInstanceId { get; set; }
        public Guid? ActivityId { get; set; }
        public bool IsPlanUpdatePending { get; set; }
        public string ExecutionStatus { get; set; }
        public DateTime StatusUpdateDate { get; set; }
        public string StatusMessage { get; set; }
        public string CommandObject { get; set; }
        public bool IsCancellingSupported { get; set; }
        public bool IsTerminationCleanupSupported { get; set; }
        public string ExecutionState { get; set; }
        /// <summary>
        /// Null when no execution service is assigned, and then NortaliaExecutionService has
        /// nothing to point to.
        /// </summary>
        public Guid? ExecutionServiceId { get; set; }
        /// <summary>
        /// Each control action has a Requested and a Pending flag, and the plan has its own
        /// suspend, terminate and resume request flags.
        /// </summary>
        public bool IsSuspendRequested { get; set; }
        public bool IsTerminateRequested { get; set; }
        public bool IsSuspendPending { get; set; }
        public bool IsTerminatePending { get; set; }
        public bool IsResumePending { get; set; }
        public bool IsResumeRequested { get; set; }
        public bool IsSkipRequested { get; set; }
        public bool IsSkipPending { get; set; }
        public bool IsRewindRequested { get; set; }
        public bool IsRewindPending { get; set; }
        public string PrioritySettings { get; set; }
        /// <summary>
        /// Null when no automatic resume date is set.
        /// </summary>
        public DateTime? AutoResumeDate { get; set; }

        public NortaliaExecutionPlans NortaliaExecutionPlans { get; set; }

        public NortaliaExecutionServices NortaliaExecutionService { get; set; }
        
        public NortaliaClients NortaliaClient { get; set; }
    }
}
