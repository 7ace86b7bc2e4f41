/*
 * Deletes expired or inactive rows from three tables in the operations database and records how
 * many rows each delete removed. PerformHousekeeping opens its own operations context and runs the
 * three DELETE commands in a fixed sequence. Each affected-row count is logged through a
 * HousekeepingLogger bound to the system logging database and the given client. If a step fails,
 * the earlier deletes stay in place, the error is logged where possible, and the exception is then
 * rethrown to the caller.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Housekeeping;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientJobs
{
    public class ClientJobHousekeeper : IHousekeeper
    {
        public string Name
        {
            get
            {
                return "My jobs housekeeper";
            }
        }

        public string Description
        {
            get
            {
                return "Removing the history for expired jobs";
            }
        }

        public bool IsClientHousekeeper
        {
            get
            {
                return true;
            }
        }

        public void PerformHousekeeping(ConnectionStrings connectionStrings, Guid? clientID, HousekeeperTask parentTask)
        {
            string auditDbConnection = connectionStrings.AuditDatabase;
            string systemLoggingDatabase = connectionStrings.SystemLoggingDatabase;
            string operationDbConnection = connectionStrings.OperationDatabase;
            var logger = new HousekeepingLogger(systemLoggingDatabase, this, clientID);
            // The context is created and disposed here, so the commands run outside any context
            // the caller may hold.
            using (var opsContext = ContextHelper.GetClientOpsContext(operationDbConnection, false, false))
            {
                try
                {
                    var opsContextHelper = opsContext.OpsDatabaseContextHelper;
                    // Table and column names go through the helper's wrapping, and the current
                    // time comes from the database's own UTC function, so the SQL matches the
                    // connected database rather than the application clock. Rows whose
                    // HousekeepingDate is at or before that time are removed.
                    int cmd1 = ContextHelper.ExecuteCommand(opsContext, $"DELETE FROM {opsContextHelper.WrapDatabaseObject("op_ClientJobs")} Where {opsContextHelper.WrapDatabaseObject("HousekeepingDate")} <= {opsContextHelper.GetUTCDateFunction()}");
                    logger.Log(string.Format("Removed {0} job histories", cmd1));
                    int cmd2 = ContextHelper.ExecuteCommand(opsContext, $"DELETE FROM {opsContextHelper.WrapDatabaseObject("op_SelectionResultsCache")} Where {opsContextHelper.WrapDatabaseObject("IsActive")} = {opsContextHelper.GetBoolConstant(false)}");
                    logger.Log(string.Format("Removed {0} inactive rule widget counts", cmd2));
                    // Unlike the job history delete, this comparison is strict: a result set whose
                    // ExpiryDate equals the current UTC time survives this run.
                    int cmd3 = ContextHelper.ExecuteCommand(opsContext, $"DELETE FROM {opsContextHelper.WrapDatabaseObject("op_WidgetResults")} Where {opsContextHelper.WrapDatabaseObject("ExpiryDate")} < {opsContextHelper.GetUTCDateFunction()}");
                    logger.Log(string.Format("Removed {0} inactive cached widget result sets", cmd3));
                    logger.FlushAndClose();
                }
                catch (Exception ex)
                {
                    // Logger failures are caught separately so that the original exception, not a
                    // logging error, reaches HandleException and the rethrow.
                    try
                    {
                        logger.Log(string.Format("Error housekeeping, {0}", ex.Message));
                        logger.FlushAndClose();
                    }
                    catch (Exception)
                    {
                        // if we can't write to the audit log, just continue since this task is non-essential.
                    }

                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        public void SetConfiguration(XElement elemConfig)
        {

        }
    }
}
