using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// A task category name to a visibility by whether it is the category of the recent navigations
    /// (RecentNavigations.LocalizedCategoryName): InstanceInverted collapses the recent category and
    /// shows every other one (the main window's quick-access task list).
    /// </summary>
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class IsRecentNavigationCategoryToVisibilityConverter : IValueConverter
    {
        public static readonly IsRecentNavigationCategoryToVisibilityConverter InstanceInverted = new IsRecentNavigationCategoryToVisibilityConverter(true);

        private readonly bool _inverted;

        private IsRecentNavigationCategoryToVisibilityConverter(bool inverted)
        {
            _inverted = inverted;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isRecent = value is string categoryName && categoryName == RecentNavigations.LocalizedCategoryName;
            return isRecent != _inverted ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
