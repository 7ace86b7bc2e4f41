using System;

namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// The metadata of one file in the audit (not its content).
    /// </summary>
    public class FileAuditInfo
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string SubType { get; set; }

        public DateTime CreatedDate { get; set; }

        public string CreatedBy { get; set; }

        public DateTime ModifiedDate { get; set; }

        public string ModifiedBy { get; set; }
    }
}
