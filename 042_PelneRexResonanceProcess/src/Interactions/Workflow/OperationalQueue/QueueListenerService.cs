/*
 * Polls the listener settings on a timer and keeps a WorkflowQueueManager in step with them,
 * resuming or cancelling it as the settings and the service status change. The constructor builds
 * the manager, subscribes to its OnCommandRequest event and calls Start, which arms a one-shot
 * timer for a first check after 2 seconds. Each tick re-arms the timer for 60 seconds in its
 * finally block, so ticks never overlap. Commands raised by the manager run through the command
 * invoker, with the outcome written back into the event arguments. StopListener disables the timer
 * and waits, within a bound, for the manager to cancel its work.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.QueueProcessing;
using PelneRex.Resonance.Web.Shared.Metrics;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Logging.Correlation;
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Timers;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    public class QueueListenerService
    {
        private WorkflowQueueManager _operationTriggerQueue;
        private string _clientAccessConnection;
        private readonly QueueListenerSettings _queueListenerSettings;
        private IWorkflowCommandInvoker _commandInvoker { get; set; }
        private System.Timers.Timer _timer;

        private readonly PartitionHandler _partitionHandler;
        private readonly QueueServiceStatus _serviceStatus;

        /// <summary>
        /// Any failure during setup, including one from Start, is logged and rethrown, so the
        /// caller gets no partly built listener.
        /// </summary>
        public QueueListenerService(string clusterConnectionString
            , IWorkflowCommandInvoker commandInvoker
            , QueueListenerSettings queueListenerSettings
            , QueueServiceStatus serviceStatus
            , IServiceMetrics serviceMetrics
            , IQueueServiceCache cache
            , PartitionHandler partitionHandler)
        {
            try
            {
                _clientAccessConnection = clusterConnectionString;
                _queueListenerSettings = queueListenerSettings;
                _commandInvoker = commandInvoker;
                _partitionHandler = partitionHandler;

                _serviceStatus = serviceStatus;
                _operationTriggerQueue = new WorkflowQueueManager(_clientAccessConnection, _queueListenerSettings, serviceStatus, serviceMetrics, _partitionHandler);

                // The handler is attached before Start, so it is in place before any tick can
                // resume the listener.
                _operationTriggerQueue.OnCommandRequest += _operationTriggerQueue_OnCommandRequest;

                this.Start();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void Start()
        {
            try
            {
                // The timer and its Elapsed handler are created only once, so calling Start again
                // does not attach OnTimedEvent twice. It only moves the next tick to 2 seconds
                // away.
                if (_timer == null)
                {
                    _timer = new System.Timers.Timer();
                    _timer.Elapsed += OnTimedEvent;
                }

                _timer.Interval = 2000;
                // AutoReset is off, so the timer fires once each time it is armed; OnTimedEvent
                // re-arms it itself, which keeps a slow tick from overlapping the next.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
        
        public QueueStats GetStats()
        {
            return _operationTriggerQueue.GetStats();
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Each tick gets a fresh correlation id, so its log entries can be grouped together.
            CorrelationIdContext.SetCorrelationId(Guid.NewGuid());

            try
            {
                if (_operationTriggerQueue != null)
                {
                    if (_queueListenerSettings.IsEnabled)
                    {
                        // adjust queue listener settings based on how they change
                        _operationTriggerQueue.QueuePath = _queueListenerSettings.QueuePath;
                        _operationTriggerQueue.MaxThreads = _queueListenerSettings.ThreadPoolSize;
                        // The setting is in minutes and the manager takes seconds, e.g.
                        // TimeoutMinutes 5 gives MessageTimeoutSeconds 300.
                        _operationTriggerQueue.MessageTimeoutSeconds = _queueListenerSettings.TimeoutMinutes * 60;
                        _operationTriggerQueue.MaxBatchSize = _queueListenerSettings.MaxBatchSize;
                        _operationTriggerQueue.UseMessageLocks = _queueListenerSettings.UseMessageLocks;
                        _operationTriggerQueue.InactiveTriggerQueuePath = _queueListenerSettings.NonActiveQueuePath;
                        _operationTriggerQueue.ErrorQueuePath = _queueListenerSettings.ErrorQueuePath;
                        _operationTriggerQueue.InactiveTriggerTTL = _queueListenerSettings.NonActiveTTLDays;
                        _operationTriggerQueue.ErrorQueueTTL = _queueListenerSettings.ErrorTTLDays;

                        var serviceIsPaused = _operationTriggerQueue.IsSuspended || _serviceStatus.Status == ServiceStatus.MaintenanceMode;
                        // Resumes when the manager is not active at all, or when its listener has
                        // stopped while it is neither suspended nor in maintenance mode. E.g. a
                        // manager that is active and stopped while in maintenance mode is left
                        // alone until a later tick.
                        if (!_operationTriggerQueue.IsActive || (!_operationTriggerQueue.IsListenerRunning && !serviceIsPaused) )
                        {
                            LoggerHelper.Log("Initializing queue listener queue manager", TraceEventType.Information);

                            _operationTriggerQueue.ResumeListener();
                        }
                    }
                    else if (_operationTriggerQueue.IsActive)
                    {
                        LoggerHelper.Log("Stopping queue listener manager", TraceEventType.Information);

                        // We don't want to block in main thread, but need queue to stop in order to guarantee that shutdown will no
                        // happen before the listener is stopped because it can stop the service before configurations are saved 
                        int waitTimeout = 10000;
                        // WaitAll gives up after 10 seconds without cancelling the task, so the
                        // tick can finish and re-arm the timer while cancellation is still
                        // running. A fault from the task surfaces as an exception that is logged
                        // below.
                        Task shutdownTask = Task.Run(() => _operationTriggerQueue.CancelAllAsync(false, 0));
                        Task.WaitAll(new Task[] { shutdownTask }, waitTimeout);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the finally block still re-arms the timer
                // and polling goes on.
                LoggerHelper.HandleException(ex);
            }
            finally
            {
                // After the first tick, the check repeats every 60 seconds.
                _timer.Interval = 60000;
                _timer.Enabled = true;
            }
        }

        public void StopListener(bool waitForCancel)
        {
            try
            {
                // The timer is disabled first, so it schedules no new tick while the manager is
                // being cancelled.
                _timer.Enabled = false;

                if (_operationTriggerQueue != null)
                {
                    try
                    {
                        LoggerHelper.Log("Stopping queue listener manager", TraceEventType.Information);

                        // The manager gets 120 seconds to cancel (timeoutSeconds 120), and this
                        // wait allows 10 seconds more (130000 ms), so the manager's own timeout
                        // runs out first.
                        int waitTimeout = 120000;
                        int graceBufferTime = waitTimeout + 10000;
                        int timeoutSeconds = waitTimeout / 1000;

                        Task shutdownTask = Task.Run(() => _operationTriggerQueue.CancelAllAsync(false, timeoutSeconds));
                        Task.WaitAll(new Task[] { shutdownTask }, graceBufferTime);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Reports the outcome through args instead of throwing: Result on success, and Error on
        /// any exception, including the one raised when no invoker is set.
        /// </summary>
        private void _operationTriggerQueue_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                if (_commandInvoker != null)
                {
                    // We do not need to worry about serialization and deserialization since we are in the same scope.
                    args.Result = _commandInvoker.Invoke(args.Command);
                }
                else
                {
                    throw InteractionsException.NoCommandExecutorAvailable();
                }
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
        }
    }
}
