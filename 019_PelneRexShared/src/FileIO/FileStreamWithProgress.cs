using System;
using System.Globalization;
using System.IO;

namespace PelneRex.Shared.FileIO
{
    /// <summary>
    /// A read-only stream over another (a file being uploaded) that reports how much has been read,
    /// keeps a Status (Streaming while read, Completed at the end, Cancelled after RequestCancel, Failed
    /// when a read fails) and can be cancelled: a cancelled stream reads as ended. Closing it leaves the
    /// inner stream open and its Status readable.
    /// </summary>
    public class FileStreamWithProgress : Stream
    {
        private readonly Stream _inner;
        private long _bytesRead;
        private volatile bool _cancelRequested;
        private StreamStatus _status = StreamStatus.ReadyToStream;

        public FileStreamWithProgress(Stream inner)
        {
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }

        public event EventHandler<ProgressChangedEventArgs>? ProgressChanged;

        public event EventHandler? ProgressComplete;

        public event EventHandler? OnStatusChange;

        public string? FileName { get; set; }

        public StreamStatus Status => _status;

        public override bool CanRead => true;

        public override bool CanSeek => false;

        public override bool CanWrite => false;

        public override long Length => _inner.Length;

        public override long Position
        {
            get => _bytesRead;
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Asks the stream to stop; true when it was still able to stop (not yet ended).
        /// </summary>
        public bool RequestCancel()
        {
            if (_status == StreamStatus.Completed || _status == StreamStatus.Failed || _status == StreamStatus.Cancelled)
            {
                return false;
            }

            _cancelRequested = true;
            this.SetStatus(StreamStatus.Cancelling);
            return true;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (_cancelRequested)
            {
                this.SetStatus(StreamStatus.Cancelled);
                return 0;
            }

            if (_status == StreamStatus.ReadyToStream)
            {
                this.SetStatus(StreamStatus.Streaming);
            }

            int read;
            try
            {
                read = _inner.Read(buffer, offset, count);
            }
            catch
            {
                this.SetStatus(StreamStatus.Failed);
                throw;
            }

            if (read == 0)
            {
                if (_status == StreamStatus.Streaming)
                {
                    this.SetStatus(StreamStatus.Completed);
                    this.ProgressComplete?.Invoke(this, EventArgs.Empty);
                }

                return 0;
            }

            _bytesRead += read;
            long length = _inner.CanSeek ? _inner.Length : 0;
            this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(_bytesRead, length,
                string.Format(CultureInfo.CurrentCulture, "Sent {0} of {1} bytes", _bytesRead, length)));
            return read;
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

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
