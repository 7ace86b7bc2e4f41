/*
 * Builds client job exceptions that carry an exception code, a resource key, a resource file name
 * and a group name in addition to their message. The constructors set catch-all defaults under the
 * DynamicMessage key. Each static factory creates an instance with text read from the
 * UserExceptions.ClientJobs resources and overwrites the code and key with the values named in its
 * ExceptionDisplay attribute. When the resource culture is not invariant, the factory also stores
 * an invariant-language copy in InvariantMessage. Every factory ends by passing the instance
 * through AddMetadata and returns that result, which is what callers throw.
 */
namespace PelneRex.Shared.Exceptions;

using System;
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;

/// <summary>
/// Derives from UserException, which owns the ResourceFileName, ResourceGroupName, ResourceKey,
/// ExceptionCode and InvariantMessage members assigned here. To add an error case, write another
/// factory that follows the same steps with its own code and key, and give it an attribute whose
/// first and fifth arguments match them.
/// </summary>
public class ClientJobsUserException : UserException
{
    /// <summary>
    /// Sets the group's catch-all code and the DynamicMessage key. An instance built without a
    /// factory still names the ClientJobs file and the Shared group.
    /// </summary>
    public ClientJobsUserException()
    {
        ResourceFileName = "ClientJobs";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ClientJobs-0000000";
    }

    /// <summary>
    /// Hands the caller's text to the base class unchanged. No resource lookup happens, and this
    /// constructor does not set InvariantMessage.
    /// </summary>
    public ClientJobsUserException(string message)
        : base(message)
    {
        ResourceFileName = "ClientJobs";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ClientJobs-0000000";
    }

    /// <summary>
    /// Keeps the given exception as the inner cause through the base constructor. The resource
    /// fields get the same defaults as in the other constructors.
    /// </summary>
    public ClientJobsUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = "ClientJobs";
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-ClientJobs-0000000";
    }

    /// <summary>
    /// Wraps free text under the default code. That code matches what the constructor already set,
    /// so nothing is reassigned before AddMetadata.
    /// </summary>
    [ExceptionDisplay("Shared-ClientJobs-0000000", "0000000", "Shared", "ClientJobs", "WithMessage", "ClientJobsUserException")]
    public static ClientJobsUserException WithMessage(string message)
    {
        return new ClientJobsUserException(message).AddMetadata();
    }

    /// <summary>
    /// Does the same as the one-argument overload but keeps the given exception as the inner cause.
    /// </summary>
    public static ClientJobsUserException WithMessage(string message, Exception exception)
    {
        return new ClientJobsUserException(message, exception).AddMetadata();
    }

    /// <summary>
    /// Fixed-text factory. The message comes from the resource property, which reads the ClientJobs
    /// resources under the resource class's Culture setting.
    /// </summary>
    [ExceptionDisplay("Shared-ClientJobs-9B479651", "9B479651", "Shared", "ClientJobs", "AnonymousDatabasesCannotBeUsedWithTheDataViewer", "ClientJobsUserException")]
    public static ClientJobsUserException AnonymousDatabasesCannotBeUsedWithTheDataViewer()
    {
        // The constructor first sets the default code and the DynamicMessage key, and the
        // assignments below replace them. The code and key repeat this method's attribute
        // arguments, so a rename must change both places.
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.AnonymousDatabasesCannotBeUsedWithTheDataViewer);
        exception.ExceptionCode = "Shared-ClientJobs-9B479651";
        exception.ResourceKey = "AnonymousDatabasesCannotBeUsedWithTheDataViewer";
        // The file and group names equal the constructor defaults. They are set again so every
        // field is written within the factory itself.
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        // When IsInvariantUICulture returns true, the message just built already comes from the
        // invariant resources, so this method leaves InvariantMessage unset.
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            // The resource manager is called with the invariant culture, so it reads the
            // neutral resources. If this call is changed to pass another culture, the
            // localized text would be stored as the invariant copy.
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("AnonymousDatabasesCannotBeUsedWithTheDataViewer", System.Globalization.CultureInfo.InvariantCulture);
        }
        // AddMetadata runs only after every field is assigned, so it sees this case's code and key
        // rather than the constructor defaults.
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-6A8633AE", "6A8633AE", "Shared", "ClientJobs", "ChannelNotFound", "ClientJobsUserException")]
    public static ClientJobsUserException ChannelNotFound()
    {
        // Follows the same steps as the factory above, with the ChannelNotFound key and its code.
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ChannelNotFound);
        exception.ExceptionCode = "Shared-ClientJobs-6A8633AE";
        exception.ResourceKey = "ChannelNotFound";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-E6F959FE", "E6F959FE", "Shared", "ClientJobs", "ChannelTypeDoesNotSupportThisFeature", "ClientJobsUserException")]
    public static ClientJobsUserException ChannelTypeDoesNotSupportThisFeature()
    {
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ChannelTypeDoesNotSupportThisFeature);
        exception.ExceptionCode = "Shared-ClientJobs-E6F959FE";
        exception.ResourceKey = "ChannelTypeDoesNotSupportThisFeature";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ChannelTypeDoesNotSupportThisFeature", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-AA5E635F", "AA5E635F", "Shared", "ClientJobs", "ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface", "ClientJobsUserException")]
    public static ClientJobsUserException ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface(object arg0)
    {
        // Formats the current-culture template with arg0, which fills each {0} placeholder the
        // template holds. For example, arg0 = "MyChecker" puts that name into the localized text.
        // A null arg0 formats as an empty string.
        var exception = new ClientJobsUserException(string.Format(UserExceptions.ClientJobs.ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface, arg0));
        exception.ExceptionCode = "Shared-ClientJobs-AA5E635F";
        exception.ResourceKey = "ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            // Formats the invariant template with the same arg0, so both messages carry the same
            // value and differ only in language.
            exception.InvariantMessage = string.Format(UserExceptions.ClientJobs.ResourceManager.GetString("ConfiguredEmailDeliveryCheckServiceDoesNotImplementExpectedInterface", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-42AAE243", "42AAE243", "Shared", "ClientJobs", "DataExportFailed", "ClientJobsUserException")]
    public static ClientJobsUserException DataExportFailed()
    {
        // The message has no arguments, so the resource string is used as is, with no call to
        // string.Format.
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.DataExportFailed);
        exception.ExceptionCode = "Shared-ClientJobs-42AAE243";
        exception.ResourceKey = "DataExportFailed";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("DataExportFailed", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-F70A0F74", "F70A0F74", "Shared", "ClientJobs", "ErrorCreatingActivityFilter", "ClientJobsUserException")]
    public static ClientJobsUserException ErrorCreatingActivityFilter()
    {
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ErrorCreatingActivityFilter);
        exception.ExceptionCode = "Shared-ClientJobs-F70A0F74";
        exception.ResourceKey = "ErrorCreatingActivityFilter";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ErrorCreatingActivityFilter", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-FDDCF2C0", "FDDCF2C0", "Shared", "ClientJobs", "ExportDirectoryNotConfigured", "ClientJobsUserException")]
    public static ClientJobsUserException ExportDirectoryNotConfigured()
    {
        // Only the key and the code differ from the other fixed-text factories. The resource file
        // and group stay ClientJobs and Shared.
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ExportDirectoryNotConfigured);
        exception.ExceptionCode = "Shared-ClientJobs-FDDCF2C0";
        exception.ResourceKey = "ExportDirectoryNotConfigured";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ExportDirectoryNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-BA746F82", "BA746F82", "Shared", "ClientJobs", "ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase", "ClientJobsUserException")]
    public static ClientJobsUserException ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase()
    {
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase);
        exception.ExceptionCode = "Shared-ClientJobs-BA746F82";
        exception.ResourceKey = "ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ExportTemplateContainsFieldsThatCannotBeExportedFromThisAnonymousDatabase", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-B1502944", "B1502944", "Shared", "ClientJobs", "FileAssetDirectoryNotConfigured", "ClientJobsUserException")]
    public static ClientJobsUserException FileAssetDirectoryNotConfigured()
    {
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.FileAssetDirectoryNotConfigured);
        exception.ExceptionCode = "Shared-ClientJobs-B1502944";
        exception.ResourceKey = "FileAssetDirectoryNotConfigured";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("FileAssetDirectoryNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-10AFFAB6", "10AFFAB6", "Shared", "ClientJobs", "FileNotFoundInProcessingDirectory", "ClientJobsUserException")]
    public static ClientJobsUserException FileNotFoundInProcessingDirectory(object arg0)
    {
        // The argument is formatted twice: into the localized template here, and into the
        // invariant one inside the culture check.
        var exception = new ClientJobsUserException(string.Format(UserExceptions.ClientJobs.FileNotFoundInProcessingDirectory, arg0));
        exception.ExceptionCode = "Shared-ClientJobs-10AFFAB6";
        exception.ResourceKey = "FileNotFoundInProcessingDirectory";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            // Uses the same key as the lookup above, so the two messages come from the same
            // resource entry.
            exception.InvariantMessage = string.Format(UserExceptions.ClientJobs.ResourceManager.GetString("FileNotFoundInProcessingDirectory", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-4DDA5B82", "4DDA5B82", "Shared", "ClientJobs", "FulfillmentActivityNotFound", "ClientJobsUserException")]
    public static ClientJobsUserException FulfillmentActivityNotFound()
    {
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.FulfillmentActivityNotFound);
        exception.ExceptionCode = "Shared-ClientJobs-4DDA5B82";
        exception.ResourceKey = "FulfillmentActivityNotFound";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("FulfillmentActivityNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-F19E069A", "F19E069A", "Shared", "ClientJobs", "NoEmailDeliveryCheckServiceHasBeenConfigured", "ClientJobsUserException")]
    public static ClientJobsUserException NoEmailDeliveryCheckServiceHasBeenConfigured()
    {
        // Like the other fixed-text factories, this takes no argument, so its message depends only
        // on the resource entry and the culture.
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.NoEmailDeliveryCheckServiceHasBeenConfigured);
        exception.ExceptionCode = "Shared-ClientJobs-F19E069A";
        exception.ResourceKey = "NoEmailDeliveryCheckServiceHasBeenConfigured";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("NoEmailDeliveryCheckServiceHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-7C97A079", "7C97A079", "Shared", "ClientJobs", "OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase", "ClientJobsUserException")]
    public static ClientJobsUserException OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase()
    {
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase);
        exception.ExceptionCode = "Shared-ClientJobs-7C97A079";
        exception.ResourceKey = "OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("OnlyASingleFieldPerExportFileCanBeExportedFromAnAnonymousDatabase", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-6B3F352C", "6B3F352C", "Shared", "ClientJobs", "ReAnalysisRequestedButNoFileOptionsWereSpecified", "ClientJobsUserException")]
    public static ClientJobsUserException ReAnalysisRequestedButNoFileOptionsWereSpecified()
    {
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.ReAnalysisRequestedButNoFileOptionsWereSpecified);
        exception.ExceptionCode = "Shared-ClientJobs-6B3F352C";
        exception.ResourceKey = "ReAnalysisRequestedButNoFileOptionsWereSpecified";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("ReAnalysisRequestedButNoFileOptionsWereSpecified", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-2A4F34B5", "2A4F34B5", "Shared", "ClientJobs", "RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase", "ClientJobsUserException")]
    public static ClientJobsUserException RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase(object arg0)
    {
        // arg0 is an object, and string.Format calls its ToString. For example, arg0 = 50 puts
        // "50" wherever the template holds {0}.
        var exception = new ClientJobsUserException(string.Format(UserExceptions.ClientJobs.RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase, arg0));
        exception.ExceptionCode = "Shared-ClientJobs-2A4F34B5";
        exception.ResourceKey = "RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            // Formats with the same arg0 as the localized message, so the invariant copy states
            // the same value.
            exception.InvariantMessage = string.Format(UserExceptions.ClientJobs.ResourceManager.GetString("RuleReturnsFewerRecordsThanTheMinimumExportCountOf0SetForThisAnonymousDatabase", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return exception.AddMetadata();
    }

    [ExceptionDisplay("Shared-ClientJobs-CA57B255", "CA57B255", "Shared", "ClientJobs", "UnableToLoadCompletedActivityInstance", "ClientJobsUserException")]
    public static ClientJobsUserException UnableToLoadCompletedActivityInstance()
    {
        // Ends the file with the same construct, assign, optionally add an invariant copy, then
        // AddMetadata sequence used by every factory.
        var exception = new ClientJobsUserException(UserExceptions.ClientJobs.UnableToLoadCompletedActivityInstance);
        exception.ExceptionCode = "Shared-ClientJobs-CA57B255";
        exception.ResourceKey = "UnableToLoadCompletedActivityInstance";
        exception.ResourceFileName = "ClientJobs";
        exception.ResourceGroupName = "Shared";
        if (!UserExceptions.ClientJobs.Culture.IsInvariantUICulture())
        {
            exception.InvariantMessage = UserExceptions.ClientJobs.ResourceManager.GetString("UnableToLoadCompletedActivityInstance", System.Globalization.CultureInfo.InvariantCulture);
        }
        return exception.AddMetadata();
    }
}
