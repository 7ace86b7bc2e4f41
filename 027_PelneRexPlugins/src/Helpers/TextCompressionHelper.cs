/*
 * Compresses a string to Brotli bytes over its UTF-8 encoding at the fastest level, and
 * decompresses such bytes back to a string.
 */
using System.IO.Compression;

namespace PelneRex.Plugins.Helpers;

public static class TextCompressionHelper
{
    public static byte[] CompressString(this string text)
    {
        // Null, empty or whitespace-only text gives an empty array, which decompresses to an empty
        // string, so whitespace doesn't round-trip.
        if (string.IsNullOrWhiteSpace(text))
        {
            return [];
        }
        
        var textBytes = System.Text.Encoding.UTF8.GetBytes(text);
        
        using (var ms = new MemoryStream())
        {
            using (var brotli = new BrotliStream(ms, CompressionLevel.Fastest))
            {
                brotli.Write(textBytes, 0, textBytes.Length);
            }
            // The Brotli stream is disposed before ToArray so that its final block has been
            // written into ms.
            return ms.ToArray();
        }
    }

    public static string DecompressString(this byte[] compressedData)
    {
        if (compressedData is not { Length: > 0 })
        {
            return string.Empty;
        }
        
        using (var ms = new MemoryStream(compressedData))
        {
            using (var brotli = new BrotliStream(ms, CompressionMode.Decompress))
            {
                using (var outputStream = new MemoryStream())
                {
                    brotli.CopyTo(outputStream);
                    return System.Text.Encoding.UTF8.GetString(outputStream.ToArray());
                }
            }
        }
    }
}
