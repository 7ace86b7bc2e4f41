/*
 * Creates a bulk job by posting a jobInfo document that names the operation, object and content
 * type, then deserializes the answer into JobInfo.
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
    /// Creates a job: POST job with its jobInfo (operation, object, content type).
    /// </summary>
    internal class DefaultJobCreatorStrategy : BulkDataLoadStrategyBase, IJobCreatorStrategy
    {
        public DefaultJobCreatorStrategy(bool traceEnabled, string? apiVersion = null)
            : base(traceEnabled, apiVersion)
        {
        }

        public JobInfo CreateJob(LoginInfo user, JobRequest jobRequest)
        {
            // Same namespace as JobInfo's root, so the service and the serializer agree on the
            // elements.
            XNamespace ns = "http://www.force.com/2009/06/asyncapi/dataload";
            var body = new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement(ns + "jobInfo",
                    new XElement(ns + "operation", jobRequest.Operation),
                    new XElement(ns + "object", jobRequest.ManipulatingObject),
                    new XElement(ns + "contentType", jobRequest.ContentType)));
            // XDocument.ToString leaves out the XML declaration, so it is prepended by hand. The
            // empty path, unlike the job id the other strategies pass, names no existing job.
            using var httpRequest = this.CreateJobRequest(user, HttpMethod.Post, string.Empty, body.Declaration + body.ToString(SaveOptions.DisableFormatting));
            return this.ExecuteHttpRequest<JobInfo>(httpRequest);
        }
    }
}
