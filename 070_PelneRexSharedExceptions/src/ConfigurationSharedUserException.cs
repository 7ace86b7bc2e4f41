/*
 * Builds user-facing exceptions for configuration errors under the resource file
 * ConfigurationShared, with the same steps as ConfigurationClientUserException. The constructors
 * stamp group "Shared", file "ConfigurationShared", key "DynamicMessage" and the 0000000 code.
 * Each factory reads its text from UserExceptions.ConfigurationShared, overwrites the code and
 * key, stores the invariant-culture text unless that class's Culture passes IsInvariantUICulture,
 * and returns AddMetadata's result. Four of its code segments also appear in the client class with
 * the same key names, and the file segment of the full code keeps them apart.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Shares the UserException base and property layout with ConfigurationClientUserException but
    /// reads from UserExceptions.ConfigurationShared, so a key name present in both resource
    /// classes is looked up separately in each.
    /// </summary>
    public class ConfigurationSharedUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same four defaults independently; keep them identical
        /// when editing.
        /// </summary>
        public ConfigurationSharedUserException()
        {
            ResourceGroupName = "Shared";
            ResourceFileName = "ConfigurationShared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationShared-0000000";
        }

        /// <summary>
        /// Passes the text unchanged to the base and keeps the generic DynamicMessage key.
        /// </summary>
        public ConfigurationSharedUserException(string message)
            : base(message)
        {
            ResourceGroupName = "Shared";
            ResourceFileName = "ConfigurationShared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationShared-0000000";
        }

        /// <summary>
        /// Adds the inner exception to the base call. The factory below that takes an exception
        /// uses this overload so the cause is kept.
        /// </summary>
        public ConfigurationSharedUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceGroupName = "Shared";
            ResourceFileName = "ConfigurationShared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-ConfigurationShared-0000000";
        }

        /// <summary>
        /// Keeps the DynamicMessage key and 0000000 code. The attribute names WithMessage, and no
        /// invariant text is set because nothing is looked up.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationShared-0000000", "0000000", "Shared", "ConfigurationShared", "WithMessage", nameof(ConfigurationSharedUserException))]
        public static ConfigurationSharedUserException WithMessage(string message)
        {
            return new ConfigurationSharedUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same result as the one-argument form plus the cause; this overload has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static ConfigurationSharedUserException WithMessage(string message, Exception exception)
        {
            return new ConfigurationSharedUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Shared-ConfigurationShared-CD69FB39", "CD69FB39", "Shared", "ConfigurationShared", "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable", nameof(ConfigurationSharedUserException))]
        public static ConfigurationSharedUserException ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable(Exception exception)
        {
            // The text is read through the ConfigurationShared property, not the client one, even
            // though the key name matches an entry in ConfigurationClientUserException.
            var message = UserExceptions.ConfigurationShared.ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable;
            var ex = new ConfigurationSharedUserException(message, exception);
            // Overwrites the constructor's 0000000 code; the segment CD69FB39 must match the
            // attribute's second argument.
            ex.ExceptionCode = "Shared-ConfigurationShared-CD69FB39";
            ex.ResourceKey = "ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable";
            // Repeats the constructor's file and group, so these lines do not change the result,
            // but they must stay in step with the constructors.
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            // When Culture passes IsInvariantUICulture, InvariantMessage is left unassigned.
            if (!UserExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                // GetString uses the invariant culture, so InvariantMessage holds the invariant
                // text.
                ex.InvariantMessage = UserExceptions.ConfigurationShared.ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotInstalledOrConfiguredCorrectlyAsUnexpectedDataIsBeingReturnedPleaseCheckWhetherTheSQLServerInstanceRunningTheOperationalDatabasesIsRunningAndContactable", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs after every property is set, and its return value is what callers
            // receive.
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless, so only the looked-up text and the code 3A92B203 identify the result.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationShared-3A92B203", "3A92B203", "Shared", "ConfigurationShared", "UnableToAuthenticateTheUser", nameof(ConfigurationSharedUserException))]
        public static ConfigurationSharedUserException UnableToAuthenticateTheUser()
        {
            var message = UserExceptions.ConfigurationShared.UnableToAuthenticateTheUser;
            var ex = new ConfigurationSharedUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationShared-3A92B203";
            ex.ResourceKey = "UnableToAuthenticateTheUser";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationShared.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// The key starts with "Username", without the leading "The" of the client class's similar
        /// entry, and its segment 7B8832A8 belongs to this class only.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationShared-7B8832A8", "7B8832A8", "Shared", "ConfigurationShared", "UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication", nameof(ConfigurationSharedUserException))]
        public static ConfigurationSharedUserException UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication()
        {
            var message = UserExceptions.ConfigurationShared.UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication;
            var ex = new ConfigurationSharedUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationShared-7B8832A8";
            ex.ResourceKey = "UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationShared.ResourceManager.GetString("UsernameOrPasswordIsIncorrectOrYouHaveLoggedInToThisServerUsingTheSameUsernameOnAnotherInstanceOfTheServerWorkbenchApplication", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless. The code segment B86AD887 is shared with the client class, with a
        /// different file segment.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationShared-B86AD887", "B86AD887", "Shared", "ConfigurationShared", "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess", nameof(ConfigurationSharedUserException))]
        public static ConfigurationSharedUserException YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess()
        {
            var message = UserExceptions.ConfigurationShared.YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess;
            var ex = new ConfigurationSharedUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationShared-B86AD887";
            ex.ResourceKey = "YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationShared.ResourceManager.GetString("YourAccountHasNotBeenApprovedToLoginPleaseContactYourSystemAdministratorToGainAccess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Parameterless. ResourceKey, the GetString key and the attribute's fifth argument must
        /// all carry the same name, or the invariant lookup and the display entry drift apart.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationShared-B3AF779", "B3AF779", "Shared", "ConfigurationShared", "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain", nameof(ConfigurationSharedUserException))]
        public static ConfigurationSharedUserException YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain()
        {
            var message = UserExceptions.ConfigurationShared.YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain;
            var ex = new ConfigurationSharedUserException(message);
            ex.ExceptionCode = "Shared-ConfigurationShared-B3AF779";
            ex.ResourceKey = "YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain";
            ex.ResourceFileName = "ConfigurationShared";
            ex.ResourceGroupName = "Shared";
            if (!UserExceptions.ConfigurationShared.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = UserExceptions.ConfigurationShared.ResourceManager.GetString("YourAccountIsCurrentlyLockedOutPleaseWaitBeforeTryingAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
