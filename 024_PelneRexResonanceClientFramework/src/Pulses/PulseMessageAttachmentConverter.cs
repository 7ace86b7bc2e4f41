/*
 * Formats an attachment count for a one-way WPF binding. Null and 0 give the no-attachments text
 * and 1 gives the singular text. Larger counts give the number followed by the lowercase plural
 * word. Any other value type, or any failure, gives an empty string.
 */
namespace PelneRex.Resonance.ClientFramework.Pulses
{
    using PelneRex.Client.Globalization;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    [ValueConversion(typeof(int), typeof(string))]
    public class PulseMessageAttachmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return Shared.NoAttachments;
                }

                if (value is int numAttachments)
                {
                    if (numAttachments == 0)
                    {
                        return Shared.NoAttachments;
                    }

                    if (numAttachments == 1)
                    {
                        return Shared.OneAttachment;
                    }

                    // For 3 this yields "3 " followed by the localized lowercase word. Negative
                    // counts also take this path.
                    return numAttachments + " " + Shared.AttachmentsLowercase;
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
