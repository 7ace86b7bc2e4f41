/*
 * Works out the width for a tree view item from its surroundings. A nested item takes its parent
 * item's actual width minus 12. A top-level item takes the whole tree's width. Anything else gets
 * NaN, which leaves the width to automatic layout.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.DecisionRuleDesigner
{
    [ValueConversion(typeof(RadTreeViewItem), typeof(Double))]
    public class DecisionItemTreeViewWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is RadTreeViewItem valueAs)
            {
                if (valueAs.ParentItem != null)
                {
                    // For a parent item 300 wide, the child gets 288.
                    return valueAs.ParentItem.ActualWidth - 12;
                }
                if (valueAs.ParentTreeView != null)
                {
                    return valueAs.ParentTreeView.ActualWidth;
                }
            }
            // This is reached for non-tree-item values and for an item that has neither a parent
            // item nor a parent tree.
            return Double.NaN;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
