/*
 * Defines the execution-area exception, laid out like the other shared exception types. The
 * constructors set code Shared-Execution-0000000 and key DynamicMessage, and WithMessage keeps
 * these for free text. The one specific factory reads fixed text from the Execution resource class
 * and replaces code and key through an object initializer. It adds the invariant text only when
 * that class's culture is not invariant, then returns the result of AddMetadata.
 */
using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Shared.Exceptions
{
    public class ExecutionException : PelneRexException
    {
        public ExecutionException()
        {
            ResourceFileName = "Execution";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Execution-0000000";
        }

        public ExecutionException(string message) : base(message)
        {
            ResourceFileName = "Execution";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Execution-0000000";
        }

        /// <summary>
        /// Keeps inner with the new exception; the defaults are identical to the other
        /// constructors.
        /// </summary>
        public ExecutionException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Execution";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Execution-0000000";
        }

        [ExceptionDisplay(
            "Shared-Execution-0000000",
            "0000000",
            "Shared",
            "Execution",
            "WithMessage",
            "ExecutionException")]
        public static ExecutionException WithMessage(string message)
        {
            return new ExecutionException(message).AddMetadata();
        }

        public static ExecutionException WithMessage(string message, Exception exception)
        {
            return new ExecutionException(message, exception).AddMetadata();
        }
        [ExceptionDisplay(
            "Shared-Execution-8BB10777",
            "8BB10777",
            "Shared",
            "Execution",
            "NoWorkflowCommandHandlerHasBeenRegistered",
            "ExecutionException")]
        public static ExecutionException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            // With no arguments there is no string.Format step, so any braces in the resource text
            // appear literally.
            var message = PelneRexExceptions.Execution.NoWorkflowCommandHandlerHasBeenRegistered;
            // The suffix 8BB10777 and this key also appear in HealthCheckException; the
            // Shared-Execution prefix keeps the full code distinct.
            var ex = new ExecutionException(message)
            {
                ExceptionCode = "Shared-Execution-8BB10777",
                ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered",
                ResourceFileName = "Execution",
                ResourceGroupName = "Shared"
            };
            if(!PelneRexExceptions.Execution.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The result of AddMetadata, not ex itself, is what callers receive.
            return ex.AddMetadata();
        }
    }
}
