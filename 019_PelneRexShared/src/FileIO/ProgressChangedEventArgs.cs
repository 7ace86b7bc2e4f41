using System;

namespace PelneRex.Shared.FileIO
{
    /// <summary>
    /// Progress of a file transfer, compression or decompression: bytes done so far, the total
    /// (0 when unknown) and a message to show.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(long bytesRead, long length, string message)
        {
            this.BytesRead = bytesRead;
            this.Length = length;
            this.Message = message;
        }

        public long BytesRead { get; }

        public long Length { get; }

        public string Message { get; }
    }
}
