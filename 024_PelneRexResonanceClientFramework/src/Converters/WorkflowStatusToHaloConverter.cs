/*
 * Maps a WorkflowInstanceStatus to a glow effect for a workflow element: a centered
 * DropShadowEffect colored red for failures, orange for stopped or stopping, light green for
 * completed, and yellow for activated, waiting or ready states. Testing, starting and
 * launched-type statuses, unlisted statuses and any non-status value get null, which leaves the
 * element with no effect.
 */
using System;
using System.Drawing;
using System.Windows.Data;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using System.Windows.Media.Effects;
    using System.Windows.Media;

    [ValueConversion(typeof(WorkflowInstanceStatus), typeof(Effect))]
    public class WorkflowStatusToHaloConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is WorkflowInstanceStatus)
            {
                WorkflowInstanceStatus status = (WorkflowInstanceStatus)value;

                // ShadowDepth 0 places the shadow directly under the element, so it shows as a
                // halo of blur radius 15 rather than an offset shadow. Performance bias favours
                // rendering speed over quality. Each call builds its own instance.
                var haloEffect = new DropShadowEffect()
                {
                    BlurRadius = 15,
                    ShadowDepth = 0,
                    RenderingBias = RenderingBias.Performance
                };

                // Cases that return null skip the effect entirely; the effect built before the
                // switch is simply discarded for them.
                switch (status)
                {
                    // Running
                    case WorkflowInstanceStatus.Testing:
                    case WorkflowInstanceStatus.TestCompleted:
                        return null;
                    case WorkflowInstanceStatus.Starting:
                        return null;
                    // Fatal
                    case WorkflowInstanceStatus.FailedToStart:
                    case WorkflowInstanceStatus.FailedToRetrieveStatus:
                    case WorkflowInstanceStatus.TestFailed:
                    case WorkflowInstanceStatus.ActivationBlocked:
                    case WorkflowInstanceStatus.CancelFailed:
                        haloEffect.Color = Colors.Red;
                        break;
                    // Stopped
                    case WorkflowInstanceStatus.Stopped:
                    case WorkflowInstanceStatus.Cancelled:
                    case WorkflowInstanceStatus.Stopping:
                    case WorkflowInstanceStatus.Cancelling:
                        haloEffect.Color = Colors.Orange;
                        break;
                    // Completed
                    case WorkflowInstanceStatus.Completed:
                    case WorkflowInstanceStatus.Starting_Pilot:
                    case WorkflowInstanceStatus.CompletedZeroPopulation:
                    case WorkflowInstanceStatus.AwaitingMessageProcessing:
                    case WorkflowInstanceStatus.CompletedWithWarnings:
                    case WorkflowInstanceStatus.PilotCompleted:
                        haloEffect.Color = Colors.LightGreen;
                        break;
                    case WorkflowInstanceStatus.Launched:
                    case WorkflowInstanceStatus.Starting_JourneyActivity:
                    case WorkflowInstanceStatus.WaitForFirstMessageReport:
                    case WorkflowInstanceStatus.TestStopped:
                    case WorkflowInstanceStatus.Cloned:
                        return null;
                    // Awaiting Trigger
                    case WorkflowInstanceStatus.Activated:
                    case WorkflowInstanceStatus.WaitingForTrigger:
                    // Ready shares the yellow halo of the activated and waiting states.
                    case WorkflowInstanceStatus.Ready:
                        haloEffect.Color = Colors.Yellow;
                        break;
                    default:
                        return null;
                }

                // Only the cases that set a color reach this line, so a returned halo always
                // carries one of the four colors.
                return haloEffect;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
