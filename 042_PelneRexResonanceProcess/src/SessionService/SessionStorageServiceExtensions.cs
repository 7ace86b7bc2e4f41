using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace PelneRex.Resonance.Process.SessionService;

public static class SessionStorageServiceExtensions
{
    /// <summary>
    /// This overload sets the same 5 second and 60 minute values as the option defaults.
    /// </summary>
    public static IServiceCollection AddSessionStorageService(this IServiceCollection services)
    {
        services.AddOptions<SessionStorageServiceOptions>().Configure(options =>
        {
            options.CollectionUpdateCheckInterval = TimeSpan.FromSeconds(5);
            options.CollectionRefreshInterval = TimeSpan.FromMinutes(60);
        });
        // Registered as a singleton, so every consumer shares one cache of tenant sessions.
        services.AddSingleton<ISessionStorageService, SessionStorageService>();
        return services;
    }

    /// <summary>
    /// Add the session storage service to the services collection.
    /// </summary>
    /// <param name="services">This services collection.</param>
    /// <param name="namedConfigurationSection">The configuration, bound to the <see cref="SessionStorageServiceOptions"/> (typically inside a
    /// <see cref="Microsoft.Extensions.Configuration.ConfigurationExtensions.GetSection(IConfiguration, string)"/>
    /// block.</param>
    /// <returns>The same service collection, allowing chaining.</returns>
    public static IServiceCollection AddSessionStorageService(this IServiceCollection services, IConfiguration namedConfigurationSection)
    {
        // The section is bound to the options. Keys it does not set keep the option defaults.
        services.Configure<SessionStorageServiceOptions>(namedConfigurationSection);
        services.AddSingleton<ISessionStorageService, SessionStorageService>();
        return services;
    }

    /// <summary>
    /// Add the session storage service to the services collection.
    /// </summary>
    /// <param name="services">This services collection.</param>
    /// <param name="configSectionPath">The JSON configuration section path to load the configuration from.</param>
    /// <returns>The same service collection, allowing chaining.</returns>
    public static IServiceCollection AddSessionStorageService(this IServiceCollection services, string configSectionPath)
    {
        // The section is bound by path when the options are first resolved. If the section is
        // missing, the defaults apply.
        services.AddOptions<SessionStorageServiceOptions>().BindConfiguration(configSectionPath);
        services.AddSingleton<ISessionStorageService, SessionStorageService>();
        return services;
    }

    /// <summary>
    /// Add the session storage service to the services collection.
    /// </summary>
    /// <param name="services">This services collection.</param>
    /// <param name="configureOptions">An action to configure the session storage service options.</param>
    /// <returns>The same service collection, allowing chaining.</returns>
    public static IServiceCollection AddSessionStorageService(this IServiceCollection services, Action<SessionStorageServiceOptions> configureOptions)
    {
        // The action runs against an options object that already holds the defaults.
        services.Configure(configureOptions);
        services.AddSingleton<ISessionStorageService, SessionStorageService>();
        return services;
    }
}
