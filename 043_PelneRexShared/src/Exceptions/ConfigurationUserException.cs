/*
 * Builds configuration exceptions in the same way as the other UserException subclasses. The
 * constructors set a catch-all code under the DynamicMessage key. The factories read text from the
 * UserExceptions.Configuration resources, replace the code and key with those named in their
 * ExceptionDisplay attribute, and add an invariant copy when the resource culture is not
 * invariant. Each factory returns the result of AddMetadata.
 */
namespace PelneRex.Shared.Exceptions;

using System;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;

/// <summary>
/// Every member sets ResourceFileName to Configuration and ResourceGroupName to Shared, so all
/// instances belong to this resource file.
/// </summary>
public class ConfigurationUserException : UserException
{
    /// <summary>
    /// Defaults used when no factory supplies a specific code and key.
    /// </summary>
    public ConfigurationUserException()
    {
        ResourceFileName = "Configuration";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-Configuration-0000000";
    }

    public ConfigurationUserException(string message)
        : base(message)
    {
        ResourceFileName = "Configuration";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-Configuration-0000000";
    }

    public ConfigurationUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "Configuration";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-Configuration-0000000";
    }

    /// <summary>
    /// Takes free text under the catch-all code, which the constructor has already set.
    /// </summary>
    [ExceptionDisplay("Shared-Configuration-0000000", "0000000", "Shared", "Configuration", "WithMessage", "ConfigurationUserException")]
    public static ConfigurationUserException WithMessage(string message)
    {
        return new ConfigurationUserException(message).AddMetadata();
    }

    /// <summary>
    /// Keeps the given exception as the inner cause. Otherwise it matches the one-argument
    /// overload.
    /// </summary>
    public static ConfigurationUserException WithMessage(string message, Exception exception)
    {
        return new ConfigurationUserException(message, exception).AddMetadata();
    }

    [ExceptionDisplay("Shared-Configuration-73A61F00", "73A61F00", "Shared", "Configuration", "ConfigParameterNotFound", "ConfigurationUserException")]
    public static ConfigurationUserException ConfigParameterNotFound(object arg0)
    {
        // Formats the parameter name or value into the localized template. For example, arg0 =
        // "SmtpHost" fills each {0} placeholder with SmtpHost.
        var exception = new ConfigurationUserException(string.Format(UserExceptions.Configuration.ConfigParameterNotFound, arg0));
        exception.ExceptionCode = "Shared-Configuration-73A61F00";
        exception.ResourceKey = "ConfigParameterNotFound";
        exception.ResourceFileName = "Configuration";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
        {
            // Formats the invariant template with the same arg0, so both messages name the same
            // parameter.
            exception.InvariantMessage = string.Format(UserExceptions.Configuration.ResourceManager.GetString("ConfigParameterNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-Configuration-EF38C48", "EF38C48", "Shared", "Configuration", "ConfigurationParameterNotFound", "ConfigurationUserException")]
    public static ConfigurationUserException ConfigurationParameterNotFound(object arg0)
    {
        // Formats with arg0 as above, but under a different resource key and code from
        // ConfigParameterNotFound. Callers choose one or the other by name.
        var exception = new ConfigurationUserException(string.Format(UserExceptions.Configuration.ConfigurationParameterNotFound, arg0));
        exception.ExceptionCode = "Shared-Configuration-EF38C48";
        exception.ResourceKey = "ConfigurationParameterNotFound";
        exception.ResourceFileName = "Configuration";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = string.Format(UserExceptions.Configuration.ResourceManager.GetString("ConfigurationParameterNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-Configuration-9C6F756D", "9C6F756D", "Shared", "Configuration", "EncryptionHasNotBeenProperlyConfiguredOnThisServer", "ConfigurationUserException")]
    public static ConfigurationUserException EncryptionHasNotBeenProperlyConfiguredOnThisServer()
    {
        // Fixed text with no arguments, so no string.Format call is needed.
        var exception = new ConfigurationUserException(UserExceptions.Configuration.EncryptionHasNotBeenProperlyConfiguredOnThisServer);
        exception.ExceptionCode = "Shared-Configuration-9C6F756D";
        exception.ResourceKey = "EncryptionHasNotBeenProperlyConfiguredOnThisServer";
        exception.ResourceFileName = "Configuration";
        exception.ResourceGroupName = "Shared";
        // When the culture check returns true, the message built above already serves as the
        // invariant text, and InvariantMessage stays unset.
        if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.Configuration.ResourceManager.GetString("EncryptionHasNotBeenProperlyConfiguredOnThisServer", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-Configuration-8C9FB056", "8C9FB056", "Shared", "Configuration", "GlobalFileOutputDirectoryHasNotBeenConfigured", "ConfigurationUserException")]
    public static ConfigurationUserException GlobalFileOutputDirectoryHasNotBeenConfigured()
    {
        var exception = new ConfigurationUserException(UserExceptions.Configuration.GlobalFileOutputDirectoryHasNotBeenConfigured);
        exception.ExceptionCode = "Shared-Configuration-8C9FB056";
        exception.ResourceKey = "GlobalFileOutputDirectoryHasNotBeenConfigured";
        exception.ResourceFileName = "Configuration";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.Configuration.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.Configuration.ResourceManager.GetString("GlobalFileOutputDirectoryHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        // Reads the invariant text by the same key as the localized lookup, so both come from one
        // resource entry.
        return exception.AddMetadata();
    }
}
