/*
 * Holds the process-wide queue factories and per-name queue instances used to send realtime
 * messages, along with helpers that send messages and report queue health. Three factories
 * (client, event, cluster/listener) are read from WebConfigurationHelper configuration in the
 * static constructor, and their property getters rebuild them when they are null or when
 * SetRefreshPending has flagged them. GetQueueInstance and GetClusterQueueInstance cache instances
 * by queue name in two separate dictionaries, and the cluster one is guarded by a lock.
 * SendMessage and SendClusterMessageAsync pack a MessageArguments for MessageSender, which
 * resolves the instance through those lookups and sends, retrying once. GetQueueStatus and
 * GetQueueStatusObject probe the factories and configured paths for diagnostics.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    using global::PelneRex.Resonance.Web.Shared.Base;
    using global::PelneRex.Resonance.Web.Shared.Logging;
    using global::PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
    using global::PelneRex.Shared.Configuration.Core;

    /// <summary>
    /// Class that handles storing the realtime queue instances
    /// </summary>
    /// <remarks>
    /// This class abstracts away the specifics of PelneRex.Queues and the exact methods
    /// that we've been using to allow us the option of deploying to other queue technology
    /// at some point in the future.
    /// </remarks>
    public class WebQueueAccess
    {
        /// <summary>
        /// Client queue factory. It is set by the static constructor and rebuilt by the WebQueue
        /// getter whenever it is still null or a client refresh is pending.
        /// </summary>
        private static IQueueInstanceFactory _queue = null;
        /// <summary>
        /// Cluster/listener factory. The WebQueueCluster getter rebuilds it under the same rules as
        /// the client factory.
        /// </summary>
        private static IQueueInstanceFactory _queueCluster = null;
        /// <summary>
        /// Event factory. It stays null when no event queue assembly is configured, and in that
        /// case WebQueueEvents falls back to the client factory.
        /// </summary>
        private static IQueueInstanceFactory _queueEvents = null;
        /// <summary>
        /// Refresh flags are set together by SetRefreshPending. The matching factory getter clears
        /// each one after rebuilding. GetQueueInstance and GetClusterQueueInstance also read them
        /// to decide whether to replace a cached instance.
        /// </summary>
        private static bool _refreshPendingClient = false;
        private static bool _refreshPendingCluster = false;
        private static bool _refreshPendingEvents = false;

        /// <summary>
        /// this is where the queue instances are stored
        /// </summary>
        private static ConcurrentDictionary<string, IQueueInstance> _queueInstances = new ConcurrentDictionary<string, IQueueInstance>();

        /// <summary>
        /// this is where the queue instances are stored
        /// </summary>
        private static Dictionary<string, IQueueInstance> _clusterQueueInstances = null;

        /// <summary>
        /// guards every access to the cluster queue instances
        /// </summary>
        private static readonly object _clusterQueueLock = new object();

        /// <summary>
        /// Each factory is built in its own try block, so a failure in one (for example a bad
        /// client queue setting) is logged and leaves only that field null. The other two are still
        /// attempted, and the null field is retried later by its getter.
        /// </summary>
        static WebQueueAccess()
        {
            try
            {
                _queue = WebConfigurationHelper.GetQueueInstanceFactory(WebConfigurationHelper.Configuration.Queues.ClientQueueSettings);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(
                    ex,
                    "Initialization default client queue",
                    null,
                    RealtimeLogCategory.Shared);
            }

            try
            {
                // The event factory is only built when an assembly name is configured for it. A
                // missing EventQueueSettings section is treated the same as a blank assembly.
                if (!string.IsNullOrWhiteSpace(WebConfigurationHelper.Configuration.Queues.EventQueueSettings?.Assembly))
                {
                    _queueEvents = WebConfigurationHelper.GetQueueInstanceFactory(WebConfigurationHelper.Configuration.Queues.EventQueueSettings);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(
                    ex,
                    "Initialization client event queue",
                    null,
                    RealtimeLogCategory.Shared);
            }

            try
            {
                _queueCluster = WebConfigurationHelper.GetQueueInstanceFactory(WebConfigurationHelper.Configuration.Queues.ListenerQueueSettings);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(
                    ex,
                    "Initialization cluster queue",
                    null,
                    RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Sets the queue service in a deferred fashion so that it will switch after the next request.
        /// </summary>
        public static void SetRefreshPending()
        {
            // Nothing is rebuilt here. The next read of each factory property, or the next
            // instance lookup, sees its flag and reloads from the current configuration.
            _refreshPendingClient = true;
            _refreshPendingCluster = true;
            _refreshPendingEvents = true;
        }

        /// <summary>
        /// Reads the queue instance factory from the configuration for forms inbound messages.
        /// </summary>
        public static IQueueInstanceFactory WebQueue
        {
            get
            {
                // A null factory is retried on every read. If construction keeps throwing, the
                // exception reaches the caller each time instead of a null being returned.
                if (_queue == null || _refreshPendingClient)
                {
                    _queue = WebConfigurationHelper.GetQueueInstanceFactory(WebConfigurationHelper.Configuration.Queues.ClientQueueSettings);
                    _refreshPendingClient = false;
                }
                return _queue;
            }
        }

        /// <summary>
        /// Reads the queue instance factory from the configuration for events outbound messages.
        /// </summary>
        public static IQueueInstanceFactory WebQueueEvents
        {
            get
            {
                // The cached event factory is returned only when it exists and no refresh is
                // pending. Every other case re-reads configuration below.
                if (_queueEvents != null && !_refreshPendingEvents)
                {
                    return _queueEvents;
                }

                // Each step of the configuration chain is null-conditional here, unlike the static
                // constructor. A missing Configuration or Queues section therefore falls through
                // to the client queue rather than throwing.
                if (!string.IsNullOrWhiteSpace(WebConfigurationHelper.Configuration?.Queues?.EventQueueSettings?.Assembly))
                {
                    _queueEvents = WebConfigurationHelper.GetQueueInstanceFactory(WebConfigurationHelper.Configuration.Queues.EventQueueSettings);
                    _refreshPendingEvents = false;
                    return _queueEvents;
                }

                // The flag is cleared even though no event factory was built. Until another
                // SetRefreshPending, later reads keep returning WebQueue as long as _queueEvents
                // stays null.
                _refreshPendingEvents = false;
                return WebQueue;
            }
        }

        /// <summary>
        /// Reads the queue instance factory from the configuration for listener/cache inbound messages, and outbound "cache output" messages.
        /// </summary>
        public static IQueueInstanceFactory WebQueueCluster
        {
            get
            {
                // Same lazy rebuild as WebQueue, driven by _refreshPendingCluster.
                if (_queueCluster == null || _refreshPendingCluster)
                {
                    _queueCluster = WebConfigurationHelper.GetQueueInstanceFactory(WebConfigurationHelper.Configuration.Queues.ListenerQueueSettings);
                    _refreshPendingCluster = false;
                }
                return _queueCluster;
            }
        }

        private static IQueueInstanceFactory GetQueueFactory(QueueType queueType)
        {
            // Event and Cluster both resolve through WebQueueEvents, and every other queue type,
            // including DefaultClient, uses WebQueue. Reading either property can rebuild the
            // factory and clear its pending flag as a side effect.
            return queueType switch
            {
                QueueType.Event => WebQueueEvents,
                QueueType.Cluster => WebQueueEvents,
                _ => WebQueue,
            };
        }


        /// <summary>
        /// Returns the specified queue by name
        /// </summary>
        /// <param name="queueName"> The name of the queue to return</param>
        /// <param name="refreshInstance"> If true, the instance of the queue will be refreshed</param>
        /// <param name="queueType"> The type of the queue</param>
        /// <returns> The queue instance</returns>
        public static IQueueInstance GetQueueInstance(string queueName, bool refreshInstance, QueueType queueType)
        {
            // Any failure in the lookup path falls to the catch below. That catch builds one
            // uncached instance and rethrows only if that attempt also fails.
            try
            {
                TraceLogHelper.SendTraceInformation(
                    "Request for queue instance {0}",
                    LogLevel.Information,
                    null,
                    queueName);

                // The dictionary is created at field initialisation, so this branch only runs if
                // the field has been replaced with null.
                if (_queueInstances == null)
                {
                    TraceLogHelper.SendTraceInformation(
                        "No queue instances currently exist, creating collection",
                        LogLevel.Information,
                        null,
                        RealtimeLogCategory.Shared);
                    _queueInstances = new ConcurrentDictionary<string, IQueueInstance>();
                }

                // A new instance is built when the name is absent, when the caller asks for a
                // refresh, when a client refresh is pending, or when an event-type request meets a
                // pending event refresh. Getting the factory through GetQueueFactory clears the
                // flag it rebuilds, so only the first lookup after SetRefreshPending is forced by
                // the flag.
                if (!_queueInstances.ContainsKey(queueName) |
                    refreshInstance ||
                    _refreshPendingClient ||
                    (queueType == QueueType.Event && _refreshPendingEvents))
                {
                    if (!_queueInstances.ContainsKey(queueName))
                    {
                        TraceLogHelper.SendTraceInformation(
                            "Queue instance {0} not found, creating now",
                            LogLevel.Information,
                            null,
                            queueName);
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation(
                            "Refreshing queue instance {0}",
                            LogLevel.Information,
                            null,
                            queueName);
                    }

                    // The instance is built for sending, with the RealtimeQueueErrorHandler
                    // attached. The third argument is always 1 in this lookup.
                    var inst = GetQueueFactory(queueType).GetInstance(queueName, QueueFunction.Send, 1, new RealtimeQueueErrorHandler());
                    try
                    {
                        // AddOrUpdate stores the new instance whether or not the name already had
                        // one, so a refresh replaces the cached entry. The value that is returned
                        // is the one built here, even if the store fails.
                        _queueInstances.AddOrUpdate(queueName, inst, (k, v) => inst);
                    }
                    catch (Exception)
                    {
                    }

                    TraceLogHelper.SendTraceInformation(
                        "Queue instance {0} created",
                        LogLevel.Information,
                        null,
                        queueName);

                    return inst;
                }
                else
                {
                    TraceLogHelper.SendTraceInformation(
                        "Queue instance {0} found",
                        LogLevel.Information,
                        null,
                        queueName);
                }


                // Reached only when the name was already cached and no refresh condition held.
                return _queueInstances[queueName];
            }
            catch (Exception e)
            {
                // this prevents the public site going down with an error everytime we have any trouble with the realtime service

                TraceLogHelper.SendTraceError(
                    "Error getting queue instance {0}",
                    e,
                    null,
                    LogLevel.Error,
                    queueName);

                // The failure is logged twice: once through the formatted error overload and once
                // under the Shared category with the queue name appended.
                TraceLogHelper.SendTraceError(
                    e,
                    "Initialization queue instance " + queueName,
                    null,
                    RealtimeLogCategory.Shared);

                try
                {
                    TraceLogHelper.SendTraceInformation(
                        "Attempting to create new instance for {0}",
                        queueName);

                    // Fallback path: a fresh instance is built straight from the factory and
                    // returned without being cached, so the next call goes through the dictionary
                    // again.
                    var instance = GetQueueFactory(queueType).GetInstance(queueName, QueueFunction.Send, 1, new RealtimeQueueErrorHandler());
                    TraceLogHelper.SendTraceInformation(
                        "New instance created for {0}",
                        queueName);

                    return instance;
                }
                catch (Exception e2)
                {
                    TraceLogHelper.SendTraceError(
                        "Error creating new queue instance for {0}",
                        e2,
                        null,
                        LogLevel.Error,
                        queueName);
                    // The bare throw rethrows e2, the failure from this second attempt, not the
                    // original exception e.
                    throw;
                }

                // if anything breaks in the above, we still want to throw
            }
        }

        /// <summary>
        /// Sends the message to the client's default queue.
        /// </summary>
        public static void SendMessage(string queueName, string message, string label, int expiry)
        {
            // Convenience overload that sends to the default client queue type with no queue
            // properties.
            SendMessage(queueName, message, label, expiry, QueueType.DefaultClient);
        }

        /// <summary>
        /// The message is handed to a background send through
        /// VisitorRegistrationHelper.FireAndForgetSafeAsync, so this method returns before the
        /// message is sent. Send failures surface inside MessageSender, not here.
        /// </summary>
        public static void SendMessage(string queueName, string message, string label, int expiry, QueueType queueType, Dictionary<string, string> queueProperties = null)
        {
            try
            {
                var sender = new MessageSender();
                TraceLogHelper.SendTraceInformation(
                                "Preparing to assign thread to queue new message to {0}",
                                queueName);
                // Configuration and Logger are captured at call time and carried in the arguments.
                // MessageSender writes them back into the static helpers before it sends.
                VisitorRegistrationHelper.FireAndForgetSafeAsync(() => sender.SendMessageAsync(
                    new MessageArguments
                    {
                        Expiry = expiry,
                        Label = label,
                        Message = message,
                        QueueName = queueName,
                        QueueType = queueType,
                        Config = WebConfigurationHelper.Configuration,
                        Logger = TraceLogHelper.Logger,
                        QueueProperties = queueProperties
                    }), "Send To Queue");

                TraceLogHelper.SendTraceInformation(
                    "Thread assigned to queue message to {0}",
                    queueName);
            }
            catch (Exception e)
            {
                // This catch only covers failures while setting up the send, such as building the
                // arguments or scheduling the task. It logs and returns without resending.
                TraceLogHelper.SendTraceError(
                    "Error when assigning thread to queue message to {0}",
                    e,
                    null,
                    LogLevel.Error,
                    queueName);

                TraceLogHelper.SendTraceInformation(
                    "Send queue message attempt 2 - {0}",
                    queueName);
            }
        }

        /// <summary>
        /// Returns the specified queue by name
        /// </summary>
        /// <param name="queueName"> The name of the queue to return</param>
        /// <param name="refreshInstance"> If true, the instance of the queue will be refreshed</param>
        /// <returns> The queue instance</returns>
        public static IQueueInstance GetClusterQueueInstance(string queueName, bool refreshInstance)
        {
            // Same shape as GetQueueInstance, but for the cluster/listener factory and its own
            // lock-guarded Dictionary.
            try
            {
                TraceLogHelper.SendTraceInformation(
                    "Request for queue instance {0}",
                    queueName);

                bool found;
                // The lock covers only creating the dictionary and the lookup. The factory call
                // below runs outside it.
                lock (_clusterQueueLock)
                {
                    if (_clusterQueueInstances == null)
                    {
                        _clusterQueueInstances = new Dictionary<string, IQueueInstance>();
                    }
                    found = _clusterQueueInstances.ContainsKey(queueName);
                }

                // A rebuild happens when the name is absent, a refresh is requested, or a cluster
                // refresh is pending. Reading WebQueueCluster below clears that pending flag.
                if (!found |
                    refreshInstance |
                    _refreshPendingCluster)
                {
                    if (!found)
                    {
                        TraceLogHelper.SendTraceInformation(
                            "Queue instance {0} not found, creating now",
                            queueName);
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation(
                            "Refreshing queue instance {0}",
                            queueName);
                    }

                    // The instance is built outside the lock, so two threads missing the same name
                    // can each build one. The later assignment replaces the earlier entry in the
                    // cache.
                    var inst = WebQueueCluster.GetInstance(queueName, QueueFunction.Send, 5, new RealtimeQueueErrorHandler());
                    try
                    {
                        lock (_clusterQueueLock)
                        {
                            // Indexer assignment adds or overwrites, so a refresh replaces the
                            // cached instance for this name.
                            _clusterQueueInstances[queueName] = inst;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    TraceLogHelper.SendTraceInformation(
                        "Queue instance {0} created",
                        queueName);

                    return inst;
                }
                else
                {
                    TraceLogHelper.SendTraceInformation(
                        "Queue instance {0} found",
                        queueName);
                }


                // The cached entry is read under the lock because other threads may be writing the
                // plain Dictionary.
                lock (_clusterQueueLock)
                {
                    return _clusterQueueInstances[queueName];
                }
            }
            catch (Exception e)
            {
                // this prevents the public site going down with an error everytime we have any trouble with the realtime service

                TraceLogHelper.SendTraceError(
                    "Error getting queue instance {0}",
                    e,
                    null,
                    LogLevel.Error,
                    queueName);

                try
                {
                    TraceLogHelper.SendTraceInformation(
                        "Attempting to create new instance for {0}",
                        queueName);

                    // Fallback after any failure: an uncached instance is built from the cluster
                    // factory. If that also throws, the inner catch logs the error and rethrows
                    // it.
                    var instance = WebQueueCluster.GetInstance(queueName, QueueFunction.Send, 5, new RealtimeQueueErrorHandler());
                    TraceLogHelper.SendTraceInformation(
                        "New instance created for {0}",
                        queueName);

                    return instance;
                }
                catch (Exception e2)
                {
                    TraceLogHelper.SendTraceError(
                        "Error creating new queue instance for {0}",
                        e2,
                        null,
                        LogLevel.Error,
                        queueName);
                    throw;
                }

                // if anything breaks in the above, we still want to throw
            }
        }

        /// <summary>
        /// Sends a message to the cluster/listener queue. When isAsync is true the send is
        /// scheduled and the method completes without awaiting it. When isAsync is false the send
        /// is awaited and any failure is thrown back to the caller.
        /// </summary>
        public static async Task SendClusterMessageAsync(string queueName, string message, string label, int expiry, bool isAsync)
        {
            // QueueType.Cluster makes MessageSender resolve the queue through
            // GetClusterQueueInstance instead of GetQueueInstance.
            var args = new MessageArguments
            {
                Expiry = expiry,
                Label = label,
                Message = message,
                QueueName = queueName,
                QueueType = QueueType.Cluster,
                Config = WebConfigurationHelper.Configuration,
                Logger = TraceLogHelper.Logger
            };

            if (isAsync)
            {
                try
                {
                    var sender = new MessageSender();
                    TraceLogHelper.SendTraceInformation(
                        "Preparing to assign thread to queue new message to {0}",
                        queueName);
                    // Failures inside the background send stay inside MessageSender, which has
                    // ThrowExceptions left false here.
                    VisitorRegistrationHelper.FireAndForgetSafeAsync(
                        () => sender.SendMessageAsync(args),
                        "Send To Listener Queue");

                    TraceLogHelper.SendTraceInformation(
                        "Thread assigned to queue message to {0}",
                        queueName);
                }
                catch (Exception e)
                {
                    // Only setup or scheduling errors reach this catch. They are logged and not
                    // rethrown, so the caller sees success.
                    TraceLogHelper.SendTraceError(
                        "Error when assigning thread to queue message to {0}",
                        e,
                        null,
                        LogLevel.Error,
                        queueName);
                }
            }
            else
            {
                try
                {
                    // ThrowExceptions makes MessageSender rethrow after logging, so a failed send,
                    // including a failed retry, propagates out of the await.
                    var sender = new MessageSender
                    {
                        ThrowExceptions = true
                    };

                    await sender.SendMessageAsync(args).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    TraceLogHelper.SendTraceError(
                                        "Error when sending cluster queue message to " + queueName,
                                        e,
                                        null,
                                        LogLevel.Error,
                                        RealtimeLogCategory.Shared);
                    // Rethrows after logging, so in the awaited mode the caller receives the
                    // exception raised by the send.
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds an HTML fragment inside a bordered div, with one table for the client factory and
        /// one for the cluster factory. Each table shows the queue type and, when supported, the
        /// overall connectivity result and one row per check. Any exception, including a null
        /// factory, propagates to the caller.
        /// </summary>
        public static string GetQueueStatus()
        {
            var sb = new StringBuilder(1024);
            sb.AppendLine("<div style=\"border:1px solid black\">");
            sb.AppendLine("<table>");
            try
            {
                var queue = WebQueue;
                sb.AppendLine("<tr><th>Client queue</th><th/><th/></tr>");
                sb.AppendFormat("<tr><td>Queue type</td><td>{0}</td><td/></tr>", queue.QueueType).AppendLine();
                if (queue.IsConnectivityTestSupported)
                {
                    // PerformConnectivityTest returns the per-check results and reports the
                    // overall result through the out parameter. Both are rendered into the table.
                    var res = queue.GetConnectivityTester().PerformConnectivityTest(out var result);
                    sb.AppendFormat("<tr><td>Overall result</td><td>{0}</td><td/></tr>", result.ToString()).AppendLine();
                    foreach (var r in res)
                    {
                        sb.AppendFormat(
                            "<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>",
                            r.Name,
                            r.Result.ToString(),
                            r.Message).AppendLine();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            sb.AppendLine("</table>");
            sb.AppendLine("<table>");
            sb.AppendLine("<br/>");
            try
            {
                // The cluster section repeats the client section against WebQueueCluster.
                var queue = WebQueueCluster;
                sb.AppendLine("<tr><th>Cluster queue</th><th/><th/></tr>");
                sb.AppendFormat("<tr><td>Queue type</td><td>{0}</td><td/></tr>", queue.QueueType).AppendLine();
                if (queue.IsConnectivityTestSupported)
                {
                    var res = queue.GetConnectivityTester().PerformConnectivityTest(out var result);
                    sb.AppendFormat("<tr><td>Overall result</td><td>{0}</td><td/></tr>", result).AppendLine();
                    foreach (var r in res)
                    {
                        sb.AppendFormat(
                            "<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>",
                            r.Name,
                            r.Result,
                            r.Message).AppendLine();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            sb.AppendLine("</table>");
            sb.AppendLine("</div>");
            return sb.ToString();
        }

        /// <summary>
        /// Every status item starts as true and is only set to false when a check fails. An item
        /// whose check is skipped, such as an unconfigured path, therefore reports success with no
        /// message.
        /// </summary>
        public static QueueStatus GetQueueStatusObject()
        {
            var result = new QueueStatus
            {
                ClientQueues = new StatusItem
                {
                    Status = true
                },
                ListenerQueue = new StatusItem
                {
                    Status = true
                },
                EventQueue = new StatusItem
                {
                    Status = true
                },
                FormQueuePath = new StatusItem
                {
                    Status = true
                },
                EventsQueuePath = new StatusItem
                {
                    Status = true
                },
                CacheOutputQueuePath = new StatusItem
                {
                    Status = true
                },
                ListenerQueuePath = new StatusItem
                {
                    Status = true
                }
            };
            try
            {
                // A null client factory marks the client queue and every path tested through it as
                // unconfigured. The cache-output path is marked only when that queue is enabled.
                var queue = WebQueue;
                if (queue == null)
                {
                    result.ClientQueues.Status = false;
                    result.ClientQueues.Message = "The queue has not been configured";
                    result.FormQueuePath.Status = false;
                    result.FormQueuePath.Message = "The queue has not been configured";
                    result.EventsQueuePath.Status = false;
                    result.EventsQueuePath.Message = "The queue has not been configured";
                    if (WebConfigurationHelper.Configuration.Queues.CacheOutputQueueEnabled)
                    {
                        result.CacheOutputQueuePath.Status = false;
                        result.CacheOutputQueuePath.Message = "The queue has not been configured";
                    }
                }
                else if (queue.IsConnectivityTestSupported)
                {
                    var res = queue.GetConnectivityTester().PerformConnectivityTest(out var connectivityResult);
                    // On a failed connectivity test, the message holds one line per check in the
                    // form "name : result : message".
                    if (connectivityResult != WebConnectivityResult.Success)
                    {
                        var sb = new StringBuilder(256);
                        foreach (var r in res)
                        {
                            sb.AppendLine($"{r.Name} : {r.Result} : {r.Message}");
                        }

                        result.ClientQueues.Status = false;
                        result.ClientQueues.Message = sb.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception while reading or testing the client factory is reported through the
                // client queue item only, and the path items keep their current values.
                result.ClientQueues.Status = false;
                result.ClientQueues.Message = e.Message;
            }

            // This block has no try, so an exception from building or testing the event factory
            // leaves the method and reaches the caller.
            if (!string.IsNullOrWhiteSpace(WebConfigurationHelper.Configuration.Queues.EventQueueSettings?.Assembly))
            {
                IQueueInstanceFactory queue = WebQueueEvents;
                if (queue == null)
                {
                    result.EventQueue.Status = false;
                    result.EventQueue.Message = "The queue has not been configured";
                }
                else if (queue.IsConnectivityTestSupported)
                {
                    var res = queue.GetConnectivityTester().PerformConnectivityTest(out var connectivityResult);
                    if (connectivityResult != WebConnectivityResult.Success)
                    {
                        var sb = new StringBuilder(256);
                        foreach (var r in res)
                        {
                            sb.AppendLine($"{r.Name} : {r.Result.ToString()} : {r.Message}");
                        }

                        result.EventQueue.Status = false;
                        result.EventQueue.Message = sb.ToString();
                    }
                }
            }
            else
            {
                // Without an event assembly, events go through the client queue, so the event item
                // copies the client status already worked out above.
                result.EventQueue.Status = result.ClientQueues.Status;
                result.EventQueue.Message = "Using default client queue settings";
            }

            try
            {
                // Listener checks mirror the client ones, using WebQueueCluster and marking both
                // the listener queue and its path item.
                var queue = WebQueueCluster;
                if (queue == null)
                {
                    result.ListenerQueue.Status = false;
                    result.ListenerQueue.Message = "The queue has not been configured";
                    result.ListenerQueuePath.Status = false;
                    result.ListenerQueuePath.Message = "The queue has not been configured";
                }
                else if (queue.IsConnectivityTestSupported)
                {
                    var res = queue.GetConnectivityTester().PerformConnectivityTest(out var connectivityResult);
                    if (connectivityResult != WebConnectivityResult.Success)
                    {
                        var sb = new StringBuilder(256);
                        foreach (var r in res)
                        {
                            sb.AppendLine($"{r.Name} : {r.Result} : {r.Message}");
                        }
                        result.ListenerQueue.Status = false;
                        result.ListenerQueue.Message = sb.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                result.ListenerQueue.Status = false;
                result.ListenerQueue.Message = e.Message;
            }
            try
            {
                // Each configured path gets a real test send through TestSendQueue. The form and
                // events paths get a JSON health-check message, and the cache-output path, only
                // when enabled, gets "<test/>". A blank path leaves its item as it was.
                if (WebQueue != null)
                {
                    var pathFormQueue = WebConfigurationHelper.Configuration.Queues.FormQueuePath;
                    var pathEventsQueue = WebConfigurationHelper.Configuration.Queues.EventsQueuePath;
                    var pathCacheOutputQueue = WebConfigurationHelper.Configuration.Queues.CacheOutputQueuePath;
                    if (!string.IsNullOrWhiteSpace(pathFormQueue))
                    {
                        var res = TestSendQueue(WebQueue, pathFormQueue, "{\"isHealthCheck\":true}", out var msg);
                        result.FormQueuePath.Status = res == WebConnectivityResult.Success;
                        result.FormQueuePath.Message = msg;
                    }

                    if (!string.IsNullOrWhiteSpace(pathEventsQueue))
                    {
                        var res = TestSendQueue(WebQueue, pathEventsQueue, "{\"isHealthCheck\":true}", out var msg);
                        result.EventsQueuePath.Status = res == WebConnectivityResult.Success;
                        result.EventsQueuePath.Message = msg;
                    }

                    if (WebConfigurationHelper.Configuration.Queues.CacheOutputQueueEnabled)
                    {
                        if (!string.IsNullOrWhiteSpace(pathCacheOutputQueue))
                        {
                            var res = TestSendQueue(WebQueue, pathCacheOutputQueue, "<test/>", out var msg);
                            result.CacheOutputQueuePath.Status = res == WebConnectivityResult.Success;
                            result.CacheOutputQueuePath.Message = msg;
                        }
                    }
                }

                // When the cluster factory is null, the listener path test is skipped and the
                // result is returned as it stands.
                if (WebQueueCluster == null)
                {
                    return result;
                }

                var pathListenerQueue = WebConfigurationHelper.Configuration.Queues.ListenerQueuePath;
                if (!string.IsNullOrWhiteSpace(pathListenerQueue))
                {
                    // The listener path is tested against the cluster factory, not the client
                    // factory.
                    var res = TestSendQueue(WebQueueCluster, pathListenerQueue, "{\"isHealthCheck\":true}", out var msg);
                    result.ListenerQueuePath.Status = res == WebConnectivityResult.Success;
                    result.ListenerQueuePath.Message = msg;
                }
            }
            catch (Exception)
            {
            }
            // Any exception in the path tests is swallowed, so items not reached keep whatever
            // value they had and the partly filled result is still returned.
            return result;
        }

        /// <summary>
        /// Builds a send instance for queueName and sends testMessage once, waiting for the send.
        /// The result is Success unless either step throws, in which case it is Error and
        /// errorMessage holds the exception text. On success errorMessage stays null.
        /// </summary>
        private static WebConnectivityResult TestSendQueue(IQueueInstanceFactory queue, string queueName, string testMessage, out string errorMessage)
        {
            errorMessage = null;
            var res = WebConnectivityResult.Success;
            try
            {
                var qi = queue.GetInstance(queueName, QueueFunction.Send, 0, new RealtimeQueueErrorHandler());
                qi.SendMessageAndWait(testMessage, 1, "Send test queue");
            }
            catch (Exception e)
            {
                res = WebConnectivityResult.Error;
                errorMessage = e.Message;
            }
            return res;
        }
    }

    /// <summary>
    /// Performs one queue send with a single retry. ThrowExceptions decides whether a final failure
    /// is rethrown or only logged.
    /// </summary>
    public class MessageSender
    {
        public async Task SendMessageAsync(MessageArguments args)
        {
            // A non-null Config or Logger in the arguments replaces the process-wide
            // WebConfigurationHelper.Configuration and TraceLogHelper.Logger before any lookup, so
            // the lookups below read those values.
            if (args.Config != null)
            {
                WebConfigurationHelper.Configuration = args.Config;
            }

            if (args.Logger != null)
            {
                TraceLogHelper.Logger = args.Logger;
            }

            try
            {
                TraceLogHelper.SendTraceInformation(
                    "Preparing to send message to queue {0}", args.QueueName);
                IQueueInstance queue = null;
                // Cluster messages use the lock-guarded cluster cache. Every other type uses
                // GetQueueInstance, which picks the factory by type.
                if (args.QueueType == QueueType.Cluster)
                {
                    queue = WebQueueAccess.GetClusterQueueInstance(args.QueueName, false);
                }
                else
                {
                    queue = WebQueueAccess.GetQueueInstance(args.QueueName, false, args.QueueType);
                }

                try
                {
                    TraceLogHelper.SendTraceInformation(
                        "Queue instance ready, sending message to queue {0}", args.QueueName);
                    // QueueProperties is passed through unchanged and may be null, which is the
                    // default from SendMessage.
                    await queue.SendMessageAsync(
                        args.Message, 
                        args.Expiry, 
                        args.Label,
                        args.QueueProperties).ConfigureAwait(false);
                    TraceLogHelper.SendTraceInformation(
                        "Message sent to queue {0}", args.QueueName);
                }
                catch (Exception e)
                {
                    TraceLogHelper.SendTraceError(
                        "Error sending message to {0}", 
                        e,
                        null,
                        LogLevel.Error,
                        args.QueueName);

                    TraceLogHelper.SendTraceInformation(
                        "Attempting to retry send, getting the queue instance for queue {0}", args.QueueName);
                    // The retry looks the instance up again with refreshInstance false, so it gets
                    // the cached instance unless the name is missing or a refresh flag is pending.
                    if (args.QueueType == QueueType.Cluster)
                    {
                        queue = WebQueueAccess.GetClusterQueueInstance(args.QueueName, false);
                    }
                    else
                    {
                        queue = WebQueueAccess.GetQueueInstance(args.QueueName, false, args.QueueType);
                    }
                    TraceLogHelper.SendTraceInformation(
                        "Queue instance ready, re-sending message to queue {0}", args.QueueName);
                    // A failure of this second send is not caught here, so it falls to the outer
                    // catch.
                    await queue.SendMessageAsync(
                        args.Message, 
                        args.Expiry, 
                        args.Label,
                        args.QueueProperties).ConfigureAwait(false);
                    TraceLogHelper.SendTraceInformation(
                        "Retry succesful, message sent to queue {0}", args.QueueName);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(
                    "Message send has failed to queue {0}",
                    ex,
                    null,
                    LogLevel.Error,
                    args.QueueName);

                // When ThrowExceptions is false, as in SendMessage and the scheduled cluster path,
                // the failure is only logged and the task completes normally.
                if (this.ThrowExceptions)
                {
                    throw;
                }
            }
        }

        public bool ThrowExceptions { get; set; }
    }

    /// <summary>
    /// Carries one message and its send options from the queueing helpers into
    /// MessageSender.SendMessageAsync.
    /// </summary>
    public class MessageArguments
    {
        public string Message { get; set; }
        /// <summary>
        /// Cluster sends are looked up through GetClusterQueueInstance. Event sends use the event
        /// factory, and all other types use the client factory.
        /// </summary>
        public QueueType QueueType { get; set; }
        public bool Is { get; set; }
        /// <summary>
        /// Passed unchanged as the expiry argument of the queue instance's SendMessageAsync.
        /// </summary>
        public int Expiry { get; set; }
        public string Label { get; set; }
        public string QueueName { get; set; }
        /// <summary>
        /// Optional extra properties for the send, and null when the caller supplies none.
        /// </summary>
        public Dictionary<string, string> QueueProperties { get; set; }
        public ILogger Logger { get; set; }
        /// <summary>
        /// When set, MessageSender writes it into WebConfigurationHelper.Configuration before it
        /// resolves the queue.
        /// </summary>
        public RealtimeConfig Config { get; set; }
    }
}
