using PelneRex.Shared.Serialization;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// An item of an admin page's list to the brush of its text: red once it is marked for removal
    /// (PersistanceState Deleted, which the save then removes), black otherwise.
    /// </summary>
    public class RemovalBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IPersistanceObject item && item.PersistanceState == ePersistanceState.Deleted ? Brushes.Red : Brushes.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
