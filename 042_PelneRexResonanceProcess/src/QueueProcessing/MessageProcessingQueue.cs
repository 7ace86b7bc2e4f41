/*
 * Rate-limits error reporting for queue partitions. Errors are grouped by exception type and
 * method name, and each group is counted in a shared concurrent dictionary. Only some occurrences
 * reach the logger, as a QueueInstanceException carrying the running count and duration.
 */
using System.Collections.Concurrent;
using PelneRex.Resonance.Web.Shared.Queues;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.QueueProcessing;

public class PartitionErrorHandler
{
    /// <summary>
    /// Keyed by "ExceptionFullName-methodName", so the same exception type raised from two methods
    /// is tracked separately.
    /// </summary>
    private readonly ConcurrentDictionary<string, PartitionErrorLog> _ErrorLog = new ConcurrentDictionary<string, PartitionErrorLog>();

    public void LogError(string methodName, Exception ex)
    {
        try
        {
            var exceptionName = $"{ex.GetType().FullName}-{methodName}";
            if (_ErrorLog.TryGetValue(exceptionName, out PartitionErrorLog? errorLog))
            {
                errorLog.ErrorCount++;

                // report the first errors, then at most once every 60 seconds
                if (errorLog.ErrorCount < 10 || DateTime.Now.Subtract(errorLog.LastErrorReported).TotalSeconds > 60 || errorLog.LogDuration.TotalMinutes > 60)
                {
                    errorLog.LastErrorReported = DateTime.Now;
                    LoggerHelper.HandleException(new QueueInstanceException($"Queue instance error in method {methodName}. This error type {exceptionName} has been raised {errorLog.ErrorCount} times", ex)
                    {
                        ErrorCount = errorLog.ErrorCount,
                        ErrorLogDuration = errorLog.LogDuration
                    }, "Business Error");

                    // trying to remove the it from the collection if it returns false, then that's fine - 
                    // we're just trying to keep this collection from growing too large
                    if (errorLog.LogDuration.TotalMinutes > 60)
                    {
                        // Once a group spans more than 60 minutes it is dropped after reporting,
                        // so the next occurrence starts a fresh group with count 1.
                        _ = _ErrorLog.TryRemove(exceptionName, out _);
                    }
                }
            }
            else
            {
                // A new group is reported at once. If TryAdd loses to a concurrent add, this
                // occurrence is still reported but not counted.
                errorLog = new PartitionErrorLog() { ErrorCount = 1, LastErrorReported = DateTime.Now };
                _ = _ErrorLog.TryAdd(exceptionName, errorLog);
                LoggerHelper.HandleException(new QueueInstanceException($"Queue instance error  in method {methodName}", ex)
                {
                    ErrorCount = errorLog.ErrorCount,
                    ErrorLogDuration = errorLog.LogDuration
                }, "Business Error");
            }
        }
        catch (Exception)
        {
            // ignore these errors intentionally
        }
    }
}

internal class PartitionErrorLog
{
    public PartitionErrorLog()
    {
        ErrorFirstReported = DateTime.Now;
    }
    public int ErrorCount { get; set; }

    public DateTime ErrorFirstReported { get; set; }

    public DateTime LastErrorReported { get; set; }

    /// <summary>
    /// Measured only up to the last report, so suppressed occurrences do not lengthen it.
    /// </summary>
    public TimeSpan LogDuration => LastErrorReported.Subtract(ErrorFirstReported);
}
