/*
 * Defines the user-facing exception type for home page errors, where every instance carries a
 * resource file, group and key plus an exception code. The constructors stamp a default identity
 * whose key is DynamicMessage. The static factories build an instance with localized text,
 * override that identity with their own code and key, and for resource-backed cases also keep an
 * invariant-culture copy of the message. Each factory ends by passing the instance through
 * AddMetadata before returning it.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public class HomePageUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same default code and resource identity. WithMessage
        /// relies on these defaults because its text comes from the caller, not from a resource.
        /// </summary>
        public HomePageUserException()
        {
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }

        public HomePageUserException(string message) : base(message)
        {
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }

        public HomePageUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }

        [ExceptionDisplay("Client-HomePage-0000000", "0000000", "Client", "HomePage", nameof(WithMessage), "HomePageUserException")]
        public static HomePageUserException WithMessage(
            string message)
        {
            return new HomePageUserException(message).AddMetadata<HomePageUserException>();
        }

        /// <summary>
        /// This overload keeps the caller's inner exception and, unlike the other factories, has no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static HomePageUserException WithMessage(
            string message,
            Exception exception)
        {
            return new HomePageUserException(message, exception).AddMetadata<HomePageUserException>();
        }

        [ExceptionDisplay("Client-HomePage-352E09B4", "352E09B4", "Client", "HomePage", nameof(FailedToInitializeTheNavigationToolbox), "HomePageUserException")]
        public static HomePageUserException FailedToInitializeTheNavigationToolbox(
            Exception exception)
        {
            // The object initializer runs after the constructor body, so these values replace the
            // DynamicMessage defaults.
            var outer = new HomePageUserException(Exceptions.Globalization.UserExceptions.HomePage.FailedToInitializeTheNavigationToolbox, exception)
            {
                ExceptionCode = "Client-HomePage-352E09B4",
                ResourceKey = "FailedToInitializeTheNavigationToolbox",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            // InvariantMessage is set only when the resource culture is not invariant. In that
            // case Message holds the localized text and InvariantMessage holds the invariant text
            // for the same key.
            if (!Exceptions.Globalization.UserExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                // The lookup name must match ResourceKey above so that both messages describe the
                // same entry.
                outer.InvariantMessage = Exceptions.Globalization.UserExceptions.HomePage.ResourceManager.GetString("FailedToInitializeTheNavigationToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return outer.AddMetadata<HomePageUserException>();
        }

        [ExceptionDisplay("Client-HomePage-AA15F77A", "AA15F77A", "Client", "HomePage", nameof(TheReportChosenIsNotValidOrCouldNotBeFound), "HomePageUserException")]
        public static HomePageUserException TheReportChosenIsNotValidOrCouldNotBeFound(
            )
        {
            // This error wraps no inner exception, so the single-argument constructor is used.
            var outer = new HomePageUserException(Exceptions.Globalization.UserExceptions.HomePage.TheReportChosenIsNotValidOrCouldNotBeFound)
            {
                ExceptionCode = "Client-HomePage-AA15F77A",
                ResourceKey = "TheReportChosenIsNotValidOrCouldNotBeFound",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            if (!Exceptions.Globalization.UserExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                outer.InvariantMessage = Exceptions.Globalization.UserExceptions.HomePage.ResourceManager.GetString("TheReportChosenIsNotValidOrCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return outer.AddMetadata<HomePageUserException>();
        }
    }
}
