using System;

namespace PelneRex.Shared
{
    /// <summary>
    /// One file found by IFileManager.GetFiles: its name, full path, folder and last write time.
    /// </summary>
    public class FileDetails
    {
        public string Name { get; set; }

        public string FullName { get; set; }

        public string DirectoryName { get; set; }

        public DateTime LastWriteTime { get; set; }
    }
}
