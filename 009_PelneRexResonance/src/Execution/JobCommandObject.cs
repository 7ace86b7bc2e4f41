/*
 * Runs one client job. It reads the job's row and definition from the operations database, creates
 * the job, and wires it to the session and to this command's command requests. It then runs the
 * job and records completion or failure in the database. Each database step opens its own
 * short-lived ClientJobsDataContext, so no context stays open while the job runs. Every outcome
 * returns a response: Completed when the row is gone or the job finished, and Failed after an
 * exception.
 */
using System;
using System.Diagnostics;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Command that runs one submitted client job (op_ClientJob) on the execution service: the
    /// job is marked Executing, its definition creates the job, and the job's results, attachment
    /// and log are stored when it completes (or its error when it fails).
    /// </summary>
    public class JobCommandObject : CommandObjectBase
    {
        private int _jobID;

        /// <summary>
        /// ID of the client job to run.
        /// </summary>
        [SerializorProperty("jID")]
        public int JobID
        {
            get { return _jobID; }
            set
            {
                if (_jobID == value)
                {
                    return;
                }
                _jobID = value;
                RaisePropertyChanged(nameof(JobID));
            }
        }

        public override string TypeName => "Client Job";

        public override CommandResponse Execute(ExecutionArguments args)
        {
            var opsConnection = args.Session.ConnectionStrings.OperationDatabase;
            // Declared outside the try so that catch can store its log and finally can unhook the
            // handler. A null here means the failure came before the job existed.
            IClientJob job = null;
            try
            {
                string userName;
                IClientJobDefinition definition;
                using (var clientJobs = new ClientJobsDataContext(opsConnection))
                {
                    var row = clientJobs.GetJobForExecuting(JobID);
                    // This returns Completed rather than Failed, so a missing job is not reported
                    // as an execution failure.
                    if (row == null)
                    {
                        // The job was removed before it could run: nothing to do.
                        LoggerHelper.Log(string.Format("Client job {0} ({1}) no longer exists; not run", JobID, Name), TraceEventType.Warning, "Business Error");
                        return new CommandResponse { ResponseStatus = ExecutionStatus.Completed };
                    }
                    userName = row.UserName;
                    definition = clientJobs.LoadDefinition(row);
                }

                job = definition.CreateJob();
                job.Session = args.Session.GetSessionObjects();
                job.OutputWriter = args.Session.OutputWriter;
                job.IsDemoLicense = args.Session.IsDemoLicense;
                // Requests from the job are passed on through RequestCommand, and finally removes
                // this handler whatever the outcome.
                job.OnCommandRequest += Job_OnCommandRequest;
                job.OnClientJobResultsUpdate += (sender, e) =>
                {
                    // Each results update opens its own context, so intermediate results are saved
                    // while the job is still running.
                    using (var clientJobs = new ClientJobsDataContext(opsConnection))
                    {
                        clientJobs.UpdateResults(JobID, e.Results);
                    }
                };

                ISerializor results = job.Execute(args.Session.ConnectionObjects, userName, JobID);

                using (var clientJobs = new ClientJobsDataContext(opsConnection))
                {
                    clientJobs.MarkJobAsCompleted(JobID, results, job.FileAttachment, job.Log, job.LastStatusMessage);
                }

                return new CommandResponse { ResponseStatus = ExecutionStatus.Completed };
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                using (var clientJobs = new ClientJobsDataContext(opsConnection))
                {
                    // job?.Log is null when the failure came before or during CreateJob, so the
                    // row is then marked failed without a log.
                    clientJobs.MarkJobAsFailed(JobID, ex.Message, job?.Log);
                }
            }
            finally
            {
                if (job != null)
                {
                    job.OnCommandRequest -= Job_OnCommandRequest;
                }
            }

            // Reached only after the catch, because every successful path has already returned
            // above.
            return new CommandResponse { ResponseStatus = ExecutionStatus.Failed };
        }

        private void Job_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            RequestCommand(args);
        }
    }
}
