/*
 * Reports whether the cluster is in maintenance mode, with a message. The PulseContext overload
 * builds a MaintenanceModeScheduler around the context, and the NortaliaCluster overload calls the
 * scheduler's static check. Either way, any exception is logged as a business error and rethrown
 * unchanged to the caller.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels.Cluster;
using System;

namespace PelneRex.Shared.Clustering
{
    public static class MaintenanceModeExtensions
    {
        public static bool IsInMaintenanceMode(this PulseContext context, out string message)
        {
            try
            {
                return new MaintenanceModeScheduler(context).IsInMaintenanceMode(out message);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static bool IsInMaintenanceMode(this NortaliaCluster context, out string message)
        {
            try
            {
                return PelneRex.Shared.Clustering.MaintenanceModeScheduler.IsInMaintenanceMode(context, out message);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
