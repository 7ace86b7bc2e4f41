/*
 * Converts a pair of string lists, all choices and the selected ones, into checkable item view
 * models and back. Convert yields one item per choice, checked when the selection contains it;
 * ConvertBack rebuilds both lists from the items in their order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using PelneRex.Resonance.ClientFramework.ViewModels;

namespace PelneRex.Resonance.Client.Analysis
{
    public class AnalysisAggregateMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnValue = new List<ExtendedListItemViewModel>();
            // The values must match exactly in count, order and type, or an empty list is
            // returned; choices "a" and "b" with selection "b" give "a" unchecked and "b" checked.
            if (values != null && values.Length == 2 && values[0] is List<string> choices && values[1] is ObservableCollection<string> selected)
            {
                foreach (var choice in choices)
                {
                    returnValue.Add(new ExtendedListItemViewModel()
                    {
                        Name = choice,
                        IsChecked = selected.Contains(choice),
                    });
                }
            }
            return returnValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnValue = new object[] {
                new List<string>(),
                new ObservableCollection<string>()
            };
            if (value is List<ExtendedListItemViewModel> items)
            {
                foreach (var item in items)
                {
                    (returnValue[0] as List<string>).Add(item.Name);
                    // Every item's name goes into the choices list, but only checked items go into
                    // the selection.
                    if (item.IsChecked)
                    {
                        (returnValue[1] as ObservableCollection<string>).Add(item.Name);
                    }
                }
            }
            return returnValue;
        }
    }
}
