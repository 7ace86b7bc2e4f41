using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// One process taking part in a diagnostics session (keyed by session, process name and
    /// process id), and whether its data has been packed.
    /// </summary>
    public class DiagnosticsPackaging
    {
        public Guid ID { get; set; }
        public string ProcessName { get; set; }
        public int ProcessID { get; set; }
        public bool IsActive { get; set; }
        public bool IsPacked { get; set; }
    }
}
