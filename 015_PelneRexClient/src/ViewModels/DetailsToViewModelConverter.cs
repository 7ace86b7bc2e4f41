using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Client.ViewModels
{
    /// <summary>
    /// A page's details (its Title, IconImage and IsFileTemplate, in that order) to the view model of its
    /// tab's header: a TabItemViewModel with the title and the icon as its content, which the
    /// application's template for TabItemViewModel shows. The main window binds each tab's header through it.
    /// </summary>
    public class DetailsToViewModelConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return new TabItemViewModel
            {
                Title = values.Length > 0 ? values[0] as string : null,
                Content = values.Length > 1 ? values[1] as string : null,
            };
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
