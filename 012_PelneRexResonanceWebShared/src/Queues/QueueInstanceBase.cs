using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    /// <summary>
    /// Base for queue providers: subclasses supply reading, sending and closing, while this class
    /// buffers outgoing messages in memory and drains them on one background task at a time.
    /// </summary>
    public abstract class QueueInstanceBase : IQueueInstance, IAsyncDisposable
    {
        protected const int DefaultMaxNumberQueueMessages = 25000;

        /// <summary>
        /// Upper bound on messages waiting in the in-memory send buffer; a sender blocks for up to
        /// 120 seconds when the buffer is at this size.
        /// </summary>
        protected int _maxNumberQueueMessages; //should be greater than _sendBatchSize
        protected int _sendBatchSize = 1;

        protected readonly ConcurrentQueue<(string Body, int DaysExpiry, string Label, Dictionary<string, string>? Properties)> _sendMessageQueue = new();
        /// <summary>
        /// Starts as an already completed task so the first send always starts a drain task and
        /// dispose has something to await.
        /// </summary>
        protected Task<SendQueueResults> _sendMessageTask = Task.FromResult(new SendQueueResults());
        protected readonly object _sendMessageLocker = new();

        public Guid TenantID { get; set; } = Guid.Empty;

        private readonly ConcurrentDictionary<string, QueueInstanceErrorLog> _ErrorLog = new();

        public QueueInstanceBase()
        {
            _maxNumberQueueMessages = DefaultMaxNumberQueueMessages;
        }

        public bool RetainAndLock { get; set; }

        /// <summary>
        /// Default reads at most one message whatever batchSize is; providers that can read several
        /// at once override this.
        /// </summary>
        public virtual async Task<QueueMessageBatch> ReadBatchAsync(int batchSize, int timeout)
        {
            try
            {
                var ret = new QueueMessageBatch
                {
                    IsQueueEmpty = true
                };
                var message = await ReadNextAsync(timeout);
                if (message != null)
                {
                    ret.QueueException = message.QueueException;
                    ret.IsQueueEmpty = message.IsQueueEmpty;

                    // A message that reports an empty queue or an exception is passed through only
                    // as batch flags, so Messages stays empty in those cases.
                    if (!message.IsQueueEmpty && message.QueueException == null)
                    {
                        ret.Messages.Add(message);
                    }
                }
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual bool IsSingleBatchReadSupported => false;

        public virtual bool IsSendQueueResultSupported => false;

        public virtual long? MaxMessageSizeBytes => null;

        public virtual Task<long?> GetPendingMessageCountAsync(string queueName)
        {
            return Task.FromResult<long?>(null);
        }

        public IPartitionHandler? PartitionHandler { get; set; }

        public virtual void SendMessageAndWait(string messageBody, int daysExpiry, string messageLabel)
        {
            SendMessageAsync(messageBody, daysExpiry, messageLabel, null).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public virtual Task DeleteQueueAsync(string queueName, QueueFunction action)
        {
            return Task.CompletedTask;
        }

        public virtual ISendQueueResults GetSendQueueResults(string queueName)
        {
            return null;
        }

        public IQueueErrorHandler QueueErrorHandler { get; set; }

        /// <summary>
        /// This method log when a same exception was triggered after a specific period of time, in order
        /// to avoid to flood the system with the same error. Also this error log method easy the use in async context
        /// </summary>
        public void LogError(string methodName, Exception ex)
        {
            try
            {
                // Errors are throttled per exception type and method, so the same exception raised
                // from two methods is counted separately.
                var exKey = ex.GetType().FullName + "-" + methodName;

                if (_ErrorLog.TryGetValue(exKey, out var errorInfo))
                {
                    // The count is incremented without a lock, so concurrent callers may lose
                    // increments; the count is only used for reporting.
                    errorInfo.ErrorCount++;
                    //Report the first 10 occurrences, then at most once a minute,
                    //or once the error has been tracked for over an hour
                    if (
                        errorInfo.ErrorCount < 10 ||
                        DateTime.Now.Subtract(errorInfo.LastErrorReported).TotalSeconds > 60 ||
                        errorInfo.LogDuration.TotalMinutes > 60
                        )
                    {
                        // Set before LogDuration is read, so the reported duration runs from the
                        // first occurrence up to this report.
                        errorInfo.LastErrorReported = DateTime.Now;
                        QueueErrorHandler?.HandleError(new QueueInstanceException($"Queue instance error in method {methodName}. This error type {exKey} has been raised {errorInfo.ErrorCount} times", ex)
                        {
                            ClientID = TenantID,
                            ErrorCount = errorInfo.ErrorCount,
                            ErrorLogDuration = errorInfo.LogDuration
                        });

                        //Stop tracking the error once it has been tracked for over an hour
                        if (errorInfo.LogDuration.TotalMinutes > 60)
                            _ErrorLog.TryRemove(exKey, out _);
                    }
                }
                else
                {
                    errorInfo = new QueueInstanceErrorLog
                    {
                        ErrorCount = 1,
                        LastErrorReported = DateTime.Now
                    };
                    // If another thread added the same key first, this entry is dropped but the
                    // error is still reported once more.
                    _ErrorLog.TryAdd(exKey, errorInfo);
                    QueueErrorHandler?.HandleError(new QueueInstanceException("Queue instance error  in method " + methodName, ex)
                    {
                        ClientID = TenantID,
                        ErrorCount = errorInfo.ErrorCount,
                        ErrorLogDuration = errorInfo.LogDuration
                    });
                }
            }
            // don't allow any errors to pass though, or also to collapse an application
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Waits for the current drain task before closing, so messages already taken off the
        /// buffer are sent over an open connection.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            try
            {
                var task = _sendMessageTask;
                if (task != null)
                {
                    await task.ConfigureAwait(false);
                }
                await CloseAsync().ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the instance: waits for the messages already buffered to be sent, then closes it.
        /// </summary>
        public void Stop()
        {
            Close();
        }

        #region "Legacy Sync Support - will be removed in later version"

        public void Close()
        {
            // Blocks until the pending drain task finishes; messages enqueued after that task
            // ended are not sent by this call.
            _sendMessageTask?.ConfigureAwait(false).GetAwaiter().GetResult();
            CloseAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public QueueMessage ReadNext(int timeout)
        {
            return ReadNextAsync(timeout).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public QueueMessageBatch ReadBatch(int batchSize, int timeout)
        {
            return ReadBatchAsync(batchSize, timeout).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public void DeleteQueue(string queueName, QueueFunction action)
        {
            DeleteQueueAsync(queueName, action).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public void SendMessage(string messageBody, int daysExpiry, string messageLabel,
            Dictionary<string, string>? queueProperties = null)
        {
            SendMessageLegacySyncSupport(messageBody, daysExpiry, messageLabel, queueProperties);
        }

        private void SendMessageLegacySyncSupport(string messageBody, int daysExpiry, string messageLabel,
            Dictionary<string, string>? queueProperties = null)
        {
            try
            {

                //Do not attempt to queue up a message with a null or empty payload
                if (string.IsNullOrWhiteSpace(messageBody))
                {
                    //Do not attempt to queue up a message with a null or empty payload
                    return;
                }

                //Check that the internal send queue has room for another message
                if (!CheckInternalSendQueueAvailability(out bool isQueueFull, out string? errorMessage))
                {
                    // Throws only when the buffer is still full after the wait; otherwise the
                    // message is accepted.
                    if (isQueueFull)
                        throw new Exception(errorMessage);
                }

                // Enqueued before the drain check so a task that is starting or running picks this
                // message up.
                _sendMessageQueue.Enqueue((messageBody, daysExpiry, messageLabel, queueProperties));
                //This _sendErrorMessage should be empty, since CheckInternalSendQueueAvailability only
                //throws the exception it is queue if the queue is full and we can not send any more message to the queue at so far
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    throw new Exception(errorMessage);
                }

                // Checked inside the lock, so only one drain task starts even when many threads
                // send at once, and a drain task that is finishing cannot miss this message.
                lock (_sendMessageLocker)
                {
                    if ((_sendMessageTask?.IsCompleted ?? true) || _sendMessageTask.IsFaulted ||
                        _sendMessageTask.IsCanceled)
                    {
                        // Each message the task drains is sent with the expiry, label and
                        // properties it was queued with, including ones queued by other calls.
                        _sendMessageTask = Task.Run(() => { return SendMessages(daysExpiry, messageLabel, queueProperties, _sendBatchSize); });
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Drains the buffer until it is empty. A failed message is counted and logged, then
        /// dropped, and the loop moves on, so one failure does not stop the rest.
        /// </summary>
        protected virtual async Task<SendQueueResults> SendMessages(int daysExpiry, string messageLabel, Dictionary<string, string>? queueProperties = null, int batchSize = 200)
        {
            try
            {
                var result = new SendQueueResults();

                // Messages enqueued while this loop runs are sent by this same task; the final
                // empty check is made under the lock, so a later message starts a new task.
                while (_sendMessageQueue.TryDequeue(out var value) || TryDequeueOrFinish(result, out value))
                {
                    try
                    {
                        await SendMessageAsync(value.Body, value.DaysExpiry, value.Label, value.Properties).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        result.ErrorCount++;
                        result.LastErrorMessage = ex.Message;
                        if (QueueErrorHandler != null)
                        {
                            LogError(nameof(SendMessages), ex);
                        }
                        else
                        {
                            TraceLogHelper.SendTraceError(ex, "Error sending to queue",
                                null, RealtimeLogCategory.Shared);
                        }
                    }
                }
                result.IsSendingCompleted = true;
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private bool TryDequeueOrFinish(SendQueueResults result, out (string Body, int DaysExpiry, string Label, Dictionary<string, string>? Properties) value)
        {
            lock (_sendMessageLocker)
            {
                if (_sendMessageQueue.TryDequeue(out value))
                    return true;
                result.IsSendingCompleted = true;
                _sendMessageTask = Task.FromResult(result);
                return false;
            }
        }

        /// <summary>
        /// Blocks the calling thread, polling every 100 ms for up to 120 seconds, until the buffer
        /// has room for one more message.
        /// </summary>
        public virtual bool CheckInternalSendQueueAvailability(out bool isQueueFull, out string? errorMessage)
        {
            isQueueFull = false;
            errorMessage = null;
            //Allow multiple messages to build up (on a busy server) until we can either send the messages, or till the internal queue is full
            var stopTrying = DateTime.Now.AddSeconds(120);
            // Count plus one checks room for the message about to be added; the check is not
            // atomic with the later enqueue, so the buffer can briefly go over the limit.
            while ((_sendMessageQueue.Count + 1) > _maxNumberQueueMessages && DateTime.Now < stopTrying)
            {
                Thread.Sleep(100);
            }

            //Check that we haven't exceeded the number of records afterall
            if (_sendMessageQueue.Count + 1 > _maxNumberQueueMessages)
            {
                errorMessage = "The internal send queue is full. One or more queue messages cannot be queued and sent at this time";
                isQueueFull = true;
            }

            return string.IsNullOrEmpty(errorMessage);
        }

        public abstract Task<QueueMessage> ReadNextAsync(int timeout);
        public abstract Task CloseAsync();
        public abstract Task SendMessageAsync(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string>? queueProperties = null);
    }
}
