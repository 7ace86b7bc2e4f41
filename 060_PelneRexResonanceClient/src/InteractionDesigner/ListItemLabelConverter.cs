/*
 * Produces display text for a bound value: a ListItem's Label, null for null, and ToString for
 * anything else.
 */
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Exceptions;
using System;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    [ValueConversion(typeof(ListItem), typeof(string))]
    public class ListItemLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var listItem = value as ListItem;
            if (listItem != null)
            {
                return listItem.Label;
            }

            // This check has to follow the ListItem test, because "as" gives null both for a null
            // value and for a value of another type.
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
