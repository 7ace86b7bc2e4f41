using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Commands;
using System;
using System.Collections.Generic;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// Runtime instance of a whole process; owns the block and action instances, database access
    /// and stop or pause requests.
    /// </summary>
    public interface IProcessInstance : IInstance
    {
        /// <summary>
        /// Numeric ID of the run, distinct from the Guid IDs used for templates.
        /// </summary>
        int InstanceID { get; set; }

        /// <summary>
        /// The name of the interaction the run belongs to: a dataflow run's InteractionName, null for
        /// other runs.
        /// </summary>
        string InteractionName => (this as PelneRex.Resonance.Process.Dataflow.ProcessInstance.IProcessInstanceDataflow)?.InteractionName;

        /// <summary>
        /// Numeric ID of the workflow association run.
        /// </summary>
        int WorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// ID of ProcessAssociation to run
        /// </summary>
        Guid ProcessAssociationID { get; set; }

        /// <summary>
        /// Null means no automatic resume time is set.
        /// </summary>
        DateTime? AutoResumeTime { get; set; }

        /// <summary>
        /// Process definition being run.
        /// </summary>
        IProcess Process { get; set; }
        /// <summary>
        /// The instance currently active within this process.
        /// </summary>
        IInstance ActiveProcess { get; set; }

        /// <summary>
        /// Provides connection details; the database members below depend on this call.
        /// </summary>
        void Initialise(DatabaseConnectionDetails connectionDetails);
        DatabaseConnectionDetails ConnectionDetails { get; set; }
        IQueryGenerator QueryGenerator { get; }
        IDatabaseAccess MainDatabase { get; }
        DatabaseAdapterObjects DatabaseObjects { get; }
        IDatabaseAccess OperationalDatabase { get; }
        ConnectionStrings ConnectionStrings { get; }

        /// <summary>
        /// Block instances created for this run.
        /// </summary>
        List<IBlockInstance> BlockInstances { get; set; }
        /// <summary>
        /// Action instances created for this run.
        /// </summary>
        List<IActionInstance> ActionInstances { get; set; }
        /// <summary>
        /// Finds the instance created from the given action template ID.
        /// </summary>
        IActionInstance GetProcessActionInstance(Guid processActionID);
        /// <summary>
        /// Finds the instance created from the given block template ID.
        /// </summary>
        IBlockInstance GetProcessBlockInstance(Guid processBlockID);

        /// <summary>
        /// Wave number indicating which wave in a process chain (i.e. Audience | Interaction) execution
        /// is current happening.
        /// </summary>
        Int32 Wave { get; set; }

        /// <summary>
        /// Time that the workflow execution was set to start processing. This is used for audit and validation purposes.
        /// </summary>

        DateTime? WorkflowStartTime { get; set; }

        /// <summary>
        /// Asks the run to stop; the request is recorded and read through StopRequested.
        /// </summary>
        void RequestStop();
        /// <summary>
        /// currentRequest may be null; the flag chooses whether only this instance or its parents
        /// stop too.
        /// </summary>
        void RequestStop(bool stopCurrentInstanceOnly, ExecutionRequest? currentRequest);
        /// <summary>
        /// Asks the run to pause; read through PauseRequested.
        /// </summary>
        void RequestPause();

        /// <summary>
        /// Flags set by RequestPause and RequestStop.
        /// </summary>
        bool PauseRequested { get; }
        bool StopRequested { get; }
        /// <summary>
        /// Reflects the flag passed to the last stop request.
        /// </summary>
        bool StopCurrentInstanceOnly { get; }

        /// <summary>
        /// Raised when ProcessStageComplete is called.
        /// </summary>
        event ProcessStageCompleteEventHandler ProcessStageCompleted;

        /// <summary>
        /// alwaysSaveState is passed on to handlers through ProcessStageCompleteEventArgs.
        /// </summary>
        void ProcessStageComplete(Boolean alwaysSaveState = false);

        /// <summary>
        /// Parameter values that override the process definition for this run only.
        /// </summary>
        ParameterList<IParameter> ParameterOverrides { get; set; }
        /// <summary>
        /// Looks up an override by name.
        /// </summary>
        IParameter GetParameterOverride(string name);
        /// <summary>
        /// Check before GetParameterOverride when a name may be absent.
        /// </summary>
        bool ParameterOverrideExists(string name);
        /// <summary>
        /// Resolves a parameter for this run, which may include overrides.
        /// </summary>
        IParameter GetParameter(string name);
        /// <summary>
        /// Check before GetParameter when a name may be absent.
        /// </summary>
        bool ParameterExists(string name);
        /// <summary>
        /// Adds or removes overrides in ParameterOverrides.
        /// </summary>
        void AddParameterOverride(IParameter parameter);
        void RemoveParameterOverride(IParameter parameter);

        /// <summary>
        /// Writer used for file output.
        /// </summary>
        FileOutputWriter OutputWriter { get; set; }

        /// <summary>
        /// Generates a directory used to store files used by the process
        /// </summary>
        String BaseProcessOwnerDirectory { get; }

        /// <summary>
        /// Checks the directory given by BaseProcessOwnerDirectory.
        /// </summary>
        void ValidateProcessOwnerDirectory();

        /// <summary>
        /// Finds a child instance by its own ID.
        /// </summary>
        IInstance GetInstance(Guid instanceID);
        /// <summary>
        /// Finds a child instance by the ID of the template it came from.
        /// </summary>
        IInstance GetInstanceByTemplateID(Guid templateID);

        /// <summary>
        /// Swaps in an updated definition on an existing run.
        /// </summary>
        void UpdateProcess(IProcess updatedProcess);

        /// <summary>
        /// Whether the run can be stopped now.
        /// </summary>
        bool CanStop { get; }

        /// <summary>
        /// Checks whether execution can continue.
        /// </summary>
        bool CheckCanContinue();
        /// <summary>
        /// User name recorded on the run.
        /// </summary>
        String UserName { get; set; }

        /// <summary>
        /// Raised when a workflow command is requested.
        /// </summary>
        event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// Returns the command result; failures are returned through exception rather than thrown.
        /// </summary>
        object RequestCommand(IWorkflowCommand command, out Exception exception);

        /// <summary>
        /// Acquires an invoker context; pair each call with ReleaseCommandInvokerContext.
        /// </summary>
        CommandInvokerContext GetCommandInvokerContext();

        /// <summary>
        /// Releases a context obtained from GetCommandInvokerContext.
        /// </summary>
        void ReleaseCommandInvokerContext(CommandInvokerContext invoker);
    }

    /// <summary>
    /// Handler for ProcessStageCompleted.
    /// </summary>
    public delegate void ProcessStageCompleteEventHandler(object source, ProcessStageCompleteEventArgs args);
}
