/*
 * Gathers file and directory work behind one interface: splitting and joining paths, existence
 * checks, creating, moving, appending, deleting and sizing files, writing text, listing files,
 * opening read and write streams, copying a file to a content management connector, and creating
 * output stream writers. Three read-only flags report whether network append, compression for the
 * stream service and directory creation apply to the implementation in use.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Collections.Generic;
using System.IO;

namespace PelneRex.Shared
{
    public interface IFileManager
    {
        /// <summary>
        /// Takes the global file output settings and cloud identity settings the implementation
        /// works with.
        /// </summary>
        void Initialize(GlobalFileOutputSettings fileOutputSettings, CloudIdentitySettings identitySettings);

        // Support methods
        bool IsNetworkAppendPermitted { get; }
        bool IsCompressForStreamServiceEnabled { get; }

        // Method to determine if directory needs to be created for current system
        bool IsDirectoryCreationRequired { get; }

        // Path Manipulation
        string GetFileName(string path);
        string GetDirectoryPath(string path);

        // Path Generation
        string Combine(string path1, string path2);
        string Combine(string path1, string path2, string path3);

        // File Operations
        bool FileExists(string path);
        bool DirectoryExists(string path);
        void CreateDirectory(string path);
        void DeleteFile(string path);
        void MoveFile(string fromPath, string toPath);
        /// <summary>
        /// Parameters let the caller drop the source's header row and choose whether to add a line
        /// ending to the source, with the encoding and end-of-line text to use.
        /// </summary>
        void AppendToFile(string sourcePath, string outputPath, bool skipHeaderRow, bool appendEolToSource, System.Text.Encoding encoding, string endOfLine);
        Int64 GetFileSize(string path);

        void DeleteDirectory(string path, bool recursive);
        void DeleteEmptyDirectory(string path);
		/// <summary>
		/// Removes directories under the path, with a list of folder names to leave in place.
		/// </summary>
		void DeleteDirectories(string path, List<string> folderExclusions);

		void WriteAllText(string path, string text);

		// Advanced file operation
		List<FileDetails> GetFiles(string fullPath, string extensionFilter = "", bool includeSubDirectories = false);

		// stream method to make compatible with ECP
		Stream OpenReadStream(string path);
		Stream OpenWriteStream(string path, string mimeContentType);
		/// <summary>
		/// Default body forwards with a null MIME type, so an implementer writes only the
		/// two-argument overload.
		/// </summary>
		Stream OpenWriteStream(string path) => OpenWriteStream(path, null);

		/// <summary>
		/// Sends a local file to the given connector and folder and returns the resulting file
		/// item; it is not made public unless the caller asks.
		/// </summary>
		PelneRex.Shared.ContentManagement.ContentManagementFileItem CopyFileToECP(PelneRex.Shared.ContentManagement.IContentManagementConnector ecpClient, PelneRex.Shared.ContentManagement.ContentManagementFolderItem folderItem, string filePath, string fileName, bool isPubliclyAccessible = false);

		/// <summary>
		/// The returned writer is IDisposable, so whoever asks for it must dispose it.
		/// </summary>
		IFileOutputStreamWriter GetFileStreamWriter(FileOutputStreamWriterArgs args);
		string CleanFolderName(string folderName);
    }
}
