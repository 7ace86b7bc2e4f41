/*
 * Buffers visitor activity records, each a CacheVisitor, that arrive either as internal queue
 * deliveries or by polling the reader's cache, and writes them in batches to a document database
 * or to relational tables. Every incoming record is merged into one pending list keyed by
 * VisitorID. A batch is flushed once more than 30 seconds have passed or 1000 records have been
 * merged, and a one-shot timer covers quiet periods on the queue path. In relational mode each
 * flush bulk-loads staging tables and then updates and inserts into the permanent tables, and
 * finalization runs a last flush before dropping staging tables kept for housekeeping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Process.Dataflow;
using System.Data;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules.Criterion;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Resonance.Web.Shared.Queues;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    /// <summary>
    /// Work can enter by two routes. One is the queue consumer callbacks, which start with
    /// RegisterInternalQueueConsumer and go through HandleDeliverPreAckAsync. The other is the
    /// polling loop in ExecuteAsync, which drains the reader's cache. Both routes call
    /// AddNextVisitorRecord and then FlushAsync with the same thresholds. They also share
    /// _resultsToFlush, _flushCount and _flushTimer, so the batch, its counters and its table setup
    /// state belong to one processor instance, not to one route.
    /// </summary>
    internal class ProfileCacheDatabaseProcessor : MessageProcessorBase<ProfileCacheQueueReader>, IQueueConsumer<CacheVisitor>
    {
        /// <summary>
        /// Measures the time since the last threshold-driven flush. Initialize creates it, so every
        /// check of Elapsed needs one of the two entry points to have run Initialize first, or the
        /// field is still null. FlushAsync does not restart it; each caller calls Restart after its
        /// own flush returns. A flush triggered by the 1000-record count therefore also starts a
        /// fresh 30-second window.
        /// </summary>
        private Stopwatch _flushTimer;
        /// <summary>
        /// Counts merged records since the last flush, not distinct visitors. For example, 1000
        /// messages that all belong to three visitors still reach the 1000 threshold, even though
        /// _resultsToFlush holds only three entries. FlushAsync resets it to zero in its finally
        /// block, so the reset happens whether the flush succeeded or failed.
        /// </summary>
        private Int32 _flushCount;
        /// <summary>
        /// One-shot fallback timer used only on the queue delivery path. Each delivered message
        /// disposes the current timer and replaces it. The pending flush therefore runs 30 seconds
        /// after the most recent message that did not itself trigger a flush.
        /// </summary>
        private Timer? _backgroundFlushTimer;
        /// <summary>
        /// Filled once, on the first relational flush, and only when MaintainImportTables is on. It
        /// then holds the drop statements for the eight staging tables. OnFinalize runs these
        /// statements after the final flush, so the staging tables outlive every ordinary flush and
        /// are removed only at shutdown.
        /// </summary>
        private List<String> _finalHousekeepingQueries = new List<String>();
        /// <summary>
        /// The pending batch, with at most one entry per VisitorID because AddNextVisitorRecord
        /// merges repeat visitors into the existing entry. FlushAsync clears it only when the whole
        /// flush ran without reaching its outer catch. In relational mode, a failed flush therefore
        /// leaves the batch in place, and later records keep merging into it until the next flush.
        /// </summary>
        private List<CacheVisitor> _resultsToFlush = new List<CacheVisitor>();
        /// <summary>
        /// Stays true until the first relational flush has executed its setup queries. If that
        /// Execute call throws, the flag keeps its value and the next flush emits the table
        /// construction queries again.
        /// </summary>
        private Boolean _isFirstPass = true;
        /// <summary>
        /// Serializes access to the pending batch between message delivery and the background timer.
        /// </summary>
        private readonly SemaphoreSlim _flushLock = new SemaphoreSlim(1, 1);

        public override String ProcessName => "Realtime Profile Database Importer";

        /// <summary>
        /// The reader passed to the base class is the source of every collaborator used later
        /// through _reader, such as Cache, DatabaseObjects and ConnectionStrings. No other state is
        /// set up here. The stopwatch is created later by Initialize.
        /// </summary>
        public ProfileCacheDatabaseProcessor(ProfileCacheQueueReader reader) : base(reader)
        {
        }

        /// <summary>
        /// Called by both entry points before any record is processed. Without it, the threshold
        /// check on _flushTimer.Elapsed would dereference a null stopwatch. Calling it again just
        /// replaces the stopwatch with a freshly started one.
        /// </summary>
        private void Initialize()
        {
            _flushTimer = Stopwatch.StartNew();
        }

        /// <summary>
        /// Shared shutdown path for consumer cancellation, channel shutdown and the end of the
        /// polling loop. It flushes with isFinalFlush set to true, which makes the relational path
        /// truncate the persistent staging tables it wrote to. Only after that does it run the
        /// stored drop statements. FlushAsync catches and logs its own errors, so the drops run
        /// even when the final flush failed.
        /// </summary>
        private async Task OnFinalize()
        {
            try
            {
                // Flush all outstanding results.
                await FlushAsync(isFinalFlush: true);

                // After all queries are complete, add temporary table housekeeping procedures.
                if (_finalHousekeepingQueries.Count > 0)
                {
                    try
                    {
                        // The drops must come after the final flush, because the flush's insert
                        // statements read from these staging tables. A failure here is logged and
                        // swallowed, so shutdown continues even if a staging table is already
                        // gone.
                        _reader.DatabaseObjects.DatabaseAccess.Execute(_finalHousekeepingQueries);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Internal Queue Consumer Accessors

        /// <summary>
        /// The consumer tag for this consumer service. It is sent to `RequestCancelAsync` to issue a queue
        /// server command to cancel this queue consumer. This will CANCEL the consumer from the queue server - it will
        /// NOT notify the instance of the consumer that it has been canceled.
        /// </summary>
        public string ConsumerTag { get; set; }

        /// <summary>
        /// Registers ourselves as a consumer for the internal queue service.
        /// </summary>
        /// <returns></returns>
        public override async Task RegisterInternalQueueConsumer()
        {
            try
            {
                // The stopwatch must exist before the consumer is registered. After
                // AddQueueConsumerAsync returns, deliveries can reach HandleDeliverPreAckAsync,
                // which reads _flushTimer straight away. The consumer subscribes to the queue
                // named by the reader's cache key, as an exclusive consumer with noAck set to
                // false.
                Initialize();

                // Register the queue consumer that will receive messages from the queue server
                // for us to do work on.
                await AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync<CacheVisitor>(
                    channelId: _internalQueueChannelId,
                    queueName: _reader.Cache.CacheVisitorKey,
                    consumer: this,
                    exclusive: true,
                    noLocal: false,
                    noAck: false);
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so whoever called registration sees the
                // failure and the processor does not silently run without a consumer.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Called when the consumer is shutdown by the queue server (usually due to us cancelling it
        /// in a call to `OfflineAsync` or `RequestCancelAsync`).
        /// </summary>
        /// <returns></returns>
        public override async Task RequestCancelAsync()
        {
            // Cancellation is addressed by ConsumerTag, so the tag must hold the value the queue
            // service knows for this consumer before this is called. Per the property's
            // documentation, the processor is not notified through this call; finalization happens
            // through OnCancelAsync or OnChannelShutdownAsync.
            try
            {
                // Cancel our consumer, so it will not receive any more queue messages.
                await AppSettingsConfig.InternalQueueService.CancelConsumer(
                    channelId: _internalQueueChannelId,
                    consumerTag: ConsumerTag);
            }
            catch (Exception ex)
            {
                // Logged and rethrown, like registration, so the caller learns that the consumer
                // may still be attached.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This is called before we acknowledge the message as processed. This means we know that the results have not been
        /// lost, and therefore need to be tracked anywhere else.
        /// </summary>
        /// <param name="consumerTag"></param>
        /// <param name="deliveryTag"></param>
        /// <param name="redelivered"></param>
        /// <param name="exchange"></param>
        /// <param name="queueName"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, CacheVisitor message)
        {
            // The same semaphore is taken by the timer callback. A background flush therefore
            // cannot run while a delivery is merging into _resultsToFlush or flushing inline, and
            // a delivery waits while a timer flush is in progress.
            await _flushLock.WaitAsync();
            try
            {
                // Cancel the existing timer, becase we know there's another message on the way.
                _backgroundFlushTimer?.Dispose();
                // After this line the field is always null. That makes the else-if branch below
                // arm a fresh timer on every message that does not flush inline. Trace from an
                // Initialize at t=0: messages at 5 s and 15 s leave a timer due at 45 s. A message
                // at 35 s sees more than 30 s elapsed, so it flushes inline and arms no timer.
                _backgroundFlushTimer = null;

                // Counts every delivered message as one processing event, whether it creates a new
                // visitor entry or merges into an existing one.
                _processorEventCounter.Register(1);
                // The delivered message object may itself become the batch entry for its visitor,
                // so later merges change that object in place.
                AddNextVisitorRecord(_resultsToFlush, message);

                // Determine if we should flush the tables automatically.
                if (_flushTimer.Elapsed.TotalSeconds > 30 || _flushCount >= 1000)
                {
                    // This is an inline flush while the lock is held, so other deliveries wait
                    // until the database work finishes. The stopwatch restarts after the flush
                    // returns, so the next 30-second window is measured from when this flush
                    // completed, not from when it started.
                    await FlushAsync(isFinalFlush: false);
                    _flushTimer.Restart();
                }
                else if (_backgroundFlushTimer == null)
                {
                    // Set a fallback background timer to force a flush within the next 30 seconds if we don't
                    // hit the count threshold.
                    _backgroundFlushTimer = new Timer(
                        callback: async (object? state) =>
                        {
                            // The callback runs on a thread-pool thread, so it must take the lock
                            // itself before touching the shared batch. FlushAsync catches and logs
                            // its own exceptions, so normally only the lock calls in this lambda
                            // could throw.
                            await _flushLock.WaitAsync();
                            try
                            {
                                await FlushAsync(isFinalFlush: false);
                                // Restarting here keeps the timer route and the threshold route
                                // measuring from the same reference point.
                                _flushTimer.Restart();
                            }
                            finally
                            {
                                // Released in finally so that a failure during the flush cannot
                                // leave later deliveries blocked forever.
                                _flushLock.Release();
                            }
                        },
                        state: null,
                        dueTime: TimeSpan.FromSeconds(30),
                        period: Timeout.InfiniteTimeSpan);
                }
            }
            catch (Exception ex)
            {
                // Errors from merging or flushing are logged and not rethrown, so the handler
                // completes normally even when the record could not be merged.
                this.LogError(ex);
            }
            finally
            {
                // Always released, including when an exception was caught, so the semaphore never
                // stays at zero.
                _flushLock.Release();
            }
        }

        /// <summary>
        /// This is called after we acknowledge the message as processed. This means from the queue server's
        /// perspective, the message is now gone - you cannot set it back to the pipeline, and the original message
        /// will be lost.
        /// </summary>
        /// <param name="consumerTag"></param>
        /// <param name="deliveryTag"></param>
        /// <param name="redelivered"></param>
        /// <param name="exchange"></param>
        /// <param name="queueName"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, CacheVisitor message)
        {
            // Nothing is left to do after the acknowledgement. Before the acknowledgement,
            // HandleDeliverPreAckAsync already merged the record into the pending batch.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when the channel that hosts the queue consumer closes - which indicates we'll no longer be
        /// able to consume messages.
        /// </summary>
        /// <returns></returns>
        public async Task OnChannelShutdownAsync()
        {
            // We should finalize in this case. We can't do anything else in this processor, since all
            // of our tables are temporary and local to this connection.
            await OnFinalize();
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Called when the internal queue consumer is cancelled.
        /// </summary>
        /// <returns></returns>
        public async Task OnCancelAsync()
        {
            // Cancellation ends with the same finalization as a channel shutdown. If both happen,
            // the second call flushes whatever the batch holds at that point and runs the stored
            // drop statements a second time.
            await OnFinalize();
        }

        /// <summary>
        /// Polling entry point, used in place of queue deliveries. It drains the reader's cache in
        /// a loop, merges each visitor, and applies the same 30-second and 1000-record thresholds
        /// as the delivery handler. When the loop ends it finalizes.
        /// </summary>
        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                // Initializes here as well because this route does not go through
                // RegisterInternalQueueConsumer.
                Initialize();

                // The loop keeps running after cancellation for as long as the cache reports
                // outstanding results. A stop request therefore drains the cache rather than
                // dropping queued visitors. With cancellation requested and nothing outstanding,
                // the condition is false and the loop exits.
                while (!cancellationToken.IsCancellationRequested || _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        // Read next results from queue.
                        List<CacheVisitor> nextResults = new List<CacheVisitor>();
                        // Each pass processes whatever nextResults holds after a dequeue call that
                        // returned true. The inner loop ends on the first call that returns false.
                        while (await _reader.Cache.DequeueVisitorAsync(nextResults))
                        {
                            foreach (var nextVisitor in nextResults)
                            {
                                // Counter for any kind of processed attempt.
                                _processorEventCounter.Register(1);

                                // Merges the record. Unlike the delivery path, this route never
                                // arms the background timer; time-based flushing relies on the
                                // check made after the cache is drained.
                                this.AddNextVisitorRecord(_resultsToFlush, nextVisitor);

                                // Determine if we should flush based on the full set being larger than we want, or
                                // because enough time has passed since the last flush.
                                if (_flushTimer.Elapsed.TotalSeconds > 30 || _flushCount >= 1000)
                                {
                                    // The same threshold rule as HandleDeliverPreAckAsync: more
                                    // than 30 seconds since the last restart, or at least 1000
                                    // merged records. For example, the 1000th merged record
                                    // flushes immediately, mid-batch, and the remaining records of
                                    // that dequeue go into a fresh batch.
                                    await FlushAsync(isFinalFlush: false);
                                    _flushTimer.Restart();
                                }
                            }
                        }

                        // After clearing queue, flush after a certain amount of time even if we don't have 1000 results together yet.
                        if (_flushTimer.Elapsed.TotalSeconds > 30)
                        {
                            // Once the cache is empty, only the time condition is tested here,
                            // because the count condition was already checked after every record.
                            // A quiet cache therefore still flushes within about one sleep
                            // interval after the 30 seconds pass.
                            await FlushAsync(isFinalFlush: false);
                            _flushTimer.Restart();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error in one iteration is logged and the loop carries on, so one
                        // failing dequeue or flush does not stop ingestion.
                        LogError(ex);
                    }

                    // The 500 ms pause is skipped once cancellation is requested, so draining
                    // after a stop runs back to back.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Wait 500 ms before reading again.
                        Thread.Sleep(500);
                    }
                }

                // Runs only after a normal loop exit. If an exception reaches the outer catch
                // instead, finalization is not run.
                await OnFinalize();
            }
            catch (Exception ex)
            {
                // Logged and rethrown so that the host running ExecuteAsync sees the failure.
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Merges one incoming visitor record into the batch. Records are matched on VisitorID by a
        /// linear scan, so each call costs time proportional to the number of distinct visitors
        /// pending. A new visitor is appended as is. For a known visitor, dates are widened and
        /// flags combined, and only the incoming record's first device is merged into a matching
        /// existing device. Lists that are matched by name or ID keep the newest timestamp;
        /// decision results and parameters are appended without deduplication.
        /// </summary>
        private void AddNextVisitorRecord(List<CacheVisitor> resultsToFlush, CacheVisitor nextVisitor)
        {
            try
            {
                // Incremented before any other work, so a record that throws partway through the
                // merge still counts toward the 1000 threshold.
                _flushCount++;

                // Find visitor in list.
                CacheVisitor existingVisitor = resultsToFlush.FirstOrDefault(v => v.VisitorID == nextVisitor.VisitorID);
                // The first record seen for a VisitorID is stored by reference and acts as the
                // accumulator. Later records for the same visitor change this object, including
                // its Devices list.
                if (existingVisitor == null)
                {
                    existingVisitor = nextVisitor;
                    resultsToFlush.Add(existingVisitor);
                }
                else
                {

                    // Update first, last visit date.
                    if (nextVisitor.FirstRegister < existingVisitor.FirstRegister)
                    {
                        // Keeps the earliest first-register time. For example, existing 10:00 to
                        // 10:05 merged with incoming 09:58 to 10:03 gives 09:58 to 10:05, using
                        // this line and the next check.
                        existingVisitor.FirstRegister = nextVisitor.FirstRegister;
                    }
                    if (nextVisitor.LastRegister > existingVisitor.LastRegister)
                    {
                        // Keeps the latest last-register time, so the visitor's span only ever
                        // widens within a batch.
                        existingVisitor.LastRegister = nextVisitor.LastRegister;
                    }
                    // The first session ID wins. An incoming non-blank ID fills the existing one
                    // only when the existing value is null or empty. An existing value made only
                    // of whitespace is not empty, so it is kept.
                    if (!String.IsNullOrWhiteSpace(nextVisitor.SessionID) && String.IsNullOrEmpty(existingVisitor.SessionID))
                    {
                        existingVisitor.SessionID = nextVisitor.SessionID;
                    }
                    if (nextVisitor.IsNoTrack)
                    {
                        // The no-track flag is sticky within a batch. Once any record for the
                        // visitor sets it, it stays true until the flush.
                        existingVisitor.IsNoTrack = true;
                    }

                    // Update devices.
                    var nextDevice = nextVisitor.Devices.FirstOrDefault();
                    // Only the first device of the incoming record is read. If the incoming record
                    // has no devices, the visitor-level fields above are the only changes.
                    if (nextDevice != null)
                    {
                        var existingDevice = existingVisitor.Devices.FirstOrDefault(d => d.DeviceID == nextDevice.DeviceID);
                        // When no device with the same ID exists and the incoming ID is the empty
                        // GUID, the device is folded into the existing visitor's first device. If
                        // the existing visitor has no devices, existingDevice stays null and the
                        // empty-GUID device is added as a separate device.
                        if (existingDevice == null && nextDevice.DeviceID == Guid.Empty.ToString())
                        {
                            // Default device ID indicates we should merge this device ID in with the only device from the existing
                            // visitor. This is a bit odd from a data perspective but it works ok for our purposes.
                            existingDevice = existingVisitor.Devices.FirstOrDefault();
                        }
                        if (existingDevice == null)
                        {
                            // An unseen device is added by reference, together with all its lists,
                            // and so becomes the accumulator for that DeviceID.
                            existingVisitor.Devices.Add(nextDevice);
                        }
                        else
                        {
                            if (nextDevice.FirstRegister < existingDevice.FirstRegister)
                            {
                                // Same widening rule as at visitor level: the earliest
                                // first-register time is kept.
                                existingDevice.FirstRegister = nextDevice.FirstRegister;
                            }
                            if (nextDevice.LastRegister > existingDevice.LastRegister)
                            {
                                // The latest last-register time is kept.
                                existingDevice.LastRegister = nextDevice.LastRegister;
                            }
                            if (!String.IsNullOrWhiteSpace(nextDevice.IPAddress))
                            {
                                // For IP address and user agent, the most recent non-blank value
                                // wins. This is the opposite of the session ID rule above, where
                                // the first value stays.
                                existingDevice.IPAddress = nextDevice.IPAddress;
                            }
                            if (!String.IsNullOrWhiteSpace(nextDevice.UserAgentString))
                            {
                                existingDevice.UserAgentString = nextDevice.UserAgentString;
                            }

                            // NOTE: Intentionally no deduplication of individual execution results - these always inserted new since a visitor can
                            // execute the same content more than once.
                            existingDevice.DecisionResults.AddRange(nextDevice.DecisionResults);

                            // Update parameters.
                            existingDevice.Parameters.AddRange(nextDevice.Parameters);

                            // Update identity keys.
                            foreach (var nextIdentityKey in nextDevice.IdentityKeys)
                            {
                                if (!existingDevice.IdentityKeys.Where(webP => webP.Name.Equals(nextIdentityKey.Name, StringComparison.InvariantCultureIgnoreCase) &&
                                                                               webP.Value.Equals(nextIdentityKey.Value, StringComparison.InvariantCultureIgnoreCase)).Any())
                                {
                                    existingDevice.IdentityKeys.Add(nextIdentityKey);
                                }
                            }

                            // Update pages.
                            foreach (var nextPage in nextDevice.PublishedPages)
                            {
                                // Pages are matched by name ignoring case. A matched page keeps
                                // its own fields, and only its timestamp can move forward.
                                CachePageVisit existingPage = existingDevice.PublishedPages.Where(webP => webP.PageName.Equals(nextPage.PageName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                if (existingPage == null)
                                {
                                    existingDevice.PublishedPages.Add(nextPage);
                                }
                                else
                                {
                                    // A strictly later timestamp replaces the stored one. An equal
                                    // or earlier timestamp leaves the page unchanged.
                                    if (existingPage.TS < nextPage.TS)
                                    {
                                        existingPage.TS = nextPage.TS;
                                    }
                                }
                            }

                            // Update scores.
                            foreach (var nextScore in nextDevice.Scores)
                            {
                                // Scores are matched by name ignoring case. For a match, the newer
                                // record supplies both the value and the timestamp.
                                ProfileScore existingScore = existingDevice.Scores.Where(webP => webP.Name.Equals(nextScore.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                if (existingScore == null)
                                {
                                    existingDevice.Scores.Add(nextScore);
                                }
                                else
                                {
                                    // Example: stored score 5 at 12:00 and incoming score 8 at
                                    // 12:30 give 8 at 12:30. Incoming 8 at 11:00 leaves 5 at
                                    // 12:00. Equal timestamps keep the stored score.
                                    if (existingScore.TS < nextScore.TS)
                                    {
                                        existingScore.TS = nextScore.TS;
                                        existingScore.Score = nextScore.Score;
                                    }
                                }
                            }

                            // Update offers.
                            foreach (var nextOffer in nextDevice.Offers)
                            {
                                // Offers are matched by exact ChannelExecutionID. A match only
                                // moves the timestamp forward, and the offer's other fields stay
                                // as first seen.
                                ProfileOffer existingOffer = existingDevice.Offers.Where(o => o.ChannelExecutionID == nextOffer.ChannelExecutionID).FirstOrDefault();
                                if (existingOffer == null)
                                {
                                    existingDevice.Offers.Add(nextOffer);
                                }
                                else
                                {
                                    if (existingOffer.TS < nextOffer.TS)
                                    {
                                        existingOffer.TS = nextOffer.TS;
                                    }
                                }
                            }

                            // Update goals.
                            foreach (var nextGoal in nextDevice.Goals)
                            {
                                ProfileGoal existingGoal = existingDevice.Goals.Where(webP => webP.Name.Equals(nextGoal.Name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                if (existingGoal == null)
                                {
                                    existingDevice.Goals.Add(nextGoal);
                                }
                                else
                                {
                                    // Goals are matched by name ignoring case. The timestamp only
                                    // moves forward.
                                    if (existingGoal.TS < nextGoal.TS)
                                    {
                                        existingGoal.TS = nextGoal.TS;
                                    }
                                    // A missing page instance ID is filled from the incoming goal,
                                    // but an existing one is never overwritten. If the incoming
                                    // goal also has none, the value stays empty.
                                    if (!existingGoal.PublishedPageInstanceID.HasValue)
                                    {
                                        existingGoal.PublishedPageInstanceID = nextGoal.PublishedPageInstanceID;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged here and then rethrown. In the delivery handler the rethrow is caught and
                // logged again; in the polling loop it is logged and the loop continues. The
                // counter increment has already happened, and the merge may be partial.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Writes the whole pending batch, in one of two ways. Document mode builds one keyed
        /// upsert per visitor and separate document lists for decisions, pages, offers and goals.
        /// Relational mode describes eight permanent tables and their staging copies, bulk-loads
        /// the batch into staging, and generates per-table update and insert queries. isFinalFlush
        /// only affects relational mode with persistent staging tables, where it adds truncation.
        /// </summary>
        private async Task FlushAsync(bool isFinalFlush)
        {
            try
            {
                // The storage mode is read from the database objects on every flush, not cached,
                // so each flush follows the current setting.
                if (_reader.DatabaseObjects.IsDocumentDatabaseMode)
                {
                    List<DocumentUpdateItem> vistorUpdates = new List<DocumentUpdateItem>();
                    List<DocumentElementList> decisionUpdates = new List<DocumentElementList>();
                    List<DocumentElementList> pageUpdates = new List<DocumentElementList>();
                    List<DocumentElementList> offerUpdates = new List<DocumentElementList>();
                    List<DocumentElementList> goalUpdates = new List<DocumentElementList>();
                    foreach (var visitor in _resultsToFlush)
                    {
                        // One upsert item per pending visitor, looked up by VisitorID under the
                        // key field name that GetKeyName returns.
                        var visitorUpdate = new DocumentUpdateItem
                        {
                            IsKey = true,
                            KeyValue = visitor.VisitorID,
                            LookupElement = new DocumentUpdateElement(_reader.DatabaseObjects.DocumentDatabaseFactory.GetKeyName("VisitorID"), visitor.VisitorID),
                        };
                        vistorUpdates.Add(visitorUpdate);
                        // Only LastVisitDate, IsNoTrack and SessionID are set on the visitor
                        // document. FirstRegister is not written in this mode.
                        visitorUpdate.SetItems.Add("LastVisitDate", visitor.LastRegister);
                        visitorUpdate.SetItems.Add("IsNoTrack", visitor.IsNoTrack);
                        visitorUpdate.SetItems.Add("SessionID", visitor.SessionID);

                        foreach (var deviceId in visitor.Devices)
                        {
                            foreach (var decision in deviceId.DecisionResults)
                            {
                                String? decisionValue = decision.DecisionValue;
                                // Decision values longer than 255 characters keep their first 255
                                // characters. For example, a 300-character value loses its last 45
                                // characters.
                                if (decisionValue != null && decisionValue.Length > 255)
                                {
                                    decisionValue = decisionValue.Substring(0, 255);
                                }

                                // Construct new document with data.
                                DocumentElementList decisionSingle = new DocumentElementList();
                                decisionUpdates.Add(decisionSingle);
                                if (decision.ResultID != null)
                                {
                                    // The result ID is stored as its string form under the
                                    // factory's key field name, and only when one is present.
                                    decisionSingle.Add(_reader.DatabaseObjects.DocumentDatabaseFactory.GetKeyName("ResultID"), decision.ResultID.Value.ToString());
                                }
                                decisionSingle.Add("VisitorID", visitor.VisitorID);
                                decisionSingle.Add("DeviceID", deviceId.DeviceID);
                                decisionSingle.Add("SessionID", visitor.SessionID);
                                decisionSingle.Add("ImpressionID", decision.ImpressionID);
                                decisionSingle.Add("ContentID", decision.DecisionID);
                                decisionSingle.Add("PublishHistoryID", decision.PublishHistoryID);
                                // A decision value that parses as a 32-bit integer is stored as a
                                // number, and any other value as text. For example, 42 becomes the
                                // integer 42, while yes or 3.5 stay text. A null value fails to
                                // parse and is stored as null.
                                if (Int32.TryParse(decisionValue, out Int32 intConvertedValue))
                                {
                                    decisionSingle.Add("DecisionResult", intConvertedValue);
                                }
                                else
                                {
                                    decisionSingle.Add("DecisionResult", decisionValue);
                                }
                                if (decision.PublishedPageInstanceID != null)
                                {
                                    decisionSingle.Add("PageInstanceID", decision.PublishedPageInstanceID);
                                }
                                decisionSingle.Add("DecisionDate", decision.TS);
                                if (decision.ContentName != null)
                                {
                                    decisionSingle.Add("ContentName", decision.ContentName);
                                }
                                if (decision.DecisionContent != null)
                                {
                                    decisionSingle.Add("DecisionContent", decision.DecisionContent);
                                }
                                if (decision.ContentPath != null)
                                {
                                    decisionSingle.Add("ContentPath", decision.ContentPath);
                                }
                                if (decision.ContentFormat != null)
                                {
                                    decisionSingle.Add("ContentFormat", decision.ContentFormat);
                                }
                                if (decision.ContextName != null)
                                {
                                    decisionSingle.Add("ContextName", decision.ContextName);
                                }
                                if (decision.ContextSlotName != null)
                                {
                                    decisionSingle.Add("ContextSlotName", decision.ContextSlotName);
                                }
                                decisionSingle.Add("DefaultResult", decision.DefaultResult);
                                if (decision.Source != null)
                                {
                                    decisionSingle.Add("Source", decision.Source);
                                }
                                if (decision.Meta != null)
                                {
                                    // Meta is stored as its string form, not as a nested
                                    // structure.
                                    decisionSingle.Add("PublishedMeta", decision.Meta.ToString());
                                }
                                if (decision.ChannelExecutionID != null)
                                {
                                    decisionSingle.Add("ChannelExecutionID", decision.ChannelExecutionID.Value);
                                }
                                // The contact ID is written only when it is non-blank, so a
                                // decision without one has no such field.
                                if (!String.IsNullOrWhiteSpace(decision.RPContactIDStr))
                                {
                                    decisionSingle.Add("RPContactID", decision.RPContactIDStr);
                                }
                            }
                            // Parameters are not separate documents. Each one becomes a field on
                            // the visitor upsert, at the path Parameters. followed by its name. A
                            // collection parameter with a non-null collection stores the whole
                            // collection. Otherwise the scalar value is cut to its first 255
                            // characters.
                            foreach (var param in deviceId.Parameters)
                            {
                                String? paramName = param.Name;
                                if (paramName != null && paramName.Length > 255)
                                {
                                    paramName = paramName.Substring(0, 255);
                                }

                                // Construct new document with data.
                                DocumentElementList paramSingle = new DocumentElementList();
                                // The path uses the already truncated name, so two names that
                                // share their first 255 characters map to the same path.
                                visitorUpdate.SetItems.Add("Parameters." + paramName, paramSingle);
                                paramSingle.Add("DeviceID", deviceId.DeviceID);
                                paramSingle.Add("SessionID", visitor.SessionID);
                                if (param.IsCollection && param.ValueCollection != null)
                                {
                                    paramSingle.Add("Value", param.ValueCollection);
                                }
                                else
                                {
                                    String? paramValue = param.Value;
                                    if (paramValue != null && paramValue.Length > 255)
                                    {
                                        paramValue = paramValue.Substring(0, 255);
                                    }

                                    paramSingle.Add("Value", paramValue);
                                }
                                paramSingle.Add("UpdateDate", param.TS);
                            }
                            foreach (var score in deviceId.Scores)
                            {
                                // Construct new document with data.
                                DocumentElementList scoreSingle = new DocumentElementList();
                                // Scores follow the same pattern as parameters, nested under
                                // Scorecards. followed by the score name, with the device,
                                // session, publish ID, score and update date.
                                visitorUpdate.SetItems.Add("Scorecards." + score.Name, scoreSingle);
                                scoreSingle.Add("DeviceID", deviceId.DeviceID);
                                scoreSingle.Add("SessionID", visitor.SessionID);
                                scoreSingle.Add("PublishID", score.PublishID);
                                scoreSingle.Add("Score", score.Score);
                                scoreSingle.Add("UpdateDate", score.TS);
                            }
                            foreach (var page in deviceId.PublishedPages)
                            {
                                String? pageUrl = page.PageName;
                                if (pageUrl != null && pageUrl.Length > 255)
                                {
                                    // Long page names keep their end, not their start. For
                                    // example, a 300-character name keeps the last 255 characters,
                                    // dropping the first 45.
                                    pageUrl = pageUrl.Substring(pageUrl.Length - 255, 255);
                                }

                                // Construct new document with data.
                                DocumentElementList pageSingle = new DocumentElementList();
                                pageUpdates.Add(pageSingle);
                                pageSingle.Add("VisitorID", visitor.VisitorID);
                                pageSingle.Add("DeviceID", deviceId.DeviceID);
                                pageSingle.Add("SessionID", visitor.SessionID);
                                pageSingle.Add("ImpressionID", page.ImpressionID);
                                pageSingle.Add("PageName", pageUrl);
                                pageSingle.Add("HostDomain", page.HostDomain);
                                if (page.PublishedPageInstanceID != null)
                                {
                                    pageSingle.Add("PageInstanceID", page.PublishedPageInstanceID.Value);
                                }
                                pageSingle.Add("VisitDate", page.TS);
                                if (page.Meta != null)
                                {
                                    pageSingle.Add("PublishedMeta", page.Meta.ToString());
                                }
                            }
                            foreach (var offer in deviceId.Offers)
                            {
                                // Construct new document with data.
                                DocumentElementList offerSingle = new DocumentElementList();
                                offerUpdates.Add(offerSingle);
                                offerSingle.Add("VisitorID", visitor.VisitorID);
                                offerSingle.Add("DeviceID", deviceId.DeviceID);
                                offerSingle.Add("SessionID", visitor.SessionID);
                                offerSingle.Add("ChannelExecutionID", offer.ChannelExecutionID);
                                offerSingle.Add("RPContactID", offer.RPContactID);
                                offerSingle.Add("VisitDate", offer.TS);
                                offerSingle.Add("ChannelType", offer.ChannelType);
                                offerSingle.Add("ActivityName", offer.ActivityName);
                            }
                            foreach (var goal in deviceId.Goals)
                            {
                                String? goalName = goal.Name;
                                if (goalName != null && goalName.Length > 255)
                                {
                                    // Goal names are cut in the same way as page names: the last
                                    // 255 characters are kept.
                                    goalName = goalName.Substring(goalName.Length - 255, 255);
                                }

                                // Construct new document with data.
                                DocumentElementList goalSingle = new DocumentElementList();
                                goalUpdates.Add(goalSingle);
                                goalSingle.Add("VisitorID", visitor.VisitorID);
                                goalSingle.Add("DeviceID", deviceId.DeviceID);
                                goalSingle.Add("SessionID", visitor.SessionID);
                                goalSingle.Add("GoalName", goalName);
                                if (goal.PublishedPageInstanceID != null)
                                {
                                    goalSingle.Add("PageInstanceID", goal.PublishedPageInstanceID.Value);
                                }
                                goalSingle.Add("AttainedDate", goal.TS);
                            }
                        }
                    }

                    // One execution context serves all five collection writes of this flush.
                    var executionContext = _reader.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContextNoDefinition();
                    try
                    {
                        if (vistorUpdates.Any())
                        {
                            // Visitors are written as upserts keyed on VisitorID, so an existing
                            // document is updated and a missing one is created.
                            await ExecuteLockedActionAsync("Cache-Visits", () =>
                            {
                                executionContext.UpdateManyWithUpsert(DocumentDatabaseCatalogHelper.CollectionPelneRexRealtimeVisitors, vistorUpdates);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        // Each collection write has its own try block. A failure is logged, the
                        // remaining collections are still written, and the batch is still cleared
                        // at the end, so records from a failed write are not retried.
                        this.LogError(ex);
                    }

                    try
                    {
                        if (decisionUpdates.Any())
                        {
                            await ExecuteLockedActionAsync("Cache-Decisions", () =>
                            {
                                // Decisions, pages, offers and goals are bulk-inserted as new
                                // documents, with no deduplication against what is already stored.
                                executionContext.PerformBulkInsert(DocumentDatabaseCatalogHelper.CollectionPelneRexRealtimeDecisions, decisionUpdates);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        this.LogError(ex);
                    }

                    try
                    {
                        if (pageUpdates.Any())
                        {
                            await ExecuteLockedActionAsync("Cache-Pages", () =>
                            {
                                executionContext.PerformBulkInsert(DocumentDatabaseCatalogHelper.CollectionPelneRexRealtimePages, pageUpdates);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        this.LogError(ex);
                    }

                    try
                    {
                        if (offerUpdates.Any())
                        {
                            await ExecuteLockedActionAsync("Cache-Offers", () =>
                            {
                                executionContext.PerformBulkInsert(DocumentDatabaseCatalogHelper.CollectionPelneRexRealtimeOffers, offerUpdates);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        this.LogError(ex);
                    }

                    try
                    {
                        if (goalUpdates.Any())
                        {
                            await ExecuteLockedActionAsync("Cache-Goals", () =>
                            {
                                executionContext.PerformBulkInsert(DocumentDatabaseCatalogHelper.CollectionPelneRexRealtimeGoals, goalUpdates);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        this.LogError(ex);
                    }
                }
                else
                {
                    // Prepare query generator.
                    var queryGenerator = _reader.DatabaseObjects.QueryGenerator;
                    // Collects SQL statements. Each per-table block below executes its own
                    // statements and then clears the list, so statements from one table are never
                    // run with another's.
                    var queries = new List<String>();

                    // Describe external web visitor tables.
                    using (DatabaseObjectsDataContext dataContext = new DatabaseObjectsDataContext(_reader.ConnectionStrings.OperationDatabase, isAutomaticallyReplicating: false))
                    {
                        // The permanent table definitions are built again in memory on every
                        // flush. They feed the query generator and the staging clones; the
                        // database tables themselves are only created by the first-pass
                        // construction queries.
                        DatabaseTable tableWebVisitors = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebVisitors",
                        };
                        // VisitorID is the primary key column, 200 characters wide. Other tables
                        // that hold VisitorID use the same width.
                        tableWebVisitors.PrimaryKey = tableWebVisitors.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false)).ColumnName;
                        // Session and device IDs are 36 characters wide in every table that has
                        // them.
                        tableWebVisitors.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, true));
                        tableWebVisitors.AddColumn("FirstVisitDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        tableWebVisitors.AddColumn("LastVisitDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        tableWebVisitors.AddColumn("IsNoTrack", ColumnDataType.Bool, queryGenerator.GetDatabaseType(ColumnDataType.Bool, 0, isNullable: true));
                        DatabaseTable tableWebDevices = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebDevices",
                        };
                        // The table object's primary key is DeviceID alone, but the construction
                        // call on the first pass passes a composite (VisitorID, DeviceID) index.
                        // Later updates and inserts also match on both columns.
                        tableWebDevices.PrimaryKey = tableWebDevices.AddColumn("DeviceID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: false)).ColumnName;
                        tableWebDevices.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false));
                        tableWebDevices.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebDevices.AddColumn("IPAddress", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 50, isNullable: true));
                        tableWebDevices.AddColumn("UserAgent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 1000, isNullable: true));
                        tableWebDevices.AddColumn("FirstVisitDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        tableWebDevices.AddColumn("LastVisitDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        DatabaseTable tableWebDecisions = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebVisitorsDecisions",
                        };
                        // The decisions table has no primary key, and its insert below has no
                        // match keys, so every decision row is appended.
                        tableWebDecisions.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false));
                        tableWebDecisions.AddColumn("DeviceID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebDecisions.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebDecisions.AddColumn("ImpressionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebDecisions.AddColumn("DecisionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: false));
                        tableWebDecisions.AddColumn("PublishHistoryID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, isNullable: true));
                        tableWebDecisions.AddColumn("ContentName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, isNullable: true));
                        // 255 characters, matching the truncation applied to decision values
                        // before the row is filled.
                        tableWebDecisions.AddColumn("DecisionResult", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 255, isNullable: true));
                        tableWebDecisions.AddColumn("PageInstanceID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, isNullable: true));
                        tableWebDecisions.AddColumn("DecisionDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        tableWebDecisions.AddColumn("ResultID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebDecisions.AddColumn("DecisionContent", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, isNullable: true));
                        tableWebDecisions.AddColumn("ContentPath", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 255, isNullable: true));
                        tableWebDecisions.AddColumn("ContentFormat", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 10, isNullable: true));
                        tableWebDecisions.AddColumn("ContextName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, isNullable: true));
                        tableWebDecisions.AddColumn("ContextSlotName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, isNullable: true));
                        tableWebDecisions.AddColumn("DefaultResult", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, isNullable: true));
                        tableWebDecisions.AddColumn("Source", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 255, isNullable: true));
                        tableWebDecisions.AddColumn("ChannelExecutionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, isNullable: true));
                        // A 64-bit column, filled from the decision's numeric contact ID when it
                        // has one.
                        tableWebDecisions.AddColumn("RPContactID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, isNullable: true));
                        DatabaseTable tableWebParameters = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebVisitorsParameters",
                        };
                        tableWebParameters.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false));
                        tableWebParameters.AddColumn("DeviceID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebParameters.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        // FieldName holds up to 255 characters and Value up to 4000. The parameter
                        // rows below are truncated to exactly these widths.
                        tableWebParameters.AddColumn("FieldName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 255, isNullable: false));
                        tableWebParameters.AddColumn("Value", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 4000, isNullable: true));
                        tableWebParameters.AddColumn("UpdateDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        DatabaseTable tableWebScores = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebVisitorsScores",
                        };
                        // The scores table object names VisitorID as its primary key. The
                        // construction query and the upsert both key on VisitorID together with
                        // ScorecardIdentifier.
                        tableWebScores.PrimaryKey = tableWebScores.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false)).ColumnName;
                        tableWebScores.AddColumn("DeviceID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebScores.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebScores.AddColumn("ScorecardIdentifier", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, isNullable: false));
                        tableWebScores.AddColumn("PublishID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebScores.AddColumn("Score", ColumnDataType.Double, queryGenerator.GetDatabaseType(ColumnDataType.Double, 0, isNullable: false));
                        tableWebScores.AddColumn("UpdateDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        DatabaseTable tableWebPages = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebPages",
                        };
                        tableWebPages.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false));
                        tableWebPages.AddColumn("DeviceID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebPages.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebPages.AddColumn("ImpressionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        // Page names may be up to 500 characters here, twice the 255 used in
                        // document mode. Row filling below keeps the last 500.
                        tableWebPages.AddColumn("PageName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 500, isNullable: false));
                        tableWebPages.AddColumn("HostDomain", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 255, isNullable: true));
                        tableWebPages.AddColumn("PageInstanceID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, isNullable: true));
                        tableWebPages.AddColumn("VisitDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        DatabaseTable tableWebOffers = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebOfferLookup",
                        };
                        tableWebOffers.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false));
                        tableWebOffers.AddColumn("DeviceID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebOffers.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebOffers.AddColumn("ChannelExecutionID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, isNullable: false));
                        // When the query generator reports no incrementing integer support, the
                        // contact ID is stored as text up to 30 characters wide. The matching data
                        // table column type and the row-filling code follow the same flag, so all
                        // three must change together.
                        if (!queryGenerator.IsIncrementingIntSupported)
                        {
                            // Work around ancient DB compatibility problems.
                            tableWebOffers.AddColumn("RPContactID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 30, isNullable: true));
                        }
                        else
                        {
                            tableWebOffers.AddColumn("RPContactID", ColumnDataType.BigInteger, queryGenerator.GetDatabaseType(ColumnDataType.BigInteger, 0, isNullable: true));
                        }
                        tableWebOffers.AddColumn("ChannelType", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, isNullable: true));
                        tableWebOffers.AddColumn("ActivityName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 100, isNullable: true));
                        tableWebOffers.AddColumn("VisitDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        DatabaseTable tableWebGoals = new DatabaseTable
                        {
                            DatabaseID = DatabaseAdapterFactory.MainDatabaseID,
                            Schema = queryGenerator.WriteSchema,
                            TableName = "NORTALIA_WebGoals",
                        };
                        tableWebGoals.AddColumn("VisitorID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 200, isNullable: false));
                        tableWebGoals.AddColumn("DeviceID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebGoals.AddColumn("SessionID", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 36, isNullable: true));
                        tableWebGoals.AddColumn("GoalName", ColumnDataType.String, queryGenerator.GetDatabaseType(ColumnDataType.String, 255, isNullable: false));
                        tableWebGoals.AddColumn("PageInstanceID", ColumnDataType.Integer, queryGenerator.GetDatabaseType(ColumnDataType.Integer, 0, isNullable: true));
                        tableWebGoals.AddColumn("AttainedDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));

                        // Clone definitions into temporary tables.
                        var tableWebVisitorsTemp = (DatabaseTable)tableWebVisitors.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        // Each staging table is a copy of its permanent definition with its
                        // columns, given the name GetTempImportTableName produces for the base
                        // name. The update and insert queries below rely on staging and permanent
                        // tables sharing column names.
                        tableWebVisitorsTemp.TableName = GetTempImportTableName("NORTALIA_WebVisitors");
                        var tableWebDevicesTemp = (DatabaseTable)tableWebDevices.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        tableWebDevicesTemp.TableName = GetTempImportTableName("NORTALIA_WebDevices");
                        var tableWebDecisionsTemp = (DatabaseTable)tableWebDecisions.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        tableWebDecisionsTemp.TableName = GetTempImportTableName("NORTALIA_WebVisitorsDecisions");
                        var tableWebParametersTemp = (DatabaseTable)tableWebParameters.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        tableWebParametersTemp.TableName = GetTempImportTableName("NORTALIA_WebVisitorsParameters");
                        var tableWebScoresTemp = (DatabaseTable)tableWebScores.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        tableWebScoresTemp.TableName = GetTempImportTableName("NORTALIA_WebVisitorsScores");
                        var tableWebPagesTemp = (DatabaseTable)tableWebPages.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        tableWebPagesTemp.TableName = GetTempImportTableName("NORTALIA_WebPages");
                        var tableWebOffersTemp = (DatabaseTable)tableWebOffers.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        // The offers staging name is built from a base name that differs from the
                        // permanent offers table's name. The data table for offers uses the same
                        // base, so the bulk-insert target and the staging definition agree.
                        tableWebOffersTemp.TableName = GetTempImportTableName("NORTALIA_WebOffers");
                        var tableWebGoalsTemp = (DatabaseTable)tableWebGoals.CopySerializorObject(resetIDs: false, maintainDependantObjects: false, serializationParam: new Dictionary<String, Object>
                        {
                            { "SerializeColumns", true },
                        });
                        tableWebGoalsTemp.TableName = GetTempImportTableName("NORTALIA_WebGoals");

                        // With persistent staging tables, each table gets an ImportDate column.
                        // Every row of one flush carries that flush's timestamp, so later queries
                        // can select exactly this flush's rows from tables that still hold older
                        // ones.
                        if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                        {
                            tableWebVisitorsTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                            tableWebDevicesTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                            tableWebDecisionsTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                            tableWebParametersTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                            tableWebScoresTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                            tableWebPagesTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                            tableWebOffersTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                            tableWebGoalsTemp.AddColumn("ImportDate", ColumnDataType.DateTime, queryGenerator.GetDatabaseType(ColumnDataType.DateTime, 0, isNullable: false));
                        }

                        // Create data tables.
                        DataTable dtWebVisitors = new DataTable(GetTempImportTableName("NORTALIA_WebVisitors"));
                        // Each data table carries the same column names as its staging definition.
                        // The bulk insert below writes these in-memory rows into the staging table
                        // of the same name.
                        dtWebVisitors.Columns.Add("VisitorID", typeof(String));
                        dtWebVisitors.Columns.Add("SessionID", typeof(String));
                        dtWebVisitors.Columns.Add("FirstVisitDate", typeof(DateTime));
                        dtWebVisitors.Columns.Add("LastVisitDate", typeof(DateTime));
                        dtWebVisitors.Columns.Add("IsNoTrack", typeof(Boolean));
                        DataTable dtWebDevices = new DataTable(GetTempImportTableName("NORTALIA_WebDevices"));
                        dtWebDevices.Columns.Add("DeviceID", typeof(String));
                        dtWebDevices.Columns.Add("VisitorID", typeof(String));
                        dtWebDevices.Columns.Add("SessionID", typeof(String));
                        dtWebDevices.Columns.Add("IPAddress", typeof(String));
                        dtWebDevices.Columns.Add("UserAgent", typeof(String));
                        dtWebDevices.Columns.Add("FirstVisitDate", typeof(DateTime));
                        dtWebDevices.Columns.Add("LastVisitDate", typeof(DateTime));
                        DataTable dtWebDecisions = new DataTable(GetTempImportTableName("NORTALIA_WebVisitorsDecisions"));
                        dtWebDecisions.Columns.Add("VisitorID", typeof(String));
                        dtWebDecisions.Columns.Add("DeviceID", typeof(String));
                        dtWebDecisions.Columns.Add("SessionID", typeof(String));
                        dtWebDecisions.Columns.Add("ImpressionID", typeof(String));
                        dtWebDecisions.Columns.Add("DecisionID", typeof(String));
                        dtWebDecisions.Columns.Add("PublishHistoryID", typeof(Int32));
                        dtWebDecisions.Columns.Add("ContentName", typeof(String));
                        dtWebDecisions.Columns.Add("DecisionResult", typeof(String));
                        dtWebDecisions.Columns.Add("PageInstanceID", typeof(Int32));
                        dtWebDecisions.Columns.Add("DecisionDate", typeof(DateTime));
                        dtWebDecisions.Columns.Add("ResultID", typeof(String));
                        dtWebDecisions.Columns.Add("DecisionContent", typeof(String));
                        dtWebDecisions.Columns.Add("ContentPath", typeof(String));
                        dtWebDecisions.Columns.Add("ContentFormat", typeof(String));
                        dtWebDecisions.Columns.Add("ContextName", typeof(String));
                        dtWebDecisions.Columns.Add("ContextSlotName", typeof(String));
                        dtWebDecisions.Columns.Add("DefaultResult", typeof(Int32));
                        dtWebDecisions.Columns.Add("Source", typeof(String));
                        dtWebDecisions.Columns.Add("ChannelExecutionID", typeof(Int32));
                        dtWebDecisions.Columns.Add("RPContactID", typeof(Int64));
                        DataTable dtWebParameters = new DataTable(GetTempImportTableName("NORTALIA_WebVisitorsParameters"));
                        dtWebParameters.Columns.Add("VisitorID", typeof(String));
                        dtWebParameters.Columns.Add("DeviceID", typeof(String));
                        dtWebParameters.Columns.Add("SessionID", typeof(String));
                        dtWebParameters.Columns.Add("FieldName", typeof(String));
                        dtWebParameters.Columns.Add("Value", typeof(String));
                        dtWebParameters.Columns.Add("UpdateDate", typeof(DateTime));
                        DataTable dtWebScores = new DataTable(GetTempImportTableName("NORTALIA_WebVisitorsScores"));
                        dtWebScores.Columns.Add("VisitorID", typeof(String));
                        dtWebScores.Columns.Add("DeviceID", typeof(String));
                        dtWebScores.Columns.Add("SessionID", typeof(String));
                        dtWebScores.Columns.Add("ScorecardIdentifier", typeof(String));
                        dtWebScores.Columns.Add("PublishID", typeof(String));
                        dtWebScores.Columns.Add("Score", typeof(Double));
                        dtWebScores.Columns.Add("UpdateDate", typeof(DateTime));
                        DataTable dtWebPages = new DataTable(GetTempImportTableName("NORTALIA_WebPages"));
                        dtWebPages.Columns.Add("VisitorID", typeof(String));
                        dtWebPages.Columns.Add("DeviceID", typeof(String));
                        dtWebPages.Columns.Add("SessionID", typeof(String));
                        dtWebPages.Columns.Add("ImpressionID", typeof(String));
                        dtWebPages.Columns.Add("PageName", typeof(String));
                        dtWebPages.Columns.Add("HostDomain", typeof(String));
                        dtWebPages.Columns.Add("PageInstanceID", typeof(Int32));
                        dtWebPages.Columns.Add("VisitDate", typeof(DateTime));
                        DataTable dtWebOffers = new DataTable(GetTempImportTableName("NORTALIA_WebOffers"));
                        dtWebOffers.Columns.Add("VisitorID", typeof(String));
                        dtWebOffers.Columns.Add("DeviceID", typeof(String));
                        dtWebOffers.Columns.Add("SessionID", typeof(String));
                        dtWebOffers.Columns.Add("ChannelExecutionID", typeof(Int32));
                        // The column type follows the same flag as the staging column: 64-bit
                        // integer when incrementing integers are supported, text otherwise.
                        dtWebOffers.Columns.Add("RPContactID", queryGenerator.IsIncrementingIntSupported ? typeof(Int64) : typeof(String));
                        dtWebOffers.Columns.Add("ChannelType", typeof(String));
                        dtWebOffers.Columns.Add("ActivityName", typeof(String));
                        dtWebOffers.Columns.Add("VisitDate", typeof(DateTime));
                        DataTable dtWebGoals = new DataTable(GetTempImportTableName("NORTALIA_WebGoals"));
                        dtWebGoals.Columns.Add("VisitorID", typeof(String));
                        dtWebGoals.Columns.Add("DeviceID", typeof(String));
                        dtWebGoals.Columns.Add("SessionID", typeof(String));
                        dtWebGoals.Columns.Add("GoalName", typeof(String));
                        dtWebGoals.Columns.Add("PageInstanceID", typeof(Int32));
                        dtWebGoals.Columns.Add("AttainedDate", typeof(DateTime));

                        if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                        {
                            // Added only in this mode, mirroring the ImportDate column added to
                            // the staging definitions above.
                            dtWebVisitors.Columns.Add("ImportDate", typeof(DateTime));
                            dtWebDevices.Columns.Add("ImportDate", typeof(DateTime));
                            dtWebDecisions.Columns.Add("ImportDate", typeof(DateTime));
                            dtWebParameters.Columns.Add("ImportDate", typeof(DateTime));
                            dtWebScores.Columns.Add("ImportDate", typeof(DateTime));
                            dtWebPages.Columns.Add("ImportDate", typeof(DateTime));
                            dtWebOffers.Columns.Add("ImportDate", typeof(DateTime));
                            dtWebGoals.Columns.Add("ImportDate", typeof(DateTime));
                        }

                        // Populate data tables.
                        DateTime currentImportTimestamp = DateTime.UtcNow;
                        // currentImportTimestamp is taken once before this loop. All rows of this
                        // flush share it, and it later acts as the filter value that separates
                        // this flush's rows in persistent staging tables.
                        foreach (var visitor in _resultsToFlush)
                        {
                            var dtWebVisitorsRow = dtWebVisitors.NewRow();
                            dtWebVisitorsRow["VisitorID"] = visitor.VisitorID;
                            dtWebVisitorsRow["SessionID"] = visitor.SessionID;
                            dtWebVisitorsRow["FirstVisitDate"] = visitor.FirstRegister;
                            dtWebVisitorsRow["LastVisitDate"] = visitor.LastRegister;
                            dtWebVisitorsRow["IsNoTrack"] = visitor.IsNoTrack;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                dtWebVisitorsRow["ImportDate"] = currentImportTimestamp;
                            }
                            dtWebVisitors.Rows.Add(dtWebVisitorsRow);

                            foreach (var deviceId in visitor.Devices)
                            {
                                // One device row per device in the merged record, all sharing the
                                // visitor's session ID, not a per-device one.
                                var dtWebDevicesRow = dtWebDevices.NewRow();
                                dtWebDevicesRow["DeviceID"] = deviceId.DeviceID;
                                dtWebDevicesRow["VisitorID"] = visitor.VisitorID;
                                dtWebDevicesRow["SessionID"] = visitor.SessionID;
                                dtWebDevicesRow["IPAddress"] = deviceId.IPAddress;
                                dtWebDevicesRow["UserAgent"] = deviceId.UserAgentString;
                                dtWebDevicesRow["FirstVisitDate"] = deviceId.FirstRegister;
                                dtWebDevicesRow["LastVisitDate"] = deviceId.LastRegister;
                                if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                                {
                                    dtWebDevicesRow["ImportDate"] = currentImportTimestamp;
                                }
                                dtWebDevices.Rows.Add(dtWebDevicesRow);

                                foreach (var decision in deviceId.DecisionResults)
                                {
                                    String? decisionValue = decision.DecisionValue;
                                    if (decisionValue != null && decisionValue.Length > 255)
                                    {
                                        // Keeps the first 255 characters, matching the column
                                        // width.
                                        decisionValue = decisionValue.Substring(0, 255);
                                    }

                                    var dtWebDecisionsRow = dtWebDecisions.NewRow();
                                    dtWebDecisionsRow["VisitorID"] = visitor.VisitorID;
                                    dtWebDecisionsRow["DeviceID"] = deviceId.DeviceID;
                                    dtWebDecisionsRow["SessionID"] = visitor.SessionID;
                                    dtWebDecisionsRow["ImpressionID"] = decision.ImpressionID;
                                    dtWebDecisionsRow["DecisionID"] = decision.DecisionID;
                                    dtWebDecisionsRow["PublishHistoryID"] = decision.PublishHistoryID;
                                    dtWebDecisionsRow["DecisionResult"] = decisionValue;
                                    if (decision.PublishedPageInstanceID != null)
                                    {
                                        // Nullable values are written as DBNull when missing, so
                                        // the typed integer column receives a database null, not a
                                        // failed conversion.
                                        dtWebDecisionsRow["PageInstanceID"] = decision.PublishedPageInstanceID.Value;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["PageInstanceID"] = DBNull.Value;
                                    }
                                    dtWebDecisionsRow["DecisionDate"] = decision.TS;
                                    if (decision.ContentName != null)
                                    {
                                        dtWebDecisionsRow["ContentName"] = decision.ContentName;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["ContentName"] = DBNull.Value;
                                    }
                                    if (decision.ResultID != null)
                                    {
                                        dtWebDecisionsRow["ResultID"] = decision.ResultID.Value.ToString();
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["ResultID"] = DBNull.Value;
                                    }
                                    if (decision.DecisionContent != null)
                                    {
                                        dtWebDecisionsRow["DecisionContent"] = decision.DecisionContent;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["DecisionContent"] = DBNull.Value;
                                    }
                                    if (decision.ContentPath != null)
                                    {
                                        dtWebDecisionsRow["ContentPath"] = decision.ContentPath;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["ContentPath"] = DBNull.Value;
                                    }
                                    if (decision.ContentFormat != null)
                                    {
                                        dtWebDecisionsRow["ContentFormat"] = decision.ContentFormat;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["ContentFormat"] = DBNull.Value;
                                    }
                                    if (decision.ContextName != null)
                                    {
                                        dtWebDecisionsRow["ContextName"] = decision.ContextName;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["ContextName"] = DBNull.Value;
                                    }
                                    if (decision.ContextSlotName != null)
                                    {
                                        dtWebDecisionsRow["ContextSlotName"] = decision.ContextSlotName;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["ContextSlotName"] = DBNull.Value;
                                    }
                                    dtWebDecisionsRow["DefaultResult"] = decision.DefaultResult;
                                    if (decision.Source != null)
                                    {
                                        dtWebDecisionsRow["Source"] = decision.Source;
                                    }
                                    else
                                    {
                                        dtWebDecisionsRow["Source"] = DBNull.Value;
                                    }
                                    if (decision.ChannelExecutionID != null)
                                    {
                                        // Left unassigned when null. A new DataRow holds DBNull
                                        // for a column that has no default value, so the staging
                                        // row gets a database null.
                                        dtWebDecisionsRow["ChannelExecutionID"] = decision.ChannelExecutionID.Value;
                                    }
                                    if (decision.RPContactID != null)
                                    {
                                        dtWebDecisionsRow["RPContactID"] = decision.RPContactID.Value;
                                    }
                                    if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                                    {
                                        dtWebDecisionsRow["ImportDate"] = currentImportTimestamp;
                                    }
                                    dtWebDecisions.Rows.Add(dtWebDecisionsRow);
                                }

                                // Collection parameters are skipped entirely in relational mode;
                                // only scalar parameters become rows. The name keeps its first 255
                                // characters and the value its first 4000. For example, a
                                // 5000-character value stores its first 4000.
                                foreach (var param in deviceId.Parameters.Where(p => !p.IsCollection))
                                {
                                    String? paramName = param.Name;
                                    if (paramName != null && paramName.Length > 255)
                                    {
                                        paramName = paramName.Substring(0, 255);
                                    }
                                    String? paramValue = param.Value;
                                    if (paramValue != null && paramValue.Length > 4000)
                                    {
                                        paramValue = paramValue.Substring(0, 4000);
                                    }

                                    var dtWebParameterRow = dtWebParameters.NewRow();
                                    dtWebParameterRow["VisitorID"] = visitor.VisitorID;
                                    dtWebParameterRow["DeviceID"] = deviceId.DeviceID;
                                    dtWebParameterRow["SessionID"] = visitor.SessionID;
                                    dtWebParameterRow["FieldName"] = paramName;
                                    dtWebParameterRow["Value"] = paramValue;
                                    dtWebParameterRow["UpdateDate"] = param.TS;
                                    if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                                    {
                                        dtWebParameterRow["ImportDate"] = currentImportTimestamp;
                                    }
                                    dtWebParameters.Rows.Add(dtWebParameterRow);
                                }

                                foreach (var score in deviceId.Scores)
                                {
                                    // One row per merged score. In the batch, each name appears
                                    // once per device, because AddNextVisitorRecord deduplicated
                                    // scores by name.
                                    var dtWebScoresRow = dtWebScores.NewRow();
                                    dtWebScoresRow["VisitorID"] = visitor.VisitorID;
                                    dtWebScoresRow["DeviceID"] = deviceId.DeviceID;
                                    dtWebScoresRow["SessionID"] = visitor.SessionID;
                                    dtWebScoresRow["ScorecardIdentifier"] = score.Name;
                                    dtWebScoresRow["PublishID"] = score.PublishID;
                                    dtWebScoresRow["Score"] = score.Score;
                                    dtWebScoresRow["UpdateDate"] = score.TS;
                                    if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                                    {
                                        dtWebScoresRow["ImportDate"] = currentImportTimestamp;
                                    }
                                    dtWebScores.Rows.Add(dtWebScoresRow);
                                }

                                foreach (var page in deviceId.PublishedPages)
                                {
                                    String? pageUrl = page.PageName;
                                    // Long page names keep their last 500 characters. For example,
                                    // a 650-character name drops its first 150 characters.
                                    if (pageUrl != null && pageUrl.Length > 500)
                                    {
                                        pageUrl = pageUrl.Substring(pageUrl.Length - 500, 500);
                                    }

                                    var dtWebPagesRow = dtWebPages.NewRow();
                                    dtWebPagesRow["VisitorID"] = visitor.VisitorID;
                                    dtWebPagesRow["DeviceID"] = deviceId.DeviceID;
                                    dtWebPagesRow["SessionID"] = visitor.SessionID;
                                    dtWebPagesRow["ImpressionID"] = page.ImpressionID;
                                    dtWebPagesRow["PageName"] = pageUrl;
                                    dtWebPagesRow["HostDomain"] = page.HostDomain;
                                    if (page.PublishedPageInstanceID != null)
                                    {
                                        dtWebPagesRow["PageInstanceID"] = page.PublishedPageInstanceID.Value;
                                    }
                                    else
                                    {
                                        dtWebPagesRow["PageInstanceID"] = DBNull.Value;
                                    }
                                    dtWebPagesRow["VisitDate"] = page.TS;
                                    if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                                    {
                                        dtWebPagesRow["ImportDate"] = currentImportTimestamp;
                                    }
                                    dtWebPages.Rows.Add(dtWebPagesRow);
                                }

                                foreach (var offer in deviceId.Offers)
                                {
                                    var dtWebOffersRow = dtWebOffers.NewRow();
                                    dtWebOffersRow["VisitorID"] = visitor.VisitorID;
                                    dtWebOffersRow["DeviceID"] = deviceId.DeviceID;
                                    dtWebOffersRow["SessionID"] = visitor.SessionID;
                                    dtWebOffersRow["ChannelExecutionID"] = offer.ChannelExecutionID;
                                    // With integer support, a numeric ID such as 12345 becomes the
                                    // 64-bit number 12345 and a non-numeric one becomes DBNull.
                                    // Without support, the text is stored unchanged. A blank ID
                                    // leaves the column at DBNull in both modes.
                                    if (!String.IsNullOrWhiteSpace(offer.RPContactID))
                                    {
                                        // As with decision tracking, parse numeric contact IDs as actual numbers instea of strings so indexes are better-formed.
                                        dtWebOffersRow["RPContactID"] = queryGenerator.IsIncrementingIntSupported ? (Int64.TryParse(offer.RPContactID, out Int64 rpContactIdInt) ? rpContactIdInt : DBNull.Value) : offer.RPContactID;
                                    }
                                    dtWebOffersRow["VisitDate"] = offer.TS;
                                    dtWebOffersRow["ChannelType"] = offer.ChannelType;
                                    dtWebOffersRow["ActivityName"] = offer.ActivityName;
                                    if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                                    {
                                        dtWebOffersRow["ImportDate"] = currentImportTimestamp;
                                    }
                                    dtWebOffers.Rows.Add(dtWebOffersRow);
                                }

                                foreach (var goal in deviceId.Goals)
                                {
                                    String? goalName = goal.Name;
                                    if (goalName != null && goalName.Length > 255)
                                    {
                                        // Goal names longer than 255 keep their last 255
                                        // characters, as in document mode.
                                        goalName = goalName.Substring(goalName.Length - 255, 255);
                                    }

                                    var dtWebGoalsRow = dtWebGoals.NewRow();
                                    dtWebGoalsRow["VisitorID"] = visitor.VisitorID;
                                    dtWebGoalsRow["DeviceID"] = deviceId.DeviceID;
                                    dtWebGoalsRow["GoalName"] = goalName;
                                    if (goal.PublishedPageInstanceID != null)
                                    {
                                        dtWebGoalsRow["PageInstanceID"] = goal.PublishedPageInstanceID.Value;
                                    }
                                    else
                                    {
                                        dtWebGoalsRow["PageInstanceID"] = DBNull.Value;
                                    }
                                    dtWebGoalsRow["AttainedDate"] = goal.TS;
                                    if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                                    {
                                        dtWebGoalsRow["ImportDate"] = currentImportTimestamp;
                                    }
                                    dtWebGoals.Rows.Add(dtWebGoalsRow);
                                }
                            }
                        }

                        // First pass of the flush, write the unconditional queries to create tables and drop them at completion.
                        if (_isFirstPass)
                        {
                            // Construction queries for the permanent tables are emitted once per
                            // processor instance, on the first flush. Visitors get a primary key
                            // on VisitorID. Every call passes an empty index list and the same
                            // type and trailing column list; the only differences are the table
                            // and its key.
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebVisitors,
                                _reader.DatabaseObjects,
                                dataContext,
                                new PrimaryKeyIndex("VisitorID"),
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));
                            // Devices are keyed on the pair VisitorID and DeviceID, the same pair
                            // the device join and insert use later.
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebDevices,
                                _reader.DatabaseObjects,
                                dataContext,
                                new PrimaryKeyIndex(new List<String> { "VisitorID", "DeviceID" }),
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));
                            // Decisions, parameters, pages, offers and goals are built without a
                            // primary key index, in keeping with their append-only inserts.
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebDecisions,
                                _reader.DatabaseObjects,
                                dataContext,
                                null,
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebParameters,
                                _reader.DatabaseObjects,
                                dataContext,
                                null,
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));
                            // Scores are keyed on VisitorID with ScorecardIdentifier, the pair
                            // that the score update join and insert exclusion use.
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebScores,
                                _reader.DatabaseObjects,
                                dataContext,
                                new PrimaryKeyIndex(new List<String> { "VisitorID", "ScorecardIdentifier" }),
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebPages,
                                _reader.DatabaseObjects,
                                dataContext,
                                null,
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebOffers,
                                _reader.DatabaseObjects,
                                dataContext,
                                null,
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));
                            queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                _reader.ConnectionStrings,
                                tableWebGoals,
                                _reader.DatabaseObjects,
                                dataContext,
                                null,
                                null,
                                new List<DatabaseIndex>(),
                                new List<String>(),
                                NORTALIATableType.Eternal,
                                new List<String> { "VisitorID" }));

                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                // Persistent staging tables are created once, with the same keys
                                // as their permanent tables plus an index on ImportDate, which
                                // every later selection filters on.
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebVisitorsTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    new PrimaryKeyIndex("VisitorID"),
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebDevicesTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    new PrimaryKeyIndex(new List<String> { "VisitorID", "DeviceID" }),
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebDecisionsTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    null,
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebParametersTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    null,
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebScoresTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    new PrimaryKeyIndex(new List<String> { "VisitorID", "ScorecardIdentifier" }),
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebPagesTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    null,
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebOffersTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    null,
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));
                                queries.AddRange(CampaignOutputHelper.GetTableConstructionQueries(
                                    _reader.ConnectionStrings,
                                    tableWebGoalsTemp,
                                    _reader.DatabaseObjects,
                                    dataContext,
                                    null,
                                    null,
                                    new List<DatabaseIndex>{ new DatabaseIndex("ImportDate") },
                                    new List<String>(),
                                    NORTALIATableType.Eternal,
                                    new List<String> { "VisitorID" }));

                                // Cleared before filling, so a first pass that failed and is
                                // retried does not queue each drop statement twice. These drops
                                // run only in OnFinalize.
                                _finalHousekeepingQueries.Clear();
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebVisitorsTemp.TableName);
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebDevicesTemp.TableName);
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebDecisionsTemp.TableName);
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebParametersTemp.TableName);
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebScoresTemp.TableName);
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebPagesTemp.TableName);
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebOffersTemp.TableName);
                                queryGenerator.GetQueryStrings_DropTable(_finalHousekeepingQueries, queryGenerator.WriteSchema, tableWebGoalsTemp.TableName);
                            }
                        }

                        // Prepare to execute.
                        if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                        {
                            // Without persistent staging, a staging table is created on each
                            // flush, and only for tables that have rows. Each per-table block
                            // below drops its table after use, so a table without rows is neither
                            // created nor dropped.
                            if (dtWebVisitors.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebVisitorsTemp, new PrimaryKeyIndex("VisitorID"), null, false);
                            }
                            if (dtWebDevices.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebDevicesTemp, new PrimaryKeyIndex(new List<String> { "VisitorID", "DeviceID" }), null, false);
                            }
                            if (dtWebDecisions.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebDecisionsTemp, null, null, false);
                            }
                            if (dtWebParameters.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebParametersTemp, null, null, false);
                            }
                            if (dtWebScores.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebScoresTemp, new PrimaryKeyIndex(new List<String> { "VisitorID", "ScorecardIdentifier" }), null, false);
                            }
                            if (dtWebPages.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebPagesTemp, null, null, false);
                            }
                            if (dtWebOffers.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebOffersTemp, null, null, false);
                            }
                            if (dtWebGoals.Rows.Count > 0)
                            {
                                queryGenerator.GetQueryStrings_CreateTable(queries, tableWebGoalsTemp, null, null, false);
                            }
                        }

                        // Runs all setup statements, first-pass construction and per-flush staging
                        // creation, before any bulk insert targets the staging tables. The flag is
                        // cleared only after this succeeds.
                        _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                        _isFirstPass = false;

                        // Populate source tables.
                        queries = new List<String>();
                        // Each table follows the same order. It bulk-loads staging, builds update
                        // and insert statements against the permanent table, then adds either a
                        // drop of the staging table or, on the final flush with persistent
                        // staging, a truncate. Finally it executes the statements under a named
                        // lock key.
                        if (dtWebVisitors.Rows.Count > 0)
                        {
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebVisitorsTemp.TableName, dtWebVisitors);

                            // HINT:
                            // Our update queries can take minutes to execute within some database tools. Since those tools are busy executing a
                            // single query plan at a time, this can cause huge delays in processing other ingestion data. To work around this,
                            // we have a flush timer that can force the ingestion to finally update the data.
                            queryGenerator.AddTemporaryJoin(tableWebVisitors, tableWebVisitors.GetColumn("VisitorID"), tableWebVisitorsTemp, tableWebVisitorsTemp.GetColumn("VisitorID"), JoinCardinality.OneToOne);
                            // The update matches staging rows to permanent rows through the
                            // one-to-one VisitorID join registered just before. It changes only
                            // rows whose new last-visit date is later. For example, a stored 10:05
                            // and a staged 10:20 give 10:20, while a staged 09:50 leaves 10:05.
                            var updateVisitorSelection = new SelectionRule("", tableWebVisitorsTemp.GetAsDefaultResolutionLevel("VisitorID"));
                            var visitorJoinSelect = tableWebVisitorsTemp.GetAsAttributeGroup("VisitorID");
                            var existingVisitDate = new AttributeColumn(tableWebVisitors.GetColumn("LastVisitDate"));
                            var newVisitDate = visitorJoinSelect.Item("LastVisitDate");
                            updateVisitorSelection.AddCriterion(new CriterionAttributeComparison(newVisitDate, existingVisitDate, CriterionOperator.GreaterThan));
                            SelectionRule? insertVisitorSelection = null;
                            // With persistent staging, both the update and the insert are limited
                            // to rows stamped with this flush's import time. ImportDate is removed
                            // from the selected group because the permanent visitors table has no
                            // such column.
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                insertVisitorSelection = new SelectionRule(String.Empty, tableWebVisitorsTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = visitorJoinSelect.Item("ImportDate");
                                visitorJoinSelect.Remove(importTimeAttr);
                                insertVisitorSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                                updateVisitorSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            // Only LastVisitDate is updated for visitors that already exist. Their
                            // first-visit date, session and no-track flag stay as first inserted.
                            queryGenerator.GetQueryStrings_UpdateColumn(
                                queries,
                                tableWebVisitors,
                                "LastVisitDate",
                                newVisitDate,
                                updateVisitorSelection,
                                null);
                            // Upserts on VisitorID. Existing visitors are updated above
                            // and left out of the insert (alwaysExcludeOnKeys); new ones are inserted.
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema, 
                                tableWebVisitorsTemp.TableName, 
                                tableWebVisitors.TableName, 
                                visitorJoinSelect,
                                tableWebVisitors.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                insertVisitorSelection,
                                new List<String> { "VisitorID" },
                                new List<IAttribute> { visitorJoinSelect.Item("VisitorID") },
                                null,
                                alwaysExcludeOnKeys: true,
                                useDistinctFromSource: false);
                            // Per-flush staging tables are dropped once their rows are moved.
                            // Persistent ones are kept and truncated only on the final flush, so
                            // between flushes they keep their stamped history.
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebVisitorsTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebVisitorsTemp.Schema, tableWebVisitorsTemp.TableName));
                            }
                            // The lock key is shared with the document-mode visitor write.
                            await ExecuteLockedActionAsync("Cache-Visits", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            // Cleared after execution so the devices block starts from an empty
                            // statement list.
                            queries.Clear();
                        }
                        if (dtWebDevices.Rows.Count > 0)
                        {
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebDevicesTemp.TableName, dtWebDevices);

                            // Devices join on both DeviceID and VisitorID, so one device ID seen
                            // under two visitors yields two separate permanent rows.
                            var deviceJoin = new TableJoinSimple(tableWebDevices, tableWebDevicesTemp)
                            {
                                Cardinality = JoinCardinality.OneToOne,
                            };
                            deviceJoin.AddJoinKeyPair(tableWebDevices.GetColumn("DeviceID"), tableWebDevicesTemp.GetColumn("DeviceID"));
                            deviceJoin.AddJoinKeyPair(tableWebDevices.GetColumn("VisitorID"), tableWebDevicesTemp.GetColumn("VisitorID"));
                            queryGenerator.AddTemporaryJoin(deviceJoin);
                            var deviceJoinSelect = tableWebDevicesTemp.GetAsAttributeGroup("DeviceID");
                            // Without persistent staging this rule stays null, and the update
                            // touches every joined row with no date comparison. IP address, user
                            // agent and last-visit date are taken from staging whenever the keys
                            // match.
                            SelectionRule? updateDeviceSelection = null;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                updateDeviceSelection = new SelectionRule(String.Empty, tableWebDevicesTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = deviceJoinSelect.Item("ImportDate");
                                deviceJoinSelect.Remove(importTimeAttr);
                                updateDeviceSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            queryGenerator.GetQueryStrings_UpdateColumns(
                                queries,
                                tableWebDevices,
                                new List<String> { "IPAddress", "UserAgent", "LastVisitDate" },
                                new List<IAttribute> { deviceJoinSelect.Item("IPAddress"), deviceJoinSelect.Item("UserAgent"), deviceJoinSelect.Item("LastVisitDate") },
                                updateDeviceSelection,
                                null);
                            // The insert leaves out staging rows whose DeviceID and VisitorID pair
                            // already exists, so updated devices are not inserted again.
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema,
                                tableWebDevicesTemp.TableName,
                                tableWebDevices.TableName,
                                deviceJoinSelect,
                                tableWebDevices.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                updateDeviceSelection,
                                new List<String> { "DeviceID", "VisitorID" },
                                new List<IAttribute> { deviceJoinSelect.Item("DeviceID"), deviceJoinSelect.Item("VisitorID") },
                                null,
                                alwaysExcludeOnKeys: true,
                                useDistinctFromSource: false);
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebDevicesTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebDevicesTemp.Schema, tableWebDevicesTemp.TableName));
                            }
                            await ExecuteLockedActionAsync("Cache-Devices", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            queries.Clear();
                        }
                        if (dtWebDecisions.Rows.Count > 0)
                        {
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebDecisionsTemp.TableName, dtWebDecisions);

                            // No join is registered for decisions. The attribute group only shapes
                            // the insert source, and with no match keys every staged decision is
                            // appended.
                            var decisionJoinSelect = tableWebDecisionsTemp.GetAsAttributeGroup("VisitorID");
                            SelectionRule? updateDecisionSelection = null;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                updateDecisionSelection = new SelectionRule(String.Empty, tableWebDecisionsTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = decisionJoinSelect.Item("ImportDate");
                                decisionJoinSelect.Remove(importTimeAttr);
                                updateDecisionSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            // Decisions, parameters, pages, offers and goals have no match keys
                            // and alwaysExcludeOnKeys is false, so every row is appended to the
                            // permanent table.
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema,
                                tableWebDecisionsTemp.TableName,
                                tableWebDecisions.TableName,
                                decisionJoinSelect,
                                tableWebDecisions.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                updateDecisionSelection,
                                new List<String>(),
                                new List<IAttribute>(),
                                null,
                                alwaysExcludeOnKeys: false,
                                useDistinctFromSource: false);
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebDecisionsTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebDecisionsTemp.Schema, tableWebDecisionsTemp.TableName));
                            }
                            await ExecuteLockedActionAsync("Cache-Decisions", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            queries.Clear();
                        }
                        if (dtWebParameters.Rows.Count > 0)
                        {
                            // Parameters follow the append-only pattern. In persistent mode, the
                            // selection that limits the insert to this flush's import timestamp is
                            // named updatePageSelection.
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebParametersTemp.TableName, dtWebParameters);

                            var parameterJoinSelect = tableWebParametersTemp.GetAsAttributeGroup("VisitorID");
                            SelectionRule? updatePageSelection = null;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                updatePageSelection = new SelectionRule(String.Empty, tableWebParametersTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = parameterJoinSelect.Item("ImportDate");
                                parameterJoinSelect.Remove(importTimeAttr);
                                updatePageSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema,
                                tableWebParametersTemp.TableName,
                                tableWebParameters.TableName,
                                parameterJoinSelect,
                                tableWebParameters.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                updatePageSelection,
                                new List<String>(),
                                new List<IAttribute>(),
                                null,
                                alwaysExcludeOnKeys: false,
                                useDistinctFromSource: false);
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebParametersTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebParametersTemp.Schema, tableWebParametersTemp.TableName));
                            }
                            await ExecuteLockedActionAsync("Cache-Parameters", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            queries.Clear();
                        }
                        if (dtWebScores.Rows.Count > 0)
                        {
                            // Scores are upserted on VisitorID together with ScorecardIdentifier,
                            // through a one-to-one join registered just below.
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebScoresTemp.TableName, dtWebScores);

                            // HINT:
                            // Our update queries can take minutes to execute within some database tools. Since those tools are busy executing a
                            // single query plan at a time, this can cause huge delays in processing other ingestion data. To work around this,
                            // we have a flush timer that can force the ingestion to finally update the data.
                            var scoreJoin = new TableJoinSimple(tableWebScores, tableWebScoresTemp)
                            {
                                Cardinality = JoinCardinality.OneToOne,
                            };
                            scoreJoin.AddJoinKeyPair(tableWebScores.GetColumn("VisitorID"), tableWebScoresTemp.GetColumn("VisitorID"));
                            scoreJoin.AddJoinKeyPair(tableWebScores.GetColumn("ScorecardIdentifier"), tableWebScoresTemp.GetColumn("ScorecardIdentifier"));
                            queryGenerator.AddTemporaryJoin(scoreJoin);
                            var updateScoreSelection = new SelectionRule("", tableWebScoresTemp.GetAsDefaultResolutionLevel("VisitorID"));
                            var scoreJoinSelectUpdate = tableWebScoresTemp.GetAsAttributeGroup("VisitorID");
                            var existingScoreDate = new AttributeColumn(tableWebScores.GetColumn("UpdateDate"));
                            var newScore = scoreJoinSelectUpdate.Item("Score");
                            var newScoreDate = scoreJoinSelectUpdate.Item("UpdateDate");
                            // The update applies only when the staged UpdateDate is later than the
                            // stored one. Example: stored score 5 at 12:00 and staged score 8 at
                            // 12:30 store 8 at 12:30. A staged 11:00 leaves both columns
                            // unchanged.
                            updateScoreSelection.AddCriterion(new CriterionAttributeComparison(newScoreDate, existingScoreDate, CriterionOperator.GreaterThan));
                            // The insert uses a second rule that lacks the date comparison. In
                            // persistent mode it only filters on the import timestamp; otherwise
                            // it is null. New score keys are therefore inserted whatever their
                            // date.
                            SelectionRule? updateScoreSelectionTwo = null;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                updateScoreSelectionTwo = new SelectionRule(String.Empty, tableWebScoresTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = scoreJoinSelectUpdate.Item("ImportDate");
                                scoreJoinSelectUpdate.Remove(importTimeAttr);
                                updateScoreSelectionTwo.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                                updateScoreSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            queryGenerator.GetQueryStrings_UpdateColumns(
                                queries,
                                tableWebScores,
                                new List<String> { "Score", "UpdateDate" },
                                new List<IAttribute> { newScore, newScoreDate },
                                updateScoreSelection,
                                null);
                            // Staging rows whose visitor and scorecard pair already exists are
                            // excluded, so a score that was too old to update is not inserted
                            // either.
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema,
                                tableWebScoresTemp.TableName,
                                tableWebScores.TableName,
                                scoreJoinSelectUpdate,
                                tableWebScores.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                updateScoreSelectionTwo,
                                new List<String> { "VisitorID", "ScorecardIdentifier" },
                                new List<IAttribute> { scoreJoinSelectUpdate.Item("VisitorID"), scoreJoinSelectUpdate.Item("ScorecardIdentifier") },
                                null,
                                alwaysExcludeOnKeys: true,
                                useDistinctFromSource: false);
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebScoresTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebScoresTemp.Schema, tableWebScoresTemp.TableName));
                            }
                            await ExecuteLockedActionAsync("Cache-Scores", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            queries.Clear();
                        }
                        if (dtWebPages.Rows.Count > 0)
                        {
                            // Pages are append-only, like decisions. Repeat visits across flushes
                            // produce separate permanent rows, because only the in-memory merge
                            // within one batch deduplicates by page name.
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebPagesTemp.TableName, dtWebPages);

                            var pageJoinSelect = tableWebPagesTemp.GetAsAttributeGroup("VisitorID");
                            SelectionRule? updatePageSelection = null;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                updatePageSelection = new SelectionRule(String.Empty, tableWebPagesTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = pageJoinSelect.Item("ImportDate");
                                pageJoinSelect.Remove(importTimeAttr);
                                updatePageSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema,
                                tableWebPagesTemp.TableName,
                                tableWebPages.TableName,
                                pageJoinSelect,
                                tableWebPages.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                updatePageSelection,
                                new List<String>(),
                                new List<IAttribute>(),
                                null,
                                alwaysExcludeOnKeys: false,
                                useDistinctFromSource: false);
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebPagesTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebPagesTemp.Schema, tableWebPagesTemp.TableName));
                            }
                            await ExecuteLockedActionAsync("Cache-Pages", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            queries.Clear();
                        }
                        if (dtWebOffers.Rows.Count > 0)
                        {
                            // Offers are appended the same way. The contact ID value type already
                            // matches whichever column type the flag selected.
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebOffersTemp.TableName, dtWebOffers);

                            var offerJoinSelect = tableWebOffersTemp.GetAsAttributeGroup("VisitorID");
                            SelectionRule? updateOfferSelection = null;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                updateOfferSelection = new SelectionRule(String.Empty, tableWebOffersTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = offerJoinSelect.Item("ImportDate");
                                offerJoinSelect.Remove(importTimeAttr);
                                updateOfferSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema,
                                tableWebOffersTemp.TableName,
                                tableWebOffers.TableName,
                                offerJoinSelect,
                                tableWebOffers.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                updateOfferSelection,
                                new List<String>(),
                                new List<IAttribute>(),
                                null,
                                alwaysExcludeOnKeys: false,
                                useDistinctFromSource: false);
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebOffersTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebOffersTemp.Schema, tableWebOffersTemp.TableName));
                            }
                            await ExecuteLockedActionAsync("Cache-Offers", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            queries.Clear();
                        }
                        if (dtWebGoals.Rows.Count > 0)
                        {
                            // Goals are the last append-only table, with the same staging cleanup
                            // rule as the others.
                            _reader.DatabaseObjects.DatabaseAccess.PerformBulkInsert(queryGenerator.WriteSchema, tableWebGoalsTemp.TableName, dtWebGoals);

                            var goalJoinSelect = tableWebGoalsTemp.GetAsAttributeGroup("VisitorID");
                            SelectionRule? updateGoalSelection = null;
                            if (_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                updateGoalSelection = new SelectionRule(String.Empty, tableWebGoalsTemp.GetAsDefaultResolutionLevel("VisitorID"));
                                var importTimeAttr = goalJoinSelect.Item("ImportDate");
                                goalJoinSelect.Remove(importTimeAttr);
                                updateGoalSelection.AddCriterion(new CriterionAttributeComparison(importTimeAttr, new AttributeConstant(currentImportTimestamp, ColumnDataType.DateTime), CriterionOperator.EqualTo));
                            }
                            queryGenerator.GetQueryStrings_TableInsertFromSource(
                                queries,
                                queryGenerator.WriteSchema,
                                tableWebGoalsTemp.TableName,
                                tableWebGoals.TableName,
                                goalJoinSelect,
                                tableWebGoals.DatabaseColumns.Select(col => col.ColumnName).ToList(),
                                updateGoalSelection,
                                new List<String>(),
                                new List<IAttribute>(),
                                null,
                                alwaysExcludeOnKeys: false,
                                useDistinctFromSource: false);
                            if (!_reader.DatabaseObjects.QueryGenerator.MaintainImportTables)
                            {
                                queryGenerator.GetQueryStrings_DropTable(queries, queryGenerator.WriteSchema, tableWebGoalsTemp.TableName);
                            }
                            else if (isFinalFlush)
                            {
                                queries.Add(_reader.DatabaseObjects.QueryGenerator.GetQueryString_TruncateTable(tableWebGoalsTemp.Schema, tableWebGoalsTemp.TableName));
                            }
                            await ExecuteLockedActionAsync("Cache-Goals", () =>
                            {
                                _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                            });
                            queries.Clear();
                        }
                        _reader.DatabaseObjects.DatabaseAccess.Execute(queries);
                    }
                }

                // Reached only when nothing threw into the outer catch. In relational mode, any
                // failure keeps the batch, so the next flush includes these visitors again with
                // any newly merged data.
                _resultsToFlush.Clear();
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so callers go on to restart their stopwatch as after a
                // successful flush.
                LogError(ex);
            }
            finally
            {
                // The count resets even after a failed flush. The next count-based flush then
                // waits for 1000 new records, while the retained batch still holds the older
                // visitors.
                _flushCount = 0;
            }
        }

        #endregion
    }
}
