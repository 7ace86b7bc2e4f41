/*
 * WPF value converter that shows an SQS region endpoint as its enum name followed by its system
 * name in parentheses. Any other value shows as an empty string, and converting back throws
 * NotSupportedException.
 */
using PelneRex.Amazon.Server.AWSQueue;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Amazon.Client.AWSQueue.Converters;

public class RegionEndPointDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is RegionEndpointEnum endpoint)
        {
            var systemName = SQSQueueInstance.GetRegionEndpointSystemName(endpoint);
            return $"{endpoint} ({systemName})";
        }

        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
