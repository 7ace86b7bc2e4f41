/*
 * Combines a boolean setting and a GoogleMetaTags collection into one boolean for a multi-binding:
 * true only when the setting is on and the collection is empty. Any wrong-typed input, and any
 * exception, gives false; ConvertBack is not supported.
 */
using PelneRex.Google.Shared.GoogleAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Google.Client.GoogleAnalytics.Converter
{
    public class UtmParameterBooleanConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Fewer than two values throws IndexOutOfRangeException, which the catch reports
                // as a UI error before returning false.
                if ((!(values[0] is bool)) || (!(values[1] is ObservableCollection<GoogleMetaTags>)))
                {
                    return false;
                }

                var boolSetting = (bool)values[0];
                var metaTagCollection = (ObservableCollection<GoogleMetaTags>)values[1];

                if (!boolSetting)
                {
                    return false;
                }

                // For example, setting on with three tags gives false; setting on with no tags
                // gives true.
                return !metaTagCollection.Any();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException(nameof(ConvertBack));
        }
    }
}
