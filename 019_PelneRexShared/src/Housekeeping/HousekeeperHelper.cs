/*
 * Provides static housekeeping deletes driven by a retention period in days.
 * PerformHousekeepingBatchDeleteQuery runs a provider-built batch delete query repeatedly until a
 * short batch or a time cap ends it. PerformDiagnosticsHouseKeeping removes the files behind old
 * diagnostics history rows and flags those rows as deleted. Both methods log and rethrow any
 * failure.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;

namespace PelneRex.Shared.Housekeeping
{
	/// <summary>
	/// Helper methods to support housekeeping.
	/// </summary>
	public static class HousekeeperHelper
	{
        /// <summary>
        /// Provides an indicator of the number of records to be deleted for batch deletion.
        /// </summary>
        public static int PerformHousekeepingBatchDeleteQuery(IOpsDatabaseContextHelper contextHelper, string tableName, string keyName, string dateFieldName, int noOfDaysRetention, int limit = 1000)
        {
            try
            {
                // Rows dated before now minus the retention are targeted; with 30 days, a run at
                // noon removes rows older than noon 30 days earlier.
                DateTime cutOffDate = DateTime.Now.Subtract(TimeSpan.FromDays(noOfDaysRetention));

                string sql = contextHelper.GetHousekeepingBatchDeleteQuery(tableName, keyName, dateFieldName, "p1", limit);
                using (IDbConnection cn = contextHelper.GetConnection())
                {
                    cn.Open();
                    using (IDbCommand cmd = contextHelper.GetCommand(cn, sql))
                    {
                        // The parameter name must match the "p1" passed to the query builder.
                        cmd.Parameters.Add(contextHelper.GetParameter("p1", cutOffDate));

                        bool isComplete = false;
                        int totalRecordsDeleted = 0;
                        Stopwatch stopwatch = new Stopwatch();
                        stopwatch.Start();

                        while (!isComplete)
                        {
                            int recordsPerformed = cmd.ExecuteNonQuery();

                            totalRecordsDeleted += recordsPerformed;

                            // A batch smaller than the limit means nothing is left. With limit
                            // 1000, batches of 1000, 1000 and 250 give three executions and return
                            // 2250. An exact multiple costs one more execution that returns 0.
                            isComplete = (recordsPerformed != limit);
                            if (!isComplete)
                            {
                                // Full batches keep looping until more than 180 minutes have
                                // passed; after that it stops and returns the partial total, and
                                // the remaining rows are left for a later run.
                                if (stopwatch.Elapsed.TotalMinutes > 180)
                                {
                                    isComplete = true;
                                }
                            }
                        }                        
                        stopwatch.Stop();

                        return totalRecordsDeleted;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deletes diagnostics data from cluster
        /// </summary>
        public static int PerformDiagnosticsHouseKeeping(PulseContext pulseContext, int noOfDaysRetention)
        {
            try
            {
                DateTime cutOffDate = DateTime.Now.Subtract(TimeSpan.FromDays(noOfDaysRetention));

                FileOutputWriter fileoutputWriter = FileOutputWriter.GetClusterFileOutputWriter();

                int numDeleted = 0;
                // Only rows that ended before the cutoff and are not yet flagged are selected.
                IQueryable<DiagnosticsHistory> deleteQuery = pulseContext.DiagnosticsHistory.Where(diag => diag.End < cutOffDate && !diag.IsDeleted);

                foreach (DiagnosticsHistory item in deleteQuery)
                {
                    // Rows without a data file are neither flagged nor counted, so they match the
                    // query again on every later run.
                    if (item.DataFile != null && !item.DataFile.Equals(string.Empty))
                    {
                        fileoutputWriter.FileManager.DeleteFile(fileoutputWriter.CombineWithBase(item.DataFile));
                        item.IsDeleted = true;
                        numDeleted++;
                    }
                }
                // All flags are saved in one call after the loop, so a file deletion that throws
                // ends the method before any flag is stored.
                pulseContext.SaveChangesWithConcurrencyHandling(0);
                
                return numDeleted;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
