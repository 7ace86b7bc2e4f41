/*
 * Maps a string collection to a single string for binding, showing its first entry, and maps a
 * string back into a one-item collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using PelneRex.Resonance.ClientFramework.ViewModels;

namespace PelneRex.Resonance.Client.Analysis
{
    [ValueConversion(typeof(ObservableCollection<string>), typeof(string))]
    public class AnalysisAggregateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = null;
            // Null, a value of another type or an empty collection all yield null; a collection
            // holding "a" and "b" yields "a".
            if (value is ObservableCollection < string > valueList)
            {
                if (valueList.Any())
                {
                    result = valueList.FirstOrDefault();
                }
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string valueString)
            {
                return new ObservableCollection<string>() { valueString };
            }
            // A null or non-string value gives an empty collection rather than null.
            return new ObservableCollection<string>();
        }
    }
}
