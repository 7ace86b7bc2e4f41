/*
 * Produces the localized display name of a process state from the shared resource strings, with
 * one case for each named state. A state without its own case falls back to its enum member name,
 * passed through the UI helper's camel-case splitter, so it still shows text even though that text
 * is not localized. Values that are not process states, and any exception during lookup, give
 * null, which leaves the bound text empty. Conversion back is not supported.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using Client = global::PelneRex.Client;
    public class ProcessStateToTextConverter : IValueConverter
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
                            return Client.Globalization.Shared.Completed;
                        case Process.Base.ProcessInstance.ProcessState.NotStarted:
                            return Client.Globalization.Shared.NotStarted;
                        case Process.Base.ProcessInstance.ProcessState.Paused:
                            return Client.Globalization.Shared.Paused;
                        case Process.Base.ProcessInstance.ProcessState.Pausing:
                            return Client.Globalization.Shared.Pausing;
                        case Process.Base.ProcessInstance.ProcessState.Playing:
                            return Client.Globalization.Shared.Playing;
                        case Process.Base.ProcessInstance.ProcessState.Stopped:
                            return Client.Globalization.Shared.Stopped;
                        case Process.Base.ProcessInstance.ProcessState.Stopping:
                            return Client.Globalization.Shared.Stopping;
                        case Process.Base.ProcessInstance.ProcessState.Failed:
                            return Client.Globalization.Shared.Failed;
                        default:
                            // Enum.GetName returns the member name, or null when the number
                            // matches no member. Any exception raised by the helper afterwards is
                            // absorbed by the catch below.
                            string processState = Enum.GetName(typeof(Process.Base.ProcessInstance.ProcessState), state);
                            return UIHelper.SplitCamelCase(processState);
                    }
                }
                // Null rather than an empty string, so a fallback value or target default can
                // apply.
                return null;
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
