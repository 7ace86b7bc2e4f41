using System;
using System.IO;
using SkiaSharp;

namespace PelneRex.Shared.ContentManagement
{
    /// <summary>
    /// Image work for content items.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Writes a PNG copy of the source image scaled to fit inside maxWidth x maxHeight (keeping
        /// its proportions, never enlarged) and reports the source image's own height and width.
        /// Nothing is written when the source is not a readable image (height and width are 0).
        /// </summary>
        public static void Resize(Stream source, Stream destination, int maxWidth, int maxHeight, out int imageHeight, out int imageWidth)
        {
            imageHeight = 0;
            imageWidth = 0;
            using (var bitmap = SKBitmap.Decode(source))
            {
                if (bitmap == null)
                {
                    return;
                }
                imageHeight = bitmap.Height;
                imageWidth = bitmap.Width;

                double scale = Math.Min(1.0, Math.Min((double)maxWidth / bitmap.Width, (double)maxHeight / bitmap.Height));
                var size = new SKImageInfo(Math.Max(1, (int)Math.Round(bitmap.Width * scale)), Math.Max(1, (int)Math.Round(bitmap.Height * scale)));
                using (var resized = bitmap.Resize(size, new SKSamplingOptions(SKFilterMode.Linear)))
                using (var image = SKImage.FromBitmap(resized))
                using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                {
                    data.SaveTo(destination);
                }
            }
        }

        /// <summary>
        /// Writes a copy of the image scaled to fit inside maxWidth x maxHeight (keeping its
        /// proportions, never enlarged) in the given format, and reports the copy's width and
        /// height. JPEG is written as JPEG; the other formats, which the encoder cannot write, as PNG.
        /// </summary>
        public static void Resize(SKBitmap source, Stream destination, int maxWidth, int maxHeight, out int outputWidth, out int outputHeight, ImageSaveFormat format)
        {
            double scale = Math.Min(1.0, Math.Min((double)maxWidth / source.Width, (double)maxHeight / source.Height));
            var size = new SKImageInfo(Math.Max(1, (int)Math.Round(source.Width * scale)), Math.Max(1, (int)Math.Round(source.Height * scale)));
            outputWidth = size.Width;
            outputHeight = size.Height;
            using (var resized = source.Resize(size, new SKSamplingOptions(SKFilterMode.Linear)))
            using (var image = SKImage.FromBitmap(resized))
            using (var data = image.Encode(format == ImageSaveFormat.jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, 100))
            {
                data.SaveTo(destination);
            }
        }
    }
}
