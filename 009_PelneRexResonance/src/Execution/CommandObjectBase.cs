using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Base of the commands of an execution plan (one a workflow activity, plus the plan's
    /// tidy-up): the command's identity and place in the plan, and the defaults of the command
    /// contract (no cancellation, resume or housekeeping, no schedule of its own, no initial
    /// state). Subclasses run the work in Execute and ask the executing service for commands
    /// through OnCommandRequest.
    /// </summary>
    public abstract class CommandObjectBase : SerializorBase, ICommandObject
    {
        /// <summary>
        /// The activity (process association) the command runs.
        /// </summary>
        protected Guid _ActivityID;

        private Guid _commandInstanceID;
        private List<Guid> _parentCommandObjects = new List<Guid>();
        private List<Guid> _childCommandObjects = new List<Guid>();

        /// <summary>
        /// Raised when the command asks the executing service to carry out a command.
        /// </summary>
        public event WorkflowCommandHandler OnCommandRequest;

        [SerializorProperty("cIID")]
        public Guid CommandInstanceID
        {
            get { return _commandInstanceID; }
            set { _commandInstanceID = value; }
        }

        [SerializorProperty("aID")]
        public Guid ActivityID
        {
            get { return _ActivityID; }
            set
            {
                if (_ActivityID == value)
                {
                    return;
                }
                _ActivityID = value;
                RaisePropertyChanged("ActivityID");
            }
        }

        /// <summary>
        /// IDs of the commands that must complete before this one starts.
        /// </summary>
        [SerializorProperty("pCO")]
        public List<Guid> ParentCommandObjects
        {
            get { return _parentCommandObjects; }
            set { _parentCommandObjects = value ?? new List<Guid>(); }
        }

        /// <summary>
        /// IDs of the commands that start when this one completes.
        /// </summary>
        [SerializorProperty("cCO")]
        public List<Guid> ChildCommandObjects
        {
            get { return _childCommandObjects; }
            set { _childCommandObjects = value ?? new List<Guid>(); }
        }

        /// <summary>
        /// The scheduling priority the command runs with.
        /// </summary>
        public WorkflowPrioritySettings PrioritySettings { get; set; }

        /// <summary>
        /// The SQL trace log the command's queries are audited in, once set.
        /// </summary>
        public SQLTraceLog SQLLog { get; protected set; }

        /// <summary>
        /// The database connection settings the executing service gave the command.
        /// </summary>
        public DatabaseConnectionContext DatabaseContextSettings { get; private set; }

        public virtual bool Initialize(ConnectionStrings connectionStrings, List<ConfigSetting> clusterConfigSettings, Guid commandInstanceID, ExecutionRequest requestAction)
        {
            CommandInstanceID = commandInstanceID;
            return true;
        }

        public abstract CommandResponse Execute(ExecutionArguments args);

        public virtual void Finalize(Guid executionServiceID, Guid commandInstanceID, ConnectionStrings connectionStrings, ExecutionRequest requestAction, ExecutionStatus status, Exception failureException)
        {
        }

        public virtual bool SupportsCancellation => false;

        public virtual bool SupportsResume => false;

        public virtual bool SupportsTerminationHousekeeping => false;

        /// <summary>
        /// True: the command completes as soon as it has run, without waiting on anything.
        /// </summary>
        public virtual bool IsAutoComplete => false;

        /// <summary>
        /// When the command is to start (UTC); null to start when its parents complete.
        /// </summary>
        public virtual DateTime? ScheduleStartDate => null;

        /// <summary>
        /// Minutes the command may run; null for no limit.
        /// </summary>
        public virtual int? TaskTimeOut => null;

        /// <summary>
        /// Names of the cluster configuration settings the command reads.
        /// </summary>
        public virtual List<string> ClusterConfigurationSettings => new List<string>();

        /// <summary>
        /// Names of the client configuration settings the command reads.
        /// </summary>
        public virtual List<string> ClientConfigurationSettings => new List<string>();

        /// <summary>
        /// True for the system's own tasks (not a client's workflow).
        /// </summary>
        public virtual bool IsNORTALIATask => false;

        /// <summary>
        /// True when the command needs the session's collections.
        /// </summary>
        public virtual bool RequiresSessionObjects => true;

        /// <summary>
        /// The state the command starts with, made from the plan's state; none at this level.
        /// </summary>
        public virtual ISerializor GetInitialState(ISerializor customPlanState)
        {
            return null;
        }

        /// <summary>
        /// Parameters written with the audit item of the command's run; none at this level.
        /// </summary>
        public virtual Dictionary<string, string> GetAuditParameters(ExecutionArguments args, string opsConnection)
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Notifies that the command has run long; nothing at this level.
        /// </summary>
        public virtual void AddLongRunningEventNotification(ConnectionStrings connectionStrings, Guid executionID, ExecutionThread threadDetails)
        {
        }

        /// <summary>
        /// When the command counts as long running; null for never.
        /// </summary>
        public virtual DateTime? GetLongRunningEventTime(IExecutionSession session)
        {
            return null;
        }

        public virtual void SetDatabaseContextSettings(DatabaseConnectionContext context)
        {
            DatabaseContextSettings = context;
        }

        /// <summary>
        /// Hands the command to the executing service; with no service listening the error is
        /// put in the arguments.
        /// </summary>
        protected void RequestCommand(WorkflowCommandArgs commandArgs)
        {
            if (OnCommandRequest != null)
            {
                OnCommandRequest.Invoke(this, commandArgs);
                return;
            }

            commandArgs.Error = ExecutionException.NoWorkflowCommandHandlerHasBeenRegistered();
        }

        /// <summary>
        /// Audits the queries run through <paramref name="connectionDetails"/> under this command:
        /// the execution type (with its detail, when given), the interaction (file) and the process,
        /// the activity and workflow run, and the limit (seconds) past which a query counts as long
        /// running.
        /// </summary>
        protected void SetSQLTraceLog(DatabaseConnectionDetails connectionDetails, string executionType, string executionDetail,
            Guid fileID, string fileName, string name, int longQueryLimit, Guid activityID, int workflowAssociationInstanceID)
        {
            var traceLog = new SQLTraceLog(connectionDetails.ConnectionStrings.AuditDatabase)
            {
                ExecutionType = string.IsNullOrEmpty(executionDetail) ? executionType : executionType + " - " + executionDetail,
                FileID = fileID,
                FileName = fileName,
                Name = name,
                LongQueryLimit = longQueryLimit,
                ActivityID = activityID,
                WorkflowAssociationInstanceID = workflowAssociationInstanceID,
            };
            connectionDetails.DatabaseObjects?.SetTraceLog(traceLog);
            SQLLog = traceLog;
        }

        /// <summary>
        /// Saves the command's state with its schedule entry in the middle of a run, so that a
        /// resumed or restarted run carries on from it (it comes back as ExecutionArguments.ExecutionState).
        /// </summary>
        protected void SaveState(ExecutionArguments args, ISerializor state)
        {
            using (var context = ContextHelper.GetPulseContext(args.Session.ConnectionStrings.ClientAccess))
            {
                var schedule = context.NortaliaExecutionSchedule.FirstOrDefault(s => s.ExecutionId == args.ExecutionID);
                if (schedule == null)
                {
                    return;
                }

                schedule.ExecutionState = state?.GetXML(new Dictionary<string, object>()).ToString(SaveOptions.DisableFormatting);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Writes a trace message of the command's progress to the log.
        /// </summary>
        protected void AddTraceLogging(string message)
        {
            LoggerHelper.Log(message, TraceEventType.Verbose);
        }
    }
}
