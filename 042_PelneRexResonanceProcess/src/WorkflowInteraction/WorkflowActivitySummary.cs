/*
 * Serializable record of one workflow activity: its association and activity ids, name, type,
 * status and test flag. Its two dates are serialized only through internal members that hold UTC,
 * while the public properties convert to and from local time on each get and set.
 */
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class WorkflowActivitySummary
    {
        [DataMember]
        public Guid WorkflowAssociationID { get; set; }

        [DataMember]
        public Guid ActivityID { get; set; }

        [DataMember]
        public string ActivityName { get; set; }

        [DataMember]
        public string ActivityType { get; set; }

        /// <summary>
        /// ToUniversalTime treats an Unspecified-kind value as local, so a value already in UTC
        /// must carry Kind Utc to be stored unchanged.
        /// </summary>
        public DateTime FirstActivationDate
        {
            get { return SystemFirstActivationDate.ToLocalTime(); }
            set { SystemFirstActivationDate = value.ToUniversalTime(); }
        }

        public DateTime LastActivityDate
        {
            get { return SystemLastActivityDate.ToLocalTime(); }
            set { SystemLastActivityDate = value.ToUniversalTime(); }
        }

        [DataMember]
        internal DateTime SystemFirstActivationDate { get; set; }

        [DataMember]
        internal DateTime SystemLastActivityDate { get; set; }

        [DataMember]
        public WorkflowInstanceStatus CurrentStatus { get; set; }

        [DataMember]
        public bool IsTest { get; set; }
    }
}
