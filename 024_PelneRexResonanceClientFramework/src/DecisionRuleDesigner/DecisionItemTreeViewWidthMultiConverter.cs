/*
 * Computes a width for tree content from two bound values: the element and the available container
 * width. A nested RadTreeViewItem loses 26 units for each ancestor item. Root items and other
 * elements keep the full width, and inputs of the wrong types give NaN.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    public class DecisionItemTreeViewWidthMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.Length > 0 && values[0] is FrameworkElement child && values[1] is Double containerWidth)
            {
                if (child is RadTreeViewItem childAsTreeViewItem && childAsTreeViewItem.ParentItem is not null)
                {
                    // Subtrace 26 per level so that the content is not too wide.
                    int numLevels = 0;
                    var curItem = childAsTreeViewItem.ParentItem;
                    do
                    {
                        numLevels++;
                        curItem = curItem.ParentItem;
                    } while (curItem != null);
                    return containerWidth - (numLevels * 26);
                }
                // This covers root tree items, whose ParentItem is null, and any FrameworkElement
                // that is not a RadTreeViewItem.
                return containerWidth;
            }
            return Double.NaN;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
