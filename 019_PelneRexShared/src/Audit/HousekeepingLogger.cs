/*
 * Records a housekeeping run's progress in the logging database. The constructor adds and saves a
 * log row marked as running, and Log appends timestamped lines to an in-memory buffer without
 * touching the database. Flush saves the buffer, closes the row and starts a fresh row, while
 * FlushAndClose saves, closes the row and disposes the context. The context lives for the whole
 * logger, so FlushAndClose has to be the last call; Log calls made after it only fill memory.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using PelneRex.Shared.DataModels.Logging;
using PelneRex.Shared.Housekeeping;
using PelneRex.Shared.DataModels;

namespace PelneRex.Shared.Audit
{
    public class HousekeepingLogger
    {
        private readonly LoggingContext _context;
        private readonly IHousekeeper _housekeeper;
        private HousekeepingLog _hkLog;
        private StringBuilder _log;
        private readonly Guid? _clientID;
        private int _numberOfMessages;

        public HousekeepingLogger(string connectionString, IHousekeeper housekeeper, System.Guid? clientID)
        {
            // One context is opened here and kept until FlushAndClose disposes it; every save goes
            // through it.
            this._context = ContextHelper.GetLoggingContext(connectionString);
            this._housekeeper = housekeeper;
            this._clientID = clientID;
            this._numberOfMessages = 0;

            this._log = new StringBuilder(128);
            // The first line is the housekeeper's description, stamped with the UTC date and time
            // formatted in the current culture's short patterns.
            this._log.AppendLine($"{DateTime.Now.ToUniversalTime().ToShortDateString()} {DateTime.Now.ToUniversalTime().ToShortTimeString()} (UTC):  {this._housekeeper.Description}");

            this._hkLog = new HousekeepingLog()
            {
                IsRunning = true,
                DateStarted = DateTime.Now.ToUniversalTime(),
                Log = this._log.ToString(),
                Housekeeper = this._housekeeper.Name,
                ClientId = this._clientID
            };

            // Saved immediately, so the row exists with IsRunning set before any work starts.
            this._context.HousekeepingLog.Add(this._hkLog);
            this._context.SaveChanges();
        }

        public int NumberOfMessages
        {
            get { return this._numberOfMessages; }
        }

        /// <summary>
        /// Only the buffer and the counter change here; the text reaches the database at the next
        /// Flush or FlushAndClose.
        /// </summary>
        public void Log(string message)
        {
            this._numberOfMessages++;
            this._log.AppendLine($"{DateTime.Now.ToUniversalTime().ToShortDateString()} {DateTime.Now.ToUniversalTime().ToShortTimeString()} (UTC):  {message}");
        }

        /// <summary>
        /// Completes the current row and opens a new one for later messages, resetting the counter
        /// to zero. Any exception is caught and discarded, so the caller cannot tell whether the
        /// save succeeded.
        /// </summary>
        public void Flush()
        {
            try
            {
                this._hkLog.Log = this._log.ToString();
                this._hkLog.DateCompleted = DateTime.Now.ToUniversalTime();
                this._hkLog.IsRunning = false;
                this._context.SaveChanges();

                this._numberOfMessages = 0;
                this._log = new StringBuilder(128);
                this._log.AppendLine($"{DateTime.Now.ToUniversalTime().ToShortDateString()} {DateTime.Now.ToUniversalTime().ToShortTimeString()} (UTC):  {this._housekeeper.Description}");

                this._hkLog = new HousekeepingLog()
                {
                    IsRunning = true,
                    DateStarted = DateTime.Now.ToUniversalTime(),
                    Log = this._log.ToString(),
                    Housekeeper = this._housekeeper.Name,
                    ClientId = this._clientID
                };
                this._context.HousekeepingLog.Add(this._hkLog);
                this._context.SaveChanges();
            }
            catch (Exception ex)
            {
                // If the log flush fails then don't worry about it
            }
        }

        /// <summary>
        /// Completes the current row without opening another one, then disposes the context.
        /// Exceptions are discarded, as in Flush.
        /// </summary>
        public void FlushAndClose()
        {
            try
            {
                this._hkLog.Log = this._log.ToString();
                this._hkLog.DateCompleted = DateTime.Now.ToUniversalTime();
                this._hkLog.IsRunning = false;
                this._context.SaveChanges();
                this._context.Dispose();
            }
            catch (Exception ex)
            {
                // If the log flush fails then don't worry about it
            }
        }
    }

}
