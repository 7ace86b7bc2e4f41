/*
 * Gathers request audit updates for events and writes the combined counts to the database in
 * batches. Updates arrive from one of two paths. One is the internal queue through
 * HandleDeliverPreAckAsync, after RegisterInternalQueueConsumer has called Initialize and
 * subscribed. The other is the reader's cache, polled in ExecuteAsync. Both paths fold each update
 * into _aggregatedUpdates and flush when more than 30 seconds have passed or 1000 entries are
 * held, and the queue path also arms a one-shot timer that flushes 30 seconds after a quiet spell.
 * FlushAsync commits the list under _aggregateLock and empties it only after the commit returns,
 * and shutdown, cancellation and the end of polling each flush what remains.
 */
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    internal class EventAuditProcessor : MessageProcessorBase<EventQueueReader>, IQueueConsumer<RequestAuditUpdate>
    {
        /// <summary>
        /// Time since the last flush. Initialize creates it, so either entry point must call
        /// Initialize before any update is handled, or the Elapsed checks have nothing to read.
        /// </summary>
        private Stopwatch _flushTimer;
        /// <summary>
        /// Event endpoints, loaded once in Initialize and passed to every commit.
        /// </summary>
        private List<string> _endpoints;
        private List<RequestAuditUpdate> _aggregatedUpdates = new List<RequestAuditUpdate>();
        /// <summary>
        /// One-shot flush timer for the queue path. Each delivery disposes it and may create a new
        /// one.
        /// </summary>
        private System.Threading.Timer _backgroundFlushTimer;
        /// <summary>
        /// Guards _aggregatedUpdates, because a flush can run on the timer's thread while a
        /// delivery is aggregating.
        /// </summary>
        private readonly SemaphoreSlim _aggregateLock = new SemaphoreSlim(1, 1);

        public EventAuditProcessor(EventQueueReader reader)
        : base(reader)
        {
        }

        public override string ProcessName
        {
            get
            {
                return "Event Audit Processor";
            }
        }

        public void Initialize()
        {
            this._flushTimer = Stopwatch.StartNew();
            this._endpoints = RequestAuditHelper.GetAvailableEndpoints(RequestType.Event);
        }

        public string ConsumerTag { get; set; }

        public async override Task RegisterInternalQueueConsumer()
        {
            try
            {
                // Initialize runs before subscribing, because deliveries can start as soon as the
                // consumer is added and they read _flushTimer.
                this.Initialize();

                await AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync(
                    this._internalQueueChannelId,
                    this._reader.Cache.AuditKey,
                    this,
                    true,
                    false,
                    false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public async override Task RequestCancelAsync()
        {
            try
            {
                // Uses the ConsumerTag held by this instance; this class never assigns it.
                await AppSettingsConfig.InternalQueueService.CancelConsumer(this._internalQueueChannelId, ConsumerTag);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public async Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RequestAuditUpdate message)
        {
            try
            {
                // A new message cancels the pending quiet-period flush. A fresh timer is armed
                // below only when no immediate flush happens, so the timer fires 30 seconds after
                // the last message that did not flush.
                this._backgroundFlushTimer?.Dispose();
                this._backgroundFlushTimer = null;

                this._processorEventCounter.Register(1);
                await this._aggregateLock.WaitAsync();
                try
                {
                    // Aggregates under the lock so FlushAsync cannot clear the list at the same
                    // moment.
                    RequestAuditHelper.AggregateCounts(new List<RequestAuditUpdate> { message }, this._aggregatedUpdates);
                }
                finally
                {
                    this._aggregateLock.Release();
                }

                // For example, 500 entries at 31 seconds flush at once, while 999 entries at 10
                // seconds fall through and arm the timer.
                if (this._flushTimer.Elapsed.TotalSeconds > 30 || this._aggregatedUpdates.Count >= 1000)
                {
                    await FlushAsync();
                    // The restart comes after the flush, so the next 30 second window starts when
                    // the commit ends.
                    this._flushTimer.Restart();
                }
                else if (this._backgroundFlushTimer == null)
                {
                    // Due after 30 seconds with an infinite period, so it fires once.
                    this._backgroundFlushTimer = new System.Threading.Timer(async state =>
                    {
                        await FlushAsync();
                        this._flushTimer.Restart();
                    }, null, TimeSpan.FromSeconds(30), System.Threading.Timeout.InfiniteTimeSpan);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the delivery call still completes.
                LogError(e);
            }
        }

        /// <summary>
        /// All work is done before acknowledgement, so there is nothing to do here.
        /// </summary>
        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RequestAuditUpdate message)
        {
            return Task.CompletedTask;
        }

        public async Task OnChannelShutdownAsync()
        {
            await this.FlushAsync();
        }

        public async Task OnCancelAsync()
        {
            await this.FlushAsync();
        }

        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                this.Initialize();

                // Loop until we are asked to stop.
                while (!cancellationToken.IsCancellationRequested || this._reader.Cache.HasOutstandingResults == true)
                {
                    // After cancellation the loop keeps going while the cache reports outstanding
                    // results, so queued updates are drained before stopping.
                    try
                    {
                        var nextResults = new List<RequestAuditUpdate>();
                        // Keeps pulling batches from the cache until DequeueAuditItems returns
                        // false.
                        while (await this._reader.Cache.DequeueAuditItems(nextResults))
                        {
                            foreach (var nextResult in nextResults)
                            {
                                try
                                {
                                    this._processorEventCounter.Register(1);
                                    RequestAuditHelper.AggregateCounts(new List<RequestAuditUpdate> { nextResult }, this._aggregatedUpdates);

                                    if (this._flushTimer.Elapsed.TotalSeconds > 30 || this._aggregatedUpdates.Count >= 1000)
                                    {
                                        await this.FlushAsync();
                                        this._flushTimer.Restart();
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failure on one item is logged and the rest of the batch
                                    // continues.
                                    LogError(e);
                                }
                            }
                        }

                        // This check uses time only, so a slow trickle of updates is still written
                        // every 30 seconds.
                        if (this._flushTimer.Elapsed.TotalSeconds > 30)
                        {
                            await this.FlushAsync();
                            this._flushTimer.Restart();
                        }
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }

                    // Wait a bit so that we don't over process.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Pauses between polls, but not once cancellation is requested, so
                        // draining runs without delay.
                        System.Threading.Thread.Sleep(500);
                    }
                }

                // Writes whatever is left after the loop ends.
                await this.FlushAsync();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private async Task FlushAsync()
        {
            await this._aggregateLock.WaitAsync();
            try
            {
                // With nothing aggregated there is no commit, and the finally block still releases
                // the lock.
                if (_aggregatedUpdates.Count == 0)
                {
                    return;
                }

                await ExecuteLockedActionAsync(
                    "Event-Audit",
                    () =>
                    {
                        RequestAuditHelper.CommitAggregatedCount(
                            this._reader.ConnectionStrings,
                            this._aggregatedUpdates,
                            RequestType.Event,
                            this._endpoints);
                    });

                // The list is cleared only after a successful commit. If the commit throws, the
                // catch below logs it and the updates stay for the next flush.
                _aggregatedUpdates.Clear();
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, so the timer, delivery and polling callers keep
                // running.
                LogError(e);
            }
            finally
            {
                this._aggregateLock.Release();
            }
        }
    }
}
