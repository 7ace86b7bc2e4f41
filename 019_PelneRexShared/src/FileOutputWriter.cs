/*
 * Wraps an IFileManager chosen by cloud provider and offers file and directory operations on a
 * base FileOutputPath. Initialize takes the provider from the cluster configuration when there is
 * one. It then loads an Azure or Google manager through PluginClassCreator or falls back to local
 * disk, initializes it, and sets the base path from connection strings when these are given.
 * Methods with relative arguments build full paths through CombineWithBase, while methods taking a
 * path pass it straight through. Most operations log any exception through LoggerHelper and
 * rethrow it unchanged, so callers still see every failure.
 */
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PelneRex.Shared
{
    /// <summary>
    /// This class handles manipulation of paths
    /// across both cloud file systems and local disk.
    /// </summary>
    public class FileOutputWriter : SerializorBase
    {
        /// <summary>
        /// Selects the backend. It holds the enum's default value until a constructor, Initialize
        /// or System_Provider sets it.
        /// </summary>
        private Configuration.Security.CloudProvider _provider;
        /// <summary>
        /// Starts as a local file system manager, so a writer built with the parameterless
        /// constructor works on local disk before Initialize replaces the manager.
        /// </summary>
        private IFileManager _fileManager = new FileSystemFileManager();

        public FileOutputWriter()
        {

        }

        /// <summary>
        /// Stores the given manager instance as is. Clone relies on this so that copies share one
        /// backend.
        /// </summary>
        public FileOutputWriter(IFileManager fileManager, Configuration.Security.CloudProvider provider, string fileOutputPath)
        {
            _fileManager = fileManager;
            _provider = provider;
            FileOutputPath = fileOutputPath;
        }

        /// <summary>
        /// Initialize gets no connection strings here, so it sets only the provider and manager.
        /// FileOutputPath stays null unless the cluster configuration names a directory.
        /// </summary>
        public static FileOutputWriter GetClusterFileOutputWriter()
        {
            FileOutputWriter outputWriter = new FileOutputWriter();
            outputWriter.Initialize(null);
            // ClusterConfiguration may be absent here, as Initialize allows.
            string directory = AppSettingsConfig.ClusterConfiguration?.FileOutput.Directory;
            // A null directory leaves FileOutputPath null, which CombineWithBase treats as having
            // no base.
            if (directory != null)
            {
                outputWriter.OverwriteFilePath(directory);
            }
            return outputWriter;
        }

        public string FileOutputPath { get; private set; }

        /// <summary>
        /// Every exception is logged and rethrown, so a failed provider load or manager
        /// initialization reaches the caller.
        /// </summary>
        public void Initialize(ConnectionStrings connectionStrings)
        {
            try
            {
                if (AppSettingsConfig.ClusterConfiguration != null)
                {
                    // Without cluster configuration the current _provider is kept, such as one set
                    // by a constructor or through System_Provider.
                    _provider = AppSettingsConfig.ClusterConfiguration.FileOutput.CloudProvider;
                }
                // The manager is always replaced here, even one passed to the constructor. Azure
                // and Google managers are loaded by assembly and type name, and any other provider
                // value gives local disk.
                _fileManager = _provider switch
                {
                    Configuration.Security.CloudProvider.Azure => PluginClassCreator.CreateObject<IFileManager>(
                        "PelneRex.Azure.Execution", "PelneRex.Azure.Execution.AzureStorage.AzureFileManager"),
                    Configuration.Security.CloudProvider.Google => PluginClassCreator.CreateObject<IFileManager>(
                        "PelneRex.Google.Execution", "PelneRex.Google.Execution.GoogleCloudStorage.GoogleFileManager"),
                    _ => new FileSystemFileManager()
                };
                // With no cluster configuration, the FileOutput argument is null.
                _fileManager.Initialize(AppSettingsConfig.ClusterConfiguration?.FileOutput, AppSettingsConfig.CloudIdentity);
                if (connectionStrings != null)
                {
                    // The directory is resolved with the newly created manager, so this step must
                    // follow its creation. Null connection strings leave the previous
                    // FileOutputPath in place.
                    FileOutputPath = ConfigurationHelper.GetFileOutputDirectory(connectionStrings, _fileManager);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Serialized under the key sOP, first in order. It shares its storage with FileOutputPath.
        /// </summary>
        [SerializorProperty("sOP", Order = 1)]
        public string System_OutputPath
        {
            get
            {
                return FileOutputPath;
            }
            set
            {
                // Equal values return early, so PropertyChanged fires only on a real change.
                if (FileOutputPath == value)
                {
                    return;
                }
                FileOutputPath = value;
                RaisePropertyChanged("System_OutputPath");
            }
        }

        [SerializorProperty("sPr", Order = 2)]
        public Configuration.Security.CloudProvider System_Provider
        {
            get
            {
                return _provider;
            }
            // Serialized under the key sPr, second in order. Equal values return early without
            // raising an event.
            set
            {
                if (_provider == value)
                {
                    return;
                }
                _provider = value;
                // A manager is built only when _fileManager is null. An existing manager,
                // including the default local one, stays in place, and only Initialize switches
                // it.
                if (_fileManager == null)
                {
                    _fileManager = _provider switch
                    {
                        Configuration.Security.CloudProvider.Azure => PluginClassCreator.CreateObject<IFileManager>(
                            "PelneRex.Azure.Execution", "PelneRex.Azure.Execution.AzureStorage.AzureFileManager"),
                        Configuration.Security.CloudProvider.Google => PluginClassCreator.CreateObject<IFileManager>(
                            "PelneRex.Google.Execution", "PelneRex.Google.Execution.GoogleCloudStorage.GoogleFileManager"),
                        _ => new FileSystemFileManager()
                    };
                    // Initialization errors are swallowed, so the provider value is still stored
                    // and the change event still fires.
                    try
                    {
                        _fileManager.Initialize(AppSettingsConfig.ClusterConfiguration?.FileOutput, AppSettingsConfig.CloudIdentity);
                    }
                    catch (Exception)
                    {
                    }
                }
                RaisePropertyChanged("System_Provider");
            }
        }

        public IFileManager FileManager
        {
            get { return _fileManager; }
        }

        /// <summary>
        /// Sets the base path without raising PropertyChanged, unlike the System_OutputPath setter.
        /// </summary>
        public void OverwriteFilePath(string filepath)
        {
            FileOutputPath = filepath;
        }

        /// <summary>
        /// The new writer shares this file manager and provider. A non-blank relativePath is joined
        /// onto FileOutputPath by the manager; for example, base out with run1 gives out/run1 on a
        /// backend that joins with '/'.
        /// </summary>
        public FileOutputWriter Clone(string relativePath)
        {
            if (string.IsNullOrWhiteSpace(relativePath))
            {
                return new FileOutputWriter(_fileManager, _provider, FileOutputPath);
            }
            else
            {
                return new FileOutputWriter(_fileManager, _provider, Combine(FileOutputPath, relativePath));
            }
        }

        /// <summary>
        /// This sets OutputWriter on the caller's args object, so a null args throws here. It also
        /// lets the created stream writer build its directory from this FileOutputPath. The writer
        /// is opened before it is returned, so callers can write at once.
        /// </summary>
        public IFileOutputStreamWriter GetFileStreamWriter(FileOutputStreamWriterArgs args)
        {
            args.OutputWriter = this;
            IFileOutputStreamWriter fileStreamWriter = _fileManager.GetFileStreamWriter(args);
            fileStreamWriter.Open();
            return fileStreamWriter;
        }

        /// <summary>
        /// Reports a capability of whichever manager was last assigned, so the answer can change
        /// after Initialize.
        /// </summary>
        public bool IsCompressForStreamServiceEnabled
        {
            get
            {
                return _fileManager.IsCompressForStreamServiceEnabled;
            }
        }

        public bool IsDirectoryCreationRequired
        {
            get
            {
                return _fileManager.IsDirectoryCreationRequired;
            }
        }

        /// <summary>
        /// A blank base returns path1 unchanged; for example, with no base, logs stays logs.
        /// Otherwise the manager joins the base and path1 with its own separators.
        /// </summary>
        public string CombineWithBase(string path1)
        {
            if (!string.IsNullOrWhiteSpace(FileOutputPath))
            {
                return _fileManager.Combine(FileOutputPath, path1);
            }
            else
            {
                return path1;
            }
        }

        /// <summary>
        /// With a blank base only path1 and path2 are joined, so relative inputs stay relative.
        /// </summary>
        public string CombineWithBase(string path1, string path2)
        {
            if (!string.IsNullOrWhiteSpace(FileOutputPath))
            {
                return _fileManager.Combine(FileOutputPath, path1, path2);
            }
            else
            {
                return _fileManager.Combine(path1, path2);
            }
        }

        public string Combine(string path1, string path2)
        {
            return _fileManager.Combine(path1, path2);
        }

        /// <summary>
        /// The path is used as given; no base is applied.
        /// </summary>
        public bool FileExists(string filePath)
        {
            try
            {
                return _fileManager.FileExists(filePath);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Resolves relativePath and fileName against the base before checking, as the other
        /// two-part overloads do.
        /// </summary>
        public bool FileExists(string relativePath, string fileName)
        {
            try
            {
                return _fileManager.FileExists(CombineWithBase(relativePath, fileName));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The file is found through the base, and the size comes from whichever backend is active.
        /// </summary>
        public long GetFileSize(string relativePath, string fileName)
        {
            try
            {
                return _fileManager.GetFileSize(CombineWithBase(relativePath, fileName));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public long GetFileSize(string path)
        {
            try
            {
                return _fileManager.GetFileSize(path);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public string GetFileName(string path)
        {
            try
            {
                return _fileManager.GetFileName(path);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public string GetDirectoryPath(string path)
        {
            try
            {
                return _fileManager.GetDirectoryPath(path);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public bool DirectoryExists(string path)
        {
            try
            {
                return _fileManager.DirectoryExists(path);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// A blank base makes this check relativePath as passed.
        /// </summary>
        public bool RelativeDirectoryExists(string relativePath)
        {
            try
            {
                return _fileManager.DirectoryExists(CombineWithBase(relativePath));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void CreateRelativeDirectory(string relativePath)
        {
            try
            {
                // Combines through the file manager, so the backend's separators are applied.
                // With an empty base, the relative path itself is created.
                _fileManager.CreateDirectory(CombineWithBase(relativePath));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike CreateRelativeDirectory, the path is passed on without applying the base.
        /// </summary>
        public void CreateDirectory(string path)
        {
            try
            {
                _fileManager.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void DeleteFile(string filePath)
        {
            try
            {
                _fileManager.DeleteFile(filePath);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void MoveFile(string fromFilePath, string toFilePath)
        {
            try
            {
                _fileManager.MoveFile(fromFilePath, toFilePath);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// All append behaviour, including header skipping, end-of-line handling and encoding, is
        /// left to the manager; this wrapper only adds logging.
        /// </summary>
        public void AppendToFile(
            string sourcePath,
            string outputPath,
            bool skipHeaderRow,
            bool appendEOLToSource,
            Encoding encoding,
            string endOfLine)
        {
            try
            {
                _fileManager.AppendToFile(sourcePath, outputPath, skipHeaderRow, appendEOLToSource, encoding, endOfLine);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public bool IsNetworkAppendPermitted
        {
            get { return _fileManager.IsNetworkAppendPermitted; }
        }

        /// <summary>
        /// The recursive flag is passed on unchanged. A blank base means relativePath itself is
        /// deleted.
        /// </summary>
        public void DeleteRelativeDirectory(string relativePath, bool recursive)
        {
            try
            {
                _fileManager.DeleteDirectory(CombineWithBase(relativePath), recursive);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void DeleteDirectory(string path, bool recursive)
        {
            try
            {
                _fileManager.DeleteDirectory(path, recursive);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The relative path is resolved against the base before deletion, like the other relative
        /// methods.
        /// </summary>
        public void DeleteEmptyDirectory(string relativePath)
        {
            try
            {
                _fileManager.DeleteEmptyDirectory(CombineWithBase(relativePath));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The path goes to the manager as given, along with the list of folders to exclude.
        /// </summary>
        public void DeleteDirectories(string path, List<string> folderExclusions)
        {
            try
            {
                _fileManager.DeleteDirectories(path, folderExclusions);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void WriteAllText(string path, string text)
        {
            try
            {
                _fileManager.WriteAllText(path, text);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The full path is built from the base, relativeFilePath and fileName before the text is
        /// written.
        /// </summary>
        public void WriteAllText(string relativeFilePath, string fileName, string text)
        {
            try
            {
                _fileManager.WriteAllText(CombineWithBase(relativeFilePath, fileName), text);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other members, this method does not log failures; they reach the caller
        /// directly.
        /// </summary>
        public List<FileDetails> GetFiles(string fullPath, string extensionFilter = "", bool includeSubDirectories = false)
        {
            return _fileManager.GetFiles(fullPath, extensionFilter, includeSubDirectories);
        }

        /// <summary>
        /// The stream comes from the manager.
        /// </summary>
        public Stream OpenReadStream(string relativeFilePath, string fileName)
        {
            try
            {
                return _fileManager.OpenReadStream(CombineWithBase(relativeFilePath, fileName));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public Stream OpenReadStream(string path)
        {
            try
            {
                return _fileManager.OpenReadStream(path);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public Stream OpenWriteStream(string relativeFilePath, string fileName)
        {
            try
            {
                return _fileManager.OpenWriteStream(CombineWithBase(relativeFilePath, fileName));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public Stream OpenWriteStream(string path)
        {
            try
            {
                return _fileManager.OpenWriteStream(path);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The content type is forwarded through the manager's two-argument OpenWriteStream
        /// overload; the base is not applied.
        /// </summary>
        public Stream OpenWriteStreamWithContentType(string path, string mimeContentType)
        {
            try
            {
                return _fileManager.OpenWriteStream(path, mimeContentType);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The connector, target folder, path, name and public flag all go to the manager
        /// unchanged; isPubliclyAccessible defaults to false.
        /// </summary>
        public ContentManagementFileItem CopyFileToECP(
            IContentManagementConnector ecpClient,
            ContentManagementFolderItem folderItem,
            string filePath,
            string fileName,
            bool isPubliclyAccessible = false)
        {
            try
            {
                return _fileManager.CopyFileToECP(ecpClient, folderItem, filePath, fileName, isPubliclyAccessible);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
