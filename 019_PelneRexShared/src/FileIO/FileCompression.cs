/*
 * Runs one file-to-GZip compression on the calling thread while another thread may watch and stop
 * it. Compress moves Status from ReadyToStream to Streaming, then to Completed, Cancelled or
 * Failed. RequestCancel, which works only while Streaming, sets a flag and moves Status to
 * Cancelling; the copy loop checks that flag before each buffer is written. Each status change
 * raises OnStatusChange once, and each written buffer raises ProgressChanged. Failures never throw
 * from Compress; they show as a false result with Status Failed.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;

namespace PelneRex.Shared.FileIO
{
    /// <summary>
    /// Compresses one file into a GZip file (before an upload), reporting progress and Status, and can be
    /// cancelled while it runs (the part-written file is then removed).
    /// </summary>
    public class FileCompression
    {
        /// <summary>
        /// With 81,920 bytes per read, a 200,000-byte source reports progress at 81,920, 163,840
        /// and 200,000.
        /// </summary>
        private const int BufferSize = 81920;
        private readonly string _sourcePath;
        private readonly string _destinationPath;
        /// <summary>
        /// Volatile because RequestCancel may be called on another thread while Compress loops, and
        /// the loop must see that write.
        /// </summary>
        private volatile bool _cancelRequested;
        private StreamStatus _status = StreamStatus.ReadyToStream;

        public FileCompression(string sourcePath, string destinationPath)
        {
            _sourcePath = sourcePath;
            _destinationPath = destinationPath;
        }

        public event EventHandler<ProgressChangedEventArgs>? ProgressChanged;

        public event EventHandler? OnStatusChange;

        public StreamStatus Status => _status;

        /// <summary>
        /// Asks a running compression to stop; true when it was running.
        /// </summary>
        public bool RequestCancel()
        {
            if (_status != StreamStatus.Streaming)
            {
                return false;
            }

            _cancelRequested = true;
            this.SetStatus(StreamStatus.Cancelling);
            return true;
        }

        /// <summary>
        /// Writes the compressed file; true when it was written whole, false when cancelled or failed
        /// (Status tells which).
        /// </summary>
        public bool Compress()
        {
            this.SetStatus(StreamStatus.Streaming);
            try
            {
                // The destination folder is created first, so a path into a folder that does not
                // yet exist does not fail on open.
                string? folder = Path.GetDirectoryName(_destinationPath);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                using (var source = new FileStream(_sourcePath, FileMode.Open, FileAccess.Read))
                using (var destination = new FileStream(_destinationPath, FileMode.Create, FileAccess.Write))
                using (var gzip = new GZipStream(destination, CompressionLevel.Optimal))
                {
                    long length = source.Length;
                    var buffer = new byte[BufferSize];
                    int read;
                    while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Checked after a read and before its write, so no buffer is written once
                        // cancellation is seen; the break leaves the using blocks, which closes
                        // both files.
                        if (_cancelRequested)
                        {
                            break;
                        }

                        gzip.Write(buffer, 0, read);
                        // Progress counts source bytes read, not compressed bytes written, so the
                        // total is always the source length.
                        this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(source.Position, length,
                            string.Format(CultureInfo.CurrentCulture, "Compressed {0} of {1} bytes", source.Position, length)));
                    }
                }

                if (_cancelRequested)
                {
                    // Runs only after the using blocks have closed the destination stream, so the
                    // file is no longer held open when it is deleted.
                    File.Delete(_destinationPath);
                    this.SetStatus(StreamStatus.Cancelled);
                    return false;
                }

                this.SetStatus(StreamStatus.Completed);
                return true;
            }
            catch (Exception)
            {
                this.SetStatus(StreamStatus.Failed);
                return false;
            }
        }

        /// <summary>
        /// Raises OnStatusChange only on a real change, so setting the same status twice notifies
        /// once.
        /// </summary>
        private void SetStatus(StreamStatus status)
        {
            if (_status != status)
            {
                _status = status;
                this.OnStatusChange?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
