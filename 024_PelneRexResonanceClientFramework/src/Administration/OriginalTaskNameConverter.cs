/*
 * A WPF value converter that looks up a Guid binding value in OriginalTaskNames and returns the
 * matching entry's name, or null when there is no match.
 */
namespace PelneRex.Resonance.ClientFramework.Administration
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;
    using PelneRex.Shared.Configuration;
    using PelneRex.Shared.Exceptions;

    [ValueConversion(typeof(Guid), typeof(string))]
    public class OriginalTaskNameConverter : IValueConverter
    {
        /// <summary>
        /// While this is null, every conversion returns null.
        /// </summary>
        public List<TaskNameItem>? OriginalTaskNames { get; set; }

        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Guid)
            {
                var guid = (Guid)value;
                if (OriginalTaskNames != null)
                {
                    // Takes the first entry with an equal ID, so duplicate IDs resolve to the
                    // earliest in list order.
                    var orig = OriginalTaskNames.Where(taskName => taskName.ID == guid).FirstOrDefault();
                    if (orig != null)
                    {
                        return orig.Name;
                    }
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way use works; a binding that writes back throws here.
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
