/*
 * Stamps PelneRex exceptions with diagnostic entries and offers fluent setters for their resource
 * fields. A static constructor reads the assembly's version, file version and informational
 * version once. AddMetadata copies these values into the exception's Data dictionary, along with
 * the exception code, a code-search hint, and UTC and local timestamps. The With methods each set
 * one property and return the same instance, so factories can chain them before AddMetadata, which
 * reads ResourceKey at the time it is called.
 */
using System;
using System.Reflection;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared;

public static class ExceptionExtensions
{
    /// <summary>
    /// These start empty and stay empty if reading the assembly attributes fails in the static
    /// constructor, so AddMetadata then records empty strings.
    /// </summary>
    private static readonly string AssemblyVersion = string.Empty;
    private static readonly string AssemblyFileVersion = string.Empty;
    private static readonly string AssemblyInformationalVersion = string.Empty;

    /// <summary>
    /// This is the invariant culture information for localization purposes.
    /// </summary>
    public static readonly System.Globalization.CultureInfo EnglishCultureInfo;

    static ExceptionExtensions()
    {
        // This is set before the try block, so a failure while reading versions never leaves this
        // culture unset.
        EnglishCultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

        try
        {
            var assembly = typeof(ExceptionExtensions).Assembly;
            AssemblyVersion = assembly.GetName()?.Version?.ToString() ?? string.Empty;
            AssemblyInformationalVersion = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty;
            var fileVersion = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>();
            // The assembly version is used when there is no file version attribute; the value ends
            // as an empty string if the name or version is missing.
            AssemblyFileVersion = fileVersion != null ? fileVersion.Version : (assembly.GetName()?.Version?.ToString() ?? string.Empty);
        }
        catch
        {
        }
    }

    /// <summary>
    /// True if the specified culture will use English resource strings.
    /// </summary>
    public static bool IsInvariantUICulture(this System.Globalization.CultureInfo? culture)
    {
        if (culture == null)
        {
            return true;
        }

        // Only the language part is compared: "en-GB" gives "en" and returns true, while "de-DE"
        // gives "de" and returns false.
        return string.Equals(culture.TwoLetterISOLanguageName, EnglishCultureInfo.TwoLetterISOLanguageName);
    }

    public static TPelneRexException AddMetadata<TPelneRexException>(this TPelneRexException exception) where TPelneRexException : PelneRexException
    {
        // A null exception is returned unchanged. Keys that already hold a value are kept, so a
        // second call neither overwrites the versions nor moves the timestamps; a key stored with
        // a null value counts as missing.
        if (exception != null)
        {
            // Mark the assembly versions for PelneRex errors.
            if (exception.Data[nameof(AssemblyVersion)] == null)
            {
                exception.Data[nameof(AssemblyVersion)] = AssemblyVersion;
            }
            if (exception.Data[nameof(AssemblyFileVersion)] == null)
            {
                exception.Data[nameof(AssemblyFileVersion)] = AssemblyFileVersion;
            }
            if (exception.Data[nameof(AssemblyInformationalVersion)] == null)
            {
                exception.Data[nameof(AssemblyInformationalVersion)] = AssemblyInformationalVersion;
            }

            if (exception.Data[nameof(exception.ExceptionCode)] == null)
            {
                exception.Data[nameof(exception.ExceptionCode)] = exception.ExceptionCode;
            }

            // Unlike the other entries, this one is rewritten on every call, so it follows the
            // current ResourceKey. For type FooException with key "Missing" it is
            // "FooException.Missing", any casing of "DynamicMessage" gives
            // "FooException.WithMessage", and a null key gives "FooException.".
            if (string.Equals("DynamicMessage", exception.ResourceKey, StringComparison.InvariantCultureIgnoreCase))
            {
                exception.Data["CodeSearchText"] = exception.GetType().Name + ".WithMessage";
            }
            else
            {
                exception.Data["CodeSearchText"] = exception.GetType().Name + "." + exception.ResourceKey;
            }

            if (exception.Data["ExceptionDatetime"] == null)
            {
                // The "s" pattern carries no offset, so the UTC and local values are told apart
                // only by their keys.
                exception.Data["ExceptionDatetime"] = DateTime.UtcNow.ToString("s");
            }
            if (exception.Data["ExceptionLocalDatetime"] == null)
            {
                exception.Data["ExceptionLocalDatetime"] = DateTime.Now.ToString("s");
            }
        }

        return exception;
    }

    /// <summary>
    /// Sets <see cref="PelneRexException.ResourceKey"/> and returns the same exception, for chained factories.
    /// </summary>
    public static TPelneRexException WithResourceKey<TPelneRexException>(this TPelneRexException exception, string resourceKey) where TPelneRexException : PelneRexException
    {
        // The caller's instance is changed in place; CodeSearchText in Data reflects the new key
        // only if AddMetadata runs afterwards.
        exception.ResourceKey = resourceKey;
        return exception;
    }

    /// <summary>
    /// Sets <see cref="PelneRexException.ExceptionCode"/> and returns the same exception, for chained factories.
    /// </summary>
    public static TPelneRexException WithCode<TPelneRexException>(this TPelneRexException exception, string exceptionCode) where TPelneRexException : PelneRexException
    {
        exception.ExceptionCode = exceptionCode;
        return exception;
    }

    /// <summary>
    /// Sets <see cref="PelneRexException.ResourceFileName"/> and returns the same exception, for chained factories.
    /// </summary>
    public static TPelneRexException WithResourceFileName<TPelneRexException>(this TPelneRexException exception, string resourceFileName) where TPelneRexException : PelneRexException
    {
        exception.ResourceFileName = resourceFileName;
        return exception;
    }

    /// <summary>
    /// Sets <see cref="PelneRexException.ResourceGroupName"/> and returns the same exception, for chained factories.
    /// </summary>
    public static TPelneRexException WithResourceGroupName<TPelneRexException>(this TPelneRexException exception, string resourceGroupName) where TPelneRexException : PelneRexException
    {
        exception.ResourceGroupName = resourceGroupName;
        return exception;
    }
}
