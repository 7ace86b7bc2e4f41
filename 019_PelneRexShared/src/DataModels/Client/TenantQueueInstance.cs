/*
 * Queues work for each task name through shared database rows, so callers with the same task name
 * take turns in ascending TaskID order. RequestTicket inserts a row, polls WaitForTurn until it
 * returns true, then starts a background worker that keeps refreshing the row's DateKeepAlive
 * while the caller works. ReleaseTicket cancels that worker, which deletes the row on its next
 * pass, and blocks until the completion handler sets _taskComplete. A row whose keep-alive is more
 * than 120 seconds old counts as abandoned, and a waiting instance can pass over it and delete it.
 * Call RequestTicket before ReleaseTicket on the same instance.
 */
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.DataModels.Client
{
    public class TenantQueueInstance
    {

        /// <summary>
        /// Each database step opens its own context from this string and disposes it before
        /// returning or sleeping.
        /// </summary>
        private readonly string _opsConnectionString;
        /// <summary>
        /// Set by RequestTicket once the new row is saved; WaitForTurn and the completion handler
        /// read it, while the worker uses the copy passed in TicketArgs.
        /// </summary>
        private int _ticketID;
        /// <summary>
        /// All rows with this TaskName form one queue, ordered by TaskID.
        /// </summary>
        private readonly string _taskName;
        /// <summary>
        /// Written only by the completion handler and never reset; ReleaseTicket polls it to learn
        /// that the worker has ended.
        /// </summary>
        private bool _taskComplete;
        private readonly System.ComponentModel.BackgroundWorker _waitForCompletion;

        public TenantQueueInstance(string opsConnectionString, string taskName)
        {
            _opsConnectionString = opsConnectionString;
            _taskName = taskName;
            _taskComplete = false;
            _waitForCompletion = new System.ComponentModel.BackgroundWorker();
            // Cancellation support is needed for the CancelAsync call in ReleaseTicket, since
            // BackgroundWorker throws on CancelAsync without it.
            _waitForCompletion.WorkerSupportsCancellation = true;
            _waitForCompletion.DoWork += this._waitForCompletion_DoWork;
            _waitForCompletion.RunWorkerCompleted += this._waitForCompletion_RunWorkerCompleted;
        }

        /// <summary>
        /// Set on the first WaitForTurn call, so InitialPosition is computed only once.
        /// </summary>
        public bool IsInitialized { get; set; }

        /// <summary>
        /// One-based position of this ticket at the first WaitForTurn call: for ordered TaskIDs 3,
        /// 5, 7 where ours is 7, index 2 gives 3. It stays 0 if the ticket was not in the list
        /// then.
        /// </summary>
        public int InitialPosition { get; set; }
        
        /// <summary>
        /// Runs after the worker ends for any reason: cancelled, failed or finished.
        /// </summary>
        private void _waitForCompletion_RunWorkerCompleted(object? sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Set before the cleanup so that ReleaseTicket stops waiting even if the cleanup
            // fails.
            _taskComplete = true;
            // An exception from DoWork arrives here as e.Error, and the row is then deleted so
            // other waiters need not wait for its keep-alive to go stale; any failure of this
            // cleanup is ignored.
            if ((e.Error != null))
            {
                try
                {
                    using (ClientOpsContext queueContext = ContextHelper.GetClientOpsContext(_opsConnectionString, false, false))
                    {
                        op_WorkflowQueue tck = queueContext.WorkflowQueues.Where(tck => tck.TaskID == _ticketID).FirstOrDefault();
                        if ((tck != null))
                        {
                            queueContext.WorkflowQueues.Remove(tck);
                            queueContext.SubmitChanges();
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Keep-alive loop: each pass reloads the ticket in a fresh context, then either deletes it
        /// when cancellation is pending or refreshes DateKeepAlive, saves, and sleeps Sleeptime
        /// milliseconds before the next pass.
        /// </summary>
        private void _waitForCompletion_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                bool sendersignal = true;
                System.ComponentModel.BackgroundWorker bgWorker = sender as System.ComponentModel.BackgroundWorker;
                TicketArgs args = ((TicketArgs)(e.Argument));
                int ticketID = args.TicketID;
                do
                {
                    op_WorkflowQueue tck;
                    using (var queueContext = ContextHelper.GetClientOpsContext(_opsConnectionString, false, false))
                    {
                        tck = queueContext.WorkflowQueues.Where(tck => tck.TaskID == ticketID).FirstOrDefault();
                        if ((tck == null))
                        {
                            // The row can vanish if another instance deleted it as stale; the
                            // exception ends the loop and reaches the completion handler as
                            // e.Error.
                            throw WorkflowInteractionUserException.TicketTaskLongerAvailable(ticketID);
                        }
                        // Cancellation is checked once per pass, so ReleaseTicket can wait up to
                        // one Sleeptime interval for the row to be removed.
                        if (bgWorker.CancellationPending)
                        {
                            queueContext.WorkflowQueues.Remove(tck);
                            e.Cancel = true;
                            sendersignal = false;
                        }
                        else
                        {
                            tck.DateKeepAlive = System.DateTime.UtcNow;
                        }
                        queueContext.SubmitChanges();
                    }
                    // There is no sleep after cancellation, so the worker ends as soon as the
                    // deletion is saved.
                    if (sendersignal)
                    {
                        System.Threading.Thread.Sleep(args.Sleeptime);
                    }
                }
                while (sendersignal);
            }
            catch (System.Exception ex)
            {
                // Rethrown so that BackgroundWorker hands the exception to the completion handler
                // as e.Error.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Blocks the caller until the keep-alive worker has deleted the ticket or failed, checking
        /// every 250 ms. It does nothing when the worker is not busy, for example when
        /// RequestTicket threw before starting it.
        /// </summary>
        public void ReleaseTicket()
        {
            if (((this._waitForCompletion != null) && this._waitForCompletion.IsBusy))
            {
                this._waitForCompletion.CancelAsync();
                while ((_taskComplete == false))
                {
                    System.Threading.Thread.Sleep(250);
                }
            }
        }

        /// <summary>
        /// Blocks until this ticket may run, then returns with the keep-alive worker running.
        /// sleepTime is in milliseconds and sets both the pause between WaitForTurn polls and the
        /// pause between keep-alive refreshes, so a value above 120000 lets other instances treat
        /// this ticket as abandoned.
        /// </summary>
        public void RequestTicket(int sleepTime = 10000)
        {
            try
            {
                // create a new ticket
                op_WorkflowQueue tck = new op_WorkflowQueue()
                {
                    TaskName = _taskName,
                    IsRunning = false,
                    DateRequested = System.DateTime.UtcNow,
                    DateKeepAlive = System.DateTime.UtcNow
                };

                // add it to the database.
                using (ClientOpsContext tckContext = ContextHelper.GetClientOpsContext(_opsConnectionString, false, false))
                {
                    tckContext.WorkflowQueues.Add(tck);
                    tckContext.SubmitChanges();
                }

                // TaskID is read only after the insert is saved, and whatever value the save
                // leaves on the entity becomes the ticket ID.
                _ticketID = tck.TaskID;

                // Each false return has already refreshed this ticket's keep-alive, so waiting
                // here does not make the ticket look abandoned.
                while (!WaitForTurn())
                {
                    System.Threading.Thread.Sleep(sleepTime);
                }

                // we've gotten a ticket in the queue, so start the keep-alive
                this._waitForCompletion.RunWorkerAsync(new TicketArgs()
                {
                    TicketID = _ticketID,
                    Sleeptime = sleepTime
                });
            }
            catch (System.Exception ex)
            {
                // Exceptions from WaitForTurn, such as an expired or missing ticket, are logged
                // here and rethrown to the caller.
                LoggerHelper.Log($"Error getting queue ticket for task {_taskName}", System.Diagnostics.TraceEventType.Information, "Business Error");
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns true and marks the ticket running when it is first by TaskID, or when every
        /// ticket ahead of it is stale; those stale tickets are deleted. Otherwise it refreshes
        /// this ticket's keep-alive and returns false. Example: for tickets 5 (keep-alive 200 s
        /// old) and 7 (ours, fresh), ticket 5 is deleted and 7 runs; if 5 is fresh, the call
        /// returns false.
        /// </summary>
        private bool WaitForTurn()
        {

            using (var _queueContext = ContextHelper.GetClientOpsContext(_opsConnectionString, false, false))
            {
                List<op_WorkflowQueue> tickets = _queueContext.WorkflowQueues.Where(wQ => wQ.TaskName == _taskName).OrderBy(wQ => wQ.TaskID).ToList();
                // An empty queue means this instance's own row is gone as well.
                if (tickets.Count == 0)
                {
                    throw WorkflowInteractionUserException.TicketQueueEmptyTask(_taskName);
                }

                // get the current state
                op_WorkflowQueue onDeck = tickets[0];

                // only do this once at the start of this.
                if (!IsInitialized)
                {
                    IsInitialized = true;
                    if (onDeck.TaskID == _ticketID)
                    {
                        InitialPosition = 1;
                    }
                    else
                    {
                        // we set initial position to the index
                        op_WorkflowQueue tckInList = tickets.FirstOrDefault(t => t.TaskID == _ticketID);
                        if (tckInList != null)
                        {
                            int index = tickets.IndexOf(tckInList);
                            InitialPosition = index + 1;
                        }
                    }
                }

                // if it is our ticket
                if (onDeck.TaskID == _ticketID)
                {
                    // we are clear to go
                    onDeck.IsRunning = true;
                    // The front ticket runs even if its own keep-alive is stale, because the
                    // expiry check below is skipped.
                    onDeck.DateKeepAlive = System.DateTime.UtcNow;
                    _queueContext.SubmitChanges();
                    return true;
                }

                // see if anything is expired
                List<op_WorkflowQueue> expired = new List<op_WorkflowQueue>();
                // Walks the queue in TaskID order: only stale tickets ahead of ours are collected,
                // and the first fresh ticket that is not ours ends the walk.
                foreach (op_WorkflowQueue task in tickets)
                {
                    // is it expired?
                    if ((System.DateTime.UtcNow.Subtract(task.DateKeepAlive).TotalSeconds > 120))
                    {
                        // are we the expired ticket?
                        if (task.TaskID == _ticketID)
                        {
                            // throw an exception
                            throw WorkflowInteractionUserException.TicketTaskExpiredBefore(_taskName);
                        }
                        else
                        {
                            // we're going to remove it, add it to the list to remove
                            expired.Add(task);
                        }
                    }
                    else
                    {
                        // we've gotten to the item we care about
                        if (task.TaskID == _ticketID)
                        {
                            // delete out the expired tasks so we won't see them again - this is separate
                            // so we don't update anything it it throws an exception
                            foreach (op_WorkflowQueue exp in expired)
                            {
                                // Stale rows are deleted only here, once ours is known to be next;
                                // when the walk breaks, they stay for a later poll.
                                _queueContext.WorkflowQueues.Remove(exp);
                            }
                            try
                            {
                                _queueContext.SubmitChanges();
                            }
                            catch (System.Exception expEx)
                            {
                                // A failed deletion is only logged, and this ticket still goes on
                                // to run.
                                LoggerHelper.Log($"Error deleting expired queue tickets for {_taskName}, {expEx.Message}", System.Diagnostics.TraceEventType.Information, "Business Error");
                            }

                            // A fresh context reloads the ticket, so the running flag is saved
                            // separately from the deletions.
                            using (var runContext = ContextHelper.GetClientOpsContext(_opsConnectionString, false, false))
                            {
                                op_WorkflowQueue workflow = runContext.WorkflowQueues.Where(tck => tck.TaskID == _ticketID).FirstOrDefault();
                                if ((workflow == null))
                                {
                                    throw WorkflowInteractionUserException.TicketTaskLongerAvailable(_taskName);
                                }
                                workflow.IsRunning = true;
                                workflow.DateKeepAlive = System.DateTime.UtcNow;
                                runContext.SubmitChanges();
                                return true;
                            }
                        }
                        else
                        {
                            // we're good to sleep
                            break;
                        }
                    }
                }

                // Reached after the walk breaks on a live ticket ahead; it also throws if our
                // ticket is not in the queue at all.
                op_WorkflowQueue tck = tickets.Where(tck => tck.TaskID == _ticketID).FirstOrDefault();
                if ((tck == null))
                {
                    throw WorkflowInteractionUserException.TicketTaskFound(_taskName);
                }
                // Refreshing here keeps a waiting ticket from being treated as stale by other
                // instances.
                tck.DateKeepAlive = System.DateTime.UtcNow;
                _queueContext.SubmitChanges();
                return false;
            }
        }
    }
}
