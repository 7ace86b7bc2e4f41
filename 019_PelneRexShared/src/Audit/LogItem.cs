/*
 * A serializable log message with its source machine, process, severity, client details and
 * correlation ID. The timestamp is held in UTC and returned in local time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Audit
{
    [DataContract]
    public class LogItem
    {
        [DataMember]
        public long LogID { get; set; }

        [DataMember]
        public string Severity { get; set; }

        /// <summary>
        /// The UTC field is serialized, under the name "timestamp". The setter converts to UTC, and
        /// a value of unspecified kind is treated as local time.
        /// </summary>
        [DataMember(Name="timestamp")]
        private DateTime _timestamp;
        public DateTime Timestamp
        {
            get { return this._timestamp.ToLocalTime(); }
            set { this._timestamp = value.ToUniversalTime(); }
        }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public string ProcessName { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public bool IsClientGenerated { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public Guid? CorrelationId { get; set; }
    }
}
