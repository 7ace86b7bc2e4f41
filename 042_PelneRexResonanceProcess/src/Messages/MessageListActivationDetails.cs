/*
 * Serializable record of one activation of a message list, covering the activated file and list
 * IDs, version, who activated and deactivated it, the execution IDs and a job summary. Each date
 * is stored and serialized in UTC through an internal member and exposed publicly as a read-only
 * local-time view that converts on every read.
 */
using PelneRex.Resonance.ClientJobs;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Messages
{
    [DataContract]
    public class MessageListActivationDetails
    {
        [DataMember]
        public Guid ActivatedFileID { get; set; }

        [DataMember]
        public Guid MessageListStaticID { get; set; }

        [DataMember]
        public string ActivatedVersion { get; set; }

        [DataMember]
        public string ActivatedBy { get; set; }

        /// <summary>
        /// Only the UTC value is a data member; ActivationDate below is computed with ToLocalTime
        /// on each read, so outside callers can read it but never set it.
        /// </summary>
        [DataMember]
        internal DateTime ActivationDateUTC { get; set; }
        public DateTime ActivationDate => ActivationDateUTC.ToLocalTime();


        /// <summary>
        /// Stays null while no deactivation date is held, and the local-time view below then also
        /// returns null through the null-conditional call.
        /// </summary>
        [DataMember]
        internal DateTime? DeactivationDateUTC { get; set; }
        public DateTime? DeactivationDate => DeactivationDateUTC?.ToLocalTime();

        [DataMember]
        public string DeactivatedBy { get; set; }

        /// <summary>
        /// The message start and expiry dates follow the same pattern: UTC is serialized and local
        /// time is derived on read.
        /// </summary>
        [DataMember]
        internal DateTime MessageStartDateUTC { get; set; }
        public DateTime MessageStartDate => MessageStartDateUTC.ToLocalTime();

        [DataMember]
        internal DateTime MessageExpiryDateUTC { get; set; }
        public DateTime MessageExpiryDate => MessageExpiryDateUTC.ToLocalTime();

        [DataMember]
        public int MasterExecutionID { get; set; }

        [DataMember]
        public int InstanceExecutionID { get; set; }

        [DataMember]
        public ClientJobSummary JobSummary { get; set; }
    }
}
