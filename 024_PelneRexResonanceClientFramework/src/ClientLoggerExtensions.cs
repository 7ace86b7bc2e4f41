/*
 * Registers ClientLoggerProvider and its configuration-bound options with a logging builder.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using System;

namespace PelneRex.Resonance.ClientFramework
{
	public static class ClientLoggerExtensions
	{
		public static ILoggingBuilder AddUILogger(this ILoggingBuilder builder)
		{
			// Makes ILoggerProviderConfiguration<ClientLoggerProvider> resolvable, which
			// ClientLoggerOptionsSetup needs.
			builder.AddConfiguration();

			// TryAddEnumerable skips an identical registration, so calling AddUILogger twice adds
			// one provider.
			builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, ClientLoggerProvider>());
			builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<IConfigureOptions<ClientLoggerOptions>, ClientLoggerOptionsSetup>());

			return builder;
		}

		public static ILoggingBuilder AddUILogger(this ILoggingBuilder builder, Action<ClientLoggerOptions> configure)
		{
			if (configure == null)
			{
				throw new ArgumentNullException(nameof(configure));
			}

			builder.AddUILogger();
			// Registered after the configuration binder, so values set by the delegate override
			// configured ones.
			builder.Services.Configure(configure);

			return builder;
		}
	}
}
