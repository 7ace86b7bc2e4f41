/*
 * Builds user-facing exceptions for the home page, each tagged with a resource file name, resource
 * group, resource key and exception code. The constructors set the generic "DynamicMessage" key
 * and an all-zero code. The static factories create an instance and attach
 * AddMetadata<HomePageUserException>() before returning it. The named factories also take their
 * text from the localized UserExceptions.HomePage resources and replace the generic tags with ones
 * specific to that message.
 */
using System;

namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Client.Exceptions.Globalization;
    
    
    public class HomePageUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same four tags, so any instance starts with the
        /// generic key and code whichever base constructor runs.
        /// </summary>
        public HomePageUserException()
        {
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }

        public HomePageUserException(string message)
            : base(message)
        {
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }

        public HomePageUserException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }
        
        [ExceptionDisplay("Client-HomePage-0000000", "0000000", "Client", "HomePage", nameof(WithMessage), nameof(HomePageUserException))]
        public static HomePageUserException WithMessage(string message)
        {
            return new HomePageUserException(message).AddMetadata<HomePageUserException>();
        }
        
        public static HomePageUserException WithMessage(string message, Exception exception)
        {
            // Same as the one-argument form, but the given exception becomes the inner exception.
            return new HomePageUserException(message, exception).AddMetadata<HomePageUserException>();
        }

        [ExceptionDisplay("Client-HomePage-352E09B4", "352E09B4", "Client", "HomePage", nameof(FailedToInitializeTheNavigationToolbox), nameof(HomePageUserException))]
        public static HomePageUserException FailedToInitializeTheNavigationToolbox(Exception exception)
        {
            var message = UserExceptions.HomePage.FailedToInitializeTheNavigationToolbox;
            // The object initializer runs after the constructor, so these values overwrite the
            // generic tags; ResourceKey names the same resource entry the message was read from.
            HomePageUserException resultingException = new HomePageUserException(message, exception) {
            ExceptionCode = "Client-HomePage-352E09B4", ResourceKey = "FailedToInitializeTheNavigationToolbox", ResourceFileName = "HomePage", ResourceGroupName = "Client"
            };
            // InvariantMessage is filled only when the resource culture is not the invariant UI
            // culture; otherwise it is left as the constructor set it.
            if (!(UserExceptions.HomePage.Culture).IsInvariantUICulture()) {
                // GetString with the invariant culture argument reads the invariant resource text.
                resultingException.InvariantMessage = UserExceptions.HomePage.ResourceManager.GetString("FailedToInitializeTheNavigationToolbox", System.Globalization.CultureInfo.InvariantCulture);
            }
            return resultingException.AddMetadata<HomePageUserException>();
        }

        [ExceptionDisplay("Client-HomePage-AA15F77A", "AA15F77A", "Client", "HomePage", nameof(TheReportChosenIsNotValidOrCouldNotBeFound), nameof(HomePageUserException))]
        public static HomePageUserException TheReportChosenIsNotValidOrCouldNotBeFound()
        {
            var message = UserExceptions.HomePage.TheReportChosenIsNotValidOrCouldNotBeFound;
            // No inner exception is taken here, so the single-argument constructor is used.
            HomePageUserException resultingException = new HomePageUserException(message) {
            ExceptionCode = "Client-HomePage-AA15F77A", ResourceKey = "TheReportChosenIsNotValidOrCouldNotBeFound", ResourceFileName = "HomePage", ResourceGroupName = "Client"
            };
            // Same culture check as the navigation-toolbox factory, reading the invariant text for
            // this message's key.
            if (!(UserExceptions.HomePage.Culture).IsInvariantUICulture()) {
                resultingException.InvariantMessage = UserExceptions.HomePage.ResourceManager.GetString("TheReportChosenIsNotValidOrCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return resultingException.AddMetadata<HomePageUserException>();
        }
    }
}
