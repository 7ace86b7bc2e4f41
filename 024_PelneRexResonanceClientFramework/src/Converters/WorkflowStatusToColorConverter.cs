/*
 * Maps a WorkflowInstanceStatus to a status color: blue while testing, red for failures, orange
 * for stopped or stopping, light green for completed or awaiting processing, yellow when activated
 * or waiting for a trigger, and light gray otherwise. The parameter "brush" wraps the color in a
 * new SolidColorBrush; otherwise the Color struct itself is returned.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Process.Interactions.Lists;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(WorkflowInstanceStatus), typeof(object))]
    public class WorkflowStatusToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // LightGray is the result for non-status values, including null, as well as for any
            // status not named below.
            Color c = Colors.LightGray;

            if (value is WorkflowInstanceStatus)
            {
                WorkflowInstanceStatus status = (WorkflowInstanceStatus)value;

                switch (status)
                {
                    // Running
                    case WorkflowInstanceStatus.Testing:
                    // TestCompleted shares Testing's blue, so a finished test looks the same as a
                    // running one. Starting gets LightGray explicitly, which is the same as the
                    // default.
                    case WorkflowInstanceStatus.TestCompleted:
                        c = Colors.Blue;
                        break;
                    case WorkflowInstanceStatus.Starting:
                        c = Colors.LightGray;
                        break;
                    // Fatal
                    case WorkflowInstanceStatus.FailedToStart:
                    case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    case WorkflowInstanceStatus.TestFailed:
                    case WorkflowInstanceStatus.ActivationBlocked:
                    case WorkflowInstanceStatus.CancelFailed:
                        c = Colors.Red;
                        break;
                    // Stopped
                    case WorkflowInstanceStatus.Stopped:
                    case WorkflowInstanceStatus.Cancelled:
                    case WorkflowInstanceStatus.Stopping:
                    case WorkflowInstanceStatus.Cancelling:
                        c = Colors.Orange;
                        break;
                    // Completed
                    case WorkflowInstanceStatus.Completed:
                    // Starting_Pilot and AwaitingMessageProcessing sit in the green group with the
                    // completed states, not with the running ones.
                    case WorkflowInstanceStatus.Starting_Pilot:
                    case WorkflowInstanceStatus.CompletedZeroPopulation:
                    case WorkflowInstanceStatus.AwaitingMessageProcessing:
                    case WorkflowInstanceStatus.CompletedWithWarnings:
                    case WorkflowInstanceStatus.PilotCompleted:
                        c = Colors.LightGreen;
                        break;
                    // These statuses are listed only to give LightGray explicitly. Removing them
                    // would not change the result, because the default is also LightGray.
                    case WorkflowInstanceStatus.Launched:
                    case WorkflowInstanceStatus.Starting_JourneyActivity:
                    case WorkflowInstanceStatus.WaitForFirstMessageReport:
                    case WorkflowInstanceStatus.TestStopped:
                    case WorkflowInstanceStatus.Cloned:
                        c = Colors.LightGray;
                        break;
                    // Awaiting Trigger
                    case WorkflowInstanceStatus.Activated:
                    case WorkflowInstanceStatus.WaitingForTrigger:
                        c = Colors.Yellow;
                        break;
                    default:
                        c = Colors.LightGray;
                        break;
                }
            }

            // Only the exact string "brush" selects the brush. Any other parameter, including
            // null, returns a Color, so the binding target's property type decides which form a
            // caller should ask for.
            if (parameter is string && (string)parameter == "brush")
            {
                return new SolidColorBrush(c);
            }
            else
            {
                return c;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
