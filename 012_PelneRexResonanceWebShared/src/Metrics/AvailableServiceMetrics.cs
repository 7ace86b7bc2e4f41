/*
 * Names the metrics a service reports as string constants. The execution group covers the thread
 * limit, current counts of running items (total, tasks, workflows and client jobs), completed
 * counts per kind and suspended workflows. The node manager group counts fired triggers and
 * allocated tasks and activities. Using these constants instead of literals keeps each metric key
 * spelled one way.
 */
namespace PelneRex.Resonance.Web.Shared.Metrics
{
	public class AvailableServiceMetrics
	{
		public const string Execution_Max_Thread_Count = "execution_max_thread_count";
		public const string Execution_Total_Executing_Count = "execution_total_executing_count";
		public const string Execution_Tasks_Executing_Count = "execution_tasks_executing_count";
		public const string Execution_Workflows_Executing_Count = "execution_workflows_executing_count";
		public const string Execution_Client_Jobs_Executing_Count = "execution_client_jobs_executing_count";
		public const string Execution_Tasks_Completed_Count = "execution_tasks_completed_count";
		public const string Execution_Workflows_Completed_Count = "execution_workflows_completed_count";
		public const string Execution_Client_Jobs_Completed_Count = "execution_client_jobs_completed_count";
		public const string Execution_Workflows_Suspended_Count = "execution_workflows_suspended_count";

		/// <summary>
		/// The C# names here drop "Count", but every value still ends in "_count" like the
		/// execution keys.
		/// </summary>
		public const string NodeManager_Triggers_Fired = "node_manager_triggers_fired_count";
		public const string NodeManager_Tasks_Allocated = "node_manager_tasks_allocated_count";
		public const string NodeManager_Activities_Allocated = "node_manager_activities_allocated_count";
	}
}
