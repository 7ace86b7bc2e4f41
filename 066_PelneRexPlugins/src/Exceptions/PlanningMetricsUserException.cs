using System;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Exception raised by the planning metrics plugin. It defines no keyed messages, so all
    /// instances share the catch-all code and DynamicMessage key, and the caller's text is shown
    /// unchanged in every culture.
    /// </summary>
    public class PlanningMetricsUserException : UserException
    {
        /// <summary>
        /// Construct a new PlanningMetricsUserException exception.
        /// </summary>
        public PlanningMetricsUserException()
            : base()
        {
            // The code "Plugins-PlanningMetrics-0000000" is built from the group, this file name
            // and the catch-all suffix.
            this.ResourceFileName = "PlanningMetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PlanningMetrics-0000000";
        }

        /// <summary>
        /// Construct a new PlanningMetricsUserException exception with the specified message.
        /// </summary>
        public PlanningMetricsUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "PlanningMetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PlanningMetrics-0000000";
        }

        /// <summary>
        /// Construct a new PlanningMetricsUserException exception with the specified message and an inner exception.
        /// </summary>
        public PlanningMetricsUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "PlanningMetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PlanningMetrics-0000000";
        }

        /// <summary>
        /// "new" hides the base factory. Calls through a UserException reference still reach the
        /// base version.
        /// </summary>
        [ExceptionDisplay("Plugins-PlanningMetrics-0000000", "0000000", "Plugins", "PlanningMetrics", "WithMessage", "PlanningMetricsUserException")]
        public static new PlanningMetricsUserException WithMessage(string message)
        {
            return new PlanningMetricsUserException(message).AddMetadata<PlanningMetricsUserException>();
        }

        /// <summary>
        /// Construct a new PlanningMetricsUserException exception with a specified inner exception.
        /// </summary>
        public static PlanningMetricsUserException WithMessage(string message, Exception exception)
        {
            return new PlanningMetricsUserException(message, exception).AddMetadata<PlanningMetricsUserException>();
        }
    }
}
