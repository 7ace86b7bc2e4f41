using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// One diagnostics session of the cluster: who started it, when, and the packaged data file.
    /// </summary>
    public class DiagnosticsHistory
    {
        public Guid ID { get; set; }
        public bool IsActive { get; set; }
        public bool IsLatest { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public long DurationInSeconds { get; set; }
        public string UserName { get; set; }
        public string ComputerName { get; set; }
        public string DataFile { get; set; }
        public int FailedAttempts { get; set; }
    }
}
