/*
 * Bridges two bound string collections and a checkbox list for WPF multi-bindings. Convert pairs
 * each available name with a checked flag taken from the selected collection. ConvertBack walks
 * the edited items and rebuilds both collections, keeping the available order. Both directions use
 * the same slot order: index 0 holds available names and index 1 holds selected ones.
 */
using PelneRex.Resonance.ClientFramework.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class AnalysisAggregateMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts lists of strings representing available and selected items to a list of ExtendedListItemViewModel objects.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            List<ExtendedListItemViewModel> items = new List<ExtendedListItemViewModel>();
            // Any other input shape returns an empty list instead of throwing, including null, the
            // wrong number of values, or an array in place of these exact collection types.
            if (values != null && values.Length == 2 && values[0] is List<string> && values[1] is ObservableCollection<string>)
            {
                List<string> availableList = (List<string>)values[0];
                ObservableCollection<string> selectedList = (ObservableCollection<string>)values[1];

                foreach (string item in availableList)
                {
                    // Contains uses default string equality, so matching is case-sensitive: with
                    // selected {"a"}, an available "A" stays unchecked.
                    items.Add(new ExtendedListItemViewModel()
                    {
                        Name = item,
                        IsChecked = selectedList.Contains(item)
                    });
                }
            }

            return items;
        }

        /// <summary>
        /// Converts back a List of ExtendedListItemViewModel objects to a list of strings representing available items and selected items.
        /// </summary>
        public object[] ConvertBack(object value,Type[] targetTypes,object parameter,CultureInfo culture)
        {
            object[] availableAndSelectedItems = new object[2];
            List<string> availableItems = new List<string>();
            ObservableCollection<string> selectedItems = new ObservableCollection<string>();

            // A null value or any non-List value still yields two empty collections.
            List<ExtendedListItemViewModel> items = value as List<ExtendedListItemViewModel>;
            if (items != null)
            {
                foreach (ExtendedListItemViewModel item in items)
                {
                    // Every item goes into the available list whether checked or not, so
                    // duplicates and order survive the round trip.
                    availableItems.Add(item.Name);

                    if (item.IsChecked)
                    {
                        selectedItems.Add(item.Name);
                    }
                }
            }

            availableAndSelectedItems[0] = availableItems;
            availableAndSelectedItems[1] = selectedItems;

            return availableAndSelectedItems;
        }
    }
}
