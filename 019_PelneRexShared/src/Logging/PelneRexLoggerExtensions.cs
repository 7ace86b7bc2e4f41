/*
 * Registers the database and Loggly logging providers on an ILoggingBuilder. Every registration
 * uses TryAddEnumerable, so calling a method twice adds no duplicates. AddExternalLoggers first
 * builds a temporary service provider to obtain an IHttpClientFactory and hands it to
 * AppSettingsConfig. It registers Loggly only when the "Logging:Loggly" section binds, is Enabled
 * and passes IsValid.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Configuration;
using Microsoft.Extensions.Options;
using PelneRex.Shared.Logging.ApiServices;
using System.Collections.Concurrent;

namespace PelneRex.Shared.Logging
{
    public static class PelneRexLoggerExtensions
    {
        public static ILoggingBuilder AddDatabaseLogger(this ILoggingBuilder builder)
        {
            builder.AddConfiguration();

            // Sets Information as the minimum level for the "Plugin Trace" category, for this
            // provider only.
            builder.AddFilter<DatabaseLoggerProvider>(
                "Plugin Trace", LogLevel.Information);

            builder.Services.TryAddEnumerable(
                ServiceDescriptor.Singleton<ILoggerProvider, DatabaseLoggerProvider>());

            builder.Services.TryAddEnumerable(
                ServiceDescriptor.Singleton<IConfigureOptions<PelneRexLoggerOptions>, DatabaseLoggerOptionsSetup>());

            builder.Services.TryAddEnumerable(
                ServiceDescriptor.Singleton<IOptionsChangeTokenSource<PelneRexLoggerOptions>, LoggerProviderOptionsChangeTokenSource<PelneRexLoggerOptions, DatabaseLoggerProvider>>());

            return builder;
        }

        public static ILoggingBuilder AddExternalLoggers(
           this ILoggingBuilder builder,
           IConfiguration configuration)
        {
            builder.Services.AddHttpClient();
            // This container is separate from the application's final one, so singletons resolved
            // here are different instances.
            var serviceProvider = builder.Services.BuildServiceProvider();
            var httpClientFactory = serviceProvider.GetService<System.Net.Http.IHttpClientFactory>()!;

            AppSettingsConfig.InitializeHttpClientFactory(httpClientFactory);

            // Get returns null when the section is missing, which the next check treats as
            // disabled.
            var sectionLoggly = configuration.GetSection("Logging:Loggly").Get<LogglyLoggerOptions>();

            if (sectionLoggly is not null && sectionLoggly.Enabled && sectionLoggly.IsValid())
            {
                // The provider's constructor takes LogglyLoggerOptions, so it receives this bound
                // instance.
                builder.Services.AddSingleton<LogglyLoggerOptions>((_) => sectionLoggly);

                var serviceDescriptor = ServiceDescriptor.Singleton<ILoggerProvider, LogglyLoggerProvider>();
                builder.Services.TryAddEnumerable(serviceDescriptor);

                var sectionDescriptor = ServiceDescriptor.Singleton<IConfigureOptions<LogglyLoggerOptions>, LogglyLoggerOptionsSetup>();
                builder.Services.TryAddEnumerable(sectionDescriptor);

                var changeDescriptor = ServiceDescriptor.Singleton<IOptionsChangeTokenSource<LogglyLoggerOptions>, LoggerProviderOptionsChangeTokenSource<LogglyLoggerOptions, LogglyLoggerProvider>>();
                builder.Services.TryAddEnumerable(changeDescriptor);
            }

            return builder;
        }
    }
}
