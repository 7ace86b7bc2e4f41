/*
 * Translates between integer change codes and their labels for an existing table. Convert maps 1
 * to "Add Column", 2 to "Remove Column", and any other int or non-int value to "None". ConvertBack
 * reverses the two labels case-insensitively, so 1 round-trips to 1, while 5 becomes "None" and
 * then 0.
 */
using System;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.DataProjectDesigner.Converters
{
    public class ExistingTableUpdateConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value yields the integer 0 rather than a label string.
            if (value == null) return 0;

            if (value is int)
            {
                int length = (int)value;

                switch (length)
                {
                    case 1:
                        return "Add Column";
                    case 2:
                        return "Remove Column";
                    default:
                        return "None";
                }
            }
            else
            {
                return "None";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null and any text that is not one of the two labels, including "None", convert back
            // to 0.
            if (value == null) return 0;

            if (string.Equals(value.ToString(), "Add Column", StringComparison.InvariantCultureIgnoreCase))
            {
                return 1;
            }
            else if (string.Equals(value.ToString(), "Remove Column", StringComparison.InvariantCultureIgnoreCase))
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
    }
}
