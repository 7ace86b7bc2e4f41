/*
 * Summarizes one stored client job for callers as a data contract. The submission and last-event
 * times travel as internal UTC members, while Submitted and LastEvent return local-time readings
 * of them, computed on each get.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ClientJobs
{
    [DataContract]
    public class ClientJobSummary
    {
        [DataMember]
        public int JobID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public ClientJobStatus Status { get; set; }

        /// <summary>
        /// This member is internal, so only code in this assembly, such as the data context's
        /// summary mapping, sets it; it holds the stored UTC value unchanged.
        /// </summary>
        [DataMember]
        internal DateTime SubmittedUniversalTime { get; set; }

        public DateTime Submitted
        {
            get
            {
                return SubmittedUniversalTime.ToLocalTime();
            }
        }

        [DataMember]
        internal DateTime LastEventUniversalTime { get; set; }

        public DateTime LastEvent
        {
            get
            {
                return LastEventUniversalTime.ToLocalTime();
            }
        }

        [DataMember]
        public Guid ObjectID { get; set; }

        [DataMember]
        public string JobType { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public bool HasAttachment { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public bool HasResults { get; set; }

        [DataMember]
        public bool HasLog { get; set; }

        [DataMember]
        public string LastStatusMessage { get; set; }

        [DataMember]
        public bool IsSystem { get; set; }
    }
}
