using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.QueueProcessing.Events
{
    /// <summary>
    /// Consumes the web events the drainer queues (visitor, device, session, page and metadata of
    /// each realtime event), either from the internal queue or by polling the cache. The queue is
    /// always drained, so the reader is never paused by a full web event queue; when the web cache
    /// settings ask for event data in file output (WebCacheOutputEventData and WebCacheOutputToFile),
    /// each event is written as one JSON line to a file under WebCacheOutputToFilePath, in the way
    /// the profile cache writes its visitors.
    /// </summary>
    internal class RealtimeEventProcessor : MessageProcessorBase<EventQueueReader>, IQueueConsumer<RealtimeWebEvent>
    {
        #region Data Elements

        /// <summary>
        /// ID to tell the files of this processor from those of other processors.
        /// </summary>
        private readonly string _processorID = Guid.NewGuid().ToString();

        private bool _outputToFile;
        private string? _outputFilePath;

        private IFileOutputStreamWriter? _streamWriter;
        private Stopwatch _fileTimer = Stopwatch.StartNew();
        private Stopwatch _flushTimer = Stopwatch.StartNew();

        #endregion Data Elements

        #region Construction

        public RealtimeEventProcessor(EventQueueReader reader)
        : base(reader)
        {
        }

        public override string ProcessName
        {
            get
            {
                return "Event Web Processor";
            }
        }

        #endregion Construction

        /// <summary>
        /// Reads the output settings. A setting counts only when it is stored as a bool, as the
        /// profile cache reader reads the same settings.
        /// </summary>
        private void Initialize()
        {
            _flushTimer = Stopwatch.StartNew();

            bool outputEventData = _reader.ConfigValues.TryGetValue("WebCacheOutputEventData", out object? eventDataRaw) && eventDataRaw is bool eventData && eventData;
            bool outputToFile = _reader.ConfigValues.TryGetValue("WebCacheOutputToFile", out object? toFileRaw) && toFileRaw is bool toFile && toFile;

            _outputToFile = outputEventData && outputToFile;
            _outputFilePath = _reader.ConfigValues.TryGetValue("WebCacheOutputToFilePath", out object? pathRaw) ? pathRaw as string : null;
        }

        #region Queue Processing

        public string ConsumerTag { get; set; }

        public override async Task RegisterInternalQueueConsumer()
        {
            try
            {
                Initialize();
                await AppSettingsConfig.InternalQueueService.AddQueueConsumerAsync(_internalQueueChannelId, _reader.Cache.RealtimeEventKey, this, true, false, false);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override async Task RequestCancelAsync()
        {
            try
            {
                await AppSettingsConfig.InternalQueueService.CancelConsumer(_internalQueueChannelId, this.ConsumerTag);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Errors are logged and not rethrown, so one bad message does not stop the consumer.
        /// </summary>
        public async Task HandleDeliverPreAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RealtimeWebEvent message)
        {
            try
            {
                _processorEventCounter.Register(1);
                await ProcessEventAsync(message);

                if (_flushTimer.Elapsed.TotalSeconds > 30)
                {
                    await FlushAsync();
                    _flushTimer.Restart();
                }
            }
            catch (Exception e)
            {
                LogError(e);
            }
        }

        public Task HandleDeliverPostAckAsync(string consumerTag, ulong deliveryTag, bool redelivered, string exchange, string queueName, RealtimeWebEvent message)
        {
            return Task.CompletedTask;
        }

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

                // Loop until asked to stop and nothing is left in the cache's queues.
                while (!cancellationToken.IsCancellationRequested || _reader.Cache.HasOutstandingResults)
                {
                    try
                    {
                        var nextEvents = new List<RealtimeWebEvent>();
                        while (await _reader.Cache.DequeueRealtimeEvents(nextEvents))
                        {
                            foreach (var nextEvent in nextEvents)
                            {
                                try
                                {
                                    _processorEventCounter.Register(1);
                                    await ProcessEventAsync(nextEvent);
                                }
                                catch (Exception e)
                                {
                                    LogError(e);
                                }
                            }

                            if (_flushTimer.Elapsed.TotalSeconds > 30)
                            {
                                await FlushAsync();
                                _flushTimer.Restart();
                            }
                        }

                        if (_flushTimer.Elapsed.TotalSeconds > 30)
                        {
                            await FlushAsync();
                            _flushTimer.Restart();
                        }
                    }
                    catch (Exception e)
                    {
                        LogError(e);
                    }

                    // Wait a bit so that we don't over process.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        Thread.Sleep(500);
                    }
                }

                await FlushAsync();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion Queue Processing

        #region Output

        /// <summary>
        /// Writes the event to the file output when event data output to file is on; otherwise the
        /// event is only counted as taken from the queue.
        /// </summary>
        private async Task ProcessEventAsync(RealtimeWebEvent webEvent)
        {
            if (webEvent == null || !_outputToFile)
            {
                return;
            }

            try
            {
                if (_streamWriter is null)
                {
                    CreateStreamWriter();
                }
                await _streamWriter!.WriteLineAsync(System.Text.Json.JsonSerializer.Serialize(webEvent));
            }
            catch (Exception ex)
            {
                LogError(ex);
                // After a failed write the writer is closed and cleared, so the next event opens a
                // fresh file; the failed event is not retried.
                try
                {
                    _streamWriter?.Flush();
                    _streamWriter?.Dispose();
                }
                catch (Exception)
                {
                }
                _streamWriter = null;
            }
        }

        /// <summary>
        /// Opens a new events file in the configured output directory (or CacheOutput under the
        /// writer's base when none is set).
        /// </summary>
        private void CreateStreamWriter()
        {
            var outputWriter = _reader.ConnectionStrings.GetFileOutputWriter();

            string path = _outputFilePath ?? string.Empty;
            if (string.IsNullOrWhiteSpace(path))
            {
                path = outputWriter.CombineWithBase("CacheOutput");
            }
            if (outputWriter.IsDirectoryCreationRequired && !outputWriter.DirectoryExists(path))
            {
                outputWriter.CreateDirectory(path);
            }

            _streamWriter = outputWriter.GetFileStreamWriter(new FileOutputStreamWriterArgs
            {
                OutputWriter = outputWriter,
                Append = true,
                Encoding = System.Text.Encoding.UTF8,
                FileName = $"RealtimeEvents_{_processorID}_{DateTime.Now.ToString("yyyyMMddHHmmss")}.txt",
                AbsolutePath = path,
            });
            _fileTimer.Restart();
        }

        /// <summary>
        /// Flushes the open file; a file open for more than ten minutes is closed so the next event
        /// starts a new one.
        /// </summary>
        private async Task FlushAsync()
        {
            try
            {
                if (_streamWriter != null)
                {
                    await _streamWriter.FlushAsync();
                    if (_fileTimer.Elapsed.TotalMinutes > 10)
                    {
                        _streamWriter.Dispose();
                        _streamWriter = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        #endregion Output
    }
}
