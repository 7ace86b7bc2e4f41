using System;
using System.Linq;
using PelneRex.Shared.DataModels.Cluster;

namespace PelneRex.Shared.Clustering
{
    /// <summary>
    /// Tells whether the cluster is in maintenance mode: the IsInMaintenanceMode flag of the
    /// "Cluster" row, with its StatusMessage as the message. The MaintenanceModeSchedule column is
    /// not read (no part writes it or names its format), so the buffer time has nothing to widen.
    /// </summary>
    public class MaintenanceModeScheduler
    {
        private readonly PulseContext _context;

        public MaintenanceModeScheduler(PulseContext context)
        {
            _context = context;
        }

        public bool IsInMaintenanceMode(out string message, TimeSpan? bufferTime = null)
        {
            var cluster = _context.NortaliaCluster.FirstOrDefault(c => c.Cluster == "Cluster");
            if (cluster == null)
            {
                message = null;
                return false;
            }
            return IsInMaintenanceMode(cluster, out message);
        }

        public static bool IsInMaintenanceMode(NortaliaCluster cluster, out string message)
        {
            message = cluster.IsInMaintenanceMode ? cluster.StatusMessage : null;
            return cluster.IsInMaintenanceMode;
        }
    }
}
