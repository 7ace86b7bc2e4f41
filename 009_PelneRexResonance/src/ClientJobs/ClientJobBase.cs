using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.ClientJobs
{
    /// <summary>
    /// The common part of a client job: the job's log (AppendLog adds a line, UpdateLog stores the
    /// log and a status message on the job's record), workflow commands passed to the host
    /// (RequestCommand), and the result updates a long job reports while it runs.
    /// </summary>
    public abstract class ClientJobBase : IClientJob
    {
        private readonly StringBuilder _log = new StringBuilder();

        public virtual bool IsReadonlyDatabaseEnabled => false;

        public abstract ISerializor? Execute(DatabaseMapping.DatabaseConnectionDetails connectionDetails, string userName, int jobID);

        public event WorkflowCommandHandler? OnCommandRequest;

        public event EventHandler<ClientJobResultsUpdateEventArgs>? OnClientJobResultsUpdate;

        /// <summary>
        /// Reports the job's results so far to the listeners of OnClientJobResultsUpdate; partialResults
        /// is true while the job still runs, false for its final results.
        /// </summary>
        protected void RaiseResultsUpdateEvent(IClientJobResults results, bool partialResults)
        {
            OnClientJobResultsUpdate?.Invoke(this, new ClientJobResultsUpdateEventArgs(results, partialResults));
        }

        public virtual byte[]? FileAttachment { get; protected set; }

        /// <summary>
        /// The job's log; a job that keeps its log elsewhere (e.g. a process instance's) sets it whole.
        /// </summary>
        public string? Log
        {
            get => _log.Length == 0 ? null : _log.ToString();
            protected set
            {
                _log.Clear();
                _log.Append(value);
            }
        }

        public string? LastStatusMessage { get; set; }

        public Guid? DatabaseID { get; set; }

        public bool IsDemoLicense { get; set; }

        /// <summary>The logger a job writes its errors to: the program's (LoggerHelper's).</summary>
        protected static global::Microsoft.Extensions.Logging.ILogger LoggerInstance => LoggerHelper.Logger;

        public SessionObjects Session { get; set; } = null!;

        /// <summary>
        /// Whether the user may see personal (PII) data: one of the user's groups is granted the
        /// "View PII Data" permission (administrators always are). An unknown user may not.
        /// </summary>
        protected static bool HasPIIPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext context, string userName)
        {
            var user = context.OpUsers.AsNoTracking().SingleOrDefault(u => u.UserName == userName);
            if (user == null)
            {
                return false;
            }
            var allowedGroups = context.UserPermissionsInGroups.AsNoTracking()
                .Where(p => p.PermissionName == PelneRex.Resonance.Security.ResonancePermissions.ViewPIIData)
                .Select(p => p.GroupID)
                .ToList();
            allowedGroups.Add(PelneRex.Shared.Security.PulsePermissions.AdministratorsGroupID);
            return context.UsersInGroups.AsNoTracking().Any(g => g.UserID == user.UserID && allowedGroups.Contains(g.GroupID));
        }

        public FileOutputWriter OutputWriter { get; set; } = null!;

        public virtual JobFileDetails GetFileDetails(string opsConnection, Guid objectID)
        {
            return null!;
        }

        /// <summary>Adds a line to the job's log and stores the log (with the status message, when given) on the job.</summary>
        protected void AppendLog(string opsConnection, int jobID, string? message, string? statusMessage)
        {
            if (message != null)
            {
                _log.AppendLine(message);
            }
            UpdateLog(opsConnection, jobID, Log, statusMessage ?? LastStatusMessage);
        }

        /// <summary>Stores the log and status message on the job's record; an empty log keeps the stored one.</summary>
        protected void UpdateLog(string opsConnection, int jobID, string? log, string? statusMessage)
        {
            LastStatusMessage = statusMessage;
            using (var dataContext = new ClientJobsDataContext(opsConnection))
            {
                dataContext.UpdateLog(jobID, log!, statusMessage!);
            }
        }

        /// <summary>
        /// The result is returned only when the host's handler reported no error; otherwise it is
        /// null and the error goes out through the out parameter.
        /// </summary>
        protected object? RequestCommand(IWorkflowCommand command, out Exception? exception)
        {
            if (OnCommandRequest != null)
            {
                var args = new WorkflowCommandArgs { Command = command };
                OnCommandRequest(this, args);
                exception = args.Error;
                return exception == null ? args.Result : null;
            }
            exception = ClientJobsException.NoWorkflowCommandHandlerHasBeenRegistered();
            return null;
        }

        /// <summary>
        /// An invoker for code that holds no job (readers, samplers) to pass workflow commands to
        /// the host through this job; null when no host handler is attached. Each invoker handed
        /// out goes back to ReleaseCommandInvokerContext, which detaches it.
        /// </summary>
        protected CommandInvokerContext? GetCommandInvokerContext()
        {
            if (OnCommandRequest == null)
            {
                return null;
            }
            var invoker = new CommandInvokerContext();
            invoker.OnCommandRequest += Invoker_OnCommandRequest;
            return invoker;
        }

        protected void ReleaseCommandInvokerContext(CommandInvokerContext invoker)
        {
            invoker.OnCommandRequest -= Invoker_OnCommandRequest;
        }

        private void Invoker_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            // Forwarded with this job as the sender, as RequestCommand does.
            OnCommandRequest?.Invoke(this, args);
        }
    }
}
