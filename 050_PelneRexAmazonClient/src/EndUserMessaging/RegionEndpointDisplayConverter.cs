/*
 * WPF value converter that shows an AwsRegionEndpoint as its friendly name followed directly, with
 * no space, by its system name in parentheses. Both names come from RetrieveRegionEndpointDetails.
 * Other values show as empty text, and converting back throws NotSupportedException.
 */
using PelneRex.Plugins.Enums;
using PelneRex.Plugins.Extensions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Amazon.Client.EndUserMessaging;

public class RegionEndpointDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is AwsRegionEndpoint awsRegionEndpoint)
        {
            awsRegionEndpoint.RetrieveRegionEndpointDetails(out string? systemName, out string? friendlyName);
            return $"{friendlyName}({systemName})";
        }

        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
