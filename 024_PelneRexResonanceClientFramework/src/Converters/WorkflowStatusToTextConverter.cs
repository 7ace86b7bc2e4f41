/*
 * Turns a WorkflowInstanceStatus or ListSynchExecutionStatus into display text. A few workflow
 * statuses use localized strings or NotStartedText, and all other statuses show their enum name
 * run through the SplitCamelCase helper. A non-empty string parameter is the text returned for
 * values of neither type, such as null.
 */
using System;
using System.Windows.Data;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.Interactions.Lists;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Client.Globalization;

    [ValueConversion(typeof(WorkflowInstanceStatus), typeof(string))]
    public class WorkflowStatusToTextConverter : IValueConverter
    {
        /// <summary>
        /// Text for a workflow that has not run and for a list sync in the New state. It is empty
        /// unless set on the converter instance.
        /// </summary>
        public string NotStartedText { get; set; } = string.Empty;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Without a usable parameter, a value of neither status type yields an empty string.
            string text = string.Empty;

            var defaultDisplay = parameter as string;
            if (defaultDisplay != null && !string.IsNullOrEmpty(defaultDisplay))
            {
                text = defaultDisplay;
            }

            if (value is WorkflowInstanceStatus)
            {
                WorkflowInstanceStatus status = (WorkflowInstanceStatus)value;

                switch (status)
                {
                    // "fake" state for when the workflow is up and running but has
                    // nothing to go to for a while
                    case WorkflowInstanceStatus.WaitingForTrigger:
                        text = PelneRex.Client.Globalization.Shared.WaitingForNextTrigger;
                        break;
                    // safe-guard for when you haven't run yet - don't want us
                    // reporting a failure on a brand new workflow
                    case WorkflowInstanceStatus.NotStarted:
                        // This replaces the parameter text too, so with NotStartedText left empty
                        // a NotStarted workflow shows as blank.
                        text = NotStartedText;
                        break;
                    case WorkflowInstanceStatus.TestCompleted:
                        text = PelneRex.Client.Globalization.Shared.TestCompleted;
                        break;
                    case WorkflowInstanceStatus.TestFailed:
                        text = PelneRex.Client.Globalization.Shared.TestFailed;
                        break;
                    case WorkflowInstanceStatus.TestStopped:
                        text = PelneRex.Client.Globalization.Shared.TestStopped;
                        break;
                    case WorkflowInstanceStatus.FailedToRetrieveStatus:
                        text = PelneRex.Client.Globalization.Shared.FailedToRetrieveStatus;
                        break;
                    default:
                        // Every other status, for example CompletedWithWarnings, shows its member
                        // name passed through SplitCamelCase, so a new enum member gets text with
                        // no change here.
                        var raw = Enum.GetName(typeof(WorkflowInstanceStatus), status);
                        text = raw.SplitCamelCase();
                        break;
                }
            }

            // A boxed value has exactly one type, so at most one of the two status branches writes
            // text.
            if (value is ListSynchExecutionStatus)
            {
                ListSynchExecutionStatus status = (ListSynchExecutionStatus)value;
                if (status == ListSynchExecutionStatus.New)
                {
                    text = NotStartedText;
                }
                else
                {
                    var raw = Enum.GetName(typeof(ListSynchExecutionStatus), status);
                    text = raw.SplitCamelCase();
                }
            }

            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
