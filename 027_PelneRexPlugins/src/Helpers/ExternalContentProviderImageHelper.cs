using System.Runtime.CompilerServices;
using SkiaSharp;

namespace PelneRex.Plugins.Helpers;

/// <summary>
/// Re-encodes an image into the format given by its extension (case-sensitive, with leading dot).
/// Unlisted extensions become PNG.
/// </summary>
public static class ExternalContentProviderImageHelper {
    public static Stream GetImageStream(string fileExtension, Stream sourceStream) {
        // Empty, undecodable or unencodable input is handed back as the same stream, which the
        // caller still owns.
        if (sourceStream.Length == 0) {
            return sourceStream;
        }

        // Wrapped so that decoding leaves the caller's stream open to be handed back.
        using var managedStream = new SKManagedStream(sourceStream, false);
        using var decodedBitmap = SKBitmap.Decode(managedStream);
        
        if (decodedBitmap == null) {
            return sourceStream;    
        }

        var encodedImage = new MemoryStream();
        bool encoded;

        // encode bitmap to the specific format
        switch (fileExtension) {
            case ".jpg":
            case ".jpeg":
                encoded = decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Jpeg, 100);
                break;
            case ".bmp":
                encoded = decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Bmp, 100);
                break;
            case ".gif":
                encoded = decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Gif, 100);
                break;
            default:
                encoded = decodedBitmap.Encode(encodedImage, SKEncodedImageFormat.Png, 100);
                break;
        }

        if (!encoded) {
            encodedImage.Dispose();
            sourceStream.Position = 0;
            return sourceStream;
        }

        // Rewound so the caller can read the encoded bytes from the start.
        encodedImage.Position = 0;

        return encodedImage;
    }
}
