using System.Collections.Generic;

namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// One designer in the audit: the files created and modified with it, and its file types
    /// split into those used in the period and those not.
    /// </summary>
    public class DesignerAudit
    {
        public string Designer { get; set; }

        public int CreatedFileCount { get; set; }

        public int ModifiedFileCount { get; set; }

        public List<FileType> InUseFileTypes { get; set; } = new List<FileType>();

        public List<FileType> UnusedFileTypes { get; set; } = new List<FileType>();
    }
}
