/*
 * Runs a batch of insert queries against one state table, first queuing for a turn through ticket
 * rows in the ops database unless the query generator reports that concurrent identity inserts are
 * supported. ExecuteQueries requests a ticket, runs the queries through the main database access
 * and releases the ticket in a finally block. RequestTicket saves a queue row, keeps its generated
 * InsertID in _insertID and polls WaitForTurn once a second until that row is the lowest active
 * one for the table. ReleaseTicket and WaitForTurn find the row again through GetCurrentTicket, so
 * one instance tracks one ticket at a time.
 */
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.DataModels;
using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class StateQueueInsertInstance
    {
        private readonly string _opsConnectionString;

        /// <summary>
        /// Set by RequestTicket from the saved queue row; WaitForTurn and GetCurrentTicket match
        /// rows by it.
        /// </summary>
        private int _insertID;

        readonly string _stateTableName;

        readonly IDatabaseAccess _databaseAccess;

        readonly IQueryGenerator _queryGenerator;

        public StateQueueInsertInstance(
            string opsConnectionString,
            IDatabaseAccess mainDB,
            IQueryGenerator queryGenerator,
            string stateTable)
        {
            _databaseAccess = mainDB;
            _queryGenerator = queryGenerator;
            _opsConnectionString = opsConnectionString;
            _stateTableName = stateTable;
        }

        public void ExecuteQueries(List<string> queries)
        {
            try
            {
                try
                {
                    // A failure while getting a ticket is logged and swallowed here, so the
                    // queries below still run without holding a turn.
                    RequestTicket();
                }
                catch (Exception e)
                {
                    LoggerHelper.Log("Error requesting state queue ticket");
                    LoggerHelper.HandleException(e);
                }
                _databaseAccess.Execute(queries);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
            finally
            {
                try
                {
                    // Release runs whether execution succeeded or failed; its errors are discarded
                    // both here and inside ReleaseTicket.
                    ReleaseTicket();
                }
                catch (Exception) { }
            }
        }

        void RequestTicket()
        {
            try
            {
                // With concurrent identity inserts supported, no queue row is written and
                // _insertID keeps its previous value.
                if (this._queryGenerator.IsConcurrentInsertToIdentitySupported) return;

                using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
                {
                    var insertObject = new op_OfferHistoryStateInsertQueue()
                    {
                        StateTable = _stateTableName,
                        LockRequested = DateTime.Now,
                        KeepAlive = DateTime.Now,
                    };
                    opsContext.OfferHistoryStateInsertQueue.Add(insertObject);
                    // Saving fills in the generated InsertID, and that ascending ID is the queue
                    // order.
                    opsContext.SaveChanges();
                    _insertID = insertObject.InsertID;
                }

                // WaitForTurn returns null once this ticket has the lock, or 1000 ms while another
                // ticket is ahead; its exception for a vanished ticket is rethrown below.
                var ms = WaitForTurn();
                while (ms != null)
                {
                    Thread.Sleep(ms.Value);
                    ms = WaitForTurn();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Log(string.Format("Error getting insert ticket for offer history table {0}", _stateTableName));
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        void ReleaseTicket()
        {
            try
            {
                if (this._queryGenerator.IsConcurrentInsertToIdentitySupported) return;

                using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
                {
                    var ticket = GetCurrentTicket(opsContext);

                    ticket.LockReleased = DateTime.Now;
                    // LockReleased is stored in its own save before the second save deletes the
                    // row.
                    opsContext.SaveChangesWithConcurrencyHandling(0);
                    opsContext.OfferHistoryStateInsertQueue.Remove(ticket);
                    opsContext.SaveChanges();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
            }
        }

        int? WaitForTurn()
        {
            List<op_OfferHistoryStateInsertQueue> tickets = null;

            using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
            {
                opsContext.SetIsolationLevelReadCommitted();
                // A ticket counts as active when it is for this table, not released, with a lock
                // that has not expired, and either holding the lock or kept alive within 120
                // seconds. For example, a waiter last kept alive 130 s ago drops out and the next
                // ticket moves up.
                tickets = opsContext.OfferHistoryStateInsertQueue.Where(wQ =>
                    wQ.StateTable == _stateTableName
                    && wQ.LockReleased == null
                    && (wQ.LockExpires == null || wQ.LockExpires > DateTime.Now)
                    && (wQ.LockObtained != null || wQ.KeepAlive > DateTime.Now.AddSeconds(-120))
                ).OrderBy(wQ => wQ.InsertID).ToList();
            }

            // This ticket can be filtered out, for instance after a stale KeepAlive, and then
            // waiting ends with an exception.
            if (tickets.Where(tck => tck.InsertID == _insertID).FirstOrDefault() == null)
            {
                //error
                throw WorkflowInteractionUserException.TicketInsertIntoFoundLongerActive(_stateTableName);
            }
            else if (tickets.First().InsertID == _insertID)
            {
                using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
                {
                    var ticket = GetCurrentTicket(opsContext);

                    ticket.LockObtained = DateTime.Now;
                    // After one minute the lock expires, the ticket stops counting as active and
                    // the next waiter can take the turn.
                    ticket.LockExpires = DateTime.Now.AddMinutes(1);
                    opsContext.SaveChangesWithConcurrencyHandling(0);
                }
                return null;
            }
            else
            {
                using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
                {
                    var ticket = GetCurrentTicket(opsContext);
                    // Refreshing KeepAlive on every poll keeps a waiting ticket inside the
                    // 120-second window.
                    ticket.KeepAlive = DateTime.Now;
                    opsContext.SaveChangesWithConcurrencyHandling(0);
                }
                return 1000;
            }
        }

        op_OfferHistoryStateInsertQueue GetCurrentTicket(ClientOpsContext context)
        {
            try
            {
                // SingleOrDefault returns null when no row matches and throws when more than one
                // does.
                return context.OfferHistoryStateInsertQueue.Where(ticket => ticket.InsertID == _insertID).SingleOrDefault();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }
    }
}
