// Stand-in for the enterprise library (no registry serves it): the logging configuration section,
// here only as the section type that handler configuration refers to.
using System.Configuration;

namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

public class LoggingSettings : ConfigurationSection
{
}
