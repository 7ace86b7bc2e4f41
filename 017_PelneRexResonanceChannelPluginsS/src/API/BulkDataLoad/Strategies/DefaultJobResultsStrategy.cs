using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad.Strategies
{
    /// <summary>
    /// Reads what a job's batches answered: the record results of a load job, the result files of a query job.
    /// </summary>
    public class DefaultJobResultsStrategy : BulkDataLoadStrategyBase
    {
        public DefaultJobResultsStrategy(bool traceEnabled, string? apiVersion = null)
            : base(traceEnabled, apiVersion)
        {
        }

        /// <summary>
        /// The result lines of the records that failed, in every batch of the job (each batch's CSV result with
        /// its Success column false), after the result header.
        /// </summary>
        public IEnumerable<string> GetBatchResults(LoginInfo user, string jobId)
        {
            var lines = new List<string>();
            foreach (var batch in GetBatches(user, jobId))
            {
                using var httpRequest = this.CreateJobRequest(user, HttpMethod.Get, $"{jobId}/batch/{batch.Id}/result");
                using var reader = new StreamReader(this.ProcessRequest(httpRequest));
                var header = reader.ReadLine();
                if (header == null)
                {
                    continue;
                }

                var successIndex = Array.FindIndex(SalesforceCSVParser.Instance.Tokenize(header),
                    h => "Success".Equals(h, StringComparison.OrdinalIgnoreCase));
                if (lines.Count == 0)
                {
                    lines.Add(header);
                }

                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var fields = SalesforceCSVParser.Instance.Tokenize(line);
                    if (successIndex < 0 || successIndex >= fields.Length ||
                        !"true".Equals(fields[successIndex], StringComparison.OrdinalIgnoreCase))
                    {
                        lines.Add(line);
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// The result files of a query job, by result id: each batch's result list, then each result's CSV.
        /// </summary>
        public Dictionary<string, Stream> GetResultList(LoginInfo user, string jobId)
        {
            var results = new Dictionary<string, Stream>();
            foreach (var batch in GetBatches(user, jobId))
            {
                BatchResultList resultList;
                using (var listRequest = this.CreateJobRequest(user, HttpMethod.Get, $"{jobId}/batch/{batch.Id}/result"))
                {
                    resultList = this.ExecuteHttpRequest<BatchResultList>(listRequest);
                }

                foreach (var resultId in resultList?.Results ?? new List<string>())
                {
                    using var resultRequest = this.CreateJobRequest(user, HttpMethod.Get, $"{jobId}/batch/{batch.Id}/result/{resultId}");
                    results[resultId] = this.ProcessRequest(resultRequest);
                }
            }

            return results;
        }

        private IList<BatchInfo> GetBatches(LoginInfo user, string jobId)
        {
            using var httpRequest = this.CreateJobRequest(user, HttpMethod.Get, jobId + "/batch");
            return this.ExecuteHttpRequest<BatchInfoList>(httpRequest)?.Batches ?? new List<BatchInfo>();
        }
    }
}
