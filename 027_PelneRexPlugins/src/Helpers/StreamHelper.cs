/*
 * Stream utilities. ReadStream reads a stream to its end into a byte array, doubling its buffer as
 * it goes. CopyStream copies one stream into another and rewinds the destination when it can.
 */
namespace PelneRex.Plugins.Helpers
{
    public static class StreamHelper
    {
        /// <summary>
        /// Reading starts at the current position, and a size below 1 falls back to 64 KiB. With
        /// size 4, a 4-byte stream fills the buffer, the probe byte hits the end, and the buffer
        /// itself is returned. A 5-byte stream moves into an 8-byte buffer and is trimmed to 5.
        /// </summary>
        public static byte[] ReadStream(this System.IO.Stream stream, int initialLength = 0x10000)
        {
            if (initialLength < 1)
            {
                initialLength = 0x10000;
            }

            var buffer = new byte[initialLength];
            var read = 0;

            int chunk;
            while ((chunk = stream.Read(buffer, read, buffer.Length - read)) > 0) {
                read += chunk;

                if (read != buffer.Length) {
                    continue;
                }

                var nextByte = stream.ReadByte();
                
                if (nextByte == -1) {
                    return buffer;
                }

                var newBuffer = new byte[buffer.Length * 2];
                Array.Copy(buffer, newBuffer, buffer.Length);
                newBuffer[read] = (byte)nextByte;
                buffer = newBuffer;
                read++;
            }

            var ret = new byte[read];
            Array.Copy(buffer, ret, read);
            return ret;
        }

        public static void CopyStream(Stream sourceStream, Stream destinationStream)
        {
            var buffer = new byte[4096]; // 4KB buffer
            int bytesRead;

            // Read chunks from source and write to destination
            while ((bytesRead = sourceStream.Read(buffer, 0, buffer.Length)) > 0)
            {
                destinationStream.Write(buffer, 0, bytesRead);
            }

            // Rewinding lets the caller read the copy straight away; the source is left at its
            // end.
            if (destinationStream.CanSeek)
            {
                destinationStream.Position = 0;
            }
        }
    }
}
