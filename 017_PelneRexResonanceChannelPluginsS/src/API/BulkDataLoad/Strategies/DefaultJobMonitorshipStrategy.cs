/*
 * Reads a job's status and then its batch list with two GETs, and combines both into one result.
 * The first request is disposed before the second is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad.Strategies
{
    /// <summary>
    /// Reads a job (GET job/{id}) and its batches (GET job/{id}/batch).
    /// </summary>
    internal class DefaultJobMonitorshipStrategy : BulkDataLoadStrategyBase, IJobMonitorshipStrategy
    {
        public DefaultJobMonitorshipStrategy(bool traceEnabled, string? apiVersion = null)
            : base(traceEnabled, apiVersion)
        {
        }

        public JobMonitorshipResult MonitorJob(LoginInfo user, string jobId)
        {
            JobInfo job;
            using (var jobRequest = this.CreateJobRequest(user, HttpMethod.Get, jobId))
            {
                job = this.ExecuteHttpRequest<JobInfo>(jobRequest);
            }

            using var batchRequest = this.CreateJobRequest(user, HttpMethod.Get, jobId + "/batch");
            var batches = this.ExecuteHttpRequest<BatchInfoList>(batchRequest);
            // A missing batch list becomes an empty list, so callers can enumerate
            // MonitoredBatches without a null check.
            return new JobMonitorshipResult { Job = job, MonitoredBatches = batches?.Batches ?? new List<BatchInfo>() };
        }
    }
}
