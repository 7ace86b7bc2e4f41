/*
 * Summarizes the checked items of an ExtendedListItemViewModels collection as one label: the
 * single checked title, an all-types text, a count followed by the types text, or "No Types".
 * Values of any other type, and null, give an empty string. ConvertBack throws.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;

    [ValueConversion(typeof(ExtendedListItemViewModels), typeof(string))]
    public class CheckedObjectConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            string result = string.Empty;

            if (value is ExtendedListItemViewModels{} listItemViewModels)
            {
                ExtendedListItemViewModel[] checkedItems = listItemViewModels.Where(viewModel => viewModel.IsChecked).ToArray();

                // The one-item test runs first, so a list whose only item is checked shows that
                // item's title rather than the all-types text.
                if (checkedItems.Length == 1)
                {
                    result = checkedItems.First().Title;
                }
                else if (checkedItems.Length == listItemViewModels.Count)
                {
                    // Also reached by an empty list, where zero checked items equals a Count of
                    // zero.
                    result = Shared.AllTypes;
                }
                else if (checkedItems.Length > 1)
                {
                    // For example, 3 of 5 checked gives "3 " followed by the text of Shared.Types.
                    result = $"{checkedItems.Length} {Shared.Types}";
                }
                else
                {
                    result = "No Types";
                }
            }
            return result;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
