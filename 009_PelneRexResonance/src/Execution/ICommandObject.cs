using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.SessionStorage;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Diagnostics;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Describes an exuection ICommandObject. This interface is consistent for all executable objects
    /// in Resonance.
    /// </summary>
    public interface ICommandObject: ISerializor
    {
        #region Public Constructors
        /// <summary>
        /// ID of the command instance.
        /// </summary>
        Guid CommandInstanceID { get; set; }
        /// <summary>
        /// Initialize the command object with the provided context. This method is called before
        /// any instances of the ExecuteCommand method or child commands is execution. It will also
        /// be called at restart time for the plan (suspend/pause) to reestablish running state for
        /// multiple command python plans.
        /// </summary>
        /// <param name="connectionStrings">the context</param>
        /// <returns>True if successfully initialized</returns>
        bool Initialize(ConnectionStrings connectionStrings, List<ConfigSetting> clusterConfigSettings, Guid commandInstanceID, ExecutionRequest requestAction);
        /// <summary>
        /// Execute the actions for this Execution Command Object. Sets the status of the command to
        /// indicate progress, and returns a response code to indicate the result of this operation.
        /// </summary>
        /// <param name="args">Arguments to the execution</param>
        /// <returns>Command response object</returns>
        CommandResponse Execute(ExecutionArguments args);

        /// <summary>
        /// Determines whether the current command can be cancelled in the middle of
        /// processing. For example, it's not possible to cancel a command 
        /// executing a python script.
        /// </summary>
        bool SupportsCancellation { get; }

        /// <summary>
        /// Whether the command supports resume from session state
        /// </summary>
        bool SupportsResume { get; }

        /// <summary>
        /// When the command is terminated, it is notified of the command writer
        /// for cleanup. This method should be overriden to return true if you
        /// implement this command.
        /// </summary>
        bool SupportsTerminationHousekeeping { get; }

        /// <summary>
        /// Determines whether the command is automatic in the output node control task step
        /// </summary>
        bool IsAutoComplete { get; }

        /// <summary>
        /// When the command is scheduled to start; null when it has no schedule.
        /// </summary>
        DateTime? ScheduleStartDate { get; }

        /// <summary>
        /// ID of original activity
        /// </summary>
        Guid ActivityID { get; set; }

        /// <summary>
        /// Timeout for running the agent, in seconds.
        /// </summary>
        int? TaskTimeOut { get; }

        /// <summary>
        /// Raised when the command asks the workflow to act.
        /// </summary>
        event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// Destroy the execution object and perform cleanup if required.
        /// </summary>
        void Finalize(Guid executionServiceID, Guid commandInstanceID, ConnectionStrings connectionStrings, ExecutionRequest requestAction, ExecutionStatus status, Exception failureException);
        /// <summary>
        /// List of configuration setting names that are required from the cluster server at runtime.
        /// Required for those commands that cannot be running on the cluster server.
        /// </summary>
        List<string> ClusterConfigurationSettings { get; }
        /// <summary>
        /// List of configuration setting names that are required from the client server at runtime.
        /// Required for those commands that cannot be running on the client/resonance server and
        /// use their own, such as DMA calls.
        /// </summary>
        List<string> ClientConfigurationSettings { get; }
        /// <summary>
        /// The SQL trace log for this object, if it wasn't already being tracked.
        /// </summary>
        SQLTraceLog SQLLog { get; }
        /// <summary>
        /// Whether or not this command should be executed in the TaskType.NORTALIA queue when created from the NORTALIA definition file.
        /// </summary>
        bool IsNORTALIATask { get; }
        /// <summary>
        /// Whether the command needs session objects loaded before it runs.
        /// </summary>
        bool RequiresSessionObjects { get; }
        /// <summary>
        /// Describes a list of all the parent ICommandObject of its own parent controls if any. This is populated when we recurse over
        /// the ICommandObject structure when we launch the Execution Service and hook the spawn controls up.
        /// </summary>
        List<Guid> ParentCommandObjects { get; set; }
        /// <summary>
        /// Describes a list of all the child ICommandObject items that this control owns. This is populated when we recurse over
        /// the ICommandObject structure when we launch the Execution Service and hook the spawn controls up.
        /// </summary>
        List<Guid> ChildCommandObjects { get; set; }
        /// <summary>
        /// Return the pipeline state so that if the plan is running its set or cycle with this command object its state is inherited.
        /// </summary>
        ISerializor GetInitialState(ISerializor customPlanState);
        /// <summary>
        /// Name and value pairs recorded in the audit for this run.
        /// </summary>
        Dictionary<string, string> GetAuditParameters(ExecutionArguments args,string opsConnection);
        /// <summary>
        /// This method will be called when the command has been running for a long time. Use this method to build
        /// notification metadata that will be sent to webmiddleware if plan long running notification enabled
        /// </summary>
        void AddLongRunningEventNotification(ConnectionStrings connectionStrings, Guid executionID, ExecutionThread threadDetails);

        /// <summary>
        /// When to raise the long running notification; null leaves the time open.
        /// </summary>
        DateTime? GetLongRunningEventTime(IExecutionSession session);

        /// <summary>
        /// Priority settings for running the command.
        /// </summary>
        WorkflowPrioritySettings PrioritySettings { get; set; }

        /// <summary>
        /// Set database context settings for this command
        /// </summary>
        /// <param name="context">The user's database connection context</param>
        void SetDatabaseContextSettings(DatabaseConnectionContext context);
        #endregion
    }
}
