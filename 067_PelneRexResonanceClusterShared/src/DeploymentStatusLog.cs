/*
 * Keeps one process-wide log of deployment task messages in an observable in-memory list, and also
 * sends each message to an ILogger if one is set or to the console if not. Warning and error lines
 * are also pushed onto a shared string queue, and FlushMessages appends entries not yet written to
 * a daily tab-separated file. SetDeploymentServiceLogging must run before logging for the logger
 * and queue to be used. Messages get rising IDs, and the flush writes only IDs above the last one
 * written. Exceptions raised while logging or flushing are caught and dropped.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared
{
    [Localizable(false)]
    public class DeploymentStatusLog : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at 1 in the constructor, so a _lastFlushedMessageID of 0 means nothing has been
        /// written to file yet.
        /// </summary>
        private int _nextMessageID;

        private int _lastFlushedMessageID;

        /// <summary>
        /// Set from outside. Lines are enqueued here but never dequeued in this class.
        /// </summary>
        internal ConcurrentQueue<string> _messages;

        internal ILogger _logger;

        private ObservableCollection<DeploymentLogMessage> _log;

        /// <summary>
        /// Created eagerly. The private constructor makes this the only instance.
        /// </summary>
        public static DeploymentStatusLog Instance { get; } = new DeploymentStatusLog();

        public ObservableCollection<DeploymentLogMessage> Log
        {
            get { return _log; }
            set
            {
                // Assigning the same collection again raises no PropertyChanged.
                if (_log == value)
                {
                    return;
                }

                _log = value;
                RaisePropertyChanged(nameof(Log));
            }
        }

        private DeploymentStatusLog()
        {
            _nextMessageID = 1;
            // Assigned through the property, so PropertyChanged is raised, though nothing can have
            // subscribed yet.
            Log = new ObservableCollection<DeploymentLogMessage>();
            _lastFlushedMessageID = 0;
        }

        public static void SetDeploymentServiceLogging(ConcurrentQueue<string> messages, ILogger logger)
        {
            Instance._logger = logger;
            Instance._messages = messages;
        }

        /// <summary>
        /// Only the in-memory list is emptied. Both ID counters keep their values, so new IDs
        /// continue and later flushes still skip what was already written.
        /// </summary>
        public static void Clear()
        {
            Instance.Log.Clear();
        }

        public static void LogMessage(Guid jobID, string taskName, string message, string detailedMessage, DeploymentLogStatus status)
        {
            try
            {
                Instance.InternalLogMessage(jobID, taskName, message, detailedMessage, status);
            }
            catch (Exception)
            {
            }
        }

        public static void LogMessage(Guid jobID, string taskName, string message, DeploymentLogStatus status)
        {
            // The detail equals the summary, so console output shows the text twice.
            LogMessage(jobID, taskName, message, message, status);
        }

        public static void LogException(Guid jobID, string taskName, Exception ex)
        {
            LogMessage(jobID, taskName, ex.Message, ex.ToString(), DeploymentLogStatus.Error);
        }

        public static void LogException(Guid jobID, string taskName, string message, Exception ex)
        {
            LogMessage(jobID, taskName, message, ex.ToString(), DeploymentLogStatus.Error);
        }

        public static void FlushMessages()
        {
            try
            {
                Instance.InternalFlushLogToFile();
            }
            catch (Exception)
            {
            }
        }

        private void InternalLogMessage(Guid jobID, string taskName, string message, string detailedMessage, DeploymentLogStatus status)
        {
            try
            {
                // The post-increment uses the current ID and then advances it: the first message
                // gets 1 and the next gets 2.
                Log.Add(new DeploymentLogMessage
                {
                    MessageID = _nextMessageID++,
                    JobID = jobID,
                    LogTimeStamp = DateTime.Now,
                    TaskName = taskName,
                    Message = message,
                    DetailedMessage = detailedMessage,
                    Status = status,
                });
                if (_logger != null)
                {
                    // Warning maps to Warning, Error maps to Error, and any other status stays at
                    // Information.
                    var logLevel = LogLevel.Information;
                    switch (status)
                    {
                        case DeploymentLogStatus.Warning:
                            logLevel = LogLevel.Warning;
                            break;
                        case DeploymentLogStatus.Error:
                            logLevel = LogLevel.Error;
                            break;
                    }
                    _logger.Log(logLevel, message);
                }
                else
                {
                    Console.WriteLine($"   [{taskName}] {message}. {detailedMessage}");
                }
                // Information-status messages never reach the shared queue.
                if (_messages != null && status != DeploymentLogStatus.Information)
                {
                    _messages.Enqueue($"[{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}] {message}");
                }
            }
            catch (Exception)
            {
            }
        }

        private void InternalFlushLogToFile()
        {
            try
            {
                // For example, with IDs 1 to 5 in the list and 3 last flushed, this selects 4 and
                // 5, writes them, and leaves 5 recorded.
                var toLog = Log.Where(msg => msg.MessageID > _lastFlushedMessageID).OrderBy(msg => msg.MessageID).ToList();
                if (!toLog.Any())
                {
                    return;
                }

                var logFileDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PelneRex\\DeploymentLogs\\");
                if (!Directory.Exists(logFileDir))
                {
                    Directory.CreateDirectory(logFileDir);
                }
                // One file per local date, so the first flush on a new day starts a new file with
                // a header.
                var logFilePath = Path.Combine(logFileDir, $"Node {DateTime.Now:yyyyMMdd}.txt");
                // Checked before the writer opens, because opening in append mode creates the
                // file.
                var isNewFile = !File.Exists(logFilePath);
                StreamWriter writer = null;
                try
                {
                    writer = new StreamWriter(logFilePath, true);
                    if (isNewFile)
                    {
                        writer.WriteLine("MessageID\tTaskName\tStatus\tLogTimeStamp\tMessage\tDetailedMessage");
                    }
                    foreach (var msg in toLog)
                    {
                        writer.WriteLine("{0}\t{1}\t{2}\t{3:g}\t{4}\t{5}", msg.MessageID, msg.TaskName, msg.Status, msg.LogTimeStamp, msg.Message, msg.DetailedMessage);

                        // Updated after each line. If a write fails partway, lines already written
                        // aren't repeated on the next flush, and the failed message and later ones
                        // are tried again.
                        _lastFlushedMessageID = msg.MessageID;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Errors while closing are swallowed here so they don't abort the finally
                    // block.
                    try
                    {
                        if (writer != null)
                        {
                            writer.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Nothing is raised when there are no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
