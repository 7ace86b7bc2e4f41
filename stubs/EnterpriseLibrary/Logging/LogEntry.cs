// Stand-in for the enterprise library (no registry serves it): one entry written through the
// logging library, as the trace listeners receive it (the data of TraceData).
namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging;

public class LogEntry
{
    public string Message { get; set; }

    public override string ToString() => Message;
}
