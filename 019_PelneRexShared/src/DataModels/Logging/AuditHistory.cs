/*
 * Plain data record for one audit entry: who acted (user, computer, IP, server), when, on which
 * object and in which folder, and what kind of event occurred, with free-text details and the
 * class and assembly involved.
 */
using System;

namespace PelneRex.Shared.DataModels.Logging
{
    public class AuditHistory
    {
        public long AuditId { get; set; }

        public string UserName { get; set; }

        public string ComputerName { get; set; }

        public string ComputerIp { get; set; }

        public string ServerName { get; set; }

        public DateTime? AuditTimestamp { get; set; }

        public Guid? ObjectId { get; set; }

        public string? ObjectName { get; set; }

        public string? ObjectFolder { get; set; }

        /// <summary>
        /// VersionMinor is a nullable decimal, while VersionMajor below is a nullable int, so the
        /// two version parts use different numeric types.
        /// </summary>
        public decimal? VersionMinor { get; set; }

        public string AuditType { get; set; }

        public string AuditSubType { get; set; }

        public string Details { get; set; }

        public string ClassName { get; set; }

        public string AssemblyName { get; set; }

        public int? VersionMajor { get; set; }

    }
}
