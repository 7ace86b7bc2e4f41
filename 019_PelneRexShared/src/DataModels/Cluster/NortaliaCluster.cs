/*
 * Holds cluster-wide state: its name and version, whether maintenance mode is on and its schedule,
 * a status message, and the license file with its validation text.
 */
using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class NortaliaCluster
    {
        public string Cluster { get; set; }
        public string Version { get; set; }
        public bool IsInMaintenanceMode { get; set; }
        public string StatusMessage { get; set; }
        public string LicenseValidation { get; set; }
        public string LicenseFile { get; set; }
        public string MaintenanceModeSchedule { get; set; }
    }
}
