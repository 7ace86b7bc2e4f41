/*
 * Writes text to a local file through a StreamWriter opened on the base class's FullFilePath,
 * using the args' Append flag and encoding. Each write opens the file first if Open was not
 * called. Calling Open again closes the current writer and reopens the file, which truncates it
 * again unless Append is set.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace PelneRex.Shared
{
    public class FileSystemStreamWriter : FileOutputStreamWriterBase
    {
        private StreamWriter _writer;

        public FileSystemStreamWriter(IFileManager fileManager, FileOutputStreamWriterArgs args) : base(fileManager, args)
        {
        }

        public override void Open()
        {
            if (_writer != null)
            {
                try
                {
                    _writer.Close();
                    _writer.Dispose();
                }
                catch (Exception ex)
                {
                    // A failure to close the previous writer is logged, and the new writer is
                    // still opened.
                    LoggerHelper.HandleException(ex);
                }
            }
            _writer = new StreamWriter(FullFilePath, _args.Append, _args.Encoding);
        }

        public override void Write(string text)
        {
            if (_writer == null)
            {
                Open();
            }
            _writer?.Write(text);
        }

        public override void WriteLine(string text)
        {
            if (_writer == null)
            {
                Open();
            }
            _writer?.WriteLine(text);
        }

        public override async Task WriteLineAsync(string text)
        {
            if (_writer == null)
            {
                Open();
            }
            await _writer?.WriteLineAsync(text);
        }

        /// <summary>
        /// Before the first write _writer is null, and the call does nothing.
        /// </summary>
        public override void Flush()
        {
            _writer?.Flush();
        }

        public override async Task FlushAsync()
        {
            // Called before any write, _writer is null and there is nothing to flush.
            if (_writer != null)
            {
                await _writer.FlushAsync();
            }
        }

        /// <summary>
        /// Close errors are swallowed, so Dispose does not throw.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (_writer != null)
                {
                    _writer.Close();
                    _writer.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
