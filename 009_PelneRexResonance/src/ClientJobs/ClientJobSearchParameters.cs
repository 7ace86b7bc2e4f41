/*
 * Carries the filters and paging choice for a job search, and the page of job summaries that comes
 * back, both as data contracts. StartDate and EndDate are local-time views over private UTC
 * members, so only UTC values are serialized.
 */
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientJobs
{
    [DataContract]
    public class ClientJobSearchParameters
    {
        /// <summary>
        /// The defaults ask for the first page, all job types, no system jobs, and the full result
        /// list rather than only the latest job per type.
        /// </summary>
        public ClientJobSearchParameters()
        {
            JobTypes = new List<string>();
            PageNumber = 1;
            IncludeSystemJobs = false;
            ReturnLatestResultsOnly = false;
        }

        [DataMember]
        public bool ReturnLatestResultsOnly { get; set; }

        public DateTime StartDate
        {
            get
            {
                return StartDateUTC.ToLocalTime();
            }

            set
            {
                StartDateUTC = value.ToUniversalTime();
            }
        }

        public DateTime EndDate
        {
            get
            {
                return EndDateUTC.ToLocalTime();
            }

            set
            {
                EndDateUTC = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// Only these UTC members are data members, and the public local-time properties convert on
        /// each get and set. For example, a value set as 14:00 local in a UTC+2 zone is stored and
        /// sent as 12:00 UTC.
        /// </summary>
        [DataMember]
        private DateTime StartDateUTC { get; set; }

        [DataMember]
        private DateTime EndDateUTC { get; set; }

        [DataMember]
        public List<string> JobTypes { get; set; }

        [DataMember]
        public ClientJobStatus? JobStatus { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public Guid? ObjectID { get; set; }

        [DataMember]
        public bool IncludeSystemJobs { get; set; }
    }

    [DataContract]
    public class ClientJobSearchResults
    {
        public ClientJobSearchResults()
        {
            JobsResults = new List<ClientJobSummary>();
        }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public int TotalNumberOfPages { get; set; }

        [DataMember]
        public List<ClientJobSummary> JobsResults { get; set; }
    }
}
