using PelneRex.Resonance.Web.Shared.Base;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.Queues;

/// <summary>
/// A singleton for providing instances of queues .
/// </summary>
public interface IQueueInstanceFactory
{
    /// <summary>
    /// Initializes the queue instance factory for use.
    /// </summary>
    /// <param name="settings"></param>
    void Initialize(List<KeyValueConfig> settings);

    /// <summary>
    /// Get an instance of an existing queue.
    /// </summary>
    /// <param name="queuePath"></param>
    /// <returns></returns>
    IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler? partitionHandler = null, bool retainAndLock = false);

    /// <summary>
    /// Get an instance of an existing queue.
    /// </summary>
    /// <param name="queuePath"></param>
    /// <returns></returns>
    Task<IQueueInstance> GetInstanceAsync(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler? partitionHandler = null, bool retainAndLock = false);

    /// <summary>
    /// Gets the type of implementation this queue instance factory provides.
    /// </summary>
    string QueueType { get; }

    /// <summary>
    /// Gets if this queue type supports testing queue server connections.
    /// </summary>
    bool IsConnectivityTestSupported { get; }

    /// <summary>
    /// Returns the connectivity tester for the connection to the backing queue.
    /// </summary>
    /// <returns></returns>
    IWebConnectivityTester GetConnectivityTester();
}

/// <summary>
/// Implementations must supply a synchronous GetInstance. The async variant defaults to wrapping
/// it.
/// </summary>
public abstract class QueueInstanceFactoryBase : IQueueInstanceFactory
{
    public abstract void Initialize(List<KeyValueConfig> settings);

    public abstract IQueueInstance GetInstance(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler? partitionHandler = null, bool retainAndLock = false);

    /// <summary>
    /// The default runs GetInstance synchronously on the calling thread before returning a
    /// completed task. Override this when instance creation does real I/O, so callers are not
    /// blocked. Because the method is async, an exception from GetInstance surfaces through the
    /// returned task rather than being thrown directly.
    /// </summary>
    public virtual async Task<IQueueInstance> GetInstanceAsync(string queuePath, QueueFunction function, int lockDuration, IQueueErrorHandler errorHandler, IPartitionHandler? partitionHandler = null, bool retainAndLock = false)
    {
        return await Task.FromResult(GetInstance(queuePath, function, lockDuration, errorHandler, partitionHandler, retainAndLock));
    }

    public abstract string QueueType { get; }

    public abstract bool IsConnectivityTestSupported { get; }

    public abstract IWebConnectivityTester GetConnectivityTester();
}
