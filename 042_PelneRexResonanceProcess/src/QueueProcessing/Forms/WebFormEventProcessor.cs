/*
 * Counts web form events per publish result and writes the counts to the operation database in
 * batches. IDs arrive either from an internal queue consumer (HandleDeliverPreAckAsync) or from a
 * polling loop (ExecuteAsync) that drains the reader's cache. Both paths pass each ID to
 * ProcessNextAsync, which bumps a counter on a pending PublishResult in _resultsToFlush.
 * FlushAsync writes the pending results under a named lock after 30 seconds, at 1000 pending
 * results, from a one-shot background timer, on shutdown or cancel, and after the loop ends.
 * Initialize must run first, because both paths dereference the stopwatch.
 */
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    internal class WebFormEventProcessor : MessageProcessorBase<WebFormQueueReader>, IQueueConsumer<int>
    {
        /// <summary>
        /// Measures the time since the last flush; it stays null until Initialize runs.
        /// </summary>
        private Stopwatch? _flushTimer;
        /// <summary>
        /// One-shot timer that flushes when no message arrives within 30 seconds; it is null when
        /// no timer is pending.
        /// </summary>
        private Timer? _backgroundFlushTimer;
        /// <summary>
        /// Pending results, one per HistoryInstanceID, each carrying in Value the number of events
        /// seen since the last flush.
        /// </summary>
        private List<PublishResult> _resultsToFlush = new List<PublishResult>();
        /// <summary>
        /// Single-entry gate that makes message handling and the timer's flush take turns, so
        /// _resultsToFlush is not changed by both at once.
        /// </summary>
        private readonly SemaphoreSlim _resultsGate = new SemaphoreSlim(1, 1);

        public WebFormEventProcessor(WebFormQueueReader reader)
            : base(reader)
        {

        }

        public override string ProcessName => "Web Form Event Processor";

        /// <summary>
        /// Starts the stopwatch that the flush thresholds read; both RegisterInternalQueueConsumer
        /// and ExecuteAsync call it before any message is handled.
        /// </summary>
        private void Initialize()
        {
            _flushTimer = Stopwatch.StartNew();
        }

        /// <inheritdoc />
        public string? ConsumerTag { get; set; } = null!;

        /// <inheritdoc />
        public override async Task RegisterInternalQueueConsumer()
        {
            try
            {
                Initialize();
                // Registers this instance as the consumer for the cache's form event key on the
                // internal channel.
                await AppSettingsConfig.InternalQueueService!.AddQueueConsumerAsync(
                    _internalQueueChannelId,
                    _reader.Cache.FormEventKey,
                    this,
                    true,
                    false,
                    false
                );
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <inheritdoc />
        public override async Task RequestCancelAsync()
        {
            try
            {
                await AppSettingsConfig.InternalQueueService!.CancelConsumer(
                    this._internalQueueChannelId,
                    this.ConsumerTag);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <inheritdoc />
        public async Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, int message)
        {
            await _resultsGate.WaitAsync();
            try
            {
                // Cancel background timer.
                _backgroundFlushTimer?.Dispose();
                _backgroundFlushTimer = null;

                // Records the throughput
                _processorEventCounter.Register(1);

                // Processes the message.
                await ProcessNextAsync(message);

                // Flush immediately if required
                if (_flushTimer!.Elapsed.TotalSeconds > 30 || _resultsToFlush.Count >= 1000)
                {
                    // Either threshold flushes now, for example when the 1000th distinct result
                    // becomes pending or when a message arrives more than 30 seconds after the
                    // last flush; the stopwatch then restarts.
                    await FlushAsync();
                    _flushTimer!.Restart();
                }
                // Otherwise, start a flush timer so that this value gets flushed even if there's no more messages.
                else
                {
                    // Only one timer is kept, and each message disposes it first, so the 30
                    // seconds count from the latest message that did not cause a flush.
                    if (_backgroundFlushTimer == null)
                    {
                        _backgroundFlushTimer = new Timer(
                            async _ =>
                            {
                                // Takes the same gate as message handling, so the timer's flush
                                // waits for any message in progress.
                                await this._resultsGate.WaitAsync();
                                try
                                {
                                    await this.FlushAsync();
                                    this._flushTimer!.Restart();
                                }
                                finally
                                {
                                    this._resultsGate.Release();
                                }
                            },
                            null,
                            dueTime: TimeSpan.FromSeconds(30),
                            period: Timeout.InfiniteTimeSpan
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so no exception from handling reaches the
                // caller.
                this.LogError(ex);
            }
            finally
            {
                // Released in finally, so a failed message doesn't leave the gate held and block
                // later messages and the timer.
                _resultsGate.Release();
            }
        }

        /// <summary>
        /// Nothing happens after acknowledgment; all the work is done before it.
        /// </summary>
        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, int message)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Flushes pending counts before the channel goes away, so they are not left unwritten.
        /// </summary>
        public async Task OnChannelShutdownAsync()
        {
            await FlushAsync();
        }

        public async Task OnCancelAsync()
        {
            await FlushAsync();
        }

        public override async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            try
            {
                Initialize();

                // Keeps looping after cancellation while the cache still holds results, so a
                // shutdown drains them before the final flush.
                while (!cancellationToken.IsCancellationRequested || _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        List<int> results = new List<int>();
                        // Runs while the call reports a batch in the list it fills; each ID in
                        // that batch is then handled one at a time.
                        while (await _reader.Cache.DequeueResultsAsync(results))
                        {
                            foreach (var nextResultID in results)
                            {
                                try
                                {
                                    // Records the throughput
                                    _processorEventCounter.Register(1);

                                    await this.ProcessNextAsync(nextResultID);

                                    if (_flushTimer!.Elapsed.TotalSeconds > 30 || _resultsToFlush.Count >= 1000)
                                    {
                                        await this.FlushAsync();
                                        _flushTimer!.Restart();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures are caught per ID, so one bad result doesn't
                                    // abandon the rest of the batch.
                                    this.LogError(ex);
                                }
                            }
                        }
                        // Only the time check is needed here because the count limit was already
                        // checked after each ID; this flushes stale counts while the cache is
                        // idle.
                        if (_flushTimer!.Elapsed.TotalSeconds > 30)
                        {
                            await this.FlushAsync();
                            _flushTimer!.Restart();
                        }
                    }
                    catch (Exception ex)
                    {
                        this.LogError(ex);
                    }

                    // Only sleep when we aren't shutting down.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        // Polls every half second while idle; the pause is skipped during shutdown
                        // so draining isn't slowed.
                        Thread.Sleep(500);
                    }
                }

                // Final flush.
                await FlushAsync();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private async Task ProcessNextAsync(int nextResultID)
        {
            try
            {
                // Looks in the pending list first so that repeated IDs share one record; for
                // example, IDs 7, 7, 9 leave result 7 with Value 2 and result 9 with Value 1.
                var result = _resultsToFlush.FirstOrDefault(r => r.HistoryInstanceID == nextResultID);
                if (result == null)
                {
                    result = await _reader.Cache.GetPublishResultAsync(nextResultID);
                    if (result == null)
                    {
                        // An ID with no result in the cache is dropped without being counted.
                        return;
                    }
                    // Overwrites whatever Value the cached result carried, so the increment below
                    // makes the first event count as 1.
                    result.Value = 0;
                    this._resultsToFlush.Add(result);
                }
                result.Value++;
            }
            catch (Exception ex)
            {
                this.LogError(ex);
            }
        }

        internal async Task FlushAsync()
        {
            try
            {
                // Skips the lock and the database call when nothing is pending.
                if (!this._resultsToFlush.Any())
                {
                    return; // nothing to flush
                }

                // The named lock keeps this write from running at the same time as other holders
                // of the same name.
                await this.ExecuteLockedActionAsync("Form-Lock", () =>
                {
                    WebPublishingHelper.UpdatePublishResults(
                        _reader.ConnectionStrings.OperationDatabase,
                        this._resultsToFlush);
                    // Cleared only after UpdatePublishResults returns, so an update that throws
                    // leaves the counts pending for the next flush.
                    this._resultsToFlush.Clear();
                });
            }
            catch (Exception ex)
            {
                this.LogError(ex);
            }
        }
    }
}
