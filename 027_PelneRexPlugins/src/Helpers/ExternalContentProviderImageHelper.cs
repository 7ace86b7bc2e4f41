using System.Runtime.CompilerServices;
using SkiaSharp;

namespace PelneRex.Plugins.Helpers;

/// <summary>
/// Re-encodes an image into the format given by its extension (case-sensitive, with leading dot).
/// Unlisted extensions become PNG.
/// </summary>
public static class ExternalContentProviderImageHelper {
    public static Stream GetImageStream(string fileExtension, Stream sourceStream) {
        // Empty or undecodable input is handed back as the same stream, which the caller still
        // owns.
        if (sourceStream.Length == 0) {
            return sourceStream;
        }

        using var decodedBitmap = SKBitmap.Decode(sourceStream);
        
        if (decodedBitmap == null) {
            return sourceStream;    
        }

        var encodedImage = new MemoryStream();

        // encode bitmap to the specific format
        switch (fileExtension) {
            case ".jpg":
            case ".jpeg":
                decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Jpeg, 100);
                break;
            case ".bmp":
                decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Bmp, 100);
                break;
            case ".gif":
                decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Gif, 100);
                break;
            default:
                decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Png, 100);
                break;
        }

        // Rewound so the caller can read the encoded bytes from the start.
        encodedImage.Position = 0;

        return encodedImage;
    }
}
