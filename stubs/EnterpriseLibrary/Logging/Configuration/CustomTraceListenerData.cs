// Stand-in for the enterprise library (no registry serves it): the configuration element type
// that ConfigurationElementType names for a CustomTraceListener.
using System.Configuration;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

public class CustomTraceListenerData : ConfigurationElement
{
}
