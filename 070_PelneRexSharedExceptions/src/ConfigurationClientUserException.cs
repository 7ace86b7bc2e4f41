/*
 * Builds the user-facing exceptions for configuration client errors. Each constructor stamps the
 * instance with group "Shared", file "ConfigurationClient", key "DynamicMessage" and code
 * "Shared-ConfigurationClient-0000000". The static factories then read a message from the
 * UserExceptions.ConfigurationClient resource class and overwrite ExceptionCode and ResourceKey
 * with their own values. Unless that class's Culture passes IsInvariantUICulture, they also store
 * the invariant-culture text in InvariantMessage. Every factory returns the result of AddMetadata,
 * called after all properties are assigned, and each ExceptionDisplay attribute repeats its
 * factory's full code, the code's last segment, the group, the file, a key name and the type name.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from UserException and adds no fields of its own; it only assigns the base's
    /// settable ResourceGroupName, ResourceFileName, ResourceKey, ExceptionCode and
    /// InvariantMessage. An instance built through a constructor rather than a factory carries only
    /// the generic code ending in 0000000.
    /// </summary>
    public class ConfigurationClientUserException : UserException
    {
        /// <summary>
        /// No message is passed to the base here; the four resource properties get the same
        /// dynamic-message defaults as the other constructors.
        /// </summary>
        public ConfigurationClientUserException()
        {
            // These four assignments are repeated verbatim in each constructor, so a change to one
            // must be copied to the other two, or instances will differ depending on which
            // overload built them.
            ResourceGroupName = "Shared";
            ResourceFileName = "ConfigurationClient";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// Passes the text unchanged to the base. ResourceKey still names the generic
        /// DynamicMessage entry, so for these instances only the text tells them apart.
        /// </summary>
        public ConfigurationClientUserException(string message)
            : base(message)
        {
            ResourceGroupName = "Shared";
            ResourceFileName = "ConfigurationClient";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// Same defaults as the other constructors, plus the inner exception passed to the base.
        /// Factories that take an Exception go through this overload so that the cause is handed on
        /// with the message.
        /// </summary>
        public ConfigurationClientUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceGroupName = "Shared";
            ResourceFileName = "ConfigurationClient";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// Wraps free text and leaves the constructor's DynamicMessage key and 0000000 code in
        /// place. The attribute names WithMessage while the instance's ResourceKey stays
        /// DynamicMessage. InvariantMessage is not set here, because the text is not looked up in
        /// resources.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-0000000", "0000000", "Shared", "ConfigurationClient", "WithMessage", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException WithMessage(string message)
        {
            return new ConfigurationClientUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same code and keys as the one-argument form with the cause attached, but this overload
        /// carries no ExceptionDisplay attribute.
        /// </summary>
        public static ConfigurationClientUserException WithMessage(string message, Exception exception)
        {
            return new ConfigurationClientUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Shared-ConfigurationClient-6A2F9E76", "6A2F9E76", "Shared", "ConfigurationClient", "AnErrorOccurredWhileUpdatingTheListOfValidationIssues", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException AnErrorOccurredWhileUpdatingTheListOfValidationIssues(Exception exception)
        {
            // The localized text comes from the resource class's property, and the invariant copy
            // is fetched separately below by key name; the two lookups must name the same resource
            // entry.
            var message = UserExceptions.ConfigurationClient.AnErrorOccurredWhileUpdatingTheListOfValidationIssues;
            var ex = new ConfigurationClientUserException(message, exception);
            // These assignments must follow the constructor, which has just set the DynamicMessage
            // key and 0000000 code. Without them this exception would carry the same identity as
            // one made by WithMessage.
            ex.ExceptionCode = "Shared-ConfigurationClient-6A2F9E76";
            ex.ResourceKey = "AnErrorOccurredWhileUpdatingTheListOfValidationIssues";
            // These repeat the constructor's file and group values, so the result is the same with
            // or without them. If the file or group name ever changes, it has to change here too,
            // or these lines would overwrite the constructor's new value with the old one.
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            // When Culture passes IsInvariantUICulture the lookup is skipped and InvariantMessage
            // is not assigned, so it keeps whatever value the base gives it.
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture argument uses that culture, not the
                // resource class Culture, so it gives the invariant text.
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("AnErrorOccurredWhileUpdatingTheListOfValidationIssues", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns what AddMetadata gives back, called only after the code, the keys and the
            // invariant text are in place.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no cause, so it uses the message-only constructor and passes no inner exception to
        /// the base.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-DCE1F43E", "DCE1F43E", "Shared", "ConfigurationClient", "FailedToRetrieveAnyResultsFromTheConnectivityTest", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException FailedToRetrieveAnyResultsFromTheConnectivityTest()
        {
            var message = UserExceptions.ConfigurationClient.FailedToRetrieveAnyResultsFromTheConnectivityTest;
            var ex = new ConfigurationClientUserException(message);
            // The last segment DCE1F43E matches the attribute's second argument. The two literals
            // must change together, or the ExceptionDisplay entry and the code on the thrown
            // instance will disagree.
            ex.ExceptionCode = "Shared-ConfigurationClient-DCE1F43E";
            ex.ResourceKey = "FailedToRetrieveAnyResultsFromTheConnectivityTest";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null when the invariant resources hold no
                // entry for this key, and InvariantMessage is then null.
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRetrieveAnyResultsFromTheConnectivityTest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Keeps the caught exception as the cause. The localized text is read through a property,
        /// while the invariant text is read by the string key, so the property and the key literal
        /// must refer to the same entry.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-ADD133F5", "ADD133F5", "Shared", "ConfigurationClient", "FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard(Exception exception)
        {
            var message = UserExceptions.ConfigurationClient.FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard;
            var ex = new ConfigurationClientUserException(message, exception);
            ex.ExceptionCode = "Shared-ConfigurationClient-ADD133F5";
            // ResourceKey and the GetString argument are separate literals holding the same name;
            // renaming one without the other makes the invariant lookup miss or the key point
            // elsewhere.
            ex.ResourceKey = "FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRetrieveTheJSONConfigurationForTheSelectedQueueProviderAndCopyItToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Follows the same steps as the other factories that take an exception: the message is
        /// read from resources, the cause is attached, the code and key are overwritten, and the
        /// invariant text is added unless the check passes.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-FC48DC75", "FC48DC75", "Shared", "ConfigurationClient", "FailedToShowTheBrowserForAuthentication", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException FailedToShowTheBrowserForAuthentication(Exception exception)
        {
            var message = UserExceptions.ConfigurationClient.FailedToShowTheBrowserForAuthentication;
            var ex = new ConfigurationClientUserException(message, exception);
            ex.ExceptionCode = "Shared-ConfigurationClient-FC48DC75";
            ex.ResourceKey = "FailedToShowTheBrowserForAuthentication";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("FailedToShowTheBrowserForAuthentication", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The code segment 68DC3A84 appears three times, in the attribute's full code, in the
        /// attribute's second argument and in ExceptionCode, and all three must stay identical.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-68DC3A84", "68DC3A84", "Shared", "ConfigurationClient", "FailedToStartTheConnectivityTestForTheSelectedProvider", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException FailedToStartTheConnectivityTestForTheSelectedProvider(Exception exception)
        {
            var message = UserExceptions.ConfigurationClient.FailedToStartTheConnectivityTestForTheSelectedProvider;
            var ex = new ConfigurationClientUserException(message, exception);
            ex.ExceptionCode = "Shared-ConfigurationClient-68DC3A84";
            ex.ResourceKey = "FailedToStartTheConnectivityTestForTheSelectedProvider";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("FailedToStartTheConnectivityTestForTheSelectedProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same steps as the other factories that take an exception. The resource name here is used
        /// both as ResourceKey and as the GetString key.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-65C6EB0F", "65C6EB0F", "Shared", "ConfigurationClient", "FailedToTestTheAdditionalDatawarehouseConnectionStrings", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException FailedToTestTheAdditionalDatawarehouseConnectionStrings(Exception exception)
        {
            var message = UserExceptions.ConfigurationClient.FailedToTestTheAdditionalDatawarehouseConnectionStrings;
            var ex = new ConfigurationClientUserException(message, exception);
            ex.ExceptionCode = "Shared-ConfigurationClient-65C6EB0F";
            ex.ResourceKey = "FailedToTestTheAdditionalDatawarehouseConnectionStrings";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("FailedToTestTheAdditionalDatawarehouseConnectionStrings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Takes no cause, so the result carries only the looked-up text and the code 6833FA82.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6833FA82", "6833FA82", "Shared", "ConfigurationClient", "PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard()
        {
            var message = UserExceptions.ConfigurationClient.PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard;
            var ex = new ConfigurationClientUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationClient-6833FA82";
            ex.ResourceKey = "PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("PleaseChooseAProviderToCopyXMLConfigurationToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The same key name appears in ConfigurationSharedUserException with the same last segment
        /// CD69FB39. The full codes still differ in their file segment, so the two classes never
        /// produce the same ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CD69FB39", "CD69FB39", "Shared", "ConfigurationClient", "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable(Exception exception)
        {
            var message = UserExceptions.ConfigurationClient.ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable;
            var ex = new ConfigurationClientUserException(message, exception);
            ex.ExceptionCode = "Shared-ConfigurationClient-CD69FB39";
            ex.ResourceKey = "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless factory; nothing from the caller reaches the message, so every instance it
        /// returns has identical text for a given Culture.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A3C85F19", "A3C85F19", "Shared", "ConfigurationClient", "TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration()
        {
            var message = UserExceptions.ConfigurationClient.TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration;
            var ex = new ConfigurationClientUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationClient-A3C85F19";
            ex.ResourceKey = "TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("TheSelectedQueueProviderDoesnTHaveAnyValidJSONConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The key begins with "The". Its code segment 68EB38A7 differs from the one used by the
        /// similarly worded key in ConfigurationSharedUserException, so the two are separate
        /// entries.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-68EB38A7", "68EB38A7", "Shared", "ConfigurationClient", "TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication()
        {
            var message = UserExceptions.ConfigurationClient.TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication;
            var ex = new ConfigurationClientUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationClient-68EB38A7";
            ex.ResourceKey = "TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("TheUsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless variant; UnableToAuthenticateTheUserFormat below is a separate resource
        /// entry and code for the message that includes a value.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3A92B203", "3A92B203", "Shared", "ConfigurationClient", "UnableToAuthenticateTheUser", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException UnableToAuthenticateTheUser()
        {
            var message = UserExceptions.ConfigurationClient.UnableToAuthenticateTheUser;
            var ex = new ConfigurationClientUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationClient-3A92B203";
            ex.ResourceKey = "UnableToAuthenticateTheUser";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The only factory that takes a value. The same arg0 is formatted into both the localized
        /// and the invariant template.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7126D38C", "7126D38C", "Shared", "ConfigurationClient", "UnableToAuthenticateTheUserFormat", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException UnableToAuthenticateTheUserFormat(object arg0)
        {
            // Fills the culture's template with arg0 by position: for a template "X: {0}" and arg0
            // = 5, the message is "X: 5". A null arg0 becomes an empty string. A template that
            // refers to {1} or higher throws FormatException here, before any exception object
            // exists.
            var message = string.Format(
                UserExceptions.ConfigurationClient.UnableToAuthenticateTheUserFormat,
                arg0);
            var ex = new ConfigurationClientUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationClient-7126D38C";
            ex.ResourceKey = "UnableToAuthenticateTheUserFormat";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same arg0 so that both texts carry the
                // same value. If GetString returns null, string.Format throws
                // ArgumentNullException and the factory returns nothing.
                ex.InvariantMessage = string.Format(
                    UserExceptions.ConfigurationClient.ResourceManager.GetString("UnableToAuthenticateTheUserFormat", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless. The key name and the segment B86AD887 are also used by
        /// ConfigurationSharedUserException, under its own file segment.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B86AD887", "B86AD887", "Shared", "ConfigurationClient", "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess()
        {
            var message = UserExceptions.ConfigurationClient.YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess;
            var ex = new ConfigurationClientUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationClient-B86AD887";
            ex.ResourceKey = "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless. Like the key above, this key name and its segment B3AF779 recur in
        /// ConfigurationSharedUserException, where the full code differs only in the file segment.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B3AF779", "B3AF779", "Shared", "ConfigurationClient", "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain", nameof(ConfigurationClientUserException))]
        public static ConfigurationClientUserException YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain()
        {
            var message = UserExceptions.ConfigurationClient.YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain;
            var ex = new ConfigurationClientUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationClient-B3AF779";
            ex.ResourceKey = "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain";
            ex.ResourceFileName = "ConfigurationClient";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationClient.ResourceManager.GetString("YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
