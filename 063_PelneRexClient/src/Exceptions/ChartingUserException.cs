/*
 * Defines a user-facing exception for charting failures. Each instance carries an exception code,
 * a resource group, a resource file and a resource key that identify its message. The constructors
 * set a generic identity for caller-supplied text. The static factories build specific cases: they
 * load a localized message, overwrite the identity fields, keep an invariant-culture copy of the
 * text when the resource culture is not invariant, and finish with AddMetadata. The
 * ExceptionDisplay attributes repeat the values each factory assigns, so both must be edited
 * together.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    public class ChartingUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same defaults (code suffix 0000000, key
        /// DynamicMessage), which pair with message text the caller passes in rather than text
        /// looked up by key.
        /// </summary>
        public ChartingUserException()
        {
            this.ResourceFileName = "Charting";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Charting-0000000";
        }
        public ChartingUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Charting";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Charting-0000000";
        }
        public ChartingUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Charting";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Charting-0000000";
        }
        
        /// <summary>
        /// Keeps the constructor defaults unchanged, so every exception built here shares code
        /// Client-Charting-0000000 and differs only in its text.
        /// </summary>
        [ExceptionDisplay("Client-Charting-0000000", "0000000", "Client", "Charting", "WithMessage", "ChartingUserException")]
        public static ChartingUserException WithMessage(
            string message)
                => new ChartingUserException(message).AddMetadata<ChartingUserException>();
        /// <summary>
        /// This overload has no ExceptionDisplay attribute, but it yields the same code as the one
        /// above while also keeping the inner exception as the cause.
        /// </summary>
        public static ChartingUserException WithMessage(
            string message, Exception exception)
                => new ChartingUserException(message, exception).AddMetadata<ChartingUserException>();
        
        [ExceptionDisplay("Client-Charting-25BD1A78", "25BD1A78", "Client", "Charting", "CouldntDrilldownIntoSelectedResult", "ChartingUserException")]
        public static ChartingUserException CouldntDrilldownIntoSelectedResult(
            Exception exception)
        {
            // Reads the text from the Charting resource class in its current culture, and the
            // caught exception is passed on as the inner exception.
            var message = UserExceptions.Charting.CouldntDrilldownIntoSelectedResult;
            var ex = new ChartingUserException(message, exception);
            // These assignments replace the generic constructor defaults; the code here must match
            // the one in the attribute above.
            ex.ExceptionCode = "Client-Charting-25BD1A78";
            ex.ResourceKey = "CouldntDrilldownIntoSelectedResult";
            ex.ResourceFileName = "Charting";
            ex.ResourceGroupName = "Client";
            // When the resource culture is already invariant, Message holds the invariant text and
            // InvariantMessage is not set; otherwise the same key is read again with
            // InvariantCulture.
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
                ex.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("CouldntDrilldownIntoSelectedResult", System.Globalization.CultureInfo.InvariantCulture);
            // AddMetadata runs after every field is set, and its result, typed by the generic
            // argument, is what the caller receives to throw.
            return ex.AddMetadata<ChartingUserException>();
        }
        
        [ExceptionDisplay("Client-Charting-4F1CC9D3", "4F1CC9D3", "Client", "Charting", "CouldntNavigateBackToTopLevelResults", "ChartingUserException")]
        public static ChartingUserException CouldntNavigateBackToTopLevelResults(
            Exception exception)
        {
            var message = UserExceptions.Charting.CouldntNavigateBackToTopLevelResults;
            var ex = new ChartingUserException(message, exception);
            ex.ExceptionCode = "Client-Charting-4F1CC9D3";
            ex.ResourceKey = "CouldntNavigateBackToTopLevelResults";
            ex.ResourceFileName = "Charting";
            ex.ResourceGroupName = "Client";
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
                ex.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("CouldntNavigateBackToTopLevelResults", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<ChartingUserException>();
        }
        
        [ExceptionDisplay("Client-Charting-68B2E98A", "68B2E98A", "Client", "Charting", "ThereAreNoResultsToViewForThisDay", "ChartingUserException")]
        public static ChartingUserException ThereAreNoResultsToViewForThisDay()
        {
            var message = UserExceptions.Charting.ThereAreNoResultsToViewForThisDay;
            var ex = new ChartingUserException(message);
            ex.ExceptionCode = "Client-Charting-68B2E98A";
            ex.ResourceKey = "ThereAreNoResultsToViewForThisDay";
            ex.ResourceFileName = "Charting";
            ex.ResourceGroupName = "Client";
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
                ex.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("ThereAreNoResultsToViewForThisDay", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<ChartingUserException>();
        }
        
        /// <summary>
        /// Follows the same steps as the other factories; its key and the AD268BA8 code suffix must
        /// stay identical in the attribute and the body.
        /// </summary>
        [ExceptionDisplay("Client-Charting-AD268BA8", "AD268BA8", "Client", "Charting", "ThereAreNoResultsToViewForThisInteraction", "ChartingUserException")]
        public static ChartingUserException ThereAreNoResultsToViewForThisInteraction()
        {
            var message = UserExceptions.Charting.ThereAreNoResultsToViewForThisInteraction;
            var ex = new ChartingUserException(message);
            ex.ExceptionCode = "Client-Charting-AD268BA8";
            ex.ResourceKey = "ThereAreNoResultsToViewForThisInteraction";
            ex.ResourceFileName = "Charting";
            ex.ResourceGroupName = "Client";
            if (!UserExceptions.Charting.Culture.IsInvariantUICulture())
                ex.InvariantMessage = UserExceptions.Charting.ResourceManager.GetString("ThereAreNoResultsToViewForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            return ex.AddMetadata<ChartingUserException>();
        }
    }
}
