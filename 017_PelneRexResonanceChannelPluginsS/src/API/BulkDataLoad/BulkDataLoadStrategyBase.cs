using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using PelneRex.Plugins.Extensions;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// A common base class for Bulk strategy objects.
    /// </summary>
    public abstract class BulkDataLoadStrategyBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="traceEnabled">True to enable SOAP logging, otherwise false</param>
        /// <param name="apiVersion">Optional, Bulk API version</param>
        protected BulkDataLoadStrategyBase(bool traceEnabled, string? apiVersion = null)
        {
            // One retrying client per strategy instance, with at most 5 retries for each request.
            this.HttpClientInstance = RetryableHttpClient.Create(traceEnabled, maximumRetryCount: 5, "Salesforce CRM Bulk loader");
            this.ApiVersion = apiVersion;
        }

        /// <summary>
        /// Gets the HttpClient instance
        /// </summary>
        protected RetryableHttpClient HttpClientInstance { get; }

        /// <summary>
        /// Gets the API Version of Bulk API request
        /// </summary>
        protected string? ApiVersion { get; }

        /// <summary>
        /// Gets the job creation relative url path segment
        /// </summary>
        protected string JobCreatePath
        {
            // If no API version is set, it falls back to "52.0". Example: version "58.0" and job
            // "750x" give services/async/58.0/job/750x/batch once the batch suffix is added.
            get { return $"services/async/{(String.IsNullOrEmpty(this.ApiVersion) ? "52.0" : this.ApiVersion)}/job/"; }
        }

        /// <summary>
        /// This is a generic http request execution, you will need to be able to parse result types correctly. All Bulk API requests
        /// are allowed through this.
        /// </summary>
        /// <typeparam name="T">The result type you are expecting from this http call</typeparam>
        /// <param name="httpRequest">The http request type</param>
        /// <returns>The transformed result</returns>
        public virtual T ExecuteHttpRequest<T>(HttpRequestMessage httpRequest) where T : class
        {
            try
            {
                // This blocks the calling thread on the async send. The response stream is disposed
                // when the method returns, so deserialization has to finish reading it before then.
                using var stream = this.HttpClientInstance.ProcessRequestAsync(httpRequest).ConfigureAwait(false).GetAwaiter().GetResult();
                return SoapHelper.Deserialize<T>(stream);
            }
            catch (RetryableHttpClientPelneRexException exception)
            {
                throw AsWebException(exception);
            }
        }

        /// <summary>
        /// Sends the request and returns the answer's body. An answer with an error status is thrown as a
        /// <see cref="WebException"/> carrying the body, which the processors and the authenticator read the
        /// service's fault from.
        /// </summary>
        protected Stream ProcessRequest(HttpRequestMessage httpRequest)
        {
            try
            {
                return this.HttpClientInstance.ProcessRequestAsync(httpRequest).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (RetryableHttpClientPelneRexException exception)
            {
                throw AsWebException(exception);
            }
        }

        /// <summary>
        /// An answer with an error status as a <see cref="WebException"/> carrying the body, which the processors
        /// and the authenticator read the service's fault from.
        /// </summary>
        private static WebException AsWebException(RetryableHttpClientPelneRexException exception)
        {
            return new WebException(exception.Message, exception, WebExceptionStatus.ProtocolError,
                new ServerFaultResponse(exception.Content));
        }

        /// <summary>
        /// A request to the job path (<see cref="JobCreatePath"/> + <paramref name="relativePath"/>) on the user's
        /// server, signed with the session.
        /// </summary>
        protected HttpRequestMessage CreateJobRequest(LoginInfo user, HttpMethod method, string relativePath, string xmlBody = null)
        {
            var uri = SoapHelper.CreateServerRequestUri(new Uri(user.Result.ServerUrl), this.JobCreatePath + relativePath);
            var httpRequest = new HttpRequestMessage(method, uri);
            httpRequest.Headers.TryAddWithoutValidation("X-SFDC-Session", user.Result.SessionId);
            if (xmlBody != null)
            {
                httpRequest.Content = new StringContent(xmlBody, Encoding.UTF8, "application/xml");
            }

            return httpRequest;
        }
    }
}
