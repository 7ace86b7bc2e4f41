/*
 * Provides two WPF value converters: one reports whether a content object matches the kind named
 * in the binding parameter, and the other maps null to one grid length and non-null to another.
 * The second can also be written inline in XAML as a markup extension.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.OutboundDeliveryClient
{
    public class HtmlOrTextVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Returns a boxed bool. HTMLContent with "html", or TextContent with "text", gives true,
        /// and every other pairing, such as HTMLContent with "text", gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is HTMLContent && parameter is string s && s == "html")
            {
                return true;
            }
            else if (value is TextContent && parameter is string t && t == "text")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is one-way, so any attempt to write back throws.
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }

    public class NullToLengthConverter : MarkupExtension, IValueConverter
    {
        public GridLength TrueValue { get; set; }
        public GridLength FalseValue { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives TrueValue and any other value gives FalseValue.
            return System.Convert.ToBoolean(value == null) ? TrueValue : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing leaves the source unchanged in the reverse direction.
            return Binding.DoNothing;
        }

        #endregion

        #region MarkupExtension Members

        /// <summary>
        /// Returning the instance itself lets XAML use the converter inline, with TrueValue and
        /// FalseValue set there, without declaring it as a resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        #endregion
    }
}
