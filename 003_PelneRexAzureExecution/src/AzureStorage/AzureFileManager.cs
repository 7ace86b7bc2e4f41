/*
 * Maps slash-separated paths of the form "container/folder/file" onto Azure Blob Storage and
 * exposes the program's file-manager operations over blobs: existence checks, listing, deletes,
 * moves, and read and write streams. BlobDetails splits each path into a lowercased container name
 * and a blob path. GetBlobClient and GetContainerClient turn that into SDK clients, caching one
 * container client per container name and creating the container if it is missing. Initialize must
 * run first, because client creation reads the stored settings to choose between a connection
 * string and a default cloud credential. Folders are emulated by listing blobs under a "folder/"
 * prefix, and failures are logged through LoggerHelper and rethrown.
 */
using System.Diagnostics;
using System.Text;
using Azure;
using Azure.Core;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using PelneRex.Plugins.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.ErrorCodes;
using System.Collections.Concurrent;

namespace PelneRex.Azure.Execution.AzureStorage;

public class AzureFileManager : FileOutputWriter, IFileManager
{
    /// <summary>
    /// Null until Initialize runs; AzureSettings and GetContainerClient read the Azure section of
    /// it.
    /// </summary>
    private GlobalFileOutputSettings _fileOutputSettings;
    /// <summary>
    /// When this is null, GetContainerClient uses the connection string instead of a cloud
    /// credential.
    /// </summary>
    private AzureIdentitySettings _azureIdentity;

    /// <summary>
    /// Must be called before any method that builds a client; identitySettings itself is
    /// dereferenced here, so it cannot be null.
    /// </summary>
    public void Initialize(
        GlobalFileOutputSettings fileOutputSettings,
        CloudIdentitySettings identitySettings)
    {
        _fileOutputSettings = fileOutputSettings;
        _azureIdentity = identitySettings.Azure;
    }

    /// <summary>
    /// Null when Initialize has not run or the settings carry no Azure section.
    /// </summary>
    internal AzureFileOutputSettings? AzureSettings => _fileOutputSettings?.Azure;

    /// <summary>
    /// These three capability flags are fixed at false for blob storage.
    /// </summary>
    public bool IsNetworkAppendPermitted => false;

    public bool IsDirectoryCreationRequired => false;

    public bool IsCompressForStreamServiceEnabled => false;

    public void AppendToFile(
        string sourcePath,
        string outputPath,
        bool skipHeaderRow,
        bool appendEolToSource,
        Encoding encoding,
        string? endOfLine)
    {
        // Irrelevant in Cloud as we always get a new file for each output file.
        // In desktop mode we have to do something different as we need to open the file and append to it.
    }

    /// <summary>
    /// Returns the text after the last '/', so "reports/monthly/a.csv" gives "a.csv", a path ending
    /// in '/' gives an empty string, and null gives null.
    /// </summary>
    public string? GetFileName(string path)
    {
        if (path == null)
        {
            return null;
        }
        var list = path.Split('/')?.ToList();
        if (list == null || list.Count == 0)
        {
            return null;
        }
        return list.LastOrDefault();
    }

    /// <summary>
    /// Drops the last segment: "c/monthly/a.csv" gives "c/monthly", while a single segment or a
    /// null path gives an empty string.
    /// </summary>
    public string? GetDirectoryPath(string path)
    {
        var list = path?.Split('/')?.ToList();
        if (list == null)
        {
            return string.Empty;
        }
        if (list.Count <= 1)
        {
            return string.Empty;
        }
        return string.Join('/', list.Take(list.Count - 1).ToArray());
    }

    /// <summary>
    /// Trims trailing slashes from path1 and joins with exactly one '/', so ("c/out/", "a.csv")
    /// gives "c/out/a.csv"; path2 is not trimmed. A blank path1 returns path2 unchanged, and a
    /// blank or all-slash path2 returns path1 untrimmed.
    /// </summary>
    public string Combine(string path1, string path2)
    {
        if (string.IsNullOrWhiteSpace(path1))
        {
            return path2;
        }
        if (string.IsNullOrWhiteSpace(path2?.Trim().TrimEnd('/')))
        {
            return path1;
        }

        return path1.Trim().TrimEnd('/') + '/' + path2;
    }

    /// <summary>
    /// Applies the two-part Combine left to right, so blank parts are skipped in the same way.
    /// </summary>
    public string Combine(string path1, string path2, string path3)
    {
        path1 = Combine(path1, path2);
        return Combine(path1, path3);
    }

    public void CreateDirectory(string path)
    {
        // No-op for Azure File Manager.
    }

    /// <summary>
    /// Deletes blobs that sit in subfolders of path, unless one of their folder segments matches an
    /// exclusion, compared case-insensitively. For "c/out" with exclusions ["keep"]: "out/a.txt"
    /// stays because it is directly in the folder, "out/x/a.txt" is deleted, and "out/keep/y/a.txt"
    /// stays.
    /// </summary>
    public void DeleteDirectories(string path, List<string> folderExclusions)
    {
        try
        {
            var details = new BlobDetails(path);
            var client = GetContainerClient(details.ContainerName);
            var existingBlobs = client.GetBlobs(new GetBlobsOptions
            {
                Prefix = FolderPrefix(details.FilePath),
            });
            // Deletions run only after the listing has been fully enumerated.
            var toDelete = new List<string>();
            foreach (var existingBlob in existingBlobs)
            {
                var blobName = existingBlob.Name.ToLower();
                if (blobName.StartsWith(details.FilePath.ToLower()))
                {
                    // Gives the name relative to the folder; for FilePath "out", the blob
                    // "out/x/a.txt" becomes "x/a.txt".
                    blobName = blobName[details.FilePath.Length..].TrimStart('/');
                }

                if (!existingBlob.Deleted)
                {
                    var subPathParts = blobName.Split('/');
                    // A single part means the blob is directly in the folder, and this method
                    // never deletes those.
                    if (subPathParts.Length <= 1) { continue; }

                    var allPartsInFolderExclusions = true;
                    // The last part is the file name, so only folder segments are checked; the
                    // flag turns false as soon as any segment is excluded.
                    for (int i = 0; i < subPathParts.Length - 1; i++)
                    {
                        if (folderExclusions.Any(excl => excl.Equals(subPathParts[i], StringComparison.InvariantCultureIgnoreCase)))
                        {
                            allPartsInFolderExclusions = false;
                            break;
                        }
                    }
                    if (allPartsInFolderExclusions)
                    {
                        toDelete.Add(existingBlob.Name);
                    }
                }
            }
            foreach (var fileName in toDelete)
            {
                var blobClient = client.GetBlobClient(fileName);
                blobClient.DeleteIfExists();
            }
        }
        catch (Exception ex)
        {
            // Logged under the "Business Error" category, then rethrown so the caller still sees
            // the original exception.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    /// <summary>
    /// Without recursive, deletes only blobs whose name relative to the folder has no further '/'.
    /// For "c/out", "out/a.txt" is always deleted and "out/x/a.txt" only when recursive is true.
    /// </summary>
    public void DeleteDirectory(string path, bool recursive)
    {
        try
        {
            BlobDetails details = new BlobDetails(path);
            BlobContainerClient containerClient = GetContainerClient(details.ContainerName);
            foreach (var blobItem in containerClient.GetBlobs(new GetBlobsOptions { Prefix = FolderPrefix(details.FilePath) }))
            {
                var blobName = blobItem.Name.ToLower();
                if (!blobName.StartsWith(details.FilePath.ToLower()) || !blobName[details.FilePath.Length..].TrimStart('/').Contains('/') || recursive)
                {
                    if (!blobItem.Deleted)
                    {
                        var blobClient = containerClient.GetBlobClient(blobItem.Name);
                        blobClient.DeleteIfExists();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    public void DeleteEmptyDirectory(string path)
    {
        // No-op for Azure Storage.
    }

    /// <summary>
    /// DeleteIfExists means a missing blob is not an error.
    /// </summary>
    public void DeleteFile(string path)
    {
        try
        {
            var details = new BlobDetails(path);
            var blobClient = GetBlobClient(details, path);
            blobClient.DeleteIfExists();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Prefix is the bare FilePath without the '/' that FolderPrefix adds, so any blob whose name
    /// begins with those characters counts. For a container-only path the prefix is empty, and any
    /// blob in the container gives true.
    /// </summary>
    public bool DirectoryExists(string path)
    {
        try
        {
            var details = new BlobDetails(path);
            var client = GetContainerClient(details.ContainerName);
            var existingBlobs = client.GetBlobs(new GetBlobsOptions
            {
                Prefix = details.FilePath,
            });
            return existingBlobs.Any();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Asks the service whether the single blob exists; as with every client lookup, the container
    /// is created first if it is missing.
    /// </summary>
    public bool FileExists(string path)
    {
        try
        {
            var details = new BlobDetails(path);
            var blobClient = GetBlobClient(details, path);
            return blobClient.Exists();            
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Lists blobs under the folder prefix as FileDetails whose FullName starts with the container
    /// name, so it can be passed back into the other methods of this class.
    /// </summary>
    public List<FileDetails> GetFiles(string path, string extensionFilter = "", bool includeSubDirectories = false)
    {
        try
        {
            var details = new BlobDetails(path);
            var client = GetContainerClient(details.ContainerName);
            var existingBlobs = client.GetBlobs(new GetBlobsOptions
            {
                Prefix = FolderPrefix(details.FilePath),
            });
            var result = new List<FileDetails>();
            if (existingBlobs != null)
            {
                foreach (var item in existingBlobs)
                {
                    // Without subfolders, blobs with a '/' after the prefix are skipped: under
                    // "out/", "out/a.csv" is kept and "out/x/b.csv" is not.
                    if (!includeSubDirectories && item.Name?.Substring(FolderPrefix(details.FilePath).Length).Contains('/') == true)
                    {
                        continue;
                    }

                    if (!string.IsNullOrWhiteSpace(extensionFilter))
                    {
                        // The filter is a case-insensitive suffix match, so ".CSV" matches
                        // "a.csv".
                        if (item.Name?.EndsWith(extensionFilter, StringComparison.InvariantCultureIgnoreCase) != true)
                        {
                            // skip this file.
                            continue;
                        }
                    }

                    // Falls back to the current local time when the service reports neither
                    // timestamp; service times are converted to local time so all values share the
                    // same kind.
                    DateTime writeTime = DateTime.Now;

                    if (item.Properties.LastModified != null)
                    {
                        writeTime = item.Properties.LastModified.Value.ToLocalTime().DateTime;
                    }
                    else if (item.Properties.CreatedOn != null)
                    {
                        writeTime = item.Properties.CreatedOn.Value.ToLocalTime().DateTime;
                    }

                    // Rebuilt as "container/blobName" so that BlobDetails parses it back to the
                    // same blob; DirectoryName is derived from it.
                    var fullName = client.Name + '/' + item.Name?.TrimStart('/');
                    result.Add(new FileDetails
                    {
                        Name = item.Name?.Split('/')?.ToList().LastOrDefault(),
                        FullName = fullName,
                        LastWriteTime = writeTime,
                        DirectoryName = this.GetDirectoryPath(fullName),
                    });
                }
            }
            return result;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Moves a blob by starting a server-side copy to the destination and deleting the source once
    /// the copy succeeds. An existing destination blob is deleted first.
    /// </summary>
    public void MoveFile(string fromPath, string toPath)
    {
        try
        {
            var fromBlobDetails = new BlobDetails(fromPath);
            var fromBlobClient = GetBlobClient(fromBlobDetails, fromPath);

            var toBlobDetails = new BlobDetails(toPath);
            var toBlobClient = GetBlobClient(toBlobDetails, toPath);

            if (toBlobClient.Exists())
            {
                toBlobClient.Delete();
            }

            toBlobClient.StartCopyFromUri(fromBlobClient.Uri);
            // Polls the destination's copy status for up to 6000 seconds; a pending or missing
            // status keeps the loop going.
            var timeout = DateTime.Now.AddSeconds(6000);
            bool complete = false;
            while (!complete && DateTime.Now < timeout)
            {
                var props = toBlobClient.GetProperties();
                if (props.Value?.BlobCopyStatus.HasValue == true)
                {
                    // Aborted and Failed throw with the service's description; the catch below
                    // logs that exception with the plugin error code and rethrows it.
                    switch (props.Value.BlobCopyStatus!.Value)
                    {
                        case CopyStatus.Success:
                            complete = true;
                            break;
                        case CopyStatus.Aborted:
                            throw new Exception($"File move aborted. {fromPath} to {toPath}. {props.Value.CopyStatusDescription}");
                        case CopyStatus.Failed:
                            throw new Exception($"File move failed. {fromPath} to {toPath}. {props.Value.CopyStatusDescription}");
                    }
                }
            }
            // On timeout the error is only logged and the method returns normally, leaving the
            // source in place; the source is deleted only after a confirmed Success.
            if (!complete)
            {
                LoggerHelper.Log($"Timeout waiting for file copy. {fromPath} to {toPath}", TraceEventType.Error, Codes.RP5415_PluginConfiguration);
            }
            else
            {
                fromBlobClient.Delete();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, Codes.RP5402_PluginError);
            throw;
        }
    }
    /// <summary>
    /// Replaces any existing blob with the text, encoded as UTF-8 by BinaryData.FromString.
    /// </summary>
    public void WriteAllText(string path, string text)
    {
        try
        {
            var details = new BlobDetails(path);
            var blobClient = GetBlobClient(details, path);
            blobClient.Upload(BinaryData.FromString(text), overwrite: true);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the blob's ContentLength in bytes.
    /// </summary>
    public long GetFileSize(string path)
    {
        try
        {
            var details = new BlobDetails(path);
            var blobClient = GetBlobClient(details, path);
            var props = blobClient.GetProperties();
            if (props.Value != null) { return props.Value.ContentLength; }
            throw new Exception("Blob properties not found");
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// The caller owns the returned stream and must dispose it.
    /// </summary>
    public Stream OpenReadStream(string path)
    {
        try
        {
            var details = new BlobDetails(path);
            var blobClient = GetBlobClient(details, path);
            return blobClient.OpenRead();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Always overwrites an existing blob at the path.
    /// </summary>
    public Stream OpenWriteStream(string path, string mimeContentType)
    {
        try
        {
            var details = new BlobDetails(path);
            var blobClient = GetBlobClient(details, path);

            // CON-3364: Serialise the MIME type on write to help with situations where the
            // file can be rehydrated, like stream files in spool.
            if (string.IsNullOrWhiteSpace(mimeContentType))
            {
                // With no content type given, the blob is opened with default headers.
                return blobClient.OpenWrite(overwrite: true);
            }
            else
            {
                return blobClient.OpenWrite(overwrite: true, new BlobOpenWriteOptions
                {
                    HttpHeaders = new BlobHttpHeaders() { ContentType = mimeContentType },
                });
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Clears the blob's stored ContentType, then streams its content to the content-management
    /// connector and returns the item the connector creates. SetHttpHeaders replaces the blob's
    /// stored headers, so the cleared type remains on the blob afterwards.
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
            // If we don't reset the ContentType then it will pass
            // the MIME type through when we don't want that to happen.
            var details = new BlobDetails(filePath);
            var blobClient = GetBlobClient(details, filePath);
            blobClient.SetHttpHeaders(new BlobHttpHeaders { ContentType = string.Empty });

            // The stream is disposed when UploadFileStream returns, so the upload must finish
            // reading it before then.
            using (var stream = blobClient.OpenRead())
            {
                return ecpClient.UploadFileStream(folderItem, fileName, stream, isPubliclyAccessible);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// One client per container name, shared by concurrent callers; if two threads build a client
    /// for the same name, TryAdd keeps the first one stored.
    /// </summary>
    private readonly ConcurrentDictionary<string, BlobContainerClient> _blobContainers
     = new ConcurrentDictionary<string, BlobContainerClient>();

    /// <summary>
    /// Rejects a path with no container name; the blob path may still be empty for a container-only
    /// path.
    /// </summary>
    private BlobClient GetBlobClient(BlobDetails blobDetails, string originalPath)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(blobDetails.ContainerName))
            {
                throw new Exception("Azure Storage Container Name not found in path " + originalPath);
            }

            var client = GetContainerClient(blobDetails.ContainerName);

            return client.GetBlobClient(blobDetails.FilePath);
        }
        catch (Exception ex)
        {
            // Traces the failing method's full name and the exception, then rethrows.
            Trace.TraceError(
                typeof(AzureFileManager).FullName + '.' + nameof(GetBlobClient) +
                Environment.NewLine +
                ex);
            throw;
        }
    }

    /// <summary>
    /// Returns the cached or newly built client, choosing the connection-string or credential route
    /// from the settings stored by Initialize.
    /// </summary>
    internal BlobContainerClient GetContainerClient(string containerName)
    {
        try
        {
            // CreateIfNotExists below runs on every call, including for cached clients, so each
            // lookup costs one service call.
            if (!_blobContainers.TryGetValue(containerName, out var containerClient))
            {
                // The connection string is used when there are no identity settings, no Azure
                // section, or UseCloudIdentity is off.
                if (_azureIdentity == null || _fileOutputSettings?.Azure == null || !_fileOutputSettings.Azure.UseCloudIdentity)
                {
                    // A missing connection string is only logged here, and construction proceeds
                    // with the value as it is.
                    if (string.IsNullOrWhiteSpace(_fileOutputSettings.Azure?.ConnectionString))
                    {
                        LoggerHelper.Log("The file output Azure Storage URL has not been configured", TraceEventType.Error, "Business Error");
                    }

                    containerClient = new BlobContainerClient(_fileOutputSettings.Azure?.ConnectionString, containerName);
                }
                else
                {
                    // A missing account name is only logged, and the endpoint is then built with
                    // an empty account segment.
                    if (string.IsNullOrWhiteSpace(_fileOutputSettings.Azure?.StorageAccount))
                    {
                        LoggerHelper.Log("The file output Azure Storage Account Name has not been configured", TraceEventType.Error, "Business Error");
                    }

                    TokenCredential credential = null;

                    credential = AzureIdentityHelper.GetDefaultCredential();

                    // File outputs are typically outputted in the Azure context only. There's no point in Desktop
                    // Resonance wanting to write file outputs to Azure, then read them back afterwards - they can
                    // just be within a Desktop output instead.
                    containerClient = new BlobContainerClient(
                        new Uri(Combine(
                            $"https://{_fileOutputSettings.Azure?.StorageAccount?.Trim()}.blob.core.windows.net",
                            containerName)),
                            credential);
                }

                // Cache this container client for reuse.
                _blobContainers.TryAdd(containerName, containerClient);
            }

            // Make sure the container exists.
            containerClient.CreateIfNotExists();

            return containerClient;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Passes this manager to the writer together with the caller's arguments.
    /// </summary>
    public IFileOutputStreamWriter GetFileStreamWriter(FileOutputStreamWriterArgs args)
    {
        return new AzureFileStreamWriter(this, args);
    }

    /// <summary>
    /// Folder names are returned unchanged.
    /// </summary>
    public string CleanFolderName(string folderName) => folderName;

    /// <summary>
    /// "out" becomes "out/", so listing "out" does not also match "output/..."; an empty path stays
    /// empty so the whole container is listed.
    /// </summary>
    private static string FolderPrefix(string filePath)
    {
        return string.IsNullOrEmpty(filePath) ? filePath : filePath + '/';
    }
}
/// <summary>
/// Splits a full path into container and blob path: "/Reports/monthly/a.csv/" gives ContainerName
/// "reports" and FilePath "monthly/a.csv". Only the container name is lowercased, and an empty path
/// gives an empty container name, which GetBlobClient rejects.
/// </summary>
public record BlobDetails
{
    public BlobDetails(string fullPath)
    {
        fullPath = fullPath.Trim().Trim('/');
        string[] parts = fullPath.Split('/');
        ContainerName = parts.First().ToLower();
        FilePath = string.Empty;
        if (parts.Length > 1) { FilePath = string.Join('/', parts.Skip(1)); }
    }

    public string ContainerName { get; set; }

    public string FilePath { get; set; }
}
