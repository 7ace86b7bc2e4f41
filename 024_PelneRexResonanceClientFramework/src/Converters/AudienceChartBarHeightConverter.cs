using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// CAUTION - THIS CONVERTER IS MULTI-BINDING
    /// 
    ///This mutli-binder to set audience chart bar height values from a value, the max
    ///value for all axis and other parameters in order to calc the height.
    ///Mutlipe nested ifs due to lack of interaction with some of the UI controls mean
    ///that the values returned by binding are not always integer or long, can be decimal
    ///or double. This ugly code will now convert such values to long before
    ///calculating the height. Sorry.
    /// </summary>
    public class AudienceChartBarHeightConverter : IMultiValueConverter
    {
        /// <summary>
        /// Height given to a zero value. The bar scales over the remaining height above it.
        /// </summary>
        public double MinSize { get; set; }

        /// <summary>
        /// Expects exactly three bound values: the available height, the bar's value and the
        /// maximum value across all bars. Any other count or type mix yields 0.0.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            //Make sure we have 3 variables, the height of the control to float the chart in,
            //the value count and the max value.
            if (values != null && values.Length == 3)
            {
                object o;
                double desiredHeight;
                o = values[0];
                if (o is double)
                {
                    desiredHeight = (double)o;
                    if (values[1] is long || values[1] is decimal || values[1] is double)
                    {
                        // A decimal maximum is accepted here and converted to long below.
                        if (values[2] is long || values[2] is decimal || values[2] is double)
                        {
                            o = values[1];
                            double value;
                            // The pure double path runs only when both value and max are doubles.
                            // Any mix with long falls through to the integer path below.
                            if (o is double)
                            {
                                value = (double)o;
                                o = values[2];
                                if (o is double)
                                {
                                    double maxValue;
                                    maxValue = (double)o;
                                    var ratio = maxValue == 0 ? 0.0 : (value / maxValue);
                                    return (ratio * (desiredHeight - MinSize)) + MinSize;
                                }
                            }

                            long newValue;
                            if (values[1] is decimal || values[1] is double)
                            {
                                // Convert.ToInt64 rounds to the nearest whole number, with ties to
                                // even. For example, 2.5 becomes 2 and 3.5 becomes 4, so
                                // fractional values lose precision here.
                                newValue = System.Convert.ToInt64(values[1]);
                            }
                            else
                            {
                                newValue = (long)values[1];
                            }
                            long newMaxValue;
                            if (values[2] is decimal || values[2] is double)
                            {
                                newMaxValue = System.Convert.ToInt64(values[2]);
                            }
                            else
                            {
                                newMaxValue = (long)values[2];
                            }
                            // The cast to double keeps the ratio fractional. Long division would
                            // truncate every bar below the maximum to MinSize.
                            var longRatio = newMaxValue == 0 ? 0.0 : (double)newValue / newMaxValue;
                            return (longRatio * (desiredHeight - MinSize)) + MinSize;
                        }
                    }

                }
            }
            //Return default value
            return 0.0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
