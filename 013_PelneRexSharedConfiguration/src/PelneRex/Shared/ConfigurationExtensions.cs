/*
 * Reads root-level switches and values from an IConfiguration, returning the caller's default when
 * a key is absent. It also binds the Authentication section into an AuthenticationConfig. Keys
 * come either from nameof on Settings properties or from fixed strings such as EnableSwagger.
 */
using Microsoft.Extensions.Configuration;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Shared;

public static class ConfigurationExtensions
{
    public static bool DisableHttpRedirect(this IConfiguration configuration, bool defaultValue = false)
    {
        // nameof yields only the bare property name, so the key read is DisableHttpRedirect at the
        // configuration root, not a nested path.
        return configuration.GetValue(nameof(Settings.DisableHttpRedirect), defaultValue);
    }

    public static bool IsSwaggerEnabled(this IConfiguration configuration, bool defaultValue = false)
    {
        return configuration.GetValue("EnableSwagger", defaultValue);
    }

    public static bool IsCorsPolicyEnabled(this IConfiguration configuration, bool defaultValue = true)
    {
        // Unlike the other switches, CORS stays on unless configured: a missing EnableCorsPolicy
        // key returns true.
        return configuration.GetValue("EnableCorsPolicy", defaultValue);
    }

    public static bool IsSwaggerUmlImageGenerationOnDiskEnabled(this IConfiguration configuration, bool defaultValue = false)
    {
        return configuration.GetValue(nameof(Settings.EnableSwaggerUmlImageGenerationOnDisk), defaultValue);
    }

    public static string SwaggerUmlHttpHostName(this IConfiguration configuration, string defaultValue = "")
    {
        return configuration.GetValue(nameof(Settings.SwaggerUmlHttpHostName), defaultValue);
    }

    public static bool IsApplicationInsightsEnabled(this IConfiguration configuration, bool defaultValue = false)
    {
        return configuration.GetValue("APPLICATIONINSIGHTS_ENABLED", defaultValue);
    }

    public static bool IdentityModelEventSourceShowPII(this IConfiguration configuration, bool defaultValue = false)
    {
        return configuration.GetValue(nameof(Settings.IdentityModelEventSourceShowPII), defaultValue);
    }

    /// <summary>
    /// Get authentication information from settings 
    /// </summary>
    /// <param name="configuration"></param>
    /// <returns></returns>
    public static AuthenticationConfig AuthenticationConfigSection(this IConfiguration configuration)
    {
        var authenticationSection = new AuthenticationConfig();
        try
        {
            // If binding throws, for example on a value that cannot be converted, the error is
            // traced and the empty instance built above is returned.
            authenticationSection = configuration.GetSection("Authentication").Get<AuthenticationConfig>();
        }
        catch (Exception exception)
        {
            Trace.TraceError($"{typeof(ConfigurationExtensions).FullName}.{nameof(AuthenticationConfigSection)}{Environment.NewLine}{exception}");
        }
        // When no Authentication section exists, Get yields null and that null is returned. The
        // fallback instance only survives an exception.
        return authenticationSection!;
    }

}
