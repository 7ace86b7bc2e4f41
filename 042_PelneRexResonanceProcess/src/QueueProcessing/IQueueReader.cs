using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.QueueService;
using PelneRex.Shared.Queues;
namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// Defines a set of methods that are required by a queue processor.
    /// </summary>
    internal interface IQueueReader
    {
        /// <summary>
        /// Configuration supplied to this reader.
        /// </summary>
        QueueReaderConfiguration ServiceConfiguration { get; }
        string KeyName { get; }
        /// <summary>
        /// Root key used to build cache and queue key names.
        /// </summary>
        string BaseKey { get; }
        /// <summary>
        /// ServiceIDString gives the same value as text for use in keys.
        /// </summary>
        Guid ServiceID { get; }
        string ServiceIDString { get; }
        /// <summary>
        /// Handler that decides which partitions this reader processes.
        /// </summary>
        PartitionHandler PartitionHandler { get; }
        PelneRex.Resonance.DatabaseMapping.DatabaseAdapterObjects DatabaseObjects { get; }
        /// <summary>
        /// Loose configuration values; values are typed object, so readers must cast them.
        /// </summary>
        Dictionary<string, object> ConfigValues { get; }
        /// <summary>
        /// In-memory processing cache local to this service.
        /// </summary>
        IProcessingCache GetCache();
        /// <summary>
        /// Shared queue cache, which may be distributed; see HasDistributedCache.
        /// </summary>
        IQueueServiceCache GetQueueServiceCache();
        /// <summary>
        /// Called once to perform any long running initialisation. 
        /// </summary>
        Task InitialiseAsync();
        /// <summary>
        /// Stop the queue processing (ie thread may terminate).
        /// </summary>
        void Stop();
        /// <summary>
        /// Records the passed error information in the application log.
        /// </summary>
        /// <param name="methodName">Name of the method in which the error occurred.</param>
        /// <param name="ex">Error exception encountered.</param>
        void LogError(string methodName, Exception ex);
        /// <summary>
        /// Writes the specified message to the application log.
        /// </summary>
        /// <param name="message">Message to be recorded.</param>
        /// <param name="eventType">Type of message (e.g. information)</param>
        void LogMessage(string message, System.Diagnostics.TraceEventType eventType = System.Diagnostics.TraceEventType.Information);
        /// <summary>
        /// Performs one time initialisation of the queue event counter.
        /// </summary>
        /// <param name="processName">Logical name of the queue service being initialised.</param>
        /// <returns></returns>
        QueueEventCounter InitializeEventCounter(string processName);

        /// <summary>
        /// Retrieves the queue details and the reader status.
        /// </summary>
        /// <param name="messageQueue"></param>
        /// <param name="queueConnectors"></param>
        /// <param name="webQueue"></param>
        /// <returns></returns>
        QueueReaderStatus GetQueueDetails(out string messageQueue, out QueueConnectors queueConnectors, out IQueueConnector webQueue);

        /// <summary>
        /// Returns queue statistics
        /// </summary>
        /// <returns></returns>
        QueueStats GetStats();
        /// <summary>
        /// Lifecycle state of the reader, which is separate from ServiceStatus.
        /// </summary>
        QueueReaderStatus Status { get; }
        /// <summary>
        /// State of the hosting service as a whole.
        /// </summary>
        QueueServiceStatus ServiceStatus { get; }
        /// <summary>
        /// Connection strings this reader uses.
        /// </summary>
        ConnectionStrings ConnectionStrings { get; }
    }
}
