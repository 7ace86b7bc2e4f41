/*
 * Extracts every entry of a zip archive under the destination folder, creating the folder tree as
 * it goes. Each entry's full path is resolved against the absolute destination root and checked
 * before anything of it is written. An entry that does not start with the root stops the whole
 * extraction with an IOException naming the entry and the server file name. Entries extracted
 * before that point remain on disk.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;

namespace PelneRex.Shared.FileIO
{
    /// <summary>
    /// Unpacks a downloaded folder: a zip archive of the server folder (the server file name), whose
    /// entries are extracted into the destination folder, one progress report an entry.
    /// </summary>
    public class FolderDecompression
    {
        private readonly string _compressedPath;
        private readonly string _serverFileName;
        private readonly string _destinationFolder;

        public FolderDecompression(string compressedPath, string serverFileName, string destinationFolder)
        {
            _compressedPath = compressedPath;
            _serverFileName = serverFileName;
            _destinationFolder = destinationFolder;
        }

        public event EventHandler<ProgressChangedEventArgs>? ProgressChanged;

        public void Decompress()
        {
            Directory.CreateDirectory(_destinationFolder);
            string root = Path.GetFullPath(_destinationFolder);
            using (var archive = ZipFile.OpenRead(_compressedPath))
            {
                int done = 0;
                foreach (var entry in archive.Entries)
                {
                    // GetFullPath resolves ".." segments, so an entry named "../x.txt" resolves
                    // above the root and fails the check below.
                    string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException(string.Format(CultureInfo.InvariantCulture, "The entry {0} of {1} lies outside the destination folder.", entry.FullName, _serverFileName));
                    }

                    // An entry with an empty Name is a folder entry, whose full name ends in a
                    // slash, so only the directory is created.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(target);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                        // Existing files are overwritten; the parent directory is created first
                        // because an archive need not list its folder entries.
                        entry.ExtractToFile(target, true);
                    }

                    done++;
                    // The count includes folder entries, so an archive of one folder and two files
                    // reports 1, 2 and then 3 of 3.
                    this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(done, archive.Entries.Count,
                        string.Format(CultureInfo.CurrentCulture, "Extracted {0} of {1} items of {2}", done, archive.Entries.Count, _serverFileName)));
                }
            }
        }
    }
}
