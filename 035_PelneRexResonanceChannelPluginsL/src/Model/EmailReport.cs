/*
 * Json.NET shape for a report response: paging counts, a header and rows, a file name, and
 * job-manager status fields.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using System;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    [Localizable(false)]
    [JsonObject]
    public class EmailReport
    {
        [JsonProperty("first")]
        public int First { get; set; }

        [JsonProperty("matches_returned")]
        public int Matches { get; set; }

        [JsonProperty("matches_total")]
        public int Total { get; set; }

        /// <summary>
        /// Rows are untyped object arrays, so each cell keeps whatever type Json.NET reads for it.
        /// </summary>
        [JsonProperty("rows")]
        public object[][] Rows { get; set; }

        [JsonProperty("header")]
        public string[] Header { get; set; }

        [JsonProperty("filename")]
        public string FileName { get; set; }

        #region Job Manager properties

        [JsonProperty("max_jobs")]
        public int MaxJobs { get; set; }

        [JsonProperty("job_id")]
        public int JobId { get; set; }

        [JsonProperty("current_jobs")]
        public int CurrentJob { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("status_detail")]
        public string StatusDetail { get; set; }

        [JsonProperty("completed_rows")]
        public int CompletedRows { get; set; }

        [JsonProperty("expected_rows")]
        public int ExpectedRows { get; set; }

        [JsonProperty("uid")]
        public string JobUniqueId { get; set; }

        /// <summary>
        /// Non-nullable, so a response without "created" leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("created")]
        public DateTime JobCreated { get; set; }

        [JsonProperty("completed")]
        public string DateCompleted { get; set; }
        /// <summary>
        /// Parses DateCompleted with DateTime.TryParse under the current culture; null, empty or
        /// unreadable text yields null instead of an exception.
        /// </summary>
        public DateTime? JobCompleted
        {
            get
            {
                if (DateTime.TryParse(this.DateCompleted, out DateTime test))
                {
                    return test;
                }

                return null;
            }
        }
        /// <summary>
        /// Has no JsonProperty key, so only a JSON key named ReportName or later code fills it.
        /// </summary>
        public string ReportName { get; set; }
        #endregion
    }
}
