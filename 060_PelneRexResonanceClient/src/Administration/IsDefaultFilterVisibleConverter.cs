/*
 * Value converter that returns Visible only when the bound value implements IChannelDataflow and
 * Collapsed for any other value, null included.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.Administration
{
    [ValueConversion(typeof(IChannel), typeof(Visibility))]
    public class IsDefaultFilterVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IChannelDataflow)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// One-way only: converting back always throws a not-supported exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
