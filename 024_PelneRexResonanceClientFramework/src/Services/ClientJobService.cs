/*
 * Wraps the server's api/ClientJobs routes as static calls that submit client jobs and then read
 * their status, log, definition, paged results and summaries. Each method builds a route and,
 * where needed, a body or query collection, and passes them to the inherited PerformAPIWebRequest
 * or its async form. The jobID used by the later calls is passed in by the caller.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.Services
{
    public class ClientJobService : ServiceBase
    {
        /// <summary>
        /// Fills IsSystem but not Attachment. SubmitClientJobWithAttachment posts the same request
        /// type to the same route with Attachment filled and IsSystem left at its default, so the
        /// two methods differ only in which of these fields is set.
        /// </summary>
        public static ClientJobSummary SubmitClientJob(Guid versionControlID, XElement jobDefinitionSurrogate, bool isSystem = false)
        {
            var request = new ClientJobSubmitRequest()
            {
                ObjectID = versionControlID,
                JobDefinitionSurrogate = jobDefinitionSurrogate,
                IsSystem = isSystem
            };

            return PerformAPIWebRequest<ClientJobSummary>("api/ClientJobs", APIRequestVerb.Post, request);
        }

        public static ClientJobSummary SubmitClientJobWithAttachment(Guid versionControlID, XElement jobDefinitionSurrogate, byte[] attachment)
        {
            var request = new ClientJobSubmitRequest()
            {
                ObjectID = versionControlID,
                JobDefinitionSurrogate = jobDefinitionSurrogate,
                Attachment = attachment
            };

            return PerformAPIWebRequest<ClientJobSummary>("api/ClientJobs", APIRequestVerb.Post, request);
        }

        public static ClientJobSummary GetClientJobStatus(int jobID)
        {
            // The job id goes into the path, so job 42 gives api/ClientJobs/42/Status. The async
            // twin below builds the same route.
            return PerformAPIWebRequest<ClientJobSummary>(string.Format("api/ClientJobs/{0}/Status", jobID), APIRequestVerb.Get);
        }

        public static async Task<ClientJobSummary> GetClientJobStatusAsync(int jobID)
        {
            return await PerformAPIWebRequestAsync<ClientJobSummary>(string.Format("api/ClientJobs/{0}/Status", jobID), APIRequestVerb.Get);
        }

        public static string GetClientJobLog(int jobID)
        {
            return PerformAPIWebRequest<string>(string.Format("api/ClientJobs/{0}/Log", jobID), APIRequestVerb.Get);
        }

        public static XElement GetClientJobResults(int jobID, int pageNumber = 1, bool deleteResultsAfterRead = false)
        {
            // bool.ToString yields True or False, so a call with the defaults sends pageNumber=1
            // and deleteAfterRead=False. The query key is deleteAfterRead, not the parameter's
            // name.
            System.Collections.Specialized.NameValueCollection param = new NameValueCollection();
            param.Add("pageNumber", pageNumber.ToString());
            param.Add("deleteAfterRead", deleteResultsAfterRead.ToString());

            // The body is null, so only the query collection is sent.
            return PerformAPIWebRequest<XElement>(string.Format("api/ClientJobs/{0}/Results", jobID), APIRequestVerb.Get, null, queryParameters: param);
        }

        /// <summary>
        /// Unlike the synchronous overload, pageNumber has no default here and must be passed.
        /// </summary>
        public static async Task<XElement> GetClientJobResultsAsync(int jobID, int pageNumber, bool deleteResultsAfterRead = false)
        {
            var param = new NameValueCollection();
            param.Add("pageNumber", pageNumber.ToString());
            param.Add("deleteAfterRead", deleteResultsAfterRead.ToString());

            return await PerformAPIWebRequestAsync<XElement>(string.Format("api/ClientJobs/{0}/Results", jobID), APIRequestVerb.Get, null, queryParameters: param);
        }

        public static XElement GetClientJobDefinition(int jobID)
        {
            return PerformAPIWebRequest<XElement>(string.Format("api/ClientJobs/{0}", jobID), APIRequestVerb.Get);
        }

        public static List<ClientJobSummary> GetClientJobSummaries(Guid versionControlID, string jobType)
        {
            System.Collections.Specialized.NameValueCollection param = new NameValueCollection();
            // The Guid is sent in its default hyphenated form, and jobType is added as given.
            param.Add("versionControlID", versionControlID.ToString());
            param.Add("jobType", jobType);

            // string.Format with no arguments just returns the literal route.
            return PerformAPIWebRequest<List<ClientJobSummary>>(string.Format("api/ClientJobs/Summaries"), APIRequestVerb.Get, null, queryParameters: param);
        }

        public static ClientJobSearchResults SearchCurrentUserClientJobs(ClientJobSearchParameters searchParameters)
        {
            return PerformAPIWebRequest<ClientJobSearchResults>("api/ClientJobs/Search", APIRequestVerb.Post, searchParameters);
        }

        public static PelneRex.Resonance.Shared.FTPLocation GetClientFTPLocation(Resonance.Shared.FTPLocation serverFTP)
        {
            // serverFTP is posted as its GetXML form, and the XElement reply is deserialized into
            // an FTPLocation. A null serverFTP throws before any request is made.
            return PelneRex.Shared.Serialization.Deserializor.Deserialize<Shared.FTPLocation>(PerformAPIWebRequest<XElement>("api/ClientJobs/ClientFTP", APIRequestVerb.Post, serverFTP.GetXML()));
        }
    }
}
