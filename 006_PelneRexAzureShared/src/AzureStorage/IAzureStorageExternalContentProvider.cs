using PelneRex.Azure.Shared.AzureStorage;
using System.Collections.Generic;
using System.IO;

namespace PelneRex.Azure.Shared.AzureStorage
{
    /// <summary>
    /// Initialize has to receive the connector before any call, since every operation uses that
    /// connector's account.
    /// </summary>
    public interface IAzureStorageExternalContentProvider
    {
        void Initialize(AzureStorageConnector connector);

        /// <summary>
        /// Gets the root containers.
        /// </summary>
        /// <returns>The root containers.</returns>
        List<AzureStorageFile> GetRootContainers(bool useDataLakeGen2Storage);

        /// <summary>
        /// Gets the file by URI.
        /// </summary>
        /// <returns>The file by URI.</returns>
        AzureStorageFile GetFileByUri(string fileName, string containerName, bool useDataLakeGen2Storage, string fullPath = "");

        /// <summary>
        /// Gets the folder contents.
        /// </summary>
        /// <returns>The folder contents.</returns>
        /// <param name="containerName">Container name.</param>
        /// <param name="fullPath">Container path.</param>
        List<AzureStorageFile> GetFolderContents(string containerName, bool useDataLakeGen2Storage, string fullPath = "");

        /// <summary>
        /// Searches the folder files.
        /// </summary>
        /// <returns>The folder files.</returns>
        /// <param name="fileName">File name.</param>
        /// <param name="folderName">Folder name.</param>
        List<AzureStorageFile> SearchFolderFiles(string fileName, bool useDataLakeGen2Storage, string folderName = "");

        /// <summary>
        /// Gets all the items from specific folder.
        /// </summary>
        /// <returns>All the items.</returns>
        /// <param name="folderName">Folder name.</param>
        List<AzureStorageFile> GetAllItems(string folderName, bool useDataLakeGen2Storage);

        /// <summary>
        /// Creates the directory.
        /// </summary>
        /// <param name="directoryName">Directory name.</param>
        /// <param name="fullPath">Container path.</param>
        void CreateDirectory(string directoryName, string fullPath = "");

        /// <summary>
        /// Deletes the azure file.
        /// </summary>
        /// <param name="containerName">Container name.</param>
        /// <param name="fileName">File name.</param>
        void DeleteAzureFile(string containerName, string fileName, bool useDataLakeGen2Storage);

        /// <summary>
        /// Deletes the Azure container.
        /// </summary>
        /// <param name="containerName">Container name.</param>
        void DeleteAzureContainer(string containerName, bool useDataLakeGen2Storage);

        /// <summary>
        /// Downloads the azure file.
        /// </summary>
        /// <returns>The azure file.</returns>
        /// <param name="blobFileName">Blob file name.</param>
        /// <param name="containerName">Container name.</param>
        /// <param name="fullPath">folderName.</param>
        byte[] DownloadAzureFile(string blobFileName, string containerName, bool useDataLakeGen2Storage, string fullPath = "");

        /// <summary>
        /// Uploads the azure file.
        /// </summary>
        /// <returns>TRUE: Operation success. FALSE: Operation failed.</returns>
        /// <param name="containerName">Container name.</param>
        /// <param name="blobFileName">Blob file name.</param>
        /// <param name="stream">Stream.</param>
        bool UploadAzureFile(string containerName, string blobFileName, Stream stream, bool useDataLakeGen2Storage);

        /// <summary>
        /// Uploads the azure file.
        /// </summary>
        /// <returns><c>true</c>, if azure file was uploaded, <c>false</c> otherwise.</returns>
        /// <param name="containerName">Container name.</param>
        /// <param name="blobFileName">Blob file name.</param>
        /// <param name="localFilePath">Local file path.</param>
        bool UploadAzureFile(string containerName, string blobFileName, string localFilePath, bool useDataLakeGen2Storage);

        /// <summary>
        /// Gets the file meta data.
        /// </summary>
        /// <returns>The file meta data.</returns>
        /// <param name="fileName">File name.</param>
        /// <param name="containerName">Container name.</param>
        /// <param name="fullPath">Container path.</param>
        Dictionary<string, string> GetFileMetaData(string fileName, string containerName, bool useDataLakeGen2Storage, string fullPath = "");

        /// <summary>
        /// Updates the azure file meta.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="containerName">Container name.</param>
        /// <param name="properties">Properties.</param>
        /// <param name="fullPath">folder name.</param>
        void UpdateAzureFileMeta(string fileName, string containerName, Dictionary<string, string> properties, bool useDataLakeGen2Storage, string fullPath = "");
    }
}
