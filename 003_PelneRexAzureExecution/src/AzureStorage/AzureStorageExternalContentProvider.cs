/*
 * Lists, reads, writes, deletes and tags files in an Azure Storage account, using either a Blob
 * service client or a Data Lake Gen2 service client. Initialize must run first. It builds one of
 * the two clients from the connector settings, and each later call takes the client that matches
 * its useDataLakeGen2Storage flag, so that flag must match the storage kind Initialize chose.
 * Listing runs from GetRootContainers into GetAllItems, which calls GetFolderContents once per
 * container, and SearchFolderFiles filters that combined list by name. Most methods rethrow
 * failures as PelneRex storage exceptions that carry the file and container names.
 */
using Azure;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage.Files.DataLake;
using Azure.Storage.Files.DataLake.Models;
using PelneRex.Azure.Shared.AzureStorage;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace PelneRex.Azure.Execution.AzureStorage
{
    /// <summary>
    /// Every storage call is synchronous. The async uploads are blocked on with Wait, so their
    /// errors reach the catch blocks wrapped in AggregateException.
    /// </summary>
    public class AzureStorageExternalContentProvider : IAzureStorageExternalContentProvider
    {
        /// <summary>
        /// Set by Initialize only when the connector does not use Data Lake Gen2; every non-Gen2
        /// branch below reads it.
        /// </summary>
        BlobServiceClient? _azureBlobClient = null;

        /// <summary>
        /// Set by Initialize only when the connector uses Data Lake Gen2; CreateDirectory reads it
        /// whatever the storage kind.
        /// </summary>
        DataLakeServiceClient? _dataLakeServiceClient = null;
        public void Initialize(AzureStorageConnector connector)
        {
            if (connector.UseDataLakeStorageGen2)
            {
                if (connector.UseAzureIdentityAuthentication)
                {
                    // Identity authentication needs only the account name; the token credential
                    // comes from the shared helper.
                    Uri uri = new Uri("https://" + connector.StorageAccount + ".dfs.core.windows.net");
                    var comn = AzureIdentityHelper.GetDefaultCredential();
                    _dataLakeServiceClient = new DataLakeServiceClient(uri, comn);
                }
                else
                {
                    // The shared key is built from the account name and the decrypted access key;
                    // a null AccessKey passes null as the key.
                    StorageSharedKeyCredential sharedKeyCredential = new StorageSharedKeyCredential(connector.StorageAccount, connector.AccessKey?.GetDecryptedPassword());
                    string dfsUri = "https://" + connector.StorageAccount + ".dfs.core.windows.net";
                    _dataLakeServiceClient = new DataLakeServiceClient(new Uri(dfsUri), sharedKeyCredential);
                }
            }
            else
            {
                if (connector.UseAzureIdentityAuthentication)
                {
                    Uri uri = new Uri("https://" + connector.StorageAccount + ".blob.core.windows.net");
                    var comn = AzureIdentityHelper.GetDefaultCredential();
                    // Passing null as the third argument leaves the client on its default options.
                    _azureBlobClient = new BlobServiceClient(uri, comn, null);
                }
                else
                {
                    // Blob key authentication goes through a connection string rather than a
                    // credential object, with the endpoint suffix fixed to core.windows.net.
                    var connectionString = $"DefaultEndpointsProtocol=https;AccountName={connector.StorageAccount};AccountKey={connector.AccessKey?.GetDecryptedPassword()};EndpointSuffix=core.windows.net";
                    _azureBlobClient = new BlobServiceClient(connectionString);
                }
            }
        }

        /// <summary>
        /// Returns one entry per container or file system, with its name in Parent and no Filename.
        /// GetAllItems reads Parent back as the container name to list.
        /// </summary>
        public List<AzureStorageFile> GetRootContainers(bool useDataLakeGen2Storage)
        {
            List<AzureStorageFile> folders = new List<AzureStorageFile>();

            if (useDataLakeGen2Storage)
            {
                // Listing pages are fetched lazily as the loop advances through the pageable
                // result.
                var filesystems = _dataLakeServiceClient.GetFileSystems();

                foreach (var fileSystem in filesystems)
                {
                    var fileClient = _dataLakeServiceClient.GetFileSystemClient(fileSystem.Name);
                    folders.Add(new AzureStorageFile
                    {
                        Parent = fileSystem.Name,
                        Uri = fileClient.Uri.ToString(),
                        DateModified = fileSystem.Properties.LastModified.DateTime
                    });
                }
            }
            else
            {
                foreach (var container in _azureBlobClient.GetBlobContainers())
                {
                    var containerClient = _azureBlobClient.GetBlobContainerClient(container.Name);
                    // Container creation time is not read; both DateCreated and DateModified take
                    // the container's last-modified value.
                    folders.Add(new AzureStorageFile
                    {
                        Parent = container.Name,
                        Uri = containerClient.Uri.ToString(),
                        DateCreated = DateTime.Parse(container.Properties.LastModified.ToString()),
                        DateModified = DateTime.Parse(container.Properties.LastModified.ToString())
                    });
                }
            }
            return folders;
        }

        /// <summary>
        /// Builds a client URI only, without contacting the service, so the returned entry holds
        /// just Uri and exists even when the file does not. On the Gen2 branch fullPath must be an
        /// absolute URI, since the default empty string makes the Uri constructor throw, and the
        /// catch wraps that error.
        /// </summary>
        public AzureStorageFile GetFileByUri(string fileName, string containerName, bool useDataLakeGen2Storage, string fullPath = "")
        {
            try
            {
                AzureStorageFile blobFile = new AzureStorageFile();

                if (useDataLakeGen2Storage)
                {
                    Uri uri = new Uri(fullPath);
                    string contPath = fullPath.Replace(uri.GetLeftPart(UriPartial.Authority) + "/", string.Empty);
                    var filesystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);
                    var fileClient = filesystemClient.GetFileClient(fileName);

                    blobFile.Uri = fileClient.Uri.ToString();

                }
                else
                {
                    // Getting container and blob clients only composes URLs; no request is sent
                    // here.
                    var containerClient = _azureBlobClient.GetBlobContainerClient(containerName);
                    if (containerClient == null)
                    {
                        throw new Exception("Container " + containerName + " not found");
                    }

                    var blobClient = containerClient.GetBlobClient(fileName);
                    if (blobClient == null)
                    {
                        throw new Exception($"Blob {fileName} in container {containerName} not found");
                    }
                    blobFile.Uri = blobClient.Uri.ToString();
                }


                return blobFile;
            }
            catch (Exception exception)
            {
                // Any failure, the URI parse included, is rethrown with the file and container
                // names attached.
                throw AzureStoragePelneRexException.FailedToGetFileFromAzureUsingTheUriFilenameContainer(exception, fileName, containerName);
            }

        }
        /// <summary>
        /// The Gen2 branch lists the direct children of a file system root or of a directory taken
        /// from fullPath. The Blob branch walks every blob in the container and folds them into one
        /// level of entries relative to the folder named by fullPath.
        /// </summary>
        public List<AzureStorageFile> GetFolderContents(string containerName, bool useDataLakeGen2Storage, string fullPath = "")
        {
            try
            {
                List<AzureStorageFile> folders = new List<AzureStorageFile>();

                if (useDataLakeGen2Storage)
                {
                    Uri uri = new Uri(fullPath);
                    string contPath = fullPath.Replace(uri.GetLeftPart(UriPartial.Authority) + "/", string.Empty);
                    var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);

                    // No slash in contPath means fullPath points at the file system itself, e.g.
                    // .../data gives data. GetPaths without a recursive flag returns only direct
                    // children.
                    if (!contPath.Contains("/"))
                    {
                        var blobs = fileSystemClient.GetPaths();
                        foreach (var blobItem in blobs)
                        {
                            var fileClient = fileSystemClient.GetFileClient(blobItem.Name);
                            // A missing IsDirectory counts as a file, and a missing CreatedOn
                            // becomes the default DateTimeOffset.
                            folders.Add(new AzureStorageFile
                            {
                                Uri = fileClient.Uri.ToString(),
                                UriFull = fileClient.Uri.ToString(),
                                Filename = fileClient.Name,
                                IsDirectory = blobItem.IsDirectory.GetValueOrDefault(),
                                DateCreated = blobItem.CreatedOn.GetValueOrDefault().DateTime,
                                DateModified = blobItem.LastModified.DateTime,
                                Parent = fileSystemClient.Uri.ToString()
                            });
                        }
                    }
                    else
                    {
                        // With containerName data, contPath data/in/raw becomes the directory path
                        // in/raw.
                        string filePath = contPath.Replace(containerName + "/", string.Empty);
                        var blobs = fileSystemClient.GetDirectoryClient(filePath).GetPaths();
                        foreach (var blobItem in blobs)
                        {
                            // blobItem.Name is the path from the file-system root, such as
                            // in/raw/a.csv, so the client addresses the right item. Directories
                            // also go through a file client, but only its URI is used.
                            var fileClient = fileSystemClient.GetFileClient(blobItem.Name);
                            folders.Add(new AzureStorageFile
                            {
                                Uri = fileClient.Uri.ToString(),
                                UriFull = fileClient.Uri.ToString(),
                                Filename = fileClient.Name,
                                IsDirectory = blobItem.IsDirectory.GetValueOrDefault(),
                                DateCreated = blobItem.CreatedOn.GetValueOrDefault().DateTime,
                                DateModified = blobItem.LastModified.DateTime,
                                Parent = fileSystemClient.Uri.ToString()
                            });
                        }
                    }
                }
                else
                {
                    string currentFolderName = string.Empty;

                    if (!string.IsNullOrEmpty(fullPath))
                    {
                        Uri uri = new Uri(fullPath);
                        List<string> urlPaths = new List<string>(uri.LocalPath.Split('/', StringSplitOptions.RemoveEmptyEntries));

                        if (urlPaths.Count > 0 && urlPaths.Contains(containerName))
                        {
                            // List.Remove drops only the first occurrence of the container name.
                            urlPaths.Remove(containerName);

                            currentFolderName = urlPaths.LastOrDefault();
                        }
                    }

                    var containerClient = _azureBlobClient.GetBlobContainerClient(containerName);
                    // Blobs are listed flat with no prefix and filtered here on the client, so
                    // each call reads the whole container whatever folder is viewed.
                    var blobs = containerClient.GetBlobs();
                    foreach (var blobItem in blobs)
                    {
                        var blobClient = containerClient.GetBlobClient(blobItem.Name);
                        var paths = new List<string>(blobItem.Name.Split('/', StringSplitOptions.RemoveEmptyEntries));

                        // Each blob falls into one of three cases. Under the current folder it is
                        // trimmed to the part after that folder. With a folder set but not in the
                        // blob's path it is skipped. In the root view only the first blob per
                        // top-level name makes an entry.
                        if (!string.IsNullOrWhiteSpace(currentFolderName) && paths.Contains(currentFolderName))
                        {
                            // FindIndex gives the first match. Viewing q1, blob reports/q1/a.pdf
                            // splits to reports, q1, a.pdf with index 1, and RemoveRange(0, 2)
                            // leaves a.pdf, which becomes a file entry.
                            int currentPath = paths.FindIndex(x => x == currentFolderName);

                            if (currentPath > 0 && currentPath + 1 <= paths.Count)
                            {
                                paths.RemoveRange(0, currentPath + 1);
                            }
                            else if (paths.Any())
                            {
                                // Reached when the folder name is the blob's first segment.
                                // Viewing reports, blob reports/x/a.pdf has index 0 and node
                                // reports. With no entry yet named reports, that segment is
                                // removed, leaving x, a.pdf.
                                var node = paths.First();
                                if (paths.Contains(node))
                                {
                                    if (folders.Any(x => x.Filename == node))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        paths.Remove(node);
                                    }
                                }
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(currentFolderName))
                        {
                            // A folder is being viewed and this blob's path does not contain it,
                            // so it contributes nothing.
                            continue;
                        }
                        else if (paths.Any())
                        {
                            // In the root view, img/a.png and img/b.png share the first segment
                            // img, so only the first of them produces an entry.
                            var node = paths.First();

                            if (folders.Any(x => x.Filename == node))
                            {
                                continue;
                            }
                        }

                        // IsDirectory is true when more than one segment remains, so img/a.png at
                        // the root gives a directory named img. Its Uri still points at the first
                        // blob found under it. When no segments remain, Filename falls back to the
                        // full blob name.
                        var azureFile = new AzureStorageFile
                        {
                            Uri = blobClient.Uri.ToString(),
                            UriFull = blobClient.Uri.ToString(),
                            Parent = containerClient.Uri.ToString(),
                            IsDirectory = paths.Count > 1,
                            Filename = paths.Any() ? paths.First() : blobClient.Name,
                        };

                        // Dates keep their defaults when the service returns no value.
                        if (blobItem.Properties.CreatedOn.HasValue)
                        {
                            azureFile.DateCreated = blobItem.Properties.CreatedOn.Value.DateTime;
                        }

                        if (blobItem.Properties.LastModified.HasValue)
                        {
                            azureFile.DateModified = blobItem.Properties.LastModified.Value.DateTime;
                        }

                        folders.Add(azureFile);
                    }
                }

                return folders;
            }
            catch (Exception exception)
            {
                // On Gen2, a DNS failure whose message names the dfs endpoint returns an empty
                // list instead of throwing. The test matches message text, so it depends on the
                // wording of the networking error.
                if (useDataLakeGen2Storage)
                {
                    if (exception.Message.Contains("Name does not resolve") || exception.Message.Contains("Name or service not known"))
                    {
                        if (exception.Message.Contains("dfs.core.windows.net"))
                        {
                            return new List<AzureStorageFile>();
                        }
                    }
                }

                throw AzureStoragePelneRexException.FailedToReturnFolderContentsFromAzureContainer(exception, containerName);
            }

        }

        /// <summary>
        /// Loads everything through GetAllItems and keeps entries whose Filename contains fileName,
        /// ignoring case. An empty fileName returns the unfiltered list. Only what GetAllItems
        /// returns, the top-level entries of each container, can match.
        /// </summary>
        public List<AzureStorageFile> SearchFolderFiles(string fileName, bool useDataLakeGen2Storage, string folderName = "")
        {
            try
            {
                // folderName narrows the containers only on the Blob side; GetAllItems ignores it
                // for Gen2.
                var files = GetAllItems(folderName, useDataLakeGen2Storage);

                if (!string.IsNullOrEmpty(fileName) && files != null)
                {
                    return files.Where(delegate (AzureStorageFile x)
                    {
                        return x.Filename.Contains(fileName, StringComparison.InvariantCultureIgnoreCase);
                    }).ToList();
                }

                return files;
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToSearchAzureStorageFileItemWithName(exception, fileName);
            }
        }

        /// <summary>
        /// Concatenates the listings of every matching container in the order GetRootContainers
        /// returns them.
        /// </summary>
        public List<AzureStorageFile> GetAllItems(string folderName, bool useDataLakeGen2Storage)
        {
            try
            {
                List<AzureStorageFile> items = new List<AzureStorageFile>();

                var roots = GetRootContainers(useDataLakeGen2Storage);

                if (useDataLakeGen2Storage)
                {
                    // On the data lake path folderName is ignored and every file system is read,
                    // and each file system's own URI is passed as the path to list.
                    foreach (var folderRoot in roots)
                    {
                        // A file-system URI has no slash after the host part, so GetFolderContents
                        // takes its root-listing branch.
                        items.AddRange(GetFolderContents(folderRoot.Parent, true, folderRoot.Uri));
                    }
                }
                else
                {
                    // Exact, case-sensitive match on the container name; no match yields an empty
                    // result.
                    var containers = !string.IsNullOrEmpty(folderName) ? roots.Where(delegate (AzureStorageFile x)
                    {
                        return x.Parent == folderName;
                    }) : roots;

                    foreach (var folderRoot in containers)
                    {
                        // No fullPath is passed, so each container is listed in its root view.
                        items.AddRange(GetFolderContents(folderRoot.Parent, false));
                    }
                }

                return items;
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToLoadAzureStorageItems(exception);
            }
        }

        /// <summary>
        /// Always uses the Data Lake client. The file system and directory both come from fullPath:
        /// .../data/in/new gives contPath data/in/new, container data and directory in/new.
        /// </summary>
        public void CreateDirectory(string directoryName, string fullPath = "")
        {
            try
            {
                Uri uri = new Uri(fullPath);
                string contPath = fullPath.Replace(uri.GetLeftPart(UriPartial.Authority) + "/", string.Empty);

                var path = contPath.Split("/", StringSplitOptions.None);
                string containerName = string.Empty;
                // With a single segment such as data, containerName stays empty. The Replace then
                // removes only slashes, so data becomes the directory path.
                if (path.Length > 1)
                {
                    containerName = path[0];
                }

                var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);
                string dirPath = contPath.Replace(containerName + "/", string.Empty);
                var directory = fileSystemClient.CreateDirectory(dirPath);

            }
            catch (Exception exception)
            {
                // Wrapped with the same exception factory that GetAllItems uses.
                throw AzureStoragePelneRexException.FailedToLoadAzureStorageItems(exception);
            }
        }
        /// <summary>
        /// On Gen2 only the direct children of the file-system root are scanned, so fileName must
        /// be a top-level name. On Blob the delete is direct and does not fail when the blob is
        /// absent.
        /// </summary>
        public void DeleteAzureFile(string containerName, string fileName, bool useDataLakeGen2Storage)
        {
            try
            {
                if (useDataLakeGen2Storage)
                {

                    var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);
                    var blobs = fileSystemClient.GetPaths();
                    foreach (var blobItem in blobs)
                    {
                        // Ordinal, case-sensitive match; when no name matches, nothing is deleted
                        // and no error is raised.
                        if (string.Equals(fileName, blobItem.Name))
                        {
                            // The delete call blocks, so a failure during deletion reaches the
                            // catch block below.
                            fileSystemClient.GetFileClient(blobItem.Name).Delete();
                            break;
                        }
                    }
                }
                else
                {
                    var containerClient = _azureBlobClient.GetBlobContainerClient(containerName);
                    containerClient.DeleteBlobIfExists(fileName);
                }
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToDeleteTheAzureFileFromContainer(exception, fileName, containerName);
            }
        }

        /// <summary>
        /// Deletes a whole file system by name. When no file system has that name, it deletes a
        /// top-level directory with that name instead. On Blob it deletes the container if present.
        /// </summary>
        public void DeleteAzureContainer(string containerName, bool useDataLakeGen2Storage)
        {
            try
            {
                if (useDataLakeGen2Storage)
                {

                    // Any enumerates the file systems once and the loop below enumerates them
                    // again, so the listing is requested twice.
                    var fileSystems = _dataLakeServiceClient.GetFileSystems();
                    var isFileSystem = fileSystems.Any(fileSystem => string.Equals(containerName, fileSystem.Name));
                    foreach (var fileSystem in fileSystems)
                    {
                        var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(fileSystem.Name);
                        if (string.Equals(containerName, fileSystem.Name))
                        {
                            fileSystemClient.Delete();
                            break;
                        }
                        // When the name is a file system, the others are passed over until the
                        // loop reaches the matching one.
                        if (isFileSystem)
                        {
                            continue;
                        }
                        var folders = fileSystemClient.GetPaths();
                        // When no file system has that name, any top-level path with that same
                        // name is deleted as a directory.
                        foreach (var folder in folders)
                        {
                            var directoryClient = fileSystemClient.GetDirectoryClient(containerName);
                            if (string.Equals(containerName, folder.Name))
                            {
                                directoryClient.Delete();
                                // This break leaves only the inner loop, so the outer loop goes on
                                // and deletes a same-named top-level directory in each later file
                                // system too.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    var containerClient = _azureBlobClient.GetBlobContainerClient(containerName);
                    // An absent container is not an error here.
                    containerClient.DeleteIfExists();
                }
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToDeleteTheAzureContainer(exception, containerName);
            }
        }

        /// <summary>
        /// Gen2 returns the bytes of the first matching path in the named file system, or null when
        /// nothing matches. Blob downloads directly by name.
        /// </summary>
        public byte[] DownloadAzureFile(string blobFileName, string containerName, bool useDataLakeGen2Storage, string fullPath = "")
        {
            try
            {
                if (useDataLakeGen2Storage)
                {
                    var fileSystems = _dataLakeServiceClient.GetFileSystems();
                    foreach (var fileSystem in fileSystems)
                    {
                        var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(fileSystem.Name);
                        // GetPaths returns a lazy pageable, so no listing request is sent for file
                        // systems whose name does not match.
                        var blobs = fileSystemClient.GetPaths();

                        if (string.Equals(containerName, fileSystem.Name))
                        {
                            Uri uri = new Uri(fullPath);
                            string contPath = fullPath.Replace(uri.GetLeftPart(UriPartial.Authority) + "/", string.Empty);
                            // Same root-or-directory test as GetFolderContents. Listed names are
                            // paths from the file-system root, so blobFileName must be given the
                            // same way, e.g. in/raw/a.csv.
                            if (!contPath.Contains("/"))
                            {
                                foreach (var blobItem in blobs)
                                {
                                    if (string.Equals(blobFileName, blobItem.Name))
                                    {
                                        // Returns on the first match; without one the loop ends
                                        // and the method falls through to null.
                                        return fileSystemClient.GetFileClient(blobItem.Name).Read()?.Value?.Content?.ReadStream(65536);
                                    }
                                }
                            }
                            else
                            {
                                string folderName = contPath.Replace(containerName + "/", string.Empty);
                                blobs = fileSystemClient.GetDirectoryClient(folderName).GetPaths();
                                foreach (var blobItem in blobs)
                                {
                                    if (string.Equals(blobFileName, blobItem.Name))
                                    {
                                        return fileSystemClient.GetFileClient(blobItem.Name).Read()?.Value?.Content?.ReadStream(65536);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // DownloadTo buffers the whole blob in memory. A missing blob makes the call
                    // throw, and that error is wrapped below.
                    var blobClient = _azureBlobClient.GetBlobContainerClient(containerName).GetBlobClient(blobFileName);
                    using (var stream = new MemoryStream())
                    {
                        blobClient.DownloadTo(stream);
                        return stream.ToArray();
                    }
                }

                // Reached only on Gen2 when no file system or path matched.
                return null;
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToDownloadTheAzureBlobFileFromContainer(exception, blobFileName, containerName);
            }
        }

        public bool UploadAzureFile(string containerName, string blobFileName, Stream stream, bool useDataLakeGen2Storage)
        {
            try
            {
                if (useDataLakeGen2Storage)
                {
                    var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);
                    var fileClient = fileSystemClient.GetFileClient(blobFileName);
                    // The overwrite flag true replaces an existing file at that path.
                    fileClient.UploadAsync(stream, true).Wait();
                }
                else
                {
                    var blobClient = _azureBlobClient.GetBlobContainerClient(containerName).GetBlobClient(blobFileName);

                    // The extension is the text after the last dot, lowercased with a dot
                    // prepended: Report.PDF gives .pdf. A name without a dot, like README, gives
                    // .readme. An empty name leaves nothing for Last, which throws.
                    string fileExtension = blobFileName.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries).Last();

                    fileExtension = '.' + fileExtension;
                    fileExtension = fileExtension.ToLower();

                    if (WellKnowMimeTypes.MimeTypes.ContainsKey(fileExtension))
                    {
                        // Known extensions upload with a matching Content-Type header; other files
                        // are stored without one.
                        blobClient.UploadAsync(stream, new BlobUploadOptions
                        {
                            HttpHeaders = new BlobHttpHeaders
                            {
                                ContentType = WellKnowMimeTypes.MimeTypes[fileExtension]
                            }
                        }).Wait();
                    }
                    else
                    {
                        blobClient.UploadAsync(stream).Wait();
                    }
                }

                // Failures throw instead of returning false.
                return true;
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToUploadTheAzureFileToTheContainerAndBlob(exception, containerName, blobFileName);
            }
        }

        public bool UploadAzureFile(string containerName, string blobFileName, string localFilePath, bool useDataLakeGen2Storage)
        {
            try
            {
                if (useDataLakeGen2Storage)
                {
                    var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);
                    var fileClient = fileSystemClient.GetFileClient(blobFileName);
                    // The using declaration keeps the file open until the blocking upload in this
                    // block has finished.
                    using var filestream = File.OpenRead(localFilePath);
                    fileClient.UploadAsync(filestream, true).Wait();
                }
                else
                {
                    var blobClient = _azureBlobClient.GetBlobContainerClient(containerName).GetBlobClient(blobFileName);
                    blobClient.UploadAsync(localFilePath).Wait();

                }

                return true;
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToUploadTheAzureFileToContainerFromFilePath(exception, blobFileName, containerName, localFilePath);
            }
        }

        /// <summary>
        /// Returns the user-defined metadata pairs. The dictionary is empty when the file is not
        /// found.
        /// </summary>
        public Dictionary<string, string> GetFileMetaData(string fileName, string containerName, bool useDataLakeGen2Storage, string fullPath = "")
        {
            try
            {
                Dictionary<string, string> result = new Dictionary<string, string>();

                if (useDataLakeGen2Storage)
                {
                    Uri uri = new Uri(fullPath);
                    string contPath = fullPath.Replace(uri.GetLeftPart(UriPartial.Authority) + "/", string.Empty);

                    // A containerName that includes a path keeps only its first segment: data/in
                    // becomes data.
                    var path = containerName.Split("/", StringSplitOptions.None);
                    if (path.Length > 1)
                    {
                        containerName = path[0];
                    }

                    var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);
                    // In the directory branch the match is made against the path taken from
                    // fullPath, so fileName is not used there.
                    if (!contPath.Contains("/"))
                    {
                        var blobs = fileSystemClient.GetPaths();
                        foreach (var blobItem in blobs)
                        {
                            if (string.Equals(fileName, blobItem.Name))
                            {
                                var fileClient = fileSystemClient.GetFileClient(blobItem.Name);
                                var properties = fileClient.GetProperties().Value;
                                foreach (var meta in properties.Metadata)
                                {
                                    result.Add(meta.Key, meta.Value);
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        string filePath = contPath.Replace(containerName + "/", string.Empty);
                        // The path is URL-decoded for both the listing and the comparison below.
                        var blobs = fileSystemClient.GetDirectoryClient(HttpUtility.UrlDecode(filePath)).GetPaths();
                        foreach (var blobItem in blobs)
                        {
                            if (string.Equals(HttpUtility.UrlDecode(filePath), blobItem.Name))
                            {
                                var fileClient = fileSystemClient.GetFileClient(blobItem.Name);
                                var properties = fileClient.GetProperties().Value;
                                foreach (var meta in properties.Metadata)
                                {
                                    result.Add(meta.Key, meta.Value);
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    var blobClient = _azureBlobClient.GetBlobContainerClient(containerName).GetBlobClient(fileName);
                    // The existence check turns a missing blob into an empty result instead of an
                    // exception, at the cost of an extra request.
                    if (blobClient.Exists())
                    {
                        var properties = blobClient.GetProperties().Value;
                        foreach (var meta in properties.Metadata)
                        {
                            result.Add(meta.Key, meta.Value);
                        }

                    }
                }

                return result;
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToGetTheMetadataForTheAzureFileFromContainer(exception, fileName, containerName);
            }
        }

        /// <summary>
        /// Setting metadata replaces the file's whole metadata set with properties, so keys left
        /// out are removed.
        /// </summary>
        public void UpdateAzureFileMeta(string fileName, string containerName, Dictionary<string, string> properties, bool useDataLakeGen2Storage, string fullPath = "")
        {
            try
            {
                if (useDataLakeGen2Storage)
                {
                    Uri uri = new Uri(fullPath);
                    string contPath = fullPath.Replace(uri.GetLeftPart(UriPartial.Authority) + "/", string.Empty);

                    // Unlike GetFileMetaData, containerName is used as given, with no path
                    // segments split off.
                    var fileSystemClient = _dataLakeServiceClient.GetFileSystemClient(containerName);
                    if (!contPath.Contains("/"))
                    {
                        var blobs = fileSystemClient.GetPaths();
                        foreach (var blobItem in blobs)
                        {
                            if (string.Equals(fileName, blobItem.Name))
                            {
                                var fileClient = fileSystemClient.GetFileClient(blobItem.Name);
                                fileClient.SetMetadata(properties);
                                break;
                            }
                        }
                    }
                    else
                    {
                        string filePath = contPath.Replace(containerName + "/", string.Empty);
                        // Decoding is applied to both the listing and the match below.
                        var blobs = fileSystemClient.GetDirectoryClient(HttpUtility.UrlDecode(filePath)).GetPaths();
                        foreach (var blobItem in blobs)
                        {
                            if (string.Equals(HttpUtility.UrlDecode(filePath), blobItem.Name))
                            {
                                var fileClient = fileSystemClient.GetFileClient(blobItem.Name);
                                fileClient.SetMetadata(properties);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    var blobClient = _azureBlobClient.GetBlobContainerClient(containerName).GetBlobClient(fileName);
                    // No existence check here; a missing blob makes SetMetadata throw, and the
                    // catch wraps that error.
                    blobClient.SetMetadata(properties);
                }
            }
            catch (Exception exception)
            {
                throw AzureStoragePelneRexException.FailedToUpdateTheMetadataForTheAzureFileInContainer(exception, fileName, containerName);
            }
        }
    }
}
