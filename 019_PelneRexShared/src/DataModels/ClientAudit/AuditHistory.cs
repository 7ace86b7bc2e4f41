/*
 * Records one audit entry: who acted and from which computer and server, when it happened, which
 * object, folder and version were involved, the audit type and subtype, details, and class and
 * assembly names.
 */
namespace PelneRex.Shared.DataModels.ClientAudit
{
    public class AuditHistory
    {

        /// <summary>
        /// AuditId is a long key, while the timestamp and object ID are nullable.
        /// </summary>
        public long AuditId { get; set; }

        public string UserName { get; set; }

        public string ComputerName { get; set; }

        public string ComputerIp { get; set; }

        public string ServerName { get; set; }

        public System.Nullable<System.DateTime> AuditTimestamp { get; set; }

        public System.Nullable<System.Guid> ObjectId { get; set; }

        public string ObjectName { get; set; }

        public string ObjectFolder { get; set; }

        /// <summary>
        /// The version is split into a nullable decimal minor part and a nullable int major part,
        /// VersionMajor.
        /// </summary>
        public System.Nullable<decimal> VersionMinor { get; set; }

        public string AuditType { get; set; }

        public string AuditSubType { get; set; }

        public string Details { get; set; }

        public string ClassName { get; set; }

        public string AssemblyName { get; set; }

        public System.Nullable<int> VersionMajor { get; set; }
    }
}
