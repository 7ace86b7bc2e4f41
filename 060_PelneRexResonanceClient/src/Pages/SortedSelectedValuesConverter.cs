/*
 * Attaches CellListAttributeConstantComparer as the custom sort of the default collection view
 * when given an ObservableCollection of AttributeConstant, then returns that same collection.
 * Bound controls see it sorted while the source order stays unchanged. Other values pass through
 * untouched. ConvertBack always throws.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Comparers;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.Pages
{
    /// <summary>
    /// Take an ObservableCollection of selected fields and apply sorting to it
    /// for display in the UI.
    /// </summary>
    public class SortedSelectedValuesConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ObservableCollection<AttributeConstant> selectedValues)
            {
                // Sort the collection
                ICollectionView collectionView = CollectionViewSource.GetDefaultView(value);
                // Only a ListCollectionView takes a CustomSort. Any other view type is returned
                // unsorted.
                if (collectionView is ListCollectionView listView)
                {
                    listView.CustomSort = new CellListAttributeConstantComparer();
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
