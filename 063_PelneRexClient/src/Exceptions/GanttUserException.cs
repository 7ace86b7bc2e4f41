/*
 * Defines the user-facing exception for the Gantt view. It has generic constructors and
 * WithMessage factories for caller text, plus two named factories for specific failures. Each
 * named factory takes the causing exception and reads its message from the Gantt resource class.
 * It then overrides the generic code and key through an object initializer. When the resource
 * culture is not invariant, it also records the neutral text in InvariantMessage. All factories
 * finish with AddMetadata and return its result.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PelneRex.Client.Exceptions
{
    public class GanttUserException : UserException
    {
        /// <summary>
        /// The parameterless constructor leaves Message to whatever UserException's own
        /// parameterless constructor provides, while still stamping the generic code and key.
        /// </summary>
        public GanttUserException()
        {
            this.ResourceFileName = "Gantt";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Gantt-0000000";
        }

        public GanttUserException(string message)
            : base(message)
        {
            this.ResourceFileName = "Gantt";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Gantt-0000000";
        }

        public GanttUserException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Gantt";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Gantt-0000000";
        }

        [ExceptionDisplay("Client-Gantt-0000000", "0000000", "Client", "Gantt", "WithMessage", "GanttUserException")]
        public static GanttUserException WithMessage(string message)
        {
            return new GanttUserException(message).AddMetadata<GanttUserException>();
        }

        public static GanttUserException WithMessage(string message, Exception exception)
        {
            return new GanttUserException(message, exception).AddMetadata<GanttUserException>();
        }

        [ExceptionDisplay("Client-Gantt-B895E2F0", "B895E2F0", "Client", "Gantt", "FailedToBringPlanIntoVerticalView", "GanttUserException")]
        public static GanttUserException FailedToBringPlanIntoVerticalView(Exception exception)
        {
#pragma warning disable CA2201 // Do not raise reserved exception types
            string message = UserExceptions.Gantt.FailedToBringPlanIntoVerticalView;
                // The code string and ResourceKey repeat the values in the ExceptionDisplay
                // attribute above, so the two must be changed together to stay consistent.
                GanttUserException exceptionObj = new GanttUserException(message, exception) { ExceptionCode = "Client-Gantt-B895E2F0", ResourceKey = "FailedToBringPlanIntoVerticalView", ResourceFileName = "Gantt", ResourceGroupName = "Client" };
                if (!UserExceptions.Gantt.Culture.IsInvariantUICulture())
                {
                // Reads the same resource key as the message above, in the invariant culture.
                exceptionObj.InvariantMessage = UserExceptions.Gantt.ResourceManager.GetString("FailedToBringPlanIntoVerticalView", System.Globalization.CultureInfo.InvariantCulture);
                }
                // The exception is returned rather than thrown, so the caller decides whether to
                // throw it.
                return exceptionObj.AddMetadata<GanttUserException>();
#pragma warning restore CA2201 // Do not raise reserved exception types
        }

        [ExceptionDisplay("Client-Gantt-EDA757FC", "EDA757FC", "Client", "Gantt", "FailedToSelectPlanProvidedInTreeview", "GanttUserException")]
        public static GanttUserException FailedToSelectPlanProvidedInTreeview(Exception exception)
        {
#pragma warning disable CA2201 // Do not raise reserved exception types
            string message = UserExceptions.Gantt.FailedToSelectPlanProvidedInTreeview;
                // This follows the same construction as the vertical-view factory, with its own
                // code. The FailedToSelectPlanProvidedInTreeview name serves as the message
                // property, the ResourceKey and the invariant lookup key.
                GanttUserException exceptionObj = new GanttUserException(message, exception) { ExceptionCode = "Client-Gantt-EDA757FC", ResourceKey = "FailedToSelectPlanProvidedInTreeview", ResourceFileName = "Gantt", ResourceGroupName = "Client" };
                if (!UserExceptions.Gantt.Culture.IsInvariantUICulture())
                {
                exceptionObj.InvariantMessage = UserExceptions.Gantt.ResourceManager.GetString("FailedToSelectPlanProvidedInTreeview", System.Globalization.CultureInfo.InvariantCulture);
                }
                return exceptionObj.AddMetadata<GanttUserException>();
#pragma warning restore CA2201 // Do not raise reserved exception types
        }
    }
}
