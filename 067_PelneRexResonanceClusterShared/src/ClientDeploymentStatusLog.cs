/*
 * Keeps one process-wide deployment status log. LogMessage and LogException send each entry to an
 * injected ILogger when one is set, and to the console otherwise. Entries other than Information
 * are also queued with a timestamp. Separately, MergeLogMessages adds DeploymentLogMessage entries
 * to the observable Log collection, and FlushMessages appends the ones not yet written to a daily
 * tab-separated file. The last flushed MessageID is kept between calls, so each flush writes only
 * newer entries.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared
{
    [Localizable(false)]
    public class ClientDeploymentStatusLog : INotifyPropertyChanged
    {
        /// <summary>
        /// Fixed for the life of the instance. InternalMergeLogMessages skips Log entries carrying
        /// this JobID when it checks incoming entries for duplicates.
        /// </summary>
        private readonly Guid _internalJobID;
        /// <summary>
        /// Highest MessageID written so far by InternalFlushLogToFile. It starts at 0, so the first
        /// flush writes only entries with positive IDs.
        /// </summary>
        private int _lastFlushedMessageID;
        internal ILogger? _logger;
        /// <summary>
        /// SetDeploymentServiceLogging replaces this default queue with the caller's, so the caller
        /// sees what InternalLogMessage enqueues.
        /// </summary>
        internal ConcurrentQueue<string> _messages = new ConcurrentQueue<string>();
        private ObservableCollection<DeploymentLogMessage> _log;

        public static ClientDeploymentStatusLog Instance { get; } = new ClientDeploymentStatusLog();

        private ClientDeploymentStatusLog()
        {
            Log = new ObservableCollection<DeploymentLogMessage>();

            _internalJobID = Guid.NewGuid();
            _lastFlushedMessageID = 0;
        }

        public ObservableCollection<DeploymentLogMessage> Log
        {
            get { return _log; }
            set
            {
                if (_log == value)
                {
                    return;
                }

                _log = value;
                RaisePropertyChanged("Log");
            }
        }

        /// <summary>
        /// Until this runs, _logger is null and messages go to the console.
        /// </summary>
        public static void SetDeploymentServiceLogging(ConcurrentQueue<string> messages, ILogger logger)
        {
            Instance._logger = logger;
            Instance._messages = messages;
        }

        public static void Clear()
        {
            Instance.Log.Clear();
        }

        /// <summary>
        /// Any exception thrown while logging is reported through Trace and does not reach the
        /// caller.
        /// </summary>
        public static void LogMessage(string taskName, string message, string detailedMessage, DeploymentLogStatus status)
        {
            try
            {
                Instance.InternalLogMessage(taskName, message, detailedMessage, status);
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(ClientDeploymentStatusLog).FullName}.LogMessage{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// The message doubles as the detail, so the console branch prints no separate detail
        /// block.
        /// </summary>
        public static void LogMessage(string taskName, string message, DeploymentLogStatus status)
        {
            LogMessage(taskName, message, message, status);
        }

        public static void LogException(string taskName, Exception ex)
        {
            LogMessage(taskName, ex.Message, ex.ToString(), DeploymentLogStatus.Error);
        }

        public static void LogException(string taskName, string message, Exception ex)
        {
            LogMessage(taskName, message, ex.ToString(), DeploymentLogStatus.Error);
        }

        /// <summary>
        /// Returns the day's log file path. Returns an empty string when nothing was pending or
        /// when preparing the directory failed.
        /// </summary>
        public static string FlushMessages()
        {
            try
            {
                Instance.InternalFlushLogToFile(out string logFile);
                return logFile;
            }
            catch
            {
            }

            return string.Empty;
        }

        private void InternalLogMessage(string taskName, string message, string detailedMessage, DeploymentLogStatus status)
        {
            try
            {
                if (_logger != null)
                {
                    // log to service or agent logging system
                    var level = LogLevel.Information;
                    // Only Warning and Error change the level; every other status is logged as
                    // Information.
                    switch (status)
                    {
                        case DeploymentLogStatus.Warning:
                            level = LogLevel.Warning;
                            break;
                        case DeploymentLogStatus.Error:
                            level = LogLevel.Error;
                            break;
                    }
                    _logger.Log(level, message);
                }
                else
                {
                    // client logging.
                    Console.WriteLine($"     [{taskName}] {message} ({status})");
                    // The detail is printed only when it adds text beyond the one-line message,
                    // such as the ex.ToString() that LogException passes.
                    if (!String.IsNullOrWhiteSpace(detailedMessage) && detailedMessage != message)
                    {
                        Console.Write(detailedMessage);
                        Console.WriteLine();
                    }
                    Console.WriteLine();
                }

                // Only the message text and the local time are queued; the task name and detail
                // are dropped.
                if (_messages != null && status != DeploymentLogStatus.Information)
                {
                    _messages.Enqueue($"[{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}] {message}");
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError($"{typeof(ClientDeploymentStatusLog).FullName}.InternalLogMessage{Environment.NewLine}{ex}");
            }
        }

        public static void MergeLogMessages(List<DeploymentLogMessage> logMessages)
        {
            Instance.InternalMergeLogMessages(logMessages);
        }

        private void InternalMergeLogMessages(List<DeploymentLogMessage> logMessages)
        {
            // An incoming entry is skipped when its MessageID matches a Log entry from another
            // job. The check runs per item while adding, so entries added earlier in this loop
            // count. For example, two incoming entries with MessageID 4 from another job add only
            // one.
            foreach (var logMessage in logMessages
                .Where(logMessage => !Log
                    .Where(message => message.JobID != _internalJobID)
                    .Select(message => message.MessageID)
                    .Contains(logMessage.MessageID)))
            {
                Log.Add(logMessage);
            }
        }

        private void InternalFlushLogToFile(out string logFile)
        {
            logFile = string.Empty;

            try
            {
                // With _lastFlushedMessageID at 5 and Log holding IDs 3, 7 and 6, this selects 6
                // and then 7, and the marker ends at 7.
                List<DeploymentLogMessage> logMessagesToFlush = Log
                    .Where(msg => msg.MessageID > _lastFlushedMessageID)
                    .OrderBy(msg => msg.MessageID)
                    .ToList();
                if (!logMessagesToFlush.Any())
                {
                    return;
                }

                string logDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"PelneRex\DeploymentLogs\");
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }

                logFile = Path.Combine(logDirectory, $@"Core {DateTime.Now:yyyyMMdd}.txt");
                // The header row is written only when this flush creates the day's file; later
                // flushes that day only append rows.
                bool writeHeaders = !File.Exists(logFile);

                StreamWriter logWriter = null;
                try
                {
                    logWriter = new StreamWriter(logFile, true);
                    if (writeHeaders)
                    {
                        logWriter.WriteLine("MessageID\tTaskName\tStatus\tLogTimeStamp\tMessage\tDetailedMessage");
                    }

                    foreach (DeploymentLogMessage msg in logMessagesToFlush)
                    {
                        logWriter.WriteLine("{0}\t{1}\t{2}\t{3:g}\t{4}\t{5}",
                            msg.MessageID, msg.TaskName, msg.Status, msg.LogTimeStamp, msg.Message, msg.DetailedMessage);
                        // The marker advances per written row, so if a write throws partway, the
                        // next flush does not repeat rows already written.
                        _lastFlushedMessageID = msg.MessageID;
                    }
                }
                catch
                {
                }
                finally
                {
                    try
                    {
                        if (logWriter != null)
                        {
                            logWriter.Close();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Clear and MergeLogMessages change only the contents, which the collection reports
            // through its own notifications.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
