/*
 * A system-wide housekeeper that removes expired data: log messages and housekeeping logs past the
 * retention period, expired access tokens, old diagnostic archives and system task history. It
 * then housekeeps the internal cache when one is configured. Each step opens and disposes its own
 * database context and logs its count through a HousekeepingLogger. On failure it logs the error,
 * closes the logger, reports the exception and rethrows it.
 */
using System;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Housekeeping;

namespace PelneRex.Shared.Audit
{
    public class LogHousekeeper : IHousekeeper
    {
        public LogHousekeeper()
        {
            // Default ages are in days. SetConfiguration can change only NoOfDaysRetention.
            this.NoOfDaysRetention = 90;
            this.NoOfDaysNonInteractionPackages = 182;
            this.NoOfDaysInteractionPackages = 728;
            this.NoOfDaysDiagnosticZips = 14;
            this.NoOfDaysSystemTaskDetails = 14;
        }

        public int NoOfDaysRetention { get; set; }
        public int NoOfDaysNonInteractionPackages { get; set; }
        public int NoOfDaysInteractionPackages { get; set; }
        public int NoOfDaysDiagnosticZips { get; set; }
        public int NoOfDaysSystemTaskDetails { get; set; }
        /// <summary>
        /// Reports itself as a system housekeeper rather than a per-client one.
        /// </summary>
        public bool IsClientHousekeeper
        {
            get { return false; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.TimeSpan.#ctor(System.Int32,System.Int32,System.Int32,System.Int32)")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.DateTime.ToString(System.String)")]
        public void PerformHousekeeping(ConnectionStrings connectionStrings, Guid? clientID, HousekeeperTask parentTask)
        {
            // Created outside the try block, so a failure while opening the logging context or
            // saving the first row propagates without being logged here.
            var logger = new HousekeepingLogger(connectionStrings.SystemLoggingDatabase, this, clientID);
            try
            {
                // delete any log items outside the retention period
                var oldestRetention = DateTime.Now.ToUniversalTime().Subtract(new TimeSpan(this.NoOfDaysRetention, 0, 0, 0));
                logger.Log($"{Globalization.Shared.RemovingAnyLogMessagesPriorTo} {oldestRetention.ToShortDateString()} {oldestRetention.ToShortTimeString()}(UTC)");

                using (var ctx = ContextHelper.GetClientAuditContext(connectionStrings.SystemLoggingDatabase))
                {
                    // Passes the table, its key column, its date column, the age in days and a
                    // batch size of 1000, then logs the returned count.
                    var totalDeleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(ctx.OpsDatabaseContextHelper, "Log", "LogID", "Timestamp", this.NoOfDaysRetention, 1000);
                    logger.Log($"{totalDeleted} {Globalization.Shared.LogMessagesHaveExpired}");
                }
                using (var ctx = ContextHelper.GetClientAuditContext(connectionStrings.SystemLoggingDatabase))
                {
                    // Housekeeping log rows share the same retention age as log messages.
                    var totalDeleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(ctx.OpsDatabaseContextHelper, "HousekeepingLog", "ID", "DateStarted", this.NoOfDaysRetention, 1000);
                    logger.Log($"{totalDeleted} {Globalization.Shared.HousekeepingLogMessagesHaveExpired}");
                }
                {
                    using (var clusterCtx = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                    {
                        // Tokens use a fixed age of 1 day on ExpirationDate, independent of any
                        // configured retention.
                        var totalDeleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(clusterCtx.OpsDatabaseContextHelper, "OpenIddictTokens", "Id", "ExpirationDate", 1, 1000);
                        logger.Log($"{totalDeleted} expired grant access tokens");
                    }

                    using (var clusterCtx = ContextHelper.GetPulseContext(connectionStrings.ClientAccess))
                    {
                        // Diagnostic archives use their own age, 14 days by default.
                        var totalDeleted = HousekeeperHelper.PerformDiagnosticsHouseKeeping(clusterCtx, this.NoOfDaysDiagnosticZips);
                        logger.Log($"{totalDeleted} diagnostic archives removed");
                    }
                    using (var ctx = ContextHelper.GetClientAuditContext(connectionStrings.SystemLoggingDatabase))
                    {
                        var totalDeleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(ctx.OpsDatabaseContextHelper, "SystemTaskExecutionHistory", "Id", "EndTimestamp", this.NoOfDaysSystemTaskDetails, 1000);
                        logger.Log($"{totalDeleted} system task details removed");
                    }
                    // The cache step runs only when the static cache service has been set.
                    if (AppSettingsConfig.InternalCacheService != null)
                    {
                        logger.Log("Housekeeping internal cache starting");
                        AppSettingsConfig.InternalCacheService.PerformHousekeeping();
                        logger.Log("Housekeeping internal cache completed");
                    }
                    // On success the logger is closed here, inside the try block.
                    logger.FlushAndClose();
                }
            }
            catch (Exception ex)
            {
                // The error is appended and saved before the exception is reported and rethrown;
                // "throw;" keeps the original stack trace.
                logger.Log(PelneRex.Shared.Globalization.Shared.ErrorHousekeeping + ", " + ex.Message);
                logger.FlushAndClose();
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public string Name
        {
            get { return PelneRex.Shared.Globalization.Shared.SystemLogHousekeeper; }
        }

        public string Description
        {
            get { return PelneRex.Shared.Globalization.Shared.RemovingOldLogMessages; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Xml.Linq.XElement.Attribute(System.Xml.Linq.XName)")]
        [System.ComponentModel.Localizable(false)]
        public void SetConfiguration(XElement elemConfig)
        {
            // Only the "noOfDays" attribute is read. A missing attribute keeps the current value,
            // non-numeric text throws FormatException, and a null element throws.
            if (elemConfig.Attribute("noOfDays") != null)
            {
                this.NoOfDaysRetention = Convert.ToInt32(elemConfig.Attribute("noOfDays")?.Value);
            }
        }
    }
}
