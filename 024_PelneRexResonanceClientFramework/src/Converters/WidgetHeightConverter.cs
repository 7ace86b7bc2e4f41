/*
 * Supplies a height for binding. A WidgetsPagePart gives its own WidgetHeight, and a WidgetControl
 * gives the WidgetHeight of the WidgetsPagePart found through GetParentByType. Anything else,
 * including a control with no such parent, gets DefaultHeight.
 */
using System;
using System.Windows;
using System.Windows.Data;

using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    public class WidgetHeightConverter : IValueConverter
    {
        /// <summary>
        /// Fallback height is 310 unless it is set on the converter instance, for example where the
        /// converter is declared in XAML.
        /// </summary>
        public double DefaultHeight { get; set; } = 310;
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // widgetsPagePart may be null here
            var widgetsPagePart = value as WidgetsPagePart;

            if (widgetsPagePart != null)
            {
                return widgetsPagePart.WidgetHeight;
            }
            else
            {
                var widgetControl = value as WidgetControl;

                if (widgetControl != null)
                {
                    var parentWidgetsPagePart = widgetControl.GetParentByType<WidgetsPagePart>();

                    if (parentWidgetsPagePart != null)
                    {
                        return parentWidgetsPagePart.WidgetHeight;
                    }
                }
            }

            return DefaultHeight;
        }

        /// <summary>
        /// Only one-way use is supported; converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
