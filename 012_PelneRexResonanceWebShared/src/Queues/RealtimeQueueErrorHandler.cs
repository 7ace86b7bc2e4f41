/*
 * Handles queue instance errors by sending each exception to trace logging under the shared
 * category, and absorbs any failure of that logging call.
 */
using PelneRex.Resonance.Web.Shared.Logging;

namespace PelneRex.Resonance.Web.Shared.Queues;

public class RealtimeQueueErrorHandler : IQueueErrorHandler
{
    public void HandleError(Exception exception)
    {
        // Any exception thrown while tracing is caught and dropped, so HandleError does not throw
        // back into its caller.
        try
        {
            TraceLogHelper.SendTraceError(exception, "Queue instance exception", null, RealtimeLogCategory.Shared);
        }
#pragma warning disable CA1031 // Do not catch general exception types
#pragma warning disable S108 // Nested blocks of code should not be left empty
        catch (Exception)
        {
            // no trace handling or alerting available
        }
#pragma warning restore S108 // Nested blocks of code should not be left empty
#pragma warning restore CA1031 // Do not catch general exception types
    }
}
