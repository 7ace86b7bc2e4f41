using System;
using System.Diagnostics;
using System.Messaging;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Queues
{
    /// <summary>
    /// This class is responsible for handling the reading, deleting, adding, and
    /// maintaining a reference to ONE msmq (message queue).
    /// </summary>
    public class QueueInstanceMSMQ : QueueInstanceBase
    {
        /// <summary>
        /// This is the actual `MessageQueue`. This is the actual queue that is being read from.
        /// </summary>
        private MessageQueue _mQueue;
        /// <summary>
        /// This is the internal path to the queue. Guaranteed path to the queue.
        /// </summary>
        private string _queuePath;
        /// <summary>
        /// This is the function that this queue is being operated on for.
        /// </summary>
        private QueueFunction _function;
        /// <summary>
        /// Parameterized queue name for dynamic/controllable management of the message pool.
        /// </summary>
        private string _queueLabel;
        /// <summary>
        /// The last time the MSMQ client was refreshed and recreated.
        /// </summary>
        private DateTime _lastClientRefresh;
        /// <summary>
        /// To avoid threading issues.
        /// </summary>
        private object lockObject = new object();

        /// <summary>
        /// Initialize a queue. This will crashs if there is a problem accessing the queue.
        /// </summary>
        /// <param name="queuePath">Path to the queue to be worked on.</param>
        /// <param name="function"></param>
        public void InitializeQueue(string queuePath, QueueFunction function, string queueLabel = "")
        {
            _lastClientRefresh = DateTime.Now;
            _queuePath = queuePath;
            _function = function;
            _queueLabel = queueLabel;

            // suppressErrors is false here, so a failure to open the queue is thrown to the caller
            // instead of leaving a null client.
            _mQueue = InitializeClient();
        }

        /// <summary>
        /// Gets the next available queued message from the MSMQ object.
        /// </summary>
        /// <returns><see cref="QueueMessage"/> object that contains all of the messages in the queue.</returns>
        public override QueueMessage ReadNext(int timeout)
        {
            var result = new QueueMessage
            {
                IsQueueEmpty = false,
                IsParsedOK = false,
            };

            /* The queue client needs refreshing... */
            if ((DateTime.Now - _lastClientRefresh).TotalMinutes > 10)
            {
                lock (lockObject)
                {
                    try
                    {
                        // Close swallows its own errors, so a broken old client does not stop the
                        // new one being created.
                        Close();
                        _mQueue = InitializeClient();
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log("MSMQ client refesh failed", TraceEventType.Error);
                        result.QueueException = ex;
                        return result;
                    }
                }
            }

            // Treated as empty and not as an error.
            if (_mQueue == null)
            {
                result.IsQueueEmpty = true;
                return result;
            }

            try
            {
                Message fromQueue = null;

                lock (lockObject)
                {
                    try
                    {
                        // Receive removes the message from the queue and throws IOTimeout when
                        // nothing arrives within timeout seconds.
                        fromQueue = _mQueue.Receive(new TimeSpan(0, 0, timeout));
                    }
                    catch (MessageQueueException ex)
                    {
                        bool retry = false;
                        // A timeout only means the queue is empty. Any other queue error gets one
                        // retry on a freshly created client.
                        if (ex.MessageQueueErrorCode != MessageQueueErrorCode.IOTimeout)
                        {
                            LoggerHelper.LogException("The MSMQ read failed. The queue client will be refreshed and the read will be re-tried", ex);

                            try
                            {
                                var newClient = InitializeClient();
                                if (newClient != null)
                                {
                                    _mQueue = newClient;

                                    try
                                    {
                                        fromQueue = _mQueue.Receive(new TimeSpan(0, 0, timeout));
                                        // The flag lets execution reach the parse step below;
                                        // every other path returns early.
                                        retry = true;

                                        LoggerHelper.Log("Queue retry succeeded. Message read", TraceEventType.Error);
                                    }
                                    catch (MessageQueueException ex2)
                                    {
                                        if (ex2.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
                                        {
                                            LoggerHelper.Log("Queue retry succeeded. No messages found", TraceEventType.Error);
                                            result.IsQueueEmpty = true;
                                            return result;
                                        }
                                        else
                                        {
                                            LoggerHelper.LogException("Queue retry failed", ex2);
                                            // The original read error is reported, not the retry
                                            // error, which is only logged.
                                            result.QueueException = ex;
                                        }
                                    }
                                    catch (Exception ex2)
                                    {
                                        LoggerHelper.LogException("Queue retry failed", ex2);
                                        result.QueueException = ex;
                                    }
                                }
                                else
                                {
                                    LoggerHelper.Log("Queue retry failed. Unable to recreate client", TraceEventType.Error);
                                    result.QueueException = ex;
                                }
                            }
                            catch (Exception ex2)
                            {
                                LoggerHelper.LogException("Queue retry failed. Unable to recreate client", ex2);
                                result.QueueException = ex;
                            }
                        }
                        else
                        {
                            result.IsQueueEmpty = true;
                        }

                        if (!retry)
                        {
                            return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors other than MessageQueueException are wrapped with a hint about
                        // the queue path and returned without a retry.
                        result.QueueException = QueuesException.UnableToReadFromQueuePleaseCheckQueuePathIsCorrect(ex);
                        return result;
                    }
                }

                /* Object to contain the messages from the queue. */
                try
                {
                    // The formatter targets string, so Body is read as a string; a parse failure
                    // is recorded in ParseError and not thrown.
                    result.Parse(fromQueue.Body as string);
                }
                catch (Exception ex)
                {
                    result.ParseError = ex.Message;
                }

                /* Return the following message. */
                return result;
            }
            catch (Exception ex)
            {
                /* Trace the exception as an error, and throw that exception. */
                LoggerHelper.HandleException(ex, "Business Exception Policy");
                // Only failures outside the inner handlers, such as in result setup, reach here
                // and are rethrown after logging.
                throw;
            }
        }

        /// <summary>
        /// Sends a message to the MSMQ queue.
        /// </summary>
        /// <param name="messageBody">The message to be sent to the queue.</param>
        public override void SendMessage(string messageBody, int daysExpiry, string messageLabel)
        {
            // daysExpiry is in whole days; for example 2 gives a TimeToBeReceived of 48 hours,
            // after which MSMQ discards an unread message.
            var Message = new Message(messageBody)
            {
                Priority = MessagePriority.Normal,
                AcknowledgeType = AcknowledgeTypes.None,
                TimeToBeReceived = new TimeSpan(daysExpiry, 0, 0, 0)
            };

            this._mQueue.Send(Message);
        }

        /// <summary>
        /// Closes the MSMQ queue if it is open.
        /// </summary>
        public override void Close()
        {
            try
            {
                if (_mQueue != null)
                {
                    _mQueue.Close();
                }
            }
            catch (Exception)
            {
                /* Do not throw error. */
                return;
            }
        }

        /// <summary>
        /// Initializes the MSMQ client.
        /// </summary>
        private MessageQueue InitializeClient(bool suppressErrors = false)
        {
            try
            {
                MessageQueue queue = null;
                // Every client creation, including the retry in ReadNext, restarts the 10 minute
                // refresh timer.
                _lastClientRefresh = DateTime.Now;

                switch (_function)
                {
                    case QueueFunction.ReadWithRetainAndLock:
                    case QueueFunction.ReadAndDelete:
                        queue = new MessageQueue(_queuePath);
                        break;

                    case QueueFunction.WriteAndLock:
                        try
                        {
                            // Only writers create a missing queue, as non-transactional and
                            // labelled with its path. Creation errors are swallowed and opening by
                            // path is tried next.
                            if (!MessageQueue.Exists(_queuePath))
                            {
                                queue = MessageQueue.Create(_queuePath, false);
                                queue.Label = _queuePath;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            if (queue == null)
                            {
                                queue = new MessageQueue(_queuePath);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        break;
                }

                // Other QueueFunction values leave queue null and fail here, unless errors are
                // suppressed.
                if (queue == null && !suppressErrors)
                {
                    throw PelneRexMiscellaneousException.UnableToOpenMSMQ(_queuePath);
                }

                // Readers need all message properties and a string formatter so that ReadNext can
                // read Body as text.
                if (_function == QueueFunction.ReadWithRetainAndLock ||
                    _function == QueueFunction.ReadAndDelete)
                {
                    /* Reset any message body encoding. */
                    queue.MessageReadPropertyFilter.SetAll();
                    ((XmlMessageFormatter)queue.Formatter).TargetTypes = new Type[1] { typeof(string) };
                }

                return queue;
            }
            catch (Exception)
            {
                if (!suppressErrors)
                {
                    throw;
                }

                return null;
            }
        }
    }
}
