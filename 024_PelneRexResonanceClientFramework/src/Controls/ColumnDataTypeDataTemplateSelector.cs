/*
 * Chooses a display template for a ColumnDataType value by looking up a resource key on the
 * container element. Each known value maps to its own key, and values with no case of their own
 * fall back to the string template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class ColumnDataTypeDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate? SelectTemplate(object item, DependencyObject container)
        {
            // The cast throws InvalidCastException if the container is not a FrameworkElement,
            // because resource lookup needs its tree.
            var element = (FrameworkElement)container;

            if (item is ColumnDataType)
            {
                switch ((ColumnDataType)item)
                {
                    case ColumnDataType.String:
                        // FindResource searches the element, its ancestors and the application
                        // resources, and throws if the key is missing. The as cast yields null if
                        // the resource is not a DataTemplate.
                        return element.FindResource("ColumnDataTypeStringTemplate") as DataTemplate;
                    case ColumnDataType.Integer:
                        return element.FindResource("ColumnDataTypeIntTemplate") as DataTemplate;
                    case ColumnDataType.DateTime:
                        return element.FindResource("ColumnDataTypeDateTimeTemplate") as DataTemplate;
                    case ColumnDataType.Bool:
                        return element.FindResource("ColumnDataTypeBoolTemplate") as DataTemplate;


                    default:
                        return element.FindResource("ColumnDataTypeStringTemplate") as DataTemplate;
                }
            }

            // Items that are not ColumnDataType get no template.
            return null;
        }
    }
}
