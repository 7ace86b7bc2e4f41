/*
 * Defines the client exception for the ResonanceCommandHandler resource set. The constructors give
 * default routing values under "DynamicMessage" and "Client-ResonanceCommandHandler-0000000", and
 * WithMessage keeps the caller's text. Three factories wrap a caught exception, each with a
 * localized message from PelneRexExceptions.ResonanceCommandHandler, its own code and key, an
 * invariant copy when that accessor's culture is not invariant, and a final AddMetadata call.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Text;
    
    
    /// <summary>
    /// ResourceFileName is "ResonanceCommandHandler" throughout this class, matching the middle
    /// segment of every ExceptionCode it assigns.
    /// </summary>
    public class ResonanceCommandHandlerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Instances built only through a constructor keep ResourceKey "DynamicMessage"; all three
        /// constructors set the same four values.
        /// </summary>
        public ResonanceCommandHandlerPelneRexException()
        {
            this.ResourceFileName = "ResonanceCommandHandler";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }

        public ResonanceCommandHandlerPelneRexException(string message) : 
                base(message)
        {
            this.ResourceFileName = "ResonanceCommandHandler";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }

        public ResonanceCommandHandlerPelneRexException(string message, Exception inner) : 
                base(message, inner)
        {
            this.ResourceFileName = "ResonanceCommandHandler";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ResonanceCommandHandler-0000000";
        }

        /// <summary>
        /// Returns the caller's text unchanged with the default code, but AddMetadata is still
        /// applied, as in the resource-based factories.
        /// </summary>
        [ExceptionDisplayAttribute("Client-ResonanceCommandHandler-0000000", "0000000", "Client", "ResonanceCommandHandler", "WithMessage", "ResonanceCommandHandlerPelneRexException")]
        public static ResonanceCommandHandlerPelneRexException WithMessage(string message)
        {
            return new ResonanceCommandHandlerPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the overload above, plus the caught exception as the inner exception; this
        /// overload carries no ExceptionDisplayAttribute.
        /// </summary>
        public static ResonanceCommandHandlerPelneRexException WithMessage(string message, Exception exception)
        {
            return new ResonanceCommandHandlerPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Wraps a failure to close open file tool windows; Message comes from the accessor
        /// property, and InvariantMessage comes from GetString on the same key.
        /// </summary>
        [ExceptionDisplayAttribute("Client-ResonanceCommandHandler-9929CA62", "9929CA62", "Client", "ResonanceCommandHandler", "FailedToCloseTheOpenFileToolWindows", "ResonanceCommandHandlerPelneRexException")]
        public static ResonanceCommandHandlerPelneRexException FailedToCloseTheOpenFileToolWindows(Exception exception)
        {
            var message = PelneRexExceptions.ResonanceCommandHandler.FailedToCloseTheOpenFileToolWindows;
            // Because the initializer runs after the constructor, ExceptionCode ends as
            // "Client-ResonanceCommandHandler-9929CA62" rather than the 0000000 default.
            var exception2 = new ResonanceCommandHandlerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-9929CA62",
                ResourceKey = "FailedToCloseTheOpenFileToolWindows",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            // The culture is read from this class's own accessor rather than the Pulse one, so
            // each resource set decides separately whether an invariant copy is stored.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ResonanceCommandHandler.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCloseTheOpenFileToolWindows", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// The key string is written separately in the attribute, the initializer and the GetString
        /// call, and all three must stay identical.
        /// </summary>
        [ExceptionDisplayAttribute("Client-ResonanceCommandHandler-4C20C1F1", "4C20C1F1", "Client", "ResonanceCommandHandler", "FailedToDisplayTheSQLForTheSelectionRule", "ResonanceCommandHandlerPelneRexException")]
        public static ResonanceCommandHandlerPelneRexException FailedToDisplayTheSQLForTheSelectionRule(Exception exception)
        {
            var message = PelneRexExceptions.ResonanceCommandHandler.FailedToDisplayTheSQLForTheSelectionRule;
            var exception2 = new ResonanceCommandHandlerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-4C20C1F1",
                ResourceKey = "FailedToDisplayTheSQLForTheSelectionRule",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ResonanceCommandHandler.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDisplayTheSQLForTheSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// The SQL and SQL trace log failures for a selection rule have separate codes, "4C20C1F1"
        /// and "F813968E" as suffixes, so the two display failures can be told apart.
        /// </summary>
        [ExceptionDisplayAttribute("Client-ResonanceCommandHandler-F813968E", "F813968E", "Client", "ResonanceCommandHandler", "FailedToDisplayTheSQLTraceLogForTheSelectionRule", "ResonanceCommandHandlerPelneRexException")]
        public static ResonanceCommandHandlerPelneRexException FailedToDisplayTheSQLTraceLogForTheSelectionRule(Exception exception)
        {
            var message = PelneRexExceptions.ResonanceCommandHandler.FailedToDisplayTheSQLTraceLogForTheSelectionRule;
            var exception2 = new ResonanceCommandHandlerPelneRexException(message, exception)
            {
                ExceptionCode = "Client-ResonanceCommandHandler-F813968E",
                ResourceKey = "FailedToDisplayTheSQLTraceLogForTheSelectionRule",
                ResourceFileName = "ResonanceCommandHandler",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.ResonanceCommandHandler.Culture))
            {
                exception2.InvariantMessage = PelneRexExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDisplayTheSQLTraceLogForTheSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the optional InvariantMessage assignment, and its
            // result is returned.
            return exception2.AddMetadata();
        }
    }
}
