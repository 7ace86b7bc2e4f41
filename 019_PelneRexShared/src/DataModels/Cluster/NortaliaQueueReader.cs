/*
 * Describes a queue reader host: its server name, internal address and version, last check-in and
 * status, and whether it is enabled.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaQueueReader
    {
        public Guid QueueReaderID { get; set; }
        public string ServerName { get; set; }
        public DateTime LastCheckIn { get; set; }
        public bool IsCheckedIn { get; set; }
        public bool IsEnabled { get; set; }
        public string Version { get; set; }
        public string InternalAddress { get; set; }
    }
}
