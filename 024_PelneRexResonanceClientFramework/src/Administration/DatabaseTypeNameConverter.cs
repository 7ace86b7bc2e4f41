/*
 * Three WPF binding converters for the administration pages. DatabaseTypeNameConverter turns a
 * DatabaseProvider value into its display name. WindowsColorConverter copies colours between the
 * System.Drawing and WPF colour types in both directions. HeaderBrushMultiConverter builds a
 * left-to-right gradient brush from two WPF colours. None of them keeps any state, so a single
 * instance can be shared by several bindings.
 */
using PelneRex.Shared.DatabaseAccess;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Drawing;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    using Shared = global::PelneRex.Shared;
    [Localizable(false)]
    [ValueConversion(typeof(DatabaseProvider), typeof(string))]
    public class DatabaseTypeNameConverter : IValueConverter
    {
        /// <summary>
        /// Any input that is not a DatabaseProvider, including null, falls through to the fixed
        /// "Unknown database" text instead of throwing.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DatabaseProvider)
            {
                var provider = (DatabaseProvider)value;
                return DatabaseProviderHelper.GetProviderInfo(provider).DisplayName;
            }
            return "Unknown database";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way conversion is supported, so bindings using this converter must not
            // write back to the source.
            throw Shared.Exceptions.PelneRexException.NotImplementedException("ConvertBack");
        }
   }
}

namespace PelneRex.Resonance.ClientFramework.Administration
{
    using Shared = global::PelneRex.Shared;
    [ValueConversion(typeof(System.Drawing.Color), typeof(System.Windows.Media.Color))]
    public class WindowsColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is System.Drawing.Color)
            {
                var color = (System.Drawing.Color)value;
                // Each of the four channels is copied unchanged. For example, a semi-transparent
                // red (128, 255, 0, 0) stays (128, 255, 0, 0) in the WPF type.
                return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
            }
            // Returning null for a non-colour input leaves the target property without a value.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is System.Windows.Media.Color)
            {
                var color = (System.Windows.Media.Color)value;
                return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
            }
            return null;
        }
    }
    public class HeaderBrushMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This expects exactly two WPF colours. Any other count, a null array or a non-colour
            // entry (such as an unset binding) yields a transparent brush rather than an
            // exception.
            if (values == null || values.Length != 2 || !(values[0] is System.Windows.Media.Color) || !(values[1] is System.Windows.Media.Color))
            {
                return System.Windows.Media.Brushes.Transparent;
            }
            var left = (System.Windows.Media.Color)values[0];
            var right = (System.Windows.Media.Color)values[1];
            // StartPoint (0,0) to EndPoint (1,0) in relative coordinates makes the gradient
            // horizontal. With Red and Blue as inputs, the left edge is red and the right edge is
            // blue.
            var brush = new LinearGradientBrush { StartPoint = new System.Windows.Point(0, 0), EndPoint = new System.Windows.Point(1, 0) };
            brush.GradientStops.Add(new GradientStop(left, 0.0));
            brush.GradientStops.Add(new GradientStop(right, 1.0));
            return brush;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw Shared.Exceptions.PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
