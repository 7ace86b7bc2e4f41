/*
 * Chooses a highlight Color for a process state: light green while playing, orange while paused or
 * pausing, and transparent for not started, completed, stopped and stopping. Any state without its
 * own case is red. A value that is not a process state, or any exception, gives transparent. The
 * result is a Color value, not a brush. Conversion back is not supported.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    public class ProcessStateToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is Process.Base.ProcessInstance.ProcessState)
                {
                    Process.Base.ProcessInstance.ProcessState state = (Process.Base.ProcessInstance.ProcessState)value;
                    switch (state)
                    {
                        case Process.Base.ProcessInstance.ProcessState.Completed:
                            return Colors.Transparent;
                        case Process.Base.ProcessInstance.ProcessState.NotStarted:
                            return Colors.Transparent;
                        case Process.Base.ProcessInstance.ProcessState.Paused:
                        case Process.Base.ProcessInstance.ProcessState.Pausing:
                            return Colors.Orange;
                        case Process.Base.ProcessInstance.ProcessState.Playing:
                            return Colors.LightGreen;
                        case Process.Base.ProcessInstance.ProcessState.Stopped:
                        case Process.Base.ProcessInstance.ProcessState.Stopping:
                            return Colors.Transparent;
                        // Failed has no case here, so it lands in the default and shows red, as
                        // does any state added to the enum later.
                        default:
                            return Colors.Red;
                    }
                }
                // Null and values of other types come out transparent, the same as idle states.
                return Colors.Transparent;
            }
            catch
            {
                return Colors.Transparent;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
