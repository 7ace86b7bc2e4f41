using System.Text;

namespace PelneRex.Shared
{
    /// <summary>
    /// What a stream writer from IFileManager.GetFileStreamWriter writes to and how: the file name,
    /// its folder (AbsolutePath, or RelativePath under the output writer's FileOutputPath), whether
    /// an existing file is appended to, and the text encoding.
    /// </summary>
    public class FileOutputStreamWriterArgs
    {
        public string FileName { get; set; }

        public string AbsolutePath { get; set; }

        public string RelativePath { get; set; }

        public bool Append { get; set; }

        public Encoding Encoding { get; set; } = Encoding.UTF8;

        /// <summary>
        /// Set by FileOutputWriter.GetFileStreamWriter to the writer that hands out the stream.
        /// </summary>
        public FileOutputWriter OutputWriter { get; set; }
    }
}
