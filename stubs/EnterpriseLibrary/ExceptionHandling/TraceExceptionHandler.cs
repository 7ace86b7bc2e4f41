// Stand-in for the enterprise library (no registry serves it): a handler that writes the exception
// to the trace listeners and passes it on unchanged.
using System.Diagnostics;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

public sealed class TraceExceptionHandler : IExceptionHandler
{
    public Exception HandleException(Exception exception, Guid handlingInstanceId)
    {
        Trace.TraceError("{0}: {1}", handlingInstanceId, exception);
        return exception;
    }
}
