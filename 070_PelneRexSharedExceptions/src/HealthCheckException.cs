/*
 * Defines the health-check-area exception, laid out like the other shared exception types. The
 * constructors set code Shared-HealthCheck-0000000 and key DynamicMessage, and WithMessage keeps
 * these for free text. The one specific factory reads fixed text from the HealthCheck resource
 * class and replaces code and key in an object initializer. It adds the invariant text only when
 * that class's culture is not invariant, then returns the result of AddMetadata.
 */
using System;
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Shared.Exceptions
{
    public class HealthCheckException : PelneRexException
    {
        public HealthCheckException()
        {
            ResourceFileName = "HealthCheck";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-HealthCheck-0000000";
        }

        public HealthCheckException(string message) : base(message)
        {
            ResourceFileName = "HealthCheck";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-HealthCheck-0000000";
        }

        /// <summary>
        /// Keeps inner with the new exception; the defaults match the other constructors.
        /// </summary>
        public HealthCheckException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "HealthCheck";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-HealthCheck-0000000";
        }

        [ExceptionDisplay(
            "Shared-HealthCheck-0000000",
            "0000000",
            "Shared",
            "HealthCheck",
            "WithMessage",
            "HealthCheckException")]
        public static HealthCheckException WithMessage(string message)
        {
            return new HealthCheckException(message).AddMetadata();
        }

        public static HealthCheckException WithMessage(string message, Exception exception)
        {
            return new HealthCheckException(message, exception).AddMetadata();
        }
        /// <summary>
        /// The suffix and resource key match the Execution factory, but the file name HealthCheck
        /// directs the lookup to a different resource class.
        /// </summary>
        [ExceptionDisplay(
            "Shared-HealthCheck-8BB10777",
            "8BB10777",
            "Shared",
            "HealthCheck",
            "NoWorkflowCommandHandlerHasBeenRegistered",
            "HealthCheckException")]
        public static HealthCheckException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            var message = PelneRexExceptions.HealthCheck.NoWorkflowCommandHandlerHasBeenRegistered;
            var ex = new HealthCheckException(message)
            {
                ExceptionCode = "Shared-HealthCheck-8BB10777",
                ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered",
                ResourceFileName = "HealthCheck",
                ResourceGroupName = "Shared"
            };
            // The check uses the HealthCheck resource class's own Culture, independent of any
            // other resource class.
            if(!PelneRexExceptions.HealthCheck.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.HealthCheck.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Returns AddMetadata's result after all properties are set.
            return ex.AddMetadata();
        }
    }
}
