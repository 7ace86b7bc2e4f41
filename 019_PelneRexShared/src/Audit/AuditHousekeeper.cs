/*
 * Deletes old rows from three tables in the audit database, each with its own retention period:
 * audit history, pulse messages and SQL trace log entries. The periods default to 90, 14 and 7
 * days in the constructor. SetConfiguration can override them from XML attributes, so it must run
 * before PerformHousekeeping for the new values to apply. PerformHousekeeping opens one audit
 * context and runs a batched delete per table, logging each count. On any failure it logs the
 * error, flushes the logger, reports the exception and rethrows it.
 */
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Globalization;
using System;
using System.ComponentModel;
using System.Xml.Linq;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Housekeeping;

namespace PelneRex.Shared.Audit;

public class AuditHousekeeper : IHousekeeper
{
    public AuditHousekeeper()
    {
        // Defaults hold until SetConfiguration finds the matching attribute.
        NoOfDaysRetention = 90;
        NoOfDaysRetentionPulseMessages = 14;
        NoOfDaysRetentionSQLTrace = 7;
    }

    #region Public Properties

    public bool IsClientHousekeeper => true;

    public int NoOfDaysRetention { get; set; }
    public int NoOfDaysRetentionPulseMessages
    {
        get;
        set;
    }
    public int NoOfDaysRetentionSQLTrace
    {
        get;
        set;
    }

    #endregion

    #region Public Methods

    [Localizable(false)]
    public void PerformHousekeeping(ConnectionStrings connectionStrings, Guid? clientID, HousekeeperTask parentTask)
    {
        var connectionString = connectionStrings.AuditDatabase;
        // The logger is created outside the try block so that the catch block can still write the
        // error and flush it.
        HousekeepingLogger logger = new HousekeepingLogger(connectionStrings.SystemLoggingDatabase, this, clientID);

        try
        {
            using (ClientAuditContext context = ContextHelper.GetClientAuditContext(connectionString))
            {
                logger.Log($"Removing any audit messages more than {NoOfDaysRetention} days old");

                // Passes the table, its key column, the timestamp column compared against the
                // retention period, the day count and a batch size of 1000. The returned count is
                // what gets logged.
                int deleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(
                    context.OpsDatabaseContextHelper,
                    "AuditHistory",
                    "AuditID",
                    "AuditTimestamp",
                    NoOfDaysRetention,
                    1000);
                logger.Log($"{deleted} {Globalization.Shared.AuditMessagesHaveExpired}");

                logger.Log($"Removing any pulse messages more than {NoOfDaysRetentionPulseMessages} days old");

                deleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(
                    context.OpsDatabaseContextHelper,
                    "PulseMessages",
                    "MessageID",
                    "PulseTimestamp",
                    NoOfDaysRetentionPulseMessages,
                    1000);
                logger.Log($"{deleted} {Globalization.Shared.PulseMessagesHaveExpired}");

                logger.Log($"Removing any SQL trace log messages more than {NoOfDaysRetentionSQLTrace} days old");

                deleted = HousekeeperHelper.PerformHousekeepingBatchDeleteQuery(
                    context.OpsDatabaseContextHelper,
                    "SQLTraceLog",
                    "EntryID",
                    "EndDate",
                    NoOfDaysRetentionSQLTrace,
                    1000);
                logger.Log($"{deleted} {Globalization.Shared.SqlTraceLogMessagesHaveExpired}");
            }
            // Flushing happens here only on success; the catch block flushes on its own path.
            logger.FlushAndClose();
        }
        catch (Exception ex)
        {
            // Logging and flushing come before the rethrow so the housekeeping log keeps the error
            // even though the caller receives the exception.
            logger.Log(Globalization.Shared.ErrorHousekeeping + ", " + ex.Message);
            logger.FlushAndClose();
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public string Name => Globalization.Shared.AuditRecordHousekeeper;
    public string Description => Globalization.Shared.RemovingOldAuditMessages;

    [Localizable(false)]
    public void SetConfiguration(XElement elemConfig)
    {
        // Each attribute is optional, and a missing one keeps the current value. Text that is
        // present but not an integer, including an empty string, makes Convert.ToInt32 throw.
        if (elemConfig.Attribute("noOfDays") != null)
        {
            NoOfDaysRetention = Convert.ToInt32(elemConfig.Attribute("noOfDays")?.Value);
        }

        if (elemConfig.Attribute("noOfDaysRetentionSQLTrace") != null)
        {
            NoOfDaysRetentionSQLTrace = Convert.ToInt32(elemConfig.Attribute("noOfDaysRetentionSQLTrace")?.Value);
        }

        if (elemConfig.Attribute("noOfDaysRetentionPulseMessages") != null)
        {
            NoOfDaysRetentionPulseMessages = Convert.ToInt32(elemConfig.Attribute("noOfDaysRetentionPulseMessages")?.Value);
        }
    }
    #endregion
}
