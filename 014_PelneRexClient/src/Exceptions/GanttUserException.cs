/*
 * Builds the Gantt user exceptions: a generic one for caller text, and two factories whose
 * messages come from the Gantt resource class. Those factories look the text up in Gantt.Culture,
 * or in the current UI culture while Culture is null. They override the default DynamicMessage key
 * and 0000000 code with their own, add an invariant-culture copy when the culture check fails, and
 * return the exception through AddMetadata.
 */
using System;
using System.Text;

using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;

namespace PelneRex.Client.Exceptions
{
    public class GanttUserException : UserException
    {
        public GanttUserException() : base()
        {
            ResourceFileName = "Gantt";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Gantt-0000000";
        }

        public GanttUserException(string message) : base(message)
        {
            ResourceFileName = "Gantt";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Gantt-0000000";
        }

        /// <summary>
        /// Every constructor sets the generic code Client-Gantt-0000000; only the static factories
        /// below assign a specific code.
        /// </summary>
        public GanttUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Gantt";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Gantt-0000000";
        }

        [ExceptionDisplay("Client-Gantt-0000000", "0000000", "Client", "Gantt", "WithMessage", "GanttUserException")]
        public static GanttUserException WithMessage(string message)
        {
            return (new GanttUserException(message)).AddMetadata();
        }

        public static GanttUserException WithMessage(string message, Exception exception)
        {
            return (new GanttUserException(message, exception)).AddMetadata();
        }



        /// <summary>
        /// Failed to bring plan into vertical view.
        /// 
        /// (Code: B895E2F0)
        /// </summary>
        [ExceptionDisplay("Client-Gantt-B895E2F0", "B895E2F0", "Client", "Gantt", "FailedToBringPlanIntoVerticalView", "GanttUserException")]
        public static GanttUserException FailedToBringPlanIntoVerticalView(Exception exception)
        {
            // Reading Gantt.FailedToBringPlanIntoVerticalView creates the lazy ResourceManager on
            // first use. The object initializer then overwrites the constructor's defaults, giving
            // code Client-Gantt-B895E2F0 from group Client, file Gantt and short code B895E2F0.
            var result = new GanttUserException(
                Globalization.UserExceptions.Gantt.FailedToBringPlanIntoVerticalView,
                exception)
            {
                ExceptionCode = "Client-Gantt-B895E2F0",
                ResourceKey = "FailedToBringPlanIntoVerticalView",
                ResourceFileName = "Gantt",
                ResourceGroupName = "Client"
            };
            // Only a non-invariant display culture gets an invariant copy. That copy is read with
            // the invariant culture, so it is the neutral resource string.
            if (!Globalization.UserExceptions.Gantt.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.Gantt.ResourceManager.GetString("FailedToBringPlanIntoVerticalView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// Failed to select plan provided in treeview.
        /// 
        /// (Code: EDA757FC)
        /// </summary>
        [ExceptionDisplay("Client-Gantt-EDA757FC", "EDA757FC", "Client", "Gantt", "FailedToSelectPlanProvidedInTreeview", "GanttUserException")]
        public static GanttUserException FailedToSelectPlanProvidedInTreeview(Exception exception)
        {
            // Same steps as the factory above. The ResourceKey string and the property read here
            // must name the same resource entry, because the invariant copy is fetched again by
            // that key.
            var result = new GanttUserException(
                Globalization.UserExceptions.Gantt.FailedToSelectPlanProvidedInTreeview,
                exception)
            {
                ExceptionCode = "Client-Gantt-EDA757FC",
                ResourceKey = "FailedToSelectPlanProvidedInTreeview",
                ResourceFileName = "Gantt",
                ResourceGroupName = "Client"
            };
            // The check reads Gantt.Culture, the same static setting used for the message, so
            // changing it between calls changes both the text and whether an invariant copy is
            // added.
            if (!Globalization.UserExceptions.Gantt.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.UserExceptions.Gantt.ResourceManager.GetString("FailedToSelectPlanProvidedInTreeview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
