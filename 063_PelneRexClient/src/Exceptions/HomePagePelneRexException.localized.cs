/*
 * Adds one factory for each known HomePage failure, and each factory wraps a caught exception. A
 * factory reads the message text for the current resource culture from
 * PelneRexExceptions.HomePage. It then builds the exception with a fixed code and a ResourceKey
 * equal to the resource entry's name. When that resource class is not set to the invariant UI
 * culture, it also stores the invariant text in InvariantMessage. The object initializer runs
 * after the constructor, so its values replace the constructor's DynamicMessage key and 0000000
 * code. AddMetadata is the last step.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions
{
    public partial class HomePagePelneRexException : PelneRexException
    {
        /// <summary>
        /// The attribute's first argument repeats the ExceptionCode assigned below, and its second
        /// is that code's suffix, so both must be kept in step with the initializer.
        /// </summary>
        [ExceptionDisplay(
            "Client-HomePage-47848ED3",
            "47848ED3",
            "Client",
            "HomePage",
            "FailedToHideAndStopDefaultHardCodedDashboardOnHomePage",
            "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToHideAndStopDefaultHardCodedDashboardOnHomePage(Exception exception)
        {
            // The property returns the text for the resource class's current culture, so the
            // message is fixed at the moment this factory runs.
            var message = PelneRexExceptions.HomePage.FailedToHideAndStopDefaultHardCodedDashboardOnHomePage;
            var exc = new HomePagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-HomePage-47848ED3",
                ResourceKey = "FailedToHideAndStopDefaultHardCodedDashboardOnHomePage",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            // When the culture is invariant, InvariantMessage is not assigned here, because
            // Message already holds the invariant text.
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture resolves the neutral resources, so it
                // yields the invariant text whatever the current UI culture is.
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToHideAndStopDefaultHardCodedDashboardOnHomePage", CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<HomePagePelneRexException>();
        }

        [ExceptionDisplay(
            "Client-HomePage-B254FE7E",
            "B254FE7E",
            "Client",
            "HomePage",
            "FailedToInitializePageBeforeItHasBeenShown",
            "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToInitializePageBeforeItHasBeenShown(Exception exception)
        {
            var message = PelneRexExceptions.HomePage.FailedToInitializePageBeforeItHasBeenShown;
            var exc = new HomePagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-HomePage-B254FE7E",
                ResourceKey = "FailedToInitializePageBeforeItHasBeenShown",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            // The key passed to GetString must match the ResourceKey set above, or the invariant
            // text would come from a different entry than Message.
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToInitializePageBeforeItHasBeenShown", CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<HomePagePelneRexException>();
        }

        [ExceptionDisplay(
            "Client-HomePage-96D4A04F",
            "96D4A04F",
            "Client",
            "HomePage",
            "FailedToShowDefaultHardCodedDashboardOnHomePage",
            "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToShowDefaultHardCodedDashboardOnHomePage(Exception exception)
        {
            var message = PelneRexExceptions.HomePage.FailedToShowDefaultHardCodedDashboardOnHomePage;
            var exc = new HomePagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-HomePage-96D4A04F",
                ResourceKey = "FailedToShowDefaultHardCodedDashboardOnHomePage",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToShowDefaultHardCodedDashboardOnHomePage", CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<HomePagePelneRexException>();
        }

        [ExceptionDisplay(
            "Client-HomePage-5E2F941F",
            "5E2F941F",
            "Client",
            "HomePage",
            "FailedToShowWidgetTutorial",
            "HomePagePelneRexException")]
        public static HomePagePelneRexException FailedToShowWidgetTutorial(Exception exception)
        {
            // To add a failure case, copy this method and change the resource property, the
            // GetString key, the ResourceKey and both code strings together.
            var message = PelneRexExceptions.HomePage.FailedToShowWidgetTutorial;
            var exc = new HomePagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-HomePage-5E2F941F",
                ResourceKey = "FailedToShowWidgetTutorial",
                ResourceFileName = "HomePage",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.HomePage.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = PelneRexExceptions.HomePage.ResourceManager.GetString("FailedToShowWidgetTutorial", CultureInfo.InvariantCulture);
            }
            // The value returned to the caller comes from AddMetadata, so InvariantMessage has to
            // be set before this call.
            return exc.AddMetadata<HomePagePelneRexException>();
        }
    }
}
