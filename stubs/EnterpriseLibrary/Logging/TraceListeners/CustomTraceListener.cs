// Stand-in for the enterprise library (no registry serves it): the base of the trace listeners
// that a configuration names by type; TraceData, Write and WriteLine work as in TraceListener.
using System.Diagnostics;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

public abstract class CustomTraceListener : TraceListener
{
}
