/*
 * Finds the metadata item whose DBFieldName equals the string converter parameter and returns its
 * value formatted for display. Int and long values get group separators and no decimals, decimal
 * and double values get four decimals, and other values are returned unchanged. A missing or empty
 * parameter, no matching item, or a null value gives null.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Shared.Exceptions;
using System;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    [ValueConversion(typeof(MetaItems), typeof(object))]
    public class MetadataValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var metaItems = value as MetaItems;
            if (metaItems != null)
            {
                if (parameter is string && !string.IsNullOrEmpty((string)parameter))
                {
                    // The field name match is case-sensitive, and only the first matching item is
                    // used.
                    var metaItemWanted = metaItems.Where(metaItem => metaItem.DBFieldName.Equals((string)parameter)).FirstOrDefault();
                    if (metaItemWanted != null && metaItemWanted.Value != null)
                    {
                        if (metaItemWanted.Value is int || metaItemWanted.Value is long)
                        {
                            // Interpolation uses the current culture rather than the converter's
                            // culture argument. For example, 1234567 becomes "1,234,567" under an
                            // English culture, and 0 becomes "0" because of the final 0 in the
                            // format.
                            return $"{metaItemWanted.Value:#,#0}";
                        }
                        else if (metaItemWanted.Value is decimal || metaItemWanted.Value is double)
                        {
                            // For example, 1234.5 becomes "1,234.5000" under an English culture.
                            return $"{metaItemWanted.Value:#,#0.0000}";
                        }
                        return metaItemWanted.Value;
                    }
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
