/*
 * Holds one execution plan instance: its plan id, plan object text, status and state, the client
 * and file it belongs to, and flags for suspend, terminate and resume requests. Its schedules keep
 * a NortaliaExecutionPlans link back to it.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaExecutionPlans
    {
        public Guid PlanInstanceId { get; set; }
        public Guid PlanId { get; set; }
        /// <summary>
        /// Null when the plan is not tied to a workflow association instance.
        /// </summary>
        public int? WorkflowAssociationInstanceId { get; set; }
        public string PlanObject { get; set; }        
        public DateTime DateAdded { get; set; }
        public DateTime DateModified { get; set; }
        public string ExecutionStatus { get; set; }
        public string ExecutionState { get; set; }
        public DateTime ExecutionLastUpdate { get; set; }
        public Guid ClientId { get; set; }
        public Guid FileId { get; set; }
        public string FileName { get; set; }
        public bool IsActive { get; set; }
        public bool IsSuspendRequested { get; set; }
        public bool IsTerminateRequested { get; set; }
        public bool IsResumeRequested { get; set; }

        /// <summary>
        /// Schedule entries for this plan, each with a nullable PlanInstanceId and a link back
        /// here.
        /// </summary>
        public List<NortaliaExecutionSchedule> NortaliaExecutionSchedules { get; set; }
    }
}
