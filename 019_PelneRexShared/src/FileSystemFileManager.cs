/*
 * Implements the file manager contract on the local file system by passing each call straight to
 * System.IO, so paths are plain disk or share paths. Deleting methods check that the target exists
 * first, so a missing file or folder is quietly skipped. The Combine overloads turn null parts
 * into empty strings. Stream writers handed out by GetFileStreamWriter are FileSystemStreamWriter
 * instances that are given this manager and the caller's arguments.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.ContentManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PelneRex.Shared
{
    /// <summary>
    /// IFileManager over the local disk (or a network share): the default backend of
    /// FileOutputWriter when no cloud provider is configured.
    /// </summary>
    public class FileSystemFileManager : IFileManager
    {
        public void Initialize(GlobalFileOutputSettings fileOutputSettings, CloudIdentitySettings identitySettings)
        {
            // Local disk needs no settings.
        }

        /// <summary>
        /// These three capability flags are fixed at true for the disk backend.
        /// </summary>
        public bool IsNetworkAppendPermitted => true;

        public bool IsCompressForStreamServiceEnabled => true;

        public bool IsDirectoryCreationRequired => true;

        public string GetFileName(string path) => Path.GetFileName(path);

        public string GetDirectoryPath(string path) => Path.GetDirectoryName(path);

        /// <summary>
        /// A null part counts as empty instead of making Path.Combine throw: Combine(null, "a.txt")
        /// gives "a.txt".
        /// </summary>
        public string Combine(string path1, string path2) => Path.Combine(path1 ?? string.Empty, path2 ?? string.Empty);

        public string Combine(string path1, string path2, string path3) => Path.Combine(path1 ?? string.Empty, path2 ?? string.Empty, path3 ?? string.Empty);

        public bool FileExists(string path) => System.IO.File.Exists(path);

        public bool DirectoryExists(string path) => Directory.Exists(path);

        public void CreateDirectory(string path) => Directory.CreateDirectory(path);

        public void DeleteFile(string path)
        {
            // Without this check, a path whose folder is missing would make File.Delete throw.
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
        }

        /// <summary>
        /// The last argument lets the move replace a file that already exists at the target path.
        /// </summary>
        public void MoveFile(string fromPath, string toPath) => System.IO.File.Move(fromPath, toPath, true);

        /// <summary>
        /// Appends the source file's lines to the output file, leaving out the first line when
        /// skipHeaderRow is set, and ending the source's text with endOfLine when appendEolToSource
        /// is set.
        /// </summary>
        public void AppendToFile(string sourcePath, string outputPath, bool skipHeaderRow, bool appendEolToSource, Encoding encoding, string endOfLine)
        {
            // A null encoding falls back to UTF-8, and the same encoding is used both to read the
            // source and to write the output.
            encoding ??= Encoding.UTF8;
            using (var reader = new StreamReader(sourcePath, encoding))
            using (var writer = new StreamWriter(outputPath, true, encoding))
            {
                if (skipHeaderRow)
                {
                    // The discarded first line is the header; everything after it, line breaks
                    // included, is copied unchanged.
                    reader.ReadLine();
                }
                // The whole rest of the source is read into memory before it is written.
                writer.Write(reader.ReadToEnd());
                if (appendEolToSource)
                {
                    // A null endOfLine falls back to the platform's line ending.
                    writer.Write(endOfLine ?? Environment.NewLine);
                }
            }
        }

        public long GetFileSize(string path) => new FileInfo(path).Length;

        public void DeleteDirectory(string path, bool recursive)
        {
            // Directory.Delete throws on a missing path. It also throws on a non-empty folder when
            // recursive is false.
            if (Directory.Exists(path))
            {
                Directory.Delete(path, recursive);
            }
        }

        public void DeleteEmptyDirectory(string path)
        {
            // The folder is removed only when it holds no files or sub-folders at all.
            if (Directory.Exists(path) && !Directory.EnumerateFileSystemEntries(path).Any())
            {
                Directory.Delete(path);
            }
        }

        /// <summary>
        /// Deletes the sub-folders of path, except those named in folderExclusions (ignoring case).
        /// Files directly in path stay.
        /// </summary>
        public void DeleteDirectories(string path, List<string> folderExclusions)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (var directory in Directory.GetDirectories(path))
            {
                var name = Path.GetFileName(directory);
                // A null exclusion list deletes every sub-folder. With exclusions ["Archive"] and
                // sub-folders "archive" and "Temp", only "Temp" is deleted.
                if (folderExclusions == null || !folderExclusions.Any(excl => excl.Equals(name, StringComparison.InvariantCultureIgnoreCase)))
                {
                    Directory.Delete(directory, true);
                }
            }
        }

        public void WriteAllText(string path, string text) => System.IO.File.WriteAllText(path, text);

        /// <summary>
        /// The filter is matched against the end of the file name, ignoring case.
        /// </summary>
        public List<FileDetails> GetFiles(string fullPath, string extensionFilter = "", bool includeSubDirectories = false)
        {
            var result = new List<FileDetails>();
            if (!Directory.Exists(fullPath))
            {
                return result;
            }
            var option = includeSubDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (var file in new DirectoryInfo(fullPath).GetFiles("*", option))
            {
                // This is a suffix test, so ".csv" keeps "DATA.CSV", while an empty or whitespace
                // filter keeps every file.
                if (!string.IsNullOrWhiteSpace(extensionFilter) && !file.Name.EndsWith(extensionFilter, StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }
                result.Add(new FileDetails
                {
                    Name = file.Name,
                    FullName = file.FullName,
                    DirectoryName = file.DirectoryName,
                    LastWriteTime = file.LastWriteTime,
                });
            }
            return result;
        }

        /// <summary>
        /// Other readers may open the file at the same time, but writers may not.
        /// </summary>
        public Stream OpenReadStream(string path) => new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

        /// <summary>
        /// The MIME type has no meaning on disk and is not used.
        /// </summary>
        public Stream OpenWriteStream(string path, string mimeContentType) => new FileStream(path, FileMode.Create, FileAccess.Write);

        public ContentManagementFileItem CopyFileToECP(IContentManagementConnector ecpClient, ContentManagementFolderItem folderItem, string filePath, string fileName, bool isPubliclyAccessible = false)
        {
            // The read stream is disposed once the upload call returns, whether it succeeds or
            // throws.
            using (var stream = OpenReadStream(filePath))
            {
                return ecpClient.UploadFileStream(folderItem, fileName, stream, isPubliclyAccessible);
            }
        }

        public IFileOutputStreamWriter GetFileStreamWriter(FileOutputStreamWriterArgs args) => new FileSystemStreamWriter(this, args);

        /// <summary>
        /// Replaces the characters a folder name may not hold on this system with '_'.
        /// </summary>
        public string CleanFolderName(string folderName)
        {
            if (folderName == null)
            {
                return null;
            }
            // The invalid characters depend on the operating system. On Windows, "Q1:Sales"
            // becomes "Q1_Sales".
            var invalid = Path.GetInvalidFileNameChars();
            return new string(folderName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
