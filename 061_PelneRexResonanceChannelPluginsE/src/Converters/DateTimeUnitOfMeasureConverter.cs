/*
 * Turns a DateTimeUnitOfMeasure into its enum name for one-way display binding. A null value shows
 * as the name of None, and any other non-enum value throws a not-supported exception. ConvertBack
 * always throws, so the binding cannot write a value back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.Converters;

public class DateTimeUnitOfMeasureConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is DateTimeUnitOfMeasure)
        {
            var timeSpanUnitofMeasure = (DateTimeUnitOfMeasure)value;
            return timeSpanUnitofMeasure.ToString();
        }

        if (value == null)
        {
            return DateTimeUnitOfMeasure.None.ToString();
        }

        throw PelneRexException.NotSupportedException(nameof(this.Convert));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw PelneRexException.NotSupportedException(nameof(this.ConvertBack));
    }
}
