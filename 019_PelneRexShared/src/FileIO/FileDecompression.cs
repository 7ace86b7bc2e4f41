/*
 * Streams a GZip file back to its uncompressed bytes, buffer by buffer, raising ProgressChanged
 * after each write. The total in each report is the length the caller passed in, not one read from
 * any file, so the counts only line up when that length is right. There is no cancellation and no
 * catch, so read or write errors reach the caller.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;

namespace PelneRex.Shared.FileIO
{
    /// <summary>
    /// Decompresses a downloaded GZip file into the destination file, reporting progress against the
    /// file's size before compression.
    /// </summary>
    public class FileDecompression
    {
        private const int BufferSize = 81920;
        private readonly string _compressedPath;
        private readonly string _destinationPath;
        private readonly long _originalLength;

        public FileDecompression(string compressedPath, string destinationPath, long originalLength)
        {
            _compressedPath = compressedPath;
            _destinationPath = destinationPath;
            _originalLength = originalLength;
        }

        public event EventHandler<ProgressChangedEventArgs>? ProgressChanged;

        public void Decompress()
        {
            using (var source = new FileStream(_compressedPath, FileMode.Open, FileAccess.Read))
            using (var gzip = new GZipStream(source, CompressionMode.Decompress))
            using (var destination = new FileStream(_destinationPath, FileMode.Create, FileAccess.Write))
            {
                var buffer = new byte[BufferSize];
                long written = 0;
                int read;
                while ((read = gzip.Read(buffer, 0, buffer.Length)) > 0)
                {
                    destination.Write(buffer, 0, read);
                    // Counts decompressed bytes written, so with an original length of 200,000 the
                    // reports read 81,920, 163,840 and 200,000 of 200,000.
                    written += read;
                    this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(written, _originalLength,
                        string.Format(CultureInfo.CurrentCulture, "Decompressed {0} of {1} bytes", written, _originalLength)));
                }
            }
        }
    }
}
