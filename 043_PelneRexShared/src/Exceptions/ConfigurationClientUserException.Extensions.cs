/*
 * Builds ConfigurationClientUserException instances through static factory methods, one per
 * message in the ConfigurationClient resource class. Each factory except the two WithMessage
 * overloads carries an ExceptionDisplay attribute that mirrors the code, group, file and key it
 * assigns. Those factories use the localized ConfigurationClient text as the message, sometimes
 * wrap an inner exception, and then overwrite the constructor's DynamicMessage defaults through an
 * object initializer. When the resource culture is not the invariant UI culture, they also look up
 * the same key in the invariant culture and store the result as InvariantMessage. Every factory,
 * WithMessage included, passes the instance through AddMetadata and returns it, and the caller
 * throws it.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;

namespace PelneRex.Shared.Exceptions;

public partial class ConfigurationClientUserException : UserException
{
    /// <summary>
    /// The attribute arguments are, in order, the full code, the identifier, the resource group,
    /// the resource file, the key and the exception type name. For this generic entry the key slot
    /// holds the method name WithMessage, and the code matches the default that the constructor
    /// sets.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-0000000",
        "0000000",
        "Shared",
        "ConfigurationClient",
        "WithMessage",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException WithMessage(string message)
    {
        // No initializer follows the constructor, so the instance keeps the constructor defaults:
        // ResourceKey DynamicMessage and code Shared-ConfigurationClient-0000000. The caller's
        // text becomes the message unchanged, with no resource lookup, and InvariantMessage is
        // never assigned here.
        return new ConfigurationClientUserException(message).AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// This overload matches the single-argument one but also hands over an inner exception. It has
    /// no ExceptionDisplay attribute, yet it ends up with the same 0000000 code because it relies
    /// on the constructor defaults.
    /// </summary>
    public static ConfigurationClientUserException WithMessage(string message, Exception exception)
    {
        return new ConfigurationClientUserException(message, exception).AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// These attribute values must stay in step with the initializer below. The first argument
    /// equals ExceptionCode, and the key, file and group arguments equal ResourceKey,
    /// ResourceFileName and ResourceGroupName. If only one side is edited, the attribute describes
    /// a code the method never produces.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-6A2F9E76",
        "6A2F9E76",
        "Shared",
        "ConfigurationClient",
        "AnErrorOccurredWhileUpdatingTheListOfValidationIssues",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException AnErrorOccurredWhileUpdatingTheListOfValidationIssues(Exception exception)
    {
        // The object initializer runs after the constructor body. Its four assignments therefore
        // replace the DynamicMessage key and 0000000 code that the constructor sets. Without them,
        // this factory would produce the same generic code as WithMessage.
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.AnErrorOccurredWhileUpdatingTheListOfValidationIssues,
            exception)
        {
            ExceptionCode = "Shared-ConfigurationClient-6A2F9E76",
            ResourceKey = "AnErrorOccurredWhileUpdatingTheListOfValidationIssues",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        // The invariant lookup happens only when the ConfigurationClient culture fails the
        // invariant UI culture check. Otherwise InvariantMessage is left as the base type leaves
        // it.
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            // The key is passed to GetString as a literal string, so it must match the resource
            // property used for Message above. Renaming the resource updates the property but not
            // this literal.
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("AnErrorOccurredWhileUpdatingTheListOfValidationIssues", System.Globalization.CultureInfo.InvariantCulture);
        }

        // AddMetadata is called with the concrete type argument, and the factory's return type
        // requires its result to be a ConfigurationClientUserException. That lets the factory
        // return it without a cast.
        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// This factory takes no arguments, so the exception has no inner exception and carries fixed
    /// text. Traced: Message is
    /// ConfigurationClient.FailedToRetrieveAnyResultsFromTheConnectivityTest, ExceptionCode is
    /// Shared-ConfigurationClient-DCE1F43E, and ResourceKey is
    /// FailedToRetrieveAnyResultsFromTheConnectivityTest.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-DCE1F43E",
        "DCE1F43E",
        "Shared",
        "ConfigurationClient",
        "FailedToRetrieveAnyResultsFromTheConnectivityTest",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException FailedToRetrieveAnyResultsFromTheConnectivityTest()
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.FailedToRetrieveAnyResultsFromTheConnectivityTest)
        {
            ExceptionCode = "Shared-ConfigurationClient-DCE1F43E",
            ResourceKey = "FailedToRetrieveAnyResultsFromTheConnectivityTest",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("FailedToRetrieveAnyResultsFromTheConnectivityTest", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    [ExceptionDisplay("Shared-ConfigurationClient-ADD133F5",
        "ADD133F5",
        "Shared",
        "ConfigurationClient",
        "FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard(Exception exception)
    {
        // The caught exception is passed to the two-argument constructor alongside the localized
        // text. Only the message comes from resources; the inner exception is stored as given.
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard,
            exception)
        {
            ExceptionCode = "Shared-ConfigurationClient-ADD133F5",
            ResourceKey = "FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// Traced: FailedToShowTheBrowserForAuthentication(inner) yields ExceptionCode
    /// Shared-ConfigurationClient-FC48DC75, ResourceKey FailedToShowTheBrowserForAuthentication,
    /// ResourceFileName ConfigurationClient and ResourceGroupName Shared, with inner handed to the
    /// constructor.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-FC48DC75",
        "FC48DC75",
        "Shared",
        "ConfigurationClient",
        "FailedToShowTheBrowserForAuthentication",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException FailedToShowTheBrowserForAuthentication(Exception exception)
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.FailedToShowTheBrowserForAuthentication,
            exception)
        {
            ExceptionCode = "Shared-ConfigurationClient-FC48DC75",
            ResourceKey = "FailedToShowTheBrowserForAuthentication",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("FailedToShowTheBrowserForAuthentication", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    [ExceptionDisplay("Shared-ConfigurationClient-68DC3A84",
        "68DC3A84",
        "Shared",
        "ConfigurationClient",
        "FailedToStartTheConnectivityTestForTheSelectedProvider",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException FailedToStartTheConnectivityTestForTheSelectedProvider(Exception exception)
    {
        // The pattern matches the other wrapping factories. Only the resource property, the
        // literal key and the identifier in the code change from one factory to the next.
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.FailedToStartTheConnectivityTestForTheSelectedProvider,
            exception)
        {
            ExceptionCode = "Shared-ConfigurationClient-68DC3A84",
            ResourceKey = "FailedToStartTheConnectivityTestForTheSelectedProvider",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("FailedToStartTheConnectivityTestForTheSelectedProvider", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    [ExceptionDisplay("Shared-ConfigurationClient-65C6EB0F",
        "65C6EB0F",
        "Shared",
        "ConfigurationClient",
        "FailedToTestTheAdditionalDatawarehouseConnectionStrings",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException FailedToTestTheAdditionalDatawarehouseConnectionStrings(Exception exception)
    {
        // The ResourceKey literal and the GetString key further down must name the same entry as
        // the ConfigurationClient property used for the message.
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.FailedToTestTheAdditionalDatawarehouseConnectionStrings,
            exception)
        {
            ExceptionCode = "Shared-ConfigurationClient-65C6EB0F",
            ResourceKey = "FailedToTestTheAdditionalDatawarehouseConnectionStrings",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("FailedToTestTheAdditionalDatawarehouseConnectionStrings", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    [ExceptionDisplay("Shared-ConfigurationClient-6833FA82",
        "6833FA82",
        "Shared",
        "ConfigurationClient",
        "PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard()
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard)
        {
            ExceptionCode = "Shared-ConfigurationClient-6833FA82",
            ResourceKey = "PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// ConfigurationSharedUserException has a factory with this same key and the same CD69FB39
    /// identifier. The two full codes differ only in their file segment: ConfigurationClient here,
    /// ConfigurationShared there.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-CD69FB39",
        "CD69FB39",
        "Shared",
        "ConfigurationClient",
        "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable(Exception exception)
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable,
            exception)
        {
            ExceptionCode = "Shared-ConfigurationClient-CD69FB39",
            ResourceKey = "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    [ExceptionDisplay("Shared-ConfigurationClient-A3C85F19",
        "A3C85F19",
        "Shared",
        "ConfigurationClient",
        "TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration()
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration)
        {
            ExceptionCode = "Shared-ConfigurationClient-A3C85F19",
            ResourceKey = "TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// The ConfigurationShared counterpart uses a key without the leading "The" and a different
    /// identifier, so the two produce distinct codes.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-68EB38A7",
        "68EB38A7",
        "Shared",
        "ConfigurationClient",
        "TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication()
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication)
        {
            ExceptionCode = "Shared-ConfigurationClient-68EB38A7",
            ResourceKey = "TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    [ExceptionDisplay("Shared-ConfigurationClient-3A92B203",
        "3A92B203",
        "Shared",
        "ConfigurationClient",
        "UnableToAuthenticateTheUser",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException UnableToAuthenticateTheUser()
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.UnableToAuthenticateTheUser)
        {
            ExceptionCode = "Shared-ConfigurationClient-3A92B203",
            ResourceKey = "UnableToAuthenticateTheUser",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// This is the only factory here that takes a format argument. The attribute records the key of
    /// the template, not the formatted text.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-7126D38C",
        "7126D38C",
        "Shared",
        "ConfigurationClient",
        "UnableToAuthenticateTheUserFormat",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException UnableToAuthenticateTheUserFormat(
        object arg0)
    {
        // string.Format inserts arg0 into the template using the current culture. A null arg0
        // renders as an empty string, and a template with a placeholder beyond {0} throws
        // FormatException because only one argument is supplied.
        var ex = new ConfigurationClientUserException(
            string.Format(
                ConfigurationClient.UnableToAuthenticateTheUserFormat,
                arg0))
        {
            ExceptionCode = "Shared-ConfigurationClient-7126D38C",
            ResourceKey = "UnableToAuthenticateTheUserFormat",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            // Only the template comes from the invariant resources. The same arg0 is inserted
            // again under current-culture formatting, so both messages contain the same rendering
            // of the caller's value.
            ex.InvariantMessage = string.Format(
                ConfigurationClient.ResourceManager.GetString("UnableToAuthenticateTheUserFormat", System.Globalization.CultureInfo.InvariantCulture),
                arg0);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    [ExceptionDisplay("Shared-ConfigurationClient-B86AD887",
        "B86AD887",
        "Shared",
        "ConfigurationClient",
        "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess()
    {
        // The account-state factories below take no inner exception and follow the same sequence:
        // constructor, initializer, conditional invariant lookup, AddMetadata.
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess)
        {
            ExceptionCode = "Shared-ConfigurationClient-B86AD887",
            ResourceKey = "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }

    /// <summary>
    /// The attribute and the initializer both carry the seven-character identifier B3AF779 exactly
    /// as written. Any change must be made in both places.
    /// </summary>
    [ExceptionDisplay("Shared-ConfigurationClient-B3AF779",
        "B3AF779",
        "Shared",
        "ConfigurationClient",
        "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain",
        "ConfigurationClientUserException")]
    public static ConfigurationClientUserException YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain()
    {
        var ex = new ConfigurationClientUserException(
            ConfigurationClient.YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain)
        {
            ExceptionCode = "Shared-ConfigurationClient-B3AF779",
            ResourceKey = "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain",
            ResourceFileName = "ConfigurationClient",
            ResourceGroupName = "Shared"
        };
        if (!ConfigurationClient.Culture.IsInvariantUICulture())
        {
            // Traced: under a non-invariant culture, Message holds the localized text for
            // YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain and InvariantMessage
            // holds the invariant text for the same key.
            ex.InvariantMessage = ConfigurationClient.ResourceManager.GetString("YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain", System.Globalization.CultureInfo.InvariantCulture);
        }

        return ex.AddMetadata<ConfigurationClientUserException>();
    }
}
