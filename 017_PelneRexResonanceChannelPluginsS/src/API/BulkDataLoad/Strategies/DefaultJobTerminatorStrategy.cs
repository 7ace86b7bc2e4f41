/*
 * Changes a job's state by posting a jobInfo document that holds only the state to the job's own
 * path, and returns the job as the service answers it.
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
    /// Sets a job's state: POST job/{id} with a jobInfo holding the state.
    /// </summary>
    internal class DefaultJobTerminatorStrategy : BulkDataLoadStrategyBase, IJobTerminatorStrategy
    {
        public DefaultJobTerminatorStrategy(bool traceEnabled, string? apiVersion = null)
            : base(traceEnabled, apiVersion)
        {
        }

        public JobInfo CloseJob(LoginInfo user, string jobId, string state)
        {
            XNamespace ns = "http://www.force.com/2009/06/asyncapi/dataload";
            var body = new XElement(ns + "jobInfo", new XElement(ns + "state", state));
            // Unlike job creation, the body carries no XML declaration, and the state string is
            // sent as given, unchecked.
            using var httpRequest = this.CreateJobRequest(user, HttpMethod.Post, jobId, body.ToString(SaveOptions.DisableFormatting));
            return this.ExecuteHttpRequest<JobInfo>(httpRequest);
        }
    }
}
