#pragma warning disable 0105
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// A structured exception for when an error occurs in HomePage at Client.
    /// </summary>
    public class HomePagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Creates a new HomePagePelneRexException, using the default values for message.
        /// </summary>
        public HomePagePelneRexException()
        {
            // Every constructor sets the same four values; a factory method that needs a specific
            // failure overrides them through an object initializer after construction.
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            // The all-zero suffix marks the generic message-only case; each named failure below
            // has its own suffix, and the same string appears in its ExceptionDisplay attribute,
            // so the two must be changed together.
            ExceptionCode = "Client-HomePage-0000000";
        }

        /// <summary>
        /// Creates a new HomePagePelneRexException, overriding the message.
        ///
        /// You can use curly braces in the message override to include parameters from the exception.
        /// For example:
        ///     HomePagePelneRexException("Some exception occurred for value {this.SomeProperty}.");
        ///
        /// This technique is used to allow you to specify overridden messages in your own resource files
        /// when localizing this product. The exception parameters will still be available for end-users to
        /// submit to you when reporting bugs.
        /// </summary>
        /// <param name="message">The message to use for this exception.</param>
        public HomePagePelneRexException(string message) : base(message)
        {
            // Same defaults as the parameterless constructor, so an overridden message still
            // reports under the generic code until a factory replaces it.
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }

        /// <summary>
        /// Creates a new HomePagePelneRexException, overriding the message.
        ///
        /// You can use curly braces in the message override to include parameters from the exception.
        /// For example:
        ///     HomePagePelneRexException("Some exception occurred for value {this.SomeProperty}.");
        ///
        /// This technique is used to allow you to specify overridden messages in your own resource files
        /// when localizing this product. The exception parameters will still be available for end-users to
        /// submit to you when reporting bugs.
        /// </summary>
        /// <param name="message">The message to use for this exception.</param>
        /// <param name="inner">An inner exception to attach to this exception.</param>
        public HomePagePelneRexException(string message, global::System.Exception inner) : base(message, inner)
        {
            // The inner exception is passed to the base so the original cause stays on the chain;
            // these defaults match the other constructors.
            ResourceFileName = "HomePage";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-HomePage-0000000";
        }

        /// <summary>
        /// This exception is shown when an error occurs with a specific message.
        /// </summary>
        /// <param name="message">The message that will be displayed to the user.</param>
        /// <returns>Returns the exception for throwing or ignoring.</returns>
        [ExceptionDisplay("Client-HomePage-0000000", "0000000", "Client", "HomePage", "WithMessage", "HomePagePelneRexException")]
        public static HomePagePelneRexException WithMessage(string message)
        {
            // Message-only failures go through here so they still get metadata; ResourceKey stays
            // "DynamicMessage" because the text comes from the caller, not a resource file.
            return new HomePagePelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// This exception is shown when an error occurs with a specific message and an inner exception.
        /// </summary>
        /// <param name="message">The message that will be displayed to the user.</param>
        /// <param name="exception">The exception that caused this exception.</param>
        /// <returns>Returns the exception for throwing or ignoring.</returns>
        public static HomePagePelneRexException WithMessage(string message, Exception exception)
        {
            // Same as the message-only overload but keeps the causing exception as the inner
            // exception.
            return new HomePagePelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Failed to hide and stop default hard-coded dashboard on home page
        /// </summary>
        /// <param name="exception">The exception that caused this exception</param>
        /// <returns>Returns the exception for throwing or ignoring</returns>
        [ExceptionDisplay("Client-HomePage-47848ED3", "47848ED3", "Client", "HomePage", "FailedToHideAndStopDefaultHardCodedDashboardOnHomePage", "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToHideAndStopDefaultHardCodedDashboardOnHomePage(Exception exception)
        {
            // The message comes from the culture-specific resource property, so it is already
            // localized; the initializer then replaces the defaults the constructor set with this
            // failure's own code and key.
            var exc = new HomePagePelneRexException(PelneRexExceptions.HomePage.FailedToHideAndStopDefaultHardCodedDashboardOnHomePage, exception)
            {
                ExceptionCode = "Client-HomePage-47848ED3",
                ResourceKey = "FailedToHideAndStopDefaultHardCodedDashboardOnHomePage",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            // The invariant copy is only filled when the current UI culture isn't the invariant
            // one; otherwise the localized message already is the untranslated text, so
            // InvariantMessage is left unset.
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must match ResourceKey above, or the invariant
                // message will describe a different failure than the exception code reports.
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToHideAndStopDefaultHardCodedDashboardOnHomePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last so it sees the final code, key and invariant message set
            // above.
            return exc.AddMetadata();
        }

        /// <summary>
        /// Failed to initialize page before it has been shown.
        /// </summary>
        /// <param name="exception">The exception that caused this exception</param>
        /// <returns>Returns the exception for throwing or ignoring</returns>
        [ExceptionDisplay("Client-HomePage-B254FE7E", "B254FE7E", "Client", "HomePage", "FailedToInitializePageBeforeItHasBeenShown", "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToInitializePageBeforeItHasBeenShown(Exception exception)
        {
            // Same pattern as the dashboard-hiding failure; only the code suffix and resource key
            // differ, and both must stay in step with the ExceptionDisplay attribute.
            var exc = new HomePagePelneRexException(PelneRexExceptions.HomePage.FailedToInitializePageBeforeItHasBeenShown, exception)
            {
                ExceptionCode = "Client-HomePage-B254FE7E",
                ResourceKey = "FailedToInitializePageBeforeItHasBeenShown",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToInitializePageBeforeItHasBeenShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata();
        }

        /// <summary>
        /// This exception occurs when an error occurred showing the default hard-coded dashboard on the home page.
        /// </summary>
        /// <param name="exception">The exception that caused this exception</param>
        /// <returns>Returns the exception for throwing or ignoring</returns>
        [ExceptionDisplay("Client-HomePage-96D4A04F", "96D4A04F", "Client", "HomePage", "FailedToShowDefaultHardCodedDashboardOnHomePage", "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToShowDefaultHardCodedDashboardOnHomePage(Exception exception)
        {
            // Code suffix and resource key here must match this method's ExceptionDisplay
            // attribute and the resource entry read below.
            var exc = new HomePagePelneRexException(PelneRexExceptions.HomePage.FailedToShowDefaultHardCodedDashboardOnHomePage, exception)
            {
                ExceptionCode = "Client-HomePage-96D4A04F",
                ResourceKey = "FailedToShowDefaultHardCodedDashboardOnHomePage",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToShowDefaultHardCodedDashboardOnHomePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata();
        }

        /// <summary>
        /// Failed to show widget tutorial
        /// </summary>
        /// <param name="exception">The exception that caused this exception</param>
        /// <returns>Returns the exception for throwing or ignoring</returns>
        [ExceptionDisplay("Client-HomePage-5E2F941F", "5E2F941F", "Client", "HomePage", "FailedToShowWidgetTutorial", "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToShowWidgetTutorial(Exception exception)
        {
            // The resource key names the same entry used for the localized message and for the
            // invariant lookup below, so renaming one requires renaming all three.
            var exc = new HomePagePelneRexException(PelneRexExceptions.HomePage.FailedToShowWidgetTutorial, exception)
            {
                ExceptionCode = "Client-HomePage-5E2F941F",
                ResourceKey = "FailedToShowWidgetTutorial",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToShowWidgetTutorial", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata();
        }
    }
}
#pragma warning restore 0105
