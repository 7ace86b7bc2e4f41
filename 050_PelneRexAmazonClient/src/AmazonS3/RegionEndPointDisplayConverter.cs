/*
 * Formats an AwsRegionEndpoint value for display in WPF bindings as the endpoint value followed by
 * its system name in parentheses.
 */
using PelneRex.Amazon.Shared.AmazonS3;
using System;
using System.Windows.Data;
using PelneRex.Plugins.Enums;

namespace PelneRex.Amazon.Client.AmazonS3
{
    public class RegionEndPointDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            AwsRegionEndpoint endpoint;
            if (value is AwsRegionEndpoint)
            {
                endpoint = (AwsRegionEndpoint)value;
            }
            else
            {
                // Null or any value of another type yields an empty string rather than an error.
                return string.Empty;
            }

            string endpointSystemName = AWSConnector.GetRegionEndpointSystemName(endpoint);

            return $"{endpoint} ({endpointSystemName})";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
