/*
 * Plain data records for one queue reader: its client, tenant and queue, its status, and a list of
 * per-function counts over the last minute, hour and day.
 */
namespace PelneRex.Resonance.Process.QueueProcessing
{
    public record QueueStats
    {
        public Guid? ClientID { get; set; } = null;
        public string? TenantName { get; set; } = null;
        public string? QueueName { get; set; } = null;
        /// <summary>
        /// Stays NotConfigured until something assigns a status.
        /// </summary>
        public QueueReaderStatus Status { get; set; } = QueueReaderStatus.NotConfigured;
        public List<QueueCounterStats> Counters { get; set; }= new List<QueueCounterStats>();
    }

    public record QueueCounterStats
    {
        public string? Function { get; set; }
        public long CountLastMinute { get; set; }
        public long CountLastHour { get; set; }
        public long CountLastDay { get; set; }
    }
}
