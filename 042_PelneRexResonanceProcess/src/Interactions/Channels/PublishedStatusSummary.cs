/*
 * Serializable publishing status of one content item; the timestamp travels as the internal UTC
 * member, and PublishedDate exposes it in local time.
 */
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    [DataContract]
    public class PublishedStatusSummary
    {
        public PublishedStatusSummary()
        {
            IsPublished = false;
        }

        [DataMember]
        public int PublishedContentID { get; set; }

        [DataMember]
        public bool IsPublished { get; set; }

        [DataMember]
        internal Nullable<DateTime> PublishedUniversal { get; set; }
        /// <summary>
        /// Computed on each read and not serialized; ToLocalTime treats an Unspecified kind as UTC,
        /// and null stays null.
        /// </summary>
        public Nullable<DateTime> PublishedDate { get { return PublishedUniversal != null ? PublishedUniversal.Value.ToLocalTime() : null; } }

        [DataMember]
        public string PublishFolderPath { get; set; }
    }
}
