/*
 * Turns a bound storage item into display text for WPF bindings, one way only: the description
 * when asked for, otherwise the name.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// Shows a storage item's description (parameter "description") or, otherwise, its name.
    /// </summary>
    [ValueConversion(typeof(IStorageItem), typeof(string))]
    public class FileNameDescriptionConverter : IValueConverter
    {
        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a storage item, including null, yields null rather than an
            // empty string.
            if (value is not IStorageItem storageItem)
            {
                return null;
            }

            // The parameter is compared case-insensitively, so "Description" also works; a missing
            // or non-string parameter falls through to the name.
            if (string.Equals(parameter as string, "description", StringComparison.OrdinalIgnoreCase))
            {
                return storageItem.Description ?? string.Empty;
            }

            return storageItem.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
