/*
 * Uploads one batch of CSV data to an existing bulk job by posting it to the job's batch path and
 * reading the service's answer as a BatchInfo. A batch held in a file is streamed from disk, and
 * the file is deleted once the upload has been attempted, whether it succeeded or threw. A batch
 * given as a stream is posted as it is. Both overloads build the request the same way, and an
 * error status reaches the caller as the WebException the base class raises.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad.Strategies
{
    internal class DefaultBatchCreatorStrategy : BulkDataLoadStrategyBase, IBatchCreatorStrategy
    {
        #region [ Constructors ]

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultBatchCreatorStrategy"/> class with the specified API version.
        /// </summary>
        /// <param name="traceEnabled">True to enable SOAP logging, otherwise false</param>
        /// <param name="apiVersion">Optional, Bulk API version</param>
        public DefaultBatchCreatorStrategy(bool traceEnabled, string? apiVersion = null)
            : base(traceEnabled, apiVersion)
        {
        }

        #endregion

        public BatchInfo AddBatch(LoginInfo user, JobInfo job, Batch batch)
        {
            var fileInfo = new FileInfo(batch.Filename);

            // A missing file yields null rather than an error, so the caller's result list may
            // hold nulls.
            if (!fileInfo.Exists)
            {
                return null!;
            }

            using (var httpRequest = this.CreateHttpRequest(user, job, batch))
            {
                if (httpRequest is null)
                {
                    throw PelneRexException.NullReferenceException("batch_http_request");
                }

                try
                {
                    return this.ExecuteHttpRequest<BatchInfo>(httpRequest);
                }
                finally
                {
                    // Disposing the request disposes its StreamContent and so the FileStream,
                    // which releases the file handle before the delete below.
                    httpRequest.Dispose();
                    try
                    {
                        if (fileInfo.Exists)
                        {
                            fileInfo.Delete();
                        }
                    }
                    catch (Exception)
                    {
                        // We do not throw here, File Exception is not of any use at this point.
                    }
                }
            }
        }

        public BatchInfo AddBatch(LoginInfo user, JobInfo job, Stream data)
        {
            // The stream is wrapped in StreamContent, so disposing the request at the end of this
            // using also disposes the caller's stream.
            using (var httpRequest = this.CreateHttpRequest(user, job, data))
            {
                if (httpRequest is null)
                {
                    throw PelneRexException.NullReferenceException("batch_http_request");
                }
                return this.ExecuteHttpRequest<BatchInfo>(httpRequest);
            }
        }

        #region [ Helpers ]

        private HttpRequestMessage? CreateHttpRequest(LoginInfo user, JobInfo job, Batch batch)
        {
            return this.CreateHttpRequest(user, job, new FileStream(batch.Filename, FileMode.Open));
        }

        private HttpRequestMessage? CreateHttpRequest(LoginInfo user, JobInfo job, Stream data)
        {
            // With no ApiVersion set and job id J1, this gives services/async/52.0/job/J1/batch.
            var httpPath = this.JobCreatePath + job.JobId + "/batch";

            var uri = SoapHelper.CreateServerRequestUri(new Uri(user.Result!.ServerUrl!), httpPath);

            var httpRequest = new HttpRequestMessage(HttpMethod.Post, uri);

            var content = new StreamContent(data);

            // The session header is set on the content headers, with the body declared as UTF-8
            // CSV.
            content.Headers.TryAddWithoutValidation("X-SFDC-Session", user.Result!.SessionId!);
            content.Headers.ContentType = MediaTypeHeaderValue.Parse("text/csv;charset=\"utf-8\"");

            httpRequest.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("text/csv"));
            httpRequest.Content = content;

            return httpRequest;
        }

        #endregion
    }
}
