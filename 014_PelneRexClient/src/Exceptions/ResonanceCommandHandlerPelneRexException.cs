/*
 * Builds exceptions for the client's ResonanceCommandHandler area, tagged with group Client and
 * file ResonanceCommandHandler. The constructors set the generic key DynamicMessage and code
 * Client-ResonanceCommandHandler-0000000. The named factories overwrite those values in an object
 * initializer, after the constructor body has run. Each factory reads its message from the
 * ResonanceCommandHandler resource class and adds the invariant-culture text when that class's
 * culture is not invariant. It then returns what AddMetadata<T> produces.
 */
using PelneRex.Shared.Exceptions;
using System;
using PelneRex.Shared;


namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// All three constructors stamp the same four properties, so an instance made with new carries
    /// the generic code until a factory's initializer replaces it.
    /// </summary>
    public class ResonanceCommandHandlerPelneRexException       : PelneRexException
    {
		public ResonanceCommandHandlerPelneRexException()
			: base()
        {
            this.ResourceFileName = "ResonanceCommandHandler";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ResonanceCommandHandler-0000000";

        }

        public ResonanceCommandHandlerPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "ResonanceCommandHandler";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ResonanceCommandHandler-0000000";

        }

        /// <summary>
        /// Passes inner to the base constructor as the inner exception. The factories below rely on
        /// this to keep the failure they wrap.
        /// </summary>
        public ResonanceCommandHandlerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ResonanceCommandHandler";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-ResonanceCommandHandler-0000000";

        }

        /// <summary>
        /// Free-text factory: the message is the caller's own text, and the code stays the default
        /// ending in 0000000.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-0000000", "0000000", "Client", "ResonanceCommandHandler", "WithMessage", "ResonanceCommandHandlerPelneRexException")]
        public static ResonanceCommandHandlerPelneRexException WithMessage(string message)
        {
            return new ResonanceCommandHandlerPelneRexException(message).AddMetadata<ResonanceCommandHandlerPelneRexException>();
        }

        /// <summary>
        /// Wraps exception as the inner exception but leaves the key and code at their defaults.
        /// </summary>
        public static ResonanceCommandHandlerPelneRexException WithMessage(string message, Exception exception)
        {
            return new ResonanceCommandHandlerPelneRexException(message, exception).AddMetadata<ResonanceCommandHandlerPelneRexException>();
        }

        [ExceptionDisplay("Client-ResonanceCommandHandler-9929CA62", "9929CA62", "Client", "ResonanceCommandHandler", "FailedToCloseTheOpenFileToolWindows", "ResonanceCommandHandlerPelneRexException")]
		public static ResonanceCommandHandlerPelneRexException FailedToCloseTheOpenFileToolWindows(Exception exception)
        {
            // Trace: the constructor sets code Client-ResonanceCommandHandler-0000000, then the
            // initializer replaces it with Client-ResonanceCommandHandler-9929CA62 and sets the
            // key to the method name.
            var ex = new ResonanceCommandHandlerPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.FailedToCloseTheOpenFileToolWindows, exception) { ExceptionCode = "Client-ResonanceCommandHandler-9929CA62", ResourceKey = "FailedToCloseTheOpenFileToolWindows", ResourceFileName = "ResonanceCommandHandler", ResourceGroupName = "Client" };
            // The invariant text is looked up only when the resource class's Culture is not
            // invariant; the key string must equal the resource property name.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToCloseTheOpenFileToolWindows", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ResonanceCommandHandlerPelneRexException>();
        }

        /// <summary>
        /// Code suffix 4C20C1F1. Built exactly like the factory above, with its own resource
        /// property and key.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-4C20C1F1", "4C20C1F1", "Client", "ResonanceCommandHandler", "FailedToDisplayTheSQLForTheSelectionRule", "ResonanceCommandHandlerPelneRexException")]
		public static ResonanceCommandHandlerPelneRexException FailedToDisplayTheSQLForTheSelectionRule(Exception exception)
        {
            var ex = new ResonanceCommandHandlerPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.FailedToDisplayTheSQLForTheSelectionRule, exception) { ExceptionCode = "Client-ResonanceCommandHandler-4C20C1F1", ResourceKey = "FailedToDisplayTheSQLForTheSelectionRule", ResourceFileName = "ResonanceCommandHandler", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDisplayTheSQLForTheSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ResonanceCommandHandlerPelneRexException>();
        }

        /// <summary>
        /// Code suffix F813968E. The key literal appears in the attribute, the initializer and
        /// GetString, and all three must change together.
        /// </summary>
        [ExceptionDisplay("Client-ResonanceCommandHandler-F813968E", "F813968E", "Client", "ResonanceCommandHandler", "FailedToDisplayTheSQLTraceLogForTheSelectionRule", "ResonanceCommandHandlerPelneRexException")]
		public static ResonanceCommandHandlerPelneRexException FailedToDisplayTheSQLTraceLogForTheSelectionRule(Exception exception)
        {
            var ex = new ResonanceCommandHandlerPelneRexException(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.FailedToDisplayTheSQLTraceLogForTheSelectionRule, exception) { ExceptionCode = "Client-ResonanceCommandHandler-F813968E", ResourceKey = "FailedToDisplayTheSQLTraceLogForTheSelectionRule", ResourceFileName = "ResonanceCommandHandler", ResourceGroupName = "Client" };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.Culture))
            {
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.ResonanceCommandHandler.ResourceManager.GetString("FailedToDisplayTheSQLTraceLogForTheSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<ResonanceCommandHandlerPelneRexException>();
        }
        
    }
}
