using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// The icon of a file type: from a type name, a storage item or a project object (an attribute, ...:
    /// through its file, else its type name), as ClientPlugins registers them. With the parameter "paramString" the icon's pack URI is
    /// returned as text; otherwise an image, or null when the type has no icon.
    /// </summary>
    [ValueConversion(typeof(object), typeof(BitmapImage))]
    public class FileTypeToImageSourceConverter : IValueConverter
    {
        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string? iconSource = value switch
            {
                string typeName => ClientPlugins.GetIconImageSource(typeName),
                FileStorageItem file => ClientPlugins.GetIconImageSource(file),
                ISerializor serializor when serializor.StorageItem != null => ClientPlugins.GetIconImageSource(serializor.StorageItem),
                ISerializor serializor => ClientPlugins.GetIconImageSource(serializor.TypeName),
                _ => null,
            };

            if (string.Equals(parameter as string, "paramString", StringComparison.Ordinal))
            {
                return iconSource;
            }

            return string.IsNullOrEmpty(iconSource) ? null : new BitmapImage(new Uri(iconSource, UriKind.RelativeOrAbsolute));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
