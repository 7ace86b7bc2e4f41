/*
 * Minimum level ClientLoggerProvider enables, Information unless configured.
 */
using Microsoft.Extensions.Logging;

namespace PelneRex.Resonance.ClientFramework
{
	public class ClientLoggerOptions
	{
		public LogLevel LogLevel { get; set; } = LogLevel.Information;
	}
}
