/*
 * Represents a charting error in the client, as a UserException that carries an exception code
 * plus the resource file, group and key of its message. The constructors fill these with the
 * generic "Client-Charting-0000000" code and the "DynamicMessage" key. Each static factory builds
 * an instance, replaces those values with its own code and key, and, when the resource culture is
 * not invariant, also stores the invariant-language message. The factories hand back the result of
 * AddMetadata, and the ExceptionDisplay attributes repeat each factory's code, suffix, group, file
 * and name.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public class ChartingUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same four values after the base constructor runs, so an
        /// instance made directly keeps the generic code and carries whatever message the caller
        /// passed.
        /// </summary>
        public ChartingUserException() : base()
        {
            ResourceFileName = "Charting";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Charting-0000000";
        }
        public ChartingUserException(string message) : base(message)
        {
            ResourceFileName = "Charting";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Charting-0000000";
        }
        public ChartingUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Charting";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Charting-0000000";
        }

        /// <summary>
        /// The first argument joins the group, the file and the second argument with hyphens:
        /// "Client" + "Charting" + "0000000" gives "Client-Charting-0000000", the code the
        /// constructors assign.
        /// </summary>
        [ExceptionDisplay("Client-Charting-0000000", "0000000", "Client", "Charting", nameof(WithMessage), "ChartingUserException")]
        public static ChartingUserException WithMessage(string message)
        {
            return new ChartingUserException(message).AddMetadata();
        }
        /// <summary>
        /// This overload has no ExceptionDisplay attribute, yet it yields the same generic code as
        /// the one above and keeps the given exception as the inner exception.
        /// </summary>
        public static ChartingUserException WithMessage(string message, Exception exception)
        {
            return new ChartingUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Client-Charting-25BD1A78", "25BD1A78", "Client", "Charting", nameof(CouldntDrilldownIntoSelectedResult), "ChartingUserException")]
        public static ChartingUserException CouldntDrilldownIntoSelectedResult(Exception exception)
        {
            // The object initializer runs after the constructor, so its code
            // "Client-Charting-25BD1A78" and key replace the "0000000" and "DynamicMessage"
            // defaults; the message is the resource property read in UserExceptions.Charting's
            // culture.
            var userException = new ChartingUserException(
                UserExceptions.Charting.CouldntDrilldownIntoSelectedResult,
                exception)
            {
                ExceptionCode = "Client-Charting-25BD1A78",
                ResourceKey = "CouldntDrilldownIntoSelectedResult",
                ResourceFileName = "Charting",
                ResourceGroupName = "Client"
            };
            // ResourceManager.GetString with the invariant culture resolves against the invariant
            // resources, not UserExceptions.Charting.Culture, so this copy is in the invariant
            // language whatever the thread's UI culture is.
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
            {
                // When the resource culture is already invariant, the message above is already in
                // the invariant language, so this second lookup is skipped.
                userException.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("CouldntDrilldownIntoSelectedResult", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Client-Charting-4F1CC9D3", "4F1CC9D3", "Client", "Charting", nameof(CouldntNavigateBackToTopLevelResults), "ChartingUserException")]
        public static ChartingUserException CouldntNavigateBackToTopLevelResults(Exception exception)
        {
            // Follows the drilldown factory step for step, with its own code and key, and keeps
            // the failure as the inner exception.
            var userException = new ChartingUserException(
                UserExceptions.Charting.CouldntNavigateBackToTopLevelResults,
                exception)
            {
                ExceptionCode = "Client-Charting-4F1CC9D3",
                ResourceKey = "CouldntNavigateBackToTopLevelResults",
                ResourceFileName = "Charting",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("CouldntNavigateBackToTopLevelResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Client-Charting-68B2E98A", "68B2E98A", "Client", "Charting", nameof(ThereAreNoResultsToViewForThisDay), "ChartingUserException")]
        public static ChartingUserException ThereAreNoResultsToViewForThisDay()
        {
            // Takes no exception, so the result has no inner exception; it reports an empty result
            // for the day rather than a caught failure.
            var userException = new ChartingUserException(
                UserExceptions.Charting.ThereAreNoResultsToViewForThisDay)
            {
                ExceptionCode = "Client-Charting-68B2E98A",
                ResourceKey = "ThereAreNoResultsToViewForThisDay",
                ResourceFileName = "Charting",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("ThereAreNoResultsToViewForThisDay", System.Globalization.CultureInfo.InvariantCulture);
            }
            return userException.AddMetadata();
        }

        [ExceptionDisplay("Client-Charting-AD268BA8", "AD268BA8", "Client", "Charting", nameof(ThereAreNoResultsToViewForThisInteraction), "ChartingUserException")]
        public static ChartingUserException ThereAreNoResultsToViewForThisInteraction()
        {
            // Like the factory for a day, but for an interaction; the code suffix "AD268BA8" is
            // the same in the attribute and in the initializer.
            var userException = new ChartingUserException(
                UserExceptions.Charting.ThereAreNoResultsToViewForThisInteraction)
            {
                ExceptionCode = "Client-Charting-AD268BA8",
                ResourceKey = "ThereAreNoResultsToViewForThisInteraction",
                ResourceFileName = "Charting",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
            {
                userException.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("ThereAreNoResultsToViewForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every factory returns through AddMetadata, so callers get the instance it returns
            // rather than the one built here.
            return userException.AddMetadata();
        }
    }
}
