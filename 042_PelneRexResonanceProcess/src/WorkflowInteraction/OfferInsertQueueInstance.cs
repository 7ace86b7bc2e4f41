using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.DataModels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Ticket on op_OfferHistoryInsertQueue that makes inserts into one offer history table run one
    /// at a time, oldest ticket first, where the query generator cannot insert into an identity
    /// column concurrently. When op_OfferHistoryInsertConfiguration holds queues, each ticket is
    /// also placed in the queue its insert size fits, and tickets of one queue run one at a time.
    /// </summary>
    public class OfferInsertQueueInstance
    {
        /// <summary>
        /// Lock time used when the ticket's queue sets no TimeoutMinutes.
        /// </summary>
        const int DefaultTimeoutMinutes = 60;

        private readonly string _opsConnectionString;

        private readonly string _offerHistoryTable;

        private int _insertID;

        private bool _isQueueRequired;

        private List<op_OfferHistoryInsertConfiguration> _queues = new List<op_OfferHistoryInsertConfiguration>();

        public OfferInsertQueueInstance(string opsConnectionString, string offerHistoryTable)
        {
            _opsConnectionString = opsConnectionString;
            _offerHistoryTable = offerHistoryTable;
        }

        /// <summary>
        /// Milliseconds between checks while our ticket is next after the one holding the lock.
        /// </summary>
        public int ShortWaitTime { get; set; } = 1000;

        /// <summary>
        /// Milliseconds between checks while more tickets stand ahead of ours.
        /// </summary>
        public int LongWaitTime { get; set; } = 5000;

        /// <summary>
        /// True when queues with a maximum insert size are configured, so the caller must count the
        /// rows to insert before asking for a ticket.
        /// </summary>
        public bool IsInsertSizeRequired
        {
            get { return _isQueueRequired && _queues.Any(q => q.MaximumInsertSize != null); }
        }

        /// <summary>
        /// Decides whether tickets are needed at all and loads the configured queues.
        /// </summary>
        public void Initialize(IQueryGenerator queryGenerator)
        {
            _isQueueRequired = !queryGenerator.IsConcurrentInsertToIdentitySupported;
            if (!_isQueueRequired) return;

            using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
            {
                _queues = opsContext.OfferHistoryInsertConfiguration.ToList();
            }
        }

        /// <summary>
        /// Adds a ticket and blocks until it holds the lock. insertSize is -1 when the rows were not
        /// counted; such a ticket goes to the largest queue. The instance gets the waiting position
        /// in its activity log.
        /// </summary>
        public void RequestTicket(int workflowAssociationInstanceID, int channelExecutionID, long insertSize, IInstance instance)
        {
            try
            {
                if (!_isQueueRequired) return;

                var queue = GetQueue(insertSize);
                using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
                {
                    var insertObject = new op_OfferHistoryInsertQueue()
                    {
                        OfferHistoryTable = _offerHistoryTable,
                        WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                        ChannelExecutionID = channelExecutionID,
                        InsertSize = insertSize,
                        QueueID = queue?.QueueID,
                        LockRequested = DateTime.Now,
                        KeepAlive = DateTime.Now,
                    };
                    opsContext.OfferHistoryInsertQueue.Add(insertObject);
                    opsContext.SaveChanges();
                    _insertID = insertObject.InsertID;
                }

                int timeoutMinutes = queue != null && queue.TimeoutMinutes > 0 ? queue.TimeoutMinutes : DefaultTimeoutMinutes;
                bool positionLogged = false;
                var ms = WaitForTurn(timeoutMinutes, out int position);
                while (ms != null)
                {
                    if (!positionLogged && instance != null)
                    {
                        instance.LogCurrentActivity(string.Format("Waiting for offer history insert queue on {0}, position {1}", _offerHistoryTable, position));
                        positionLogged = true;
                    }
                    Thread.Sleep(ms.Value);
                    ms = WaitForTurn(timeoutMinutes, out position);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Log(string.Format("Error getting insert ticket for offer history table {0}", _offerHistoryTable));
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Marks the ticket released, so waiters stop counting it, then deletes it.
        /// </summary>
        public void ReleaseTicket()
        {
            try
            {
                if (!_isQueueRequired || _insertID == 0) return;

                using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
                {
                    var ticket = GetCurrentTicket(opsContext);
                    if (ticket == null) return;

                    ticket.LockReleased = DateTime.Now;
                    opsContext.SaveChangesWithConcurrencyHandling(0);
                    opsContext.OfferHistoryInsertQueue.Remove(ticket);
                    opsContext.SaveChanges();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
            }
        }

        /// <summary>
        /// The first queue, smallest maximum first and unlimited last, whose maximum holds
        /// insertSize; an uncounted or oversized insert takes the last. Null when no queue is
        /// configured.
        /// </summary>
        op_OfferHistoryInsertConfiguration GetQueue(long insertSize)
        {
            var ordered = _queues.OrderBy(q => q.MaximumInsertSize == null).ThenBy(q => q.MaximumInsertSize).ToList();
            if (insertSize >= 0)
            {
                var fitting = ordered.FirstOrDefault(q => q.MaximumInsertSize == null || insertSize <= q.MaximumInsertSize);
                if (fitting != null) return fitting;
            }
            return ordered.LastOrDefault();
        }

        /// <summary>
        /// Null once our ticket holds the lock, else the milliseconds to wait before the next
        /// check. A ticket competes with the live tickets on the same table or in the same queue.
        /// </summary>
        int? WaitForTurn(int timeoutMinutes, out int position)
        {
            List<op_OfferHistoryInsertQueue> tickets;
            int? queueID;

            using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
            {
                opsContext.SetIsolationLevelReadCommitted();
                var current = GetCurrentTicket(opsContext);
                if (current == null)
                {
                    throw WorkflowInteractionUserException.TicketInsertIntoFoundLongerActive(_offerHistoryTable);
                }
                queueID = current.QueueID;

                // Waiting tickets count while their heartbeat is under 120 seconds old; a ticket
                // holding the lock counts until its lock expires. Released tickets never block.
                tickets = opsContext.OfferHistoryInsertQueue.Where(wQ =>
                    (wQ.OfferHistoryTable == _offerHistoryTable || (queueID != null && wQ.QueueID == queueID))
                    && wQ.LockReleased == null
                    && (wQ.LockExpires == null || wQ.LockExpires > DateTime.Now)
                    && (wQ.LockObtained != null || wQ.KeepAlive > DateTime.Now.AddSeconds(-120))
                ).OrderBy(wQ => wQ.InsertID).ToList();
            }

            int index = tickets.FindIndex(tck => tck.InsertID == _insertID);
            position = index + 1;
            if (index < 0)
            {
                throw WorkflowInteractionUserException.TicketInsertIntoFoundLongerActive(_offerHistoryTable);
            }

            using (var opsContext = ContextHelper.GetClientOpsContext(_opsConnectionString))
            {
                var ticket = GetCurrentTicket(opsContext);
                if (index == 0)
                {
                    ticket.LockObtained = DateTime.Now;
                    ticket.LockExpires = DateTime.Now.AddMinutes(timeoutMinutes);
                    opsContext.SaveChangesWithConcurrencyHandling(0);
                    return null;
                }
                ticket.KeepAlive = DateTime.Now;
                opsContext.SaveChangesWithConcurrencyHandling(0);
            }
            return index == 1 ? ShortWaitTime : LongWaitTime;
        }

        op_OfferHistoryInsertQueue GetCurrentTicket(ClientOpsContext context)
        {
            return context.OfferHistoryInsertQueue.Where(ticket => ticket.InsertID == _insertID).SingleOrDefault();
        }
    }
}
