/*
 * Builds mPulse plugin exceptions by the same scheme: generic defaults come from the constructors,
 * and keyed factories replace them, read text from PelneRexExceptions.mPulse, add an invariant
 * copy for non-invariant cultures, and return through AddMetadata<T>.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// The lower-case name mPulse is used unchanged in ResourceFileName, in the code prefix
/// Plugins-mPulse and in the resource class PelneRexExceptions.mPulse.
/// </summary>
public class mPulsePelneRexException : PelneRexException
{
    /// <summary>
    /// All three constructors set the same four defaults.
    /// </summary>
    public mPulsePelneRexException()
    {
        ResourceFileName = "mPulse";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-mPulse-0000000";
    }
    public mPulsePelneRexException(string message) : base(message)
    {
        ResourceFileName = "mPulse";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-mPulse-0000000";
    }
    public mPulsePelneRexException(string message, Exception inner) : base(message, inner)
    {
        ResourceFileName = "mPulse";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-mPulse-0000000";
    }
    /// <summary>
    /// The message is stored as given, with key DynamicMessage and code Plugins-mPulse-0000000.
    /// </summary>
    [ExceptionDisplay("Plugins-mPulse-0000000", "0000000", "Plugins", "mPulse", "WithMessage", "mPulsePelneRexException")]
    public static mPulsePelneRexException WithMessage(string message)
    {
        return new mPulsePelneRexException(
            message: message).AddMetadata<mPulsePelneRexException>();
    }
    public static mPulsePelneRexException WithMessage(string message, Exception exception)
    {
        return new mPulsePelneRexException(
            message: message, inner: exception).AddMetadata<mPulsePelneRexException>();
    }
    /// <summary>
    /// No-argument factory: its code becomes Plugins-mPulse-2836F9E5, and the resource text is used
    /// without formatting.
    /// </summary>
    [ExceptionDisplay("Plugins-mPulse-2836F9E5", "2836F9E5", "Plugins", "mPulse", "FailedToCreateANewMPulseChannelObject", "mPulsePelneRexException")]
    public static mPulsePelneRexException FailedToCreateANewMPulseChannelObject()
    {
        var exception = new mPulsePelneRexException(
            PelneRexExceptions.mPulse.FailedToCreateANewMPulseChannelObject)
        {
            ExceptionCode = "Plugins-mPulse-2836F9E5",
            ResourceKey = "FailedToCreateANewMPulseChannelObject",
            ResourceFileName = "mPulse",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.mPulse.Culture))
        {
            exception.InvariantMessage = PelneRexExceptions.mPulse.ResourceManager.GetString("FailedToCreateANewMPulseChannelObject", System.Globalization.CultureInfo.InvariantCulture)!;
        }
        return exception.AddMetadata<mPulsePelneRexException>();
    }
    /// <summary>
    /// arg0 is formatted into both the localized and the invariant template, so both messages carry
    /// the same value. A string argument passes through unchanged, and a null one becomes empty.
    /// </summary>
    [ExceptionDisplay("Plugins-mPulse-EC211531", "EC211531", "Plugins", "mPulse", "RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory", "mPulsePelneRexException")]
    public static mPulsePelneRexException RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory(object arg0)
    {
        var exception = new mPulsePelneRexException(
            string.Format(PelneRexExceptions.mPulse.RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory, arg0))
        {
            ExceptionCode = "Plugins-mPulse-EC211531",
            ResourceKey = "RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory",
            ResourceFileName = "mPulse",
            ResourceGroupName = "Plugins"
        };
        if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.mPulse.Culture))
        {
            // If GetString returns null, string.Format throws ArgumentNullException.
            exception.InvariantMessage = string.Format(PelneRexExceptions.mPulse.ResourceManager.GetString("RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
        }
        return exception.AddMetadata<mPulsePelneRexException>();
    }
}
