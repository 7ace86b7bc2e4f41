#region Using Directives

using System;
using System.Xml.Linq;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;

#endregion

namespace PelneRex.Shared.Housekeeping
{
    /// <summary>
    /// Housekeeping tasks, removing old data that is not needed and generally performing maintenance
    /// </summary>
    public abstract class HousekeeperBase : IHousekeeper
    {
        /// <summary>
        /// All housekeepers that are required to log information and errors, should do this using this logger and not the static LoggerHelpers
        /// </summary>
        protected PelneRex.Shared.Audit.HousekeepingLogger _log;

        /// <summary>
        /// Writes a message to the log
        /// </summary>
        /// <param name="message">The message to log</param>
        protected void Log(string message)
        {
            // Requires _log, which is created only inside PerformHousekeeping, so calling this
            // before or outside a run fails.
            _log.Log(message);
        }

        /// <summary>
        /// Performs housekeeping for the system
        /// </summary>
        /// <param name="connectionStrings">Connection strings to be used for this housekeeping</param>
        protected abstract void Run(ConnectionStrings connectionStrings);

        /// <summary>
        /// Performs the housekeping for this class, handling logging errors and cleanup of the housekeeping
        /// </summary>
        /// <param name="connectionStrings">Connection strings that should be used for this housekeeping</param>
        /// <param name="clientID">Current client id for particular housekeeping instance, ID should be passed only for client housekeeping, set null for shared/task server housekeeping</param>
        /// <param name="parentTask">The parent task for this housekeeping task, can be used by housekeeping to provide feedback to the UI</param>
        public void PerformHousekeeping(ConnectionStrings connectionStrings, Guid? clientID, HousekeeperTask parentTask)
        {
            string logDatabaseConnectionString = connectionStrings.SystemLoggingDatabase;

            // Set before Run so the subclass can report progress to the parent task, and cleared
            // afterwards on both success and failure.
            this.ParentTask = parentTask;

            // A new logger is created on every call, so a housekeeper instance reused across
            // clients logs each run under the client ID it was given.
            this._log = new HousekeepingLogger(logDatabaseConnectionString, this, clientID);

            try
            {
                this.Run(connectionStrings);

                // Flushing only after Run returns means buffered messages are written once per
                // run, not per message.
                this._log.FlushAndClose();

                this.ParentTask = null;
            }
            catch (Exception exception)
            {
                // Logging the failure is best effort: any error while writing or flushing the log
                // is swallowed so the original exception is still reported and rethrown.
                try
                {
                    if (this._log != null)
                    {
                        this._log.Log(Globalization.Shared.ErrorHousekeeping + ", " + exception.Message);

                        this._log.FlushAndClose();
                        this.ParentTask = null;
                    }
                }
                catch (Exception)
                {
                }

                LoggerHelper.HandleException(exception, "Business Error");

                // Rethrown so the caller can decide whether one client's failure stops the others;
                // HousekeeperTask catches it per client.
                throw;
            }
        }

        /// <summary>
        /// Gets a flag if this object represents a client housekeeper (i.e. an activity which needs to be performed for each client)
        /// </summary>
        public abstract bool IsClientHousekeeper { get; }

        /// <summary>
        /// Gets the name of the object
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the description of the object
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Sets housekeeper specific configuration
        /// </summary>
        /// <param name="elemConfig">An xml element with the configuration for the housekeeping</param>
        public abstract void SetConfiguration(XElement elemConfig);

        /// <summary>
        /// Gets or sets the parent task for this housekeeping
        /// </summary>
        protected HousekeeperTask ParentTask { get; set; }
    }
}
