/*
 * Turns an image path string into an ImageSource for binding, and passes an existing ImageSource
 * straight through. Strings are made into absolute URIs before WPF's ImageSourceConverter loads
 * them. Any other value, an empty string or a failed load yields null, and a failure also writes a
 * trace warning.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Trace = System.Diagnostics.Trace;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(Object), typeof(ImageSource))]
    public class StringToImageSourceConverter
        : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            try
            {
                if (value is ImageSource)
                {
                    return value;
                }
                else if (!String.IsNullOrEmpty(value as String))
                {
                    var uriStr = (String)value;
                    // Pack URIs aimed at the PelneRex.Resonance.Client assembly are pointed at
                    // this framework assembly's resources instead, keeping the rest of the path.
                    if (uriStr.StartsWith("pack://application:,,,/PelneRex.Resonance.Client;component"))
                    {
                        uriStr = uriStr.Replace("pack://application:,,,/PelneRex.Resonance.Client;component", "pack://application:,,,/PelneRex.Resonance.ClientFramework;component");
                    }
                    if (!uriStr.StartsWith("http://") &&
                        !uriStr.StartsWith("https://") &&
                        !uriStr.StartsWith("pack://application:,,,"))
                    {
                        uriStr = uriStr.Insert(0, "pack://application:,,,");
                    }

                    return (ImageSource)(new ImageSourceConverter().ConvertFromString(uriStr));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged instead of thrown, so a bad path leaves the image empty rather
                // than breaking the binding.
                Trace.TraceWarning(typeof(StringToImageSourceConverter).FullName + "." + "Convert" + Environment.NewLine + ex);
            }

            return null;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
