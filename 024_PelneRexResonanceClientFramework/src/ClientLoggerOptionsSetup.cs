using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Configuration;
using Microsoft.Extensions.Options;

namespace PelneRex.Resonance.ClientFramework
{
	/// <summary>
	/// Binds ClientLoggerOptions from the logging configuration section for this provider, which
	/// the "UI" alias selects.
	/// </summary>
	internal class ClientLoggerOptionsSetup : ConfigureFromConfigurationOptions<ClientLoggerOptions>
	{
		public ClientLoggerOptionsSetup(ILoggerProviderConfiguration<ClientLoggerProvider> providerConfiguration)
			: base(providerConfiguration.Configuration)
		{
		}

		//providerConfiguration is used here; but your IDE may not detect this.
	}
}
