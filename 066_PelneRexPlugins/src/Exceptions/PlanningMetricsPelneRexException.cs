/*
 * Builds PlanningMetricsPelneRexException instances with PlanningMetrics resource identifiers. The
 * class offers only constructors and the two WithMessage factories, so instances carry the
 * "DynamicMessage" key and the "Plugins-PlanningMetrics-0000000" code unless a caller changes them
 * afterwards.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An exception thrown by the 'PlanningMetrics' component in 'Plugins'.
    /// </summary>
    public class PlanningMetricsPelneRexException : PelneRexException
    {
        /// <summary>
        /// Each constructor repeats these four assignments, so any change to an identifier value
        /// has to be made in all three.
        /// </summary>
        public PlanningMetricsPelneRexException()
        {
            this.ResourceFileName = "PlanningMetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PlanningMetrics-0000000";
        }

        public PlanningMetricsPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "PlanningMetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PlanningMetrics-0000000";
        }

        public PlanningMetricsPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "PlanningMetrics";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PlanningMetrics-0000000";
        }

        /// <summary>
        /// Throw an exception with a given custom message.
        /// </summary>
        [ExceptionDisplay("Plugins-PlanningMetrics-0000000", "0000000", "Plugins", "PlanningMetrics", "WithMessage", "PlanningMetricsPelneRexException")]
        public static PlanningMetricsPelneRexException WithMessage(string message)
        {
            // The message is free text from the caller. No resource lookup is made and no
            // invariant message is set, unlike the factories backed by resource keys.
            return new PlanningMetricsPelneRexException(message).AddMetadata<PlanningMetricsPelneRexException>();
        }

        /// <summary>
        /// Throw an exception with a given custom message.
        /// </summary>
        public static PlanningMetricsPelneRexException WithMessage(string message, Exception exception)
        {
            // Passes the caller's exception on as the inner exception and returns what AddMetadata
            // yields.
            return new PlanningMetricsPelneRexException(message, exception).AddMetadata<PlanningMetricsPelneRexException>();
        }
    }
}
