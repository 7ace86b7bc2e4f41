using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// Provides a basic implementation for the <see cref="IBulkProcessor"/> interface.
    /// </summary>
    public abstract class BulkDataLoadProcessorBase : IBulkProcessor
    {
        /// <summary>
        /// Each strategy getter runs once per public call, before any argument checks, so a getter
        /// that throws surfaces before a null argument is reported.
        /// </summary>
        protected abstract IJobCreatorStrategy GetJobCreatorStrategy();
        protected abstract IBatchCreatorStrategy GetBatchCreatorStrategy();
        protected abstract IJobTerminatorStrategy GetJobTerminatorStrategy();
        protected abstract IJobMonitorshipStrategy GetJobMonitorshipStrategy();

        /// <summary>
        /// Initializes a new instance of the <see cref="BulkDataLoadProcessorBase"/> class with the specified defaults.
        /// </summary>
        /// <param name="traceEnabled">True to enable SOAP logging, otherwise false</param>
        /// <param name="apiVersion">The API version, null for most recent</param>
        protected BulkDataLoadProcessorBase(bool traceEnabled, string apiVersion = null)
        {
            this.TraceEnabled = traceEnabled;
            this.ApiVersion = apiVersion;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to log SOAP requests.
        /// </summary>
        public bool TraceEnabled { get; set; }

        /// <summary>
        /// Gets or sets the Bulk API version to use
        /// </summary>
        public string ApiVersion { get; set; }

        /// <summary>
        /// Create a bulk data load processor of the specified class type.
        /// </summary>
        /// <typeparam name="T">The class type of the processor</typeparam>
        public static T Create<T>(bool traceEnabled, string apiVersion = null) where T : IBulkProcessor
        {
            // Reflection needs T to have a public constructor taking (bool, string); otherwise
            // CreateInstance throws at runtime instead of failing at compile time.
            return (T)Activator.CreateInstance(typeof(T), traceEnabled, apiVersion);
        }

        /// <summary>
        /// Executes the specified job created using the JobRequest and batch creator and return the results which contain information for the job execution and job batches.
        /// </summary>
        /// <param name="user">The LoginInfo user object to use</param>
        /// <param name="jobRequest">The BulkDataLoad job request</param>
        /// <param name="data">The data</param>
        /// <returns>The bulk execution result</returns>
        public BulkExecutionResult Execute(LoginInfo user, JobRequest jobRequest, Stream data)
        {
#pragma warning disable CA1031
            try
            {
                // The strategies are fetched inside the try, but only WebException is caught, so a
                // getter's own exceptions propagate unchanged.
                var jobCreator = this.GetJobCreatorStrategy();
                var batchCreator = this.GetBatchCreatorStrategy();

                if (user == null)
                {
                    throw PelneRexException.ArgumentNullException("user");
                }
                if (jobRequest == null)
                {
                    throw PelneRexException.ArgumentNullException("jobRequest");
                }
                if (jobCreator == null)
                {
                    throw PelneRexException.ArgumentNullException("jobCreator");
                }
                if (batchCreator == null)
                {
                    throw PelneRexException.ArgumentNullException("batchCreator");
                }
                if (data == null)
                {
                    throw PelneRexException.ArgumentNullException("data");
                }


                var job = jobCreator.CreateJob(user, jobRequest);
                // The whole stream goes up as a single batch; a batch-creation WebException
                // propagates to the handler below after the job has already been created, leaving
                // that job open on the server.
                var executionResult = new BulkExecutions(new List<BatchInfo> { batchCreator.AddBatch(user, job, data) });
                var result = new BulkExecutionResult(job, executionResult);

                return result;
            }
            catch (WebException webex)
            {
                // A WebException whose body parses as a data-load fault keeps the server's code
                // and message; otherwise the generic "BulkDataLoadException" code and the
                // transport message are used. The original exception is not attached as the inner
                // exception.
                var serverFault = ExceptionHelper.GetServerFault<GeneralDataLoadFault>(webex);

                if (serverFault == null)
                {
                    var exception = SalesforcePelneRexException.WithMessage(webex.Message);
                    exception.SalesforceErrorCode = "BulkDataLoadException";
                    throw exception;
                }
                else
                {
                    var exception = SalesforcePelneRexException.WithMessage(serverFault.ExceptionMessage);
                    exception.SalesforceErrorCode = serverFault.ExceptionCode;
                    throw exception;
                }
            }
#pragma warning restore CA1031
        }

        /// <summary>
        /// Executes the specified job created using the JobRequest and batch creator and return the results which contain information for the job execution and job batches.
        /// </summary>
        /// <param name="user">The LoginInfo user object to use</param>
        /// <param name="jobRequest">The BulkDataLoad job request</param>
        /// <param name="sourceBatchCallback">The handler for obtaining batches</param>
        /// <returns>The bulk execution result</returns>
        public BulkExecutionResult Execute(LoginInfo user, JobRequest jobRequest, SourceBatchesEventHandler sourceBatchCallback)
        {
            BulkExecutionResult result;
#pragma warning disable CA1031
            try
            {
                var jobCreator = this.GetJobCreatorStrategy();
                var batchCreator = this.GetBatchCreatorStrategy();

                if (user == null)
                {
                    throw PelneRexException.ArgumentNullException("user");
                }
                if (jobRequest == null)
                {
                    throw PelneRexException.ArgumentNullException("jobRequest");
                }
                if (jobCreator == null)
                {
                    throw PelneRexException.ArgumentNullException("jobCreator");
                }
                if (batchCreator == null)
                {
                    throw PelneRexException.ArgumentNullException("batchCreator");
                }
                if (sourceBatchCallback == null)
                {
                    throw PelneRexException.ArgumentNullException("sourceBatchCallback");
                }


                var job = jobCreator.CreateJob(user, jobRequest);
                // A batch that fails to upload is thrown from DoAddBatches, so this result lists
                // every batch the callback supplied.
                var executionResult = new BulkExecutions(DoAddBatches(user, job, batchCreator, sourceBatchCallback));
                result = new BulkExecutionResult(job, executionResult);

            }
            catch (WebException webex)
            {
                var serverFault = ExceptionHelper.GetServerFault<GeneralDataLoadFault>(webex);

                if (serverFault == null)
                {
                    var exception = SalesforcePelneRexException.WithMessage(webex.Message);
                    exception.SalesforceErrorCode = "BulkDataLoadException";
                    throw exception;
                }
                else
                {
                    var exception = SalesforcePelneRexException.WithMessage(serverFault.ExceptionMessage);
                    exception.SalesforceErrorCode = serverFault.ExceptionCode;
                    throw exception;
                }
            }
#pragma warning restore CA1031
            return result;
        }

        /// <summary>
        /// Executes the specified job created using the JobRequest and batch creator and return the results which contain information for the job execution and job batches.
        /// </summary>
        /// <param name="user">The LoginInfo user object to use</param>
        /// <param name="job">The Bulk Dataload job</param>
        /// <param name="sourceBatchCallback">The handler for obtaining batches</param>
        /// <returns>The bulk execution result</returns>
        public BulkExecutionResult Execute(LoginInfo user, JobInfo job, SourceBatchesEventHandler sourceBatchCallback)
        {
            // Unlike the JobRequest overload, this one adds batches to an existing job and never
            // calls the job creator, although the job creator must still be non-null.
            BulkExecutionResult result;
#pragma warning disable CA1031
            try
            {
                var jobCreator = this.GetJobCreatorStrategy();
                var batchCreator = this.GetBatchCreatorStrategy();

                if (user == null)
                {
                    throw PelneRexException.ArgumentNullException("user");
                }

                if (job == null)
                {
                    throw PelneRexException.ArgumentNullException("job");
                }
                if (jobCreator == null)
                {
                    throw PelneRexException.ArgumentNullException("jobCreator");
                }
                if (batchCreator == null)
                {
                    throw PelneRexException.ArgumentNullException("batchCreator");
                }
                if (sourceBatchCallback == null)
                {
                    throw PelneRexException.ArgumentNullException("sourceBatchCallback");
                }

                // No job is created here, so the caller must make sure the supplied job is still
                // open to accept batches.
                var executionResult = new BulkExecutions(DoAddBatches(user, job, batchCreator, sourceBatchCallback));
                result = new BulkExecutionResult(job, executionResult);

            }
            catch (WebException webex)
            {
                var serverFault = ExceptionHelper.GetServerFault<GeneralDataLoadFault>(webex);

                if (serverFault == null)
                {
                    var exception = SalesforcePelneRexException.WithMessage(webex.Message);
                    exception.SalesforceErrorCode = "BulkDataLoadException";
                    throw exception;
                }
                else
                {
                    var exception = SalesforcePelneRexException.WithMessage(serverFault.ExceptionMessage);
                    exception.SalesforceErrorCode = serverFault.ExceptionCode;
                    throw exception;
                }
            }
#pragma warning restore CA1031
            return result;
        }

        /// <summary>
        /// Monitors the job specified. First we check if it has been closed then we make sure all batches of that job have been completed!
        /// The main idea for this is that when we have chunked our batches it is possible that we might have uploaded job and there are still
        /// batches or sometimes 1 batch from that job still waiting or in progress. While we can close that job and chunk then we might not want to
        /// necessarily do that (depending on the use case) and rather queue them, this lets you then know when all batches from that job have been completed
        /// and mark it as completed. It will be eventually completed when all batches are processed but this helps talk to Salesforce, from now on who is monitoring
        /// the progress, and once the conditions are met then close that job.
        /// </summary>
        /// <param name="user">The LoginInfo user object to use</param>
        /// <param name="jobId">The Job Id to obtain execution information</param>
        /// <returns>The job execution result</returns>
        public BulkExecutionResult MonitorBatches(LoginInfo user, string jobId)
        {
            BulkExecutionResult result;
#pragma warning disable CA1031
            try
            {
                var jobMonitorship = this.GetJobMonitorshipStrategy();

                if (user == null)
                {
                    throw PelneRexException.ArgumentNullException("user");
                }

                if (String.IsNullOrWhiteSpace(jobId))
                {
                    throw PelneRexException.ArgumentNullException("jobId");
                }

                if (jobMonitorship == null)
                {
                    throw PelneRexException.ArgumentNullException("jobMonitorship");
                }


                // Only the WebException from monitoring is translated; any other exception reaches
                // the caller as is.
                var monitorResult = jobMonitorship.MonitorJob(user, jobId);

                // A null monitor result gives back a job holding only the id and an empty batch
                // list, not an error, so callers cannot tell "nothing known" apart from "no
                // batches".
                if (monitorResult == null)
                {
                    return new BulkExecutionResult(new JobInfo() { JobId = jobId }, new BulkExecutions(new List<BatchInfo>()));
                }

                var executionResult = new BulkExecutions(monitorResult.MonitoredBatches);
                result = new BulkExecutionResult(monitorResult.Job, executionResult);

            }
            catch (WebException webex)
            {
                var serverFault = ExceptionHelper.GetServerFault<GeneralDataLoadFault>(webex);

                if (serverFault == null)
                {
                    var exception = SalesforcePelneRexException.WithMessage(webex.Message);
                    exception.SalesforceErrorCode = "BulkDataLoadException";
                    throw exception;
                }
                else
                {
                    var exception = SalesforcePelneRexException.WithMessage(serverFault.ExceptionMessage);
                    exception.SalesforceErrorCode = serverFault.ExceptionCode;
                    throw exception;
                }
            }
#pragma warning restore CA1031
            return result;
        }

        /// <summary>
        /// Monitor our job identified by a JobId and then check for Batch State, this will let you know how all your batches finished, be it in success or with errors or combination of all, again
        /// as we need to close Salesforce jobs as well this is helpful to close Jobs when all batches have been finished processing with at least one state success or mixed success!
        /// </summary>
        /// <param name="user">The LoginInfo user object to use</param>
        /// <param name="jobId">Passing the JobId of the job you are monitoring</param>
        /// <param name="status">Result status of this monitor job call</param>
        /// <returns>The job execution result</returns>
        public BulkExecutionResult MonitorBatches(LoginInfo user, string jobId, out string status)
        {
            // Status stays "ok" on every path that returns, including the null-monitor-result
            // path; it changes only right before a translated exception is thrown.
            status = "ok";
            BulkExecutionResult result;
#pragma warning disable CA1031
            try
            {
                var jobMonitorship = this.GetJobMonitorshipStrategy();

                if (user == null)
                {
                    throw PelneRexException.ArgumentNullException("user");
                }

                if (String.IsNullOrWhiteSpace(jobId))
                {
                    throw PelneRexException.ArgumentNullException("jobId");
                }

                if (jobMonitorship == null)
                {
                    throw PelneRexException.ArgumentNullException("jobMonitorship");
                }


                var monitorResult = jobMonitorship.MonitorJob(user, jobId);

                if (monitorResult == null)
                {
                    return new BulkExecutionResult(new JobInfo() { JobId = jobId }, new BulkExecutions(new List<BatchInfo>()));
                }

                var executionResult = new BulkExecutions(monitorResult.MonitoredBatches);
                result = new BulkExecutionResult(monitorResult.Job, executionResult);

            }
            catch (WebException webex)
            {
                var serverFault = ExceptionHelper.GetServerFault<GeneralDataLoadFault>(webex);

                if (serverFault == null)
                {
                    status = webex.Message;
                    var exception = SalesforcePelneRexException.WithMessage(webex.Message);
                    exception.SalesforceErrorCode = "BulkDataLoadException";
                    throw exception;
                }
                else
                {
                    // Status carries the transport message even when the thrown exception uses the
                    // server fault's message, so the two can differ.
                    status = webex.Message;
                    var exception = SalesforcePelneRexException.WithMessage(serverFault.ExceptionMessage);
                    exception.SalesforceErrorCode = serverFault.ExceptionCode;
                    throw exception;
                }
            }
#pragma warning restore CA1031
            return result;
        }

        /// <summary>
        /// Closes a job identified by a job Id
        /// </summary>
        /// <param name="user">The LoginInfo user object to use</param>
        /// <param name="jobId">A job Id of an existing job</param>
        /// <returns>The closed job information</returns>
        public JobInfo CloseJob(LoginInfo user, string jobId)
        {
            try
            {
                return DoTerminateJob(user, jobId);
            }
            catch (WebException webex)
            {
                var serverFault = ExceptionHelper.GetServerFault<GeneralDataLoadFault>(webex);

                if (serverFault == null)
                {
                    var exception = SalesforcePelneRexException.WithMessage(webex.Message);
                    exception.SalesforceErrorCode = "BulkDataLoadException";
                    throw exception;
                }
                else
                {
                    var exception = SalesforcePelneRexException.WithMessage(serverFault.ExceptionMessage);
                    exception.SalesforceErrorCode = serverFault.ExceptionCode;
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Aborts a job identified by a job Id
        /// </summary>
        /// <param name="user">The LoginInfo user object to use</param>
        /// <param name="jobId">A job Id of an existing job</param>
        /// <returns>The closed job information</returns>
        public JobInfo AbortJob(LoginInfo user, string jobId)
        {
            try
            {
                // This follows the same path as CloseJob but sends the "Aborted" state.
                return DoTerminateJob(user, jobId, "Aborted");
            }
            catch (WebException webex)
            {
                var serverFault = ExceptionHelper.GetServerFault<GeneralDataLoadFault>(webex);

                if (serverFault == null)
                {
                    var exception = SalesforcePelneRexException.WithMessage(webex.Message);
                    exception.SalesforceErrorCode = "BulkDataLoadException";
                    throw exception;
                }
                else
                {
                    var exception = SalesforcePelneRexException.WithMessage(serverFault.ExceptionMessage);
                    exception.SalesforceErrorCode = serverFault.ExceptionCode;
                    throw exception;
                }
            }
        }

        private static IList<BatchInfo> DoAddBatches(LoginInfo user, JobInfo job, IBatchCreatorStrategy batchCreator, SourceBatchesEventHandler callback)
        {
            // The callback receives the job's source object and fills in the batches through the
            // event args. A null list counts as zero batches.
            var args = new SourceBatchesEventArgs(job.SourceObject);

            // The callback runs synchronously, and any exception it throws escapes DoAddBatches.
            callback(args);

            var batches = args.Batches == null ? new Batches(new List<Batch>()) : new Batches(args.Batches);
            var result = new List<BatchInfo>();

            foreach (var item in batches)
            {
#pragma warning disable CA1031
                try
                {
                    // The first batch that fails is logged and thrown, so no batch after it is
                    // tried. A batch whose file is missing returns null from the default creator,
                    // which is still added to the result.
                    var batch = batchCreator.AddBatch(user, job, item);

                    result.Add(batch);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
#pragma warning restore CA1031
            }

            return result;
        }

        private JobInfo DoTerminateJob(LoginInfo user, string jobId)
        {
            return DoTerminateJob(user, jobId, "Closed");
        }

        private JobInfo DoTerminateJob(LoginInfo user, string jobId, string state)
        {
            var jobTerminator = this.GetJobTerminatorStrategy();

            if (user == null)
            {
                throw PelneRexException.ArgumentNullException("user");
            }

            if (String.IsNullOrWhiteSpace(jobId))
            {
                throw PelneRexException.ArgumentNullException("jobId");
            }

            if (jobTerminator == null)
            {
                throw PelneRexException.ArgumentNullException("jobTerminator");
            }

            // Both close and abort go through here with the requested state.
            return jobTerminator.CloseJob(user, jobId, state);
        }
    }
}
