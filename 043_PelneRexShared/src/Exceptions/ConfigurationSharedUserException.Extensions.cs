/*
 * Builds ConfigurationSharedUserException instances through static factories, each tied to a key
 * in the ConfigurationShared resource class. The exception is constructed with the localized text
 * and optionally an inner exception. An object initializer then replaces the constructor's generic
 * DynamicMessage metadata with a specific code, key, file and group. When the ConfigurationShared
 * culture is not the invariant UI culture, the invariant text for the same key is stored as
 * InvariantMessage, and AddMetadata finishes every factory. Several keys and identifiers also
 * appear in ConfigurationClientUserException, where only the file segment of the code differs.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;

namespace PelneRex.Shared.Exceptions;

public partial class ConfigurationSharedUserException : UserException
{
    /// <summary>
    /// The attribute argument order is full code, identifier, group, file, key and type name. The
    /// generic entry records WithMessage in the key slot and reuses the constructor's default code.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationShared-0000000",
        "0000000",
        "Shared",
        "ConfigurationShared",
        "WithMessage",
        "ConfigurationSharedUserException")]
    public static ConfigurationSharedUserException WithMessage(string message)
    {
        // The caller's message is used verbatim, and the constructor defaults stay in place:
        // ResourceKey DynamicMessage and code Shared-ConfigurationShared-0000000. No invariant
        // text is looked up.
        return new ConfigurationSharedUserException(message).AddMetadata<ConfigurationSharedUserException>();
    }

    /// <summary>
    /// This overload adds an inner exception but has no ExceptionDisplay attribute. It still yields
    /// the 0000000 code through the constructor.
    /// </summary>
    public static ConfigurationSharedUserException WithMessage(string message, Exception exception)
    {
        return new ConfigurationSharedUserException(message, exception).AddMetadata<ConfigurationSharedUserException>();
    }

    /// <summary>
    /// The identifier CD69FB39 and this key are also used in ConfigurationClientUserException. Here
    /// the file segment is ConfigurationShared, and that segment must match ResourceFileName in the
    /// initializer below.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationShared-CD69FB39",
        "CD69FB39",
        "Shared",
        "ConfigurationShared",
        "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable",
        "ConfigurationSharedUserException")]
    public static ConfigurationSharedUserException ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable(Exception exception)
    {
        // The initializer runs after the constructor body. Its values therefore replace the
        // DynamicMessage key and 0000000 code; dropping it would make this factory
        // indistinguishable from WithMessage.
        var ex = new ConfigurationSharedUserException(
            ConfigurationShared.ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable,
            exception)
        {
            ExceptionCode = "Shared-ConfigurationShared-CD69FB39",
            ResourceKey = "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable",
            ResourceFileName = "ConfigurationShared",
            ResourceGroupName = "Shared"
        };
        // The invariant text is fetched only when ConfigurationShared.Culture fails the invariant
        // UI culture check. Otherwise InvariantMessage is not assigned here.
        if (!ConfigurationShared.Culture.IsInvariantUICulture())
        {
            // The key literal must name the same resource as the ConfigurationShared property used
            // for the message above, or the two messages come from different entries.
            ex.InvariantMessage = ConfigurationShared.ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable", System.Globalization.CultureInfo.InvariantCulture);
        }

        // The type argument makes AddMetadata's result a ConfigurationSharedUserException, which
        // the return type requires.
        return ex.AddMetadata<ConfigurationSharedUserException>();
    }

    /// <summary>
    /// Traced: UnableToAuthenticateTheUser() yields Message from
    /// ConfigurationShared.UnableToAuthenticateTheUser, ExceptionCode
    /// Shared-ConfigurationShared-3A92B203, ResourceFileName ConfigurationShared and no inner
    /// exception.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationShared-3A92B203",
        "3A92B203",
        "Shared",
        "ConfigurationShared",
        "UnableToAuthenticateTheUser",
        "ConfigurationSharedUserException")]
    public static ConfigurationSharedUserException UnableToAuthenticateTheUser()
    {
        var ex = new ConfigurationSharedUserException(
            ConfigurationShared.UnableToAuthenticateTheUser)
        {
            ExceptionCode = "Shared-ConfigurationShared-3A92B203",
            ResourceKey = "UnableToAuthenticateTheUser",
            ResourceFileName = "ConfigurationShared",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationShared.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationShared.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationSharedUserException>();
    }

    /// <summary>
    /// This key lacks the leading "The" used by the ConfigurationClient variant and has its own
    /// identifier, 7B8832A8. The codes of the two classes therefore differ beyond the file segment.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationShared-7B8832A8",
        "7B8832A8",
        "Shared",
        "ConfigurationShared",
        "UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication",
        "ConfigurationSharedUserException")]
    public static ConfigurationSharedUserException UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication()
    {
        var ex = new ConfigurationSharedUserException(
            ConfigurationShared.UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication)
        {
            ExceptionCode = "Shared-ConfigurationShared-7B8832A8",
            ResourceKey = "UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication",
            ResourceFileName = "ConfigurationShared",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationShared.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationShared.ResourceManager.GetString("UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationSharedUserException>();
    }

    /// <summary>
    /// The parameterless factories from here on follow the same sequence: constructor, initializer,
    /// conditional invariant lookup, AddMetadata.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationShared-B86AD887",
        "B86AD887",
        "Shared",
        "ConfigurationShared",
        "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess",
        "ConfigurationSharedUserException")]
    public static ConfigurationSharedUserException YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess()
    {
        var ex = new ConfigurationSharedUserException(
            ConfigurationShared.YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess)
        {
            ExceptionCode = "Shared-ConfigurationShared-B86AD887",
            ResourceKey = "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess",
            ResourceFileName = "ConfigurationShared",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationShared.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationShared.ResourceManager.GetString("YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationSharedUserException>();
    }

    /// <summary>
    /// The seven-character identifier B3AF779 is written identically in the attribute and the
    /// initializer, and also matches the ConfigurationClient variant.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationShared-B3AF779",
        "B3AF779",
        "Shared",
        "ConfigurationShared",
        "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain",
        "ConfigurationSharedUserException")]
    public static ConfigurationSharedUserException YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain()
    {
        var ex = new ConfigurationSharedUserException(
            ConfigurationShared.YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain)
        {
            ExceptionCode = "Shared-ConfigurationShared-B3AF779",
            ResourceKey = "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain",
            ResourceFileName = "ConfigurationShared",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationShared.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationShared.ResourceManager.GetString("YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationSharedUserException>();
    }
}
