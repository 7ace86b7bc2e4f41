/*
 * Shared base for processing caches bound to a queue reader type. It holds the reader
 * configuration, service cache and reader, and forwards lock lookups and the base key. Creating
 * and sizing the internal queues is left to subclasses. Errors are logged through the reader,
 * named after the calling method taken from the stack.
 */
using System.Diagnostics;
using PelneRex.Shared.Configuration.QueueService;

namespace PelneRex.Resonance.Process.QueueProcessing;

internal abstract class ProcessingCacheBase<T> : IProcessingCache
    where T : IQueueReader
{

    protected readonly QueueReaderConfiguration _serviceConfiguration;
    protected readonly IQueueServiceCache _serviceCache;

    protected readonly T _queueReader;

    public abstract Task IntializeInternalQueuesAsync(Guid queueChannelId);
    protected abstract bool AreInternalQueuesFull(int queueLimit);

    internal ProcessingCacheBase(QueueReaderConfiguration serviceConfiguration, IQueueServiceCache serviceCache, T reader)
    {
        _serviceConfiguration = serviceConfiguration;
        _serviceCache = serviceCache;
        _queueReader = reader;
    }

    public string BaseKey
    {
        get
        {
            return _queueReader.BaseKey;
        }
    }

    /// <summary>
    /// Here only non-distributed queues can be paused, when the subclass reports its internal
    /// queues full against a limit of 10000. Distributed queues return false unless a subclass
    /// overrides this.
    /// </summary>
    public virtual bool IsQueuePauseRequired()
    {
        // don't hold back non-distributed queues
        if (!_serviceConfiguration.RealtimeConfiguration.IsDistributed)
        {
            return AreInternalQueuesFull(10000);
        }
        return false;
    }

    protected bool IsDistributed
    {
        get
        {
            return _serviceConfiguration.RealtimeConfiguration.IsDistributed;
        }
    }

    public ServiceLock GetLockObject(string lockName)
    {
        return _serviceCache.GetLockObject(lockName);
    }

    protected void LogError(Exception ex)
    {
        try
        {
            var st = new StackTrace();
            var sf = st.GetFrames();
            if (sf.Length > 0)
            {
                // Frame 0 is LogError itself, so frame 1 is the method that called it, logged as
                // "Type.Method".
                var currentMethodName = sf[1].GetMethod();
                _queueReader.LogError($"{currentMethodName?.DeclaringType?.Name}.{currentMethodName?.Name}", ex);
            }
            else
            {
                _queueReader.LogError("unknown", ex);
            }
        }
        catch (Exception)
        {
            // ignore errors in logging
        }
    }
}
