/*
 * Builds the user-facing exceptions for the Linkedin plugin. The constructors set the generic
 * "DynamicMessage" key and the "-0000000" code. Each named factory reads its text from
 * UserExceptions.Linkedin, overwrites the file, group, key and code in an object initializer, and
 * adds an invariant-culture copy of the text when the resource culture is not judged invariant.
 * Each factory returns the result of AddMetadata, called after all fields are set.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Each named factory's ExceptionDisplay values duplicate the code, group, file and key it
    /// assigns, so they need to change together.
    /// </summary>
    public class LinkedinUserException : UserException
    {
        public LinkedinUserException()
        {
            this.ResourceFileName = "Linkedin";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Linkedin-0000000";
        }

        /// <summary>
        /// The defaults are set after base(message), and a factory's initializer runs afterwards
        /// and replaces them.
        /// </summary>
        public LinkedinUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Linkedin";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Linkedin-0000000";
        }

        /// <summary>
        /// Keeps the caught exception as the inner cause with the same default tags.
        /// </summary>
        public LinkedinUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Linkedin";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Linkedin-0000000";
        }

        [ExceptionDisplay("Plugins-Linkedin-0000000", "0000000", "Plugins", "Linkedin", "WithMessage", "LinkedinUserException")]
        public static LinkedinUserException WithMessage(string message)
        {
            // The caller's text becomes the message unchanged, and the default key and code are
            // kept.
            var exception = new LinkedinUserException(message);
            return exception.AddMetadata();
        }

        /// <summary>
        /// Works like the one-argument overload with an inner exception, and carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static LinkedinUserException WithMessage(string message, Exception exception)
        {
            var ex = new LinkedinUserException(message, exception);
            return ex.AddMetadata();
        }
        
        [ExceptionDisplay("Plugins-Linkedin-A0B0CC8B", "A0B0CC8B", "Plugins", "Linkedin", "FailedToRetrieveTheAuthenticationUrlForTheLinkedInChannel", "LinkedinUserException")]
        public static LinkedinUserException FailedToRetrieveTheAuthenticationUrlForTheLinkedInChannel()
        {
            // The typed property returns the text for the resource class's current culture.
            var raw = UserExceptions.Linkedin.FailedToRetrieveTheAuthenticationUrlForTheLinkedInChannel;
            // The initializer runs after the constructor body, so this key and code win over the
            // defaults.
            var userException = new LinkedinUserException(raw)
            {
                ExceptionCode = "Plugins-Linkedin-A0B0CC8B",
                ResourceKey = "FailedToRetrieveTheAuthenticationUrlForTheLinkedInChannel",
                ResourceFileName = "Linkedin",
                ResourceGroupName = "Plugins"
            };
            // When IsInvariantUICulture returns true, InvariantMessage is not set by this method.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Linkedin.Culture))
            {
                // GetString returns null when the key is missing from the invariant resources,
                // leaving InvariantMessage null.
                userException.InvariantMessage = UserExceptions.Linkedin.ResourceManager.GetString("FailedToRetrieveTheAuthenticationUrlForTheLinkedInChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Linkedin-1B5B8F3C", "1B5B8F3C", "Plugins", "Linkedin", "LinkedInTemplateIsNotProvided", "LinkedinUserException")]
        public static LinkedinUserException LinkedInTemplateIsNotProvided()
        {
            // Follows the same lookup, tagging and invariant-copy steps, with its own key and
            // code.
            var raw = UserExceptions.Linkedin.LinkedInTemplateIsNotProvided;
            var userException = new LinkedinUserException(raw)
            {
                ExceptionCode = "Plugins-Linkedin-1B5B8F3C",
                ResourceKey = "LinkedInTemplateIsNotProvided",
                ResourceFileName = "Linkedin",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Linkedin.Culture))
            {
                userException.InvariantMessage = UserExceptions.Linkedin.ResourceManager.GetString("LinkedInTemplateIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Plugins-Linkedin-E82684C8", "E82684C8", "Plugins", "Linkedin", "PleaseEnterThePinProvidedByLinkedIn", "LinkedinUserException")]
        public static LinkedinUserException PleaseEnterThePinProvidedByLinkedIn()
        {
            // Follows the same build steps, keyed "PleaseEnterThePinProvidedByLinkedIn".
            var raw = UserExceptions.Linkedin.PleaseEnterThePinProvidedByLinkedIn;
            var userException = new LinkedinUserException(raw)
            {
                ExceptionCode = "Plugins-Linkedin-E82684C8",
                ResourceKey = "PleaseEnterThePinProvidedByLinkedIn",
                ResourceFileName = "Linkedin",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Linkedin.Culture))
            {
                userException.InvariantMessage = UserExceptions.Linkedin.ResourceManager.GetString("PleaseEnterThePinProvidedByLinkedIn", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last on the fully tagged instance, and its result is what callers
            // throw.
            return userException.AddMetadata();
        }

    }
}
