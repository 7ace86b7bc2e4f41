/*
 * Builds a popup margin from a double. The left edge is fixed at 120. The bottom is the negated
 * input, so a larger value pulls the popup further down. Any input that is not a double uses -100.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    [ValueConversion(typeof(double), typeof(Thickness))]
    public class SocialPopupMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            if (value is double)
            {
                // Thickness takes left, top, right, bottom; for value 80 this gives (120, 0, 0,
                // -80).
                return new Thickness(120, 0, 0, 0 - (double) value);
            }
            else
            {
                // A boxed int or a null is not a double, so it also lands here.
                return new Thickness(120, 0, 0, -100);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
