/*
 * Resolves where a file stream writer puts its file. The constructor uses non-appending UTF-8 args
 * when none are given, takes AbsolutePath as the directory if set, and otherwise joins the output
 * writer's FileOutputPath with RelativePath. FullFilePath is that directory plus FileName. Derived
 * classes supply the open, write, flush and dispose behaviour on top of these paths.
 */
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Shared
{
    public abstract class FileOutputStreamWriterBase : IFileOutputStreamWriter
    {
        protected readonly FileOutputStreamWriterArgs _args;
        protected readonly IFileManager _fileManager;

        public abstract void Open();
        public abstract void Write(string text);
        public abstract void WriteLine(string text);
        public abstract Task WriteLineAsync(string text);
        public abstract void Flush();
        public abstract Task FlushAsync();
        public abstract void Dispose();

        public string FileName
        {
            get { return _args?.FileName; }
        }

        public string DirectoryPath { get; }

        public string FullFilePath { get; }

        protected FileOutputStreamWriterBase(IFileManager fileManager, FileOutputStreamWriterArgs args)
        {
            if (args == null)
            {
                args = new FileOutputStreamWriterArgs
                {
                    Append = false,
                    Encoding = Encoding.UTF8
                };
            }
            _args = args;
            _fileManager = fileManager;

            if (!string.IsNullOrWhiteSpace(_args?.AbsolutePath))
            {
                DirectoryPath = args.AbsolutePath;
            }
            else
            {
                // System Path.Combine is used rather than the file manager's Combine. Missing
                // parts become empty strings, so with no output writer and no relative path the
                // file name alone becomes FullFilePath.
                DirectoryPath = Path.Combine(args?.OutputWriter?.FileOutputPath ?? string.Empty, args?.RelativePath ?? string.Empty);
            }
            FullFilePath = Path.Combine(DirectoryPath, args?.FileName ?? string.Empty);
        }
    }
}
