/*
 * Combines the values of a WPF multi-binding with a logical OR, returning true, false, or null
 * when the inputs cannot be read as bools. Converting back is not supported and throws.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    public class BoolOrConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null)
            {
                // Values are checked in order and the loop stops at the first deciding one, so
                // [true, "x"] gives true while ["x", true] gives null; an empty array falls
                // through to false.
                foreach (var value in values)
                {
                    if (!(value is bool))
                    {
                        // Immediate invalid quit.
                        return null;
                    }
                    else if ((bool)value == true)
                    {
                        // Immediate exit - true found.
                        return true;
                    }
                }
                // If we get here, all were bools but all were false.
                return false;
            }
            else
            {
                // A null values array gives null rather than false.
                return null;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
