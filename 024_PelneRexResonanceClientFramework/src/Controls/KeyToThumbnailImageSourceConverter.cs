/*
 * Looks up a thumbnail bitmap for a string key in a settable dictionary, matching keys without
 * regard to case. It returns null when nothing matches and rejects reverse conversion.
 */
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    [ValueConversion(typeof(string), typeof(BitmapSource))]
    public class KeyToThumbnailImageSourceConverter : IValueConverter
    {
        public Dictionary<string, BitmapSource>? ThumbnailImages { get; set; }

        public object? Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (ThumbnailImages != null && value is string)
            {
                // A linear scan is used so that case is ignored whatever comparer the dictionary
                // has; if several keys differ only in case, the first one enumerated wins.
                var sourceThumbnailImage = ThumbnailImages
                    .Where(thumbnailImage => thumbnailImage.Key.Equals((string)value, StringComparison.InvariantCultureIgnoreCase))
                    .Select(thumbnailImage => thumbnailImage.Value)
                    .FirstOrDefault();
                if (sourceThumbnailImage != null)
                {
                    return sourceThumbnailImage;
                }
            }
            // Reached when the dictionary is unset, the value is not a string, or no key matches.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Because this always throws, the converter only suits one-way bindings.
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
