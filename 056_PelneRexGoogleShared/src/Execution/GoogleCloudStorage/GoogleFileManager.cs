using Google;
using Google.Cloud.Storage.V1;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using GcsObject = Google.Apis.Storage.v1.Data.Object;

namespace PelneRex.Google.Execution.GoogleCloudStorage;

/// <summary>
/// The file manager FileOutputWriter loads by name from the execution assembly when the cluster's
/// file output provider is Google: the cluster's output files in Google Cloud Storage, kept as
/// AzureFileManager keeps them in Blob storage, through the storage client
/// library with the host's default credentials. Paths use '/'. With RootBucketName set, every path
/// is an object name in that bucket; without it, the first segment names the bucket, as it names
/// the container for Azure.
/// </summary>
public class GoogleFileManager : IFileManager
{
    private GlobalFileOutputSettings _fileOutputSettings;
    private string _projectId;
    private readonly Lazy<StorageClient> _client = new(() => StorageClient.Create());

    /// <summary>
    /// Buckets already checked, so each is looked up (and created when missing) once.
    /// </summary>
    private readonly ConcurrentDictionary<string, bool> _checkedBuckets = new();

    public void Initialize(GlobalFileOutputSettings fileOutputSettings, CloudIdentitySettings identitySettings)
    {
        _fileOutputSettings = fileOutputSettings;
        _projectId = identitySettings?.Google?.ProjectId;
    }

    internal GoogleFileOutputSettings GoogleSettings => _fileOutputSettings?.Google;

    public bool IsNetworkAppendPermitted => false;

    public bool IsDirectoryCreationRequired => false;

    public bool IsCompressForStreamServiceEnabled => false;

    public void AppendToFile(string sourcePath, string outputPath, bool skipHeaderRow, bool appendEolToSource, Encoding encoding, string endOfLine)
    {
        // Network append is not permitted here, so exports write a new object for each output file.
    }

    public string GetFileName(string path) => path?.Split('/').LastOrDefault();

    /// <summary>
    /// Everything before the last '/'; empty for a null path or one with a single segment.
    /// </summary>
    public string GetDirectoryPath(string path)
    {
        var index = path?.LastIndexOf('/') ?? -1;
        return index < 0 ? string.Empty : path[..index];
    }

    /// <summary>
    /// A blank path1 returns path2; a path2 that is blank or only slashes returns path1. Otherwise
    /// trailing slashes come off path1, so Combine("out/", "a.csv") gives "out/a.csv".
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

    public string Combine(string path1, string path2, string path3) => Combine(Combine(path1, path2), path3);

    public void CreateDirectory(string path)
    {
        // Folders are only name prefixes in Cloud Storage.
    }

    public void DeleteEmptyDirectory(string path)
    {
        // A folder with no objects does not exist in Cloud Storage.
    }

    /// <summary>
    /// Deletes the objects in the sub-folders of path, except those with a folder segment named in
    /// folderExclusions (ignoring case). Objects directly in path stay.
    /// </summary>
    public void DeleteDirectories(string path, List<string> folderExclusions)
    {
        Run(() =>
        {
            var (bucket, folder) = Locate(path);
            foreach (var item in List(bucket, folder, true))
            {
                var folders = item.Name[FolderPrefix(folder).Length..].Split('/').SkipLast(1).ToList();
                if (folders.Count > 0 && !folders.Any(name => folderExclusions?.Any(excl => excl.Equals(name, StringComparison.InvariantCultureIgnoreCase)) == true))
                {
                    DeleteIfExists(bucket, item.Name);
                }
            }
        });
    }

    /// <summary>
    /// Deletes the objects directly in the folder, and with recursive those below it too.
    /// </summary>
    public void DeleteDirectory(string path, bool recursive)
    {
        Run(() =>
        {
            var (bucket, folder) = Locate(path);
            foreach (var item in List(bucket, folder, recursive))
            {
                DeleteIfExists(bucket, item.Name);
            }
        });
    }

    public void DeleteFile(string path)
    {
        Run(() =>
        {
            var (bucket, name) = Locate(path);
            DeleteIfExists(bucket, name);
        });
    }

    /// <summary>
    /// A folder exists when at least one object name starts with its path.
    /// </summary>
    public bool DirectoryExists(string path)
    {
        return Run(() =>
        {
            var (bucket, folder) = Locate(path);
            return _client.Value.ListObjects(bucket, FolderPrefix(folder), new ListObjectsOptions { PageSize = 1 }).Any();
        });
    }

    public bool FileExists(string path)
    {
        return Run(() =>
        {
            var (bucket, name) = Locate(path);
            return GetObjectOrNull(bucket, name) != null;
        });
    }

    /// <summary>
    /// The objects in the folder (and with includeSubDirectories those below it) whose names end
    /// with extensionFilter, ignoring case. FullName is a path this manager takes again.
    /// </summary>
    public List<FileDetails> GetFiles(string path, string extensionFilter = "", bool includeSubDirectories = false)
    {
        return Run(() =>
        {
            var (bucket, folder) = Locate(path);
            var root = string.IsNullOrWhiteSpace(GoogleSettings?.RootBucketName) ? bucket + '/' : string.Empty;
            return List(bucket, folder, includeSubDirectories)
                .Where(item => !item.Name.EndsWith('/'))
                .Where(item => string.IsNullOrWhiteSpace(extensionFilter) || item.Name.EndsWith(extensionFilter, StringComparison.InvariantCultureIgnoreCase))
                .Select(item => new FileDetails
                {
                    Name = GetFileName(item.Name),
                    FullName = root + item.Name,
                    DirectoryName = GetDirectoryPath(root + item.Name),
                    LastWriteTime = (item.UpdatedDateTimeOffset ?? item.TimeCreatedDateTimeOffset ?? DateTimeOffset.Now).LocalDateTime,
                })
                .ToList();
        });
    }

    /// <summary>
    /// A server-side copy followed by deleting the source; an existing target is replaced.
    /// </summary>
    public void MoveFile(string fromPath, string toPath)
    {
        Run(() =>
        {
            var (fromBucket, fromName) = Locate(fromPath);
            var (toBucket, toName) = Locate(toPath);
            _client.Value.CopyObject(fromBucket, fromName, toBucket, toName);
            _client.Value.DeleteObject(fromBucket, fromName);
        });
    }

    /// <summary>
    /// Stores the text as UTF-8, replacing any existing object.
    /// </summary>
    public void WriteAllText(string path, string text)
    {
        Run(() =>
        {
            var (bucket, name) = Locate(path);
            _client.Value.UploadObject(bucket, name, null, new MemoryStream(Encoding.UTF8.GetBytes(text ?? string.Empty)));
        });
    }

    public long GetFileSize(string path)
    {
        return Run(() =>
        {
            var (bucket, name) = Locate(path);
            return (long)(_client.Value.GetObject(bucket, name).Size ?? 0);
        });
    }

    /// <summary>
    /// The object is downloaded into a temporary file that is deleted when the stream is closed.
    /// </summary>
    public Stream OpenReadStream(string path)
    {
        return Run(() =>
        {
            var (bucket, name) = Locate(path);
            var stream = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.None, 81920, FileOptions.DeleteOnClose);
            try
            {
                _client.Value.DownloadObject(bucket, name, stream);
                stream.Position = 0;
                return stream;
            }
            catch
            {
                stream.Dispose();
                throw;
            }
        });
    }

    /// <summary>
    /// What is written goes to a temporary file and is uploaded, with the MIME type when given,
    /// replacing any existing object, when the stream is closed.
    /// </summary>
    public Stream OpenWriteStream(string path, string mimeContentType)
    {
        return Run(() =>
        {
            var (bucket, name) = Locate(path);
            return new UploadOnCloseStream(_client.Value, bucket, name, string.IsNullOrWhiteSpace(mimeContentType) ? null : mimeContentType);
        });
    }

    public ContentManagementFileItem CopyFileToECP(IContentManagementConnector ecpClient, ContentManagementFolderItem folderItem, string filePath, string fileName, bool isPubliclyAccessible = false)
    {
        return Run(() =>
        {
            using var stream = OpenReadStream(filePath);
            return ecpClient.UploadFileStream(folderItem, fileName, stream, isPubliclyAccessible);
        });
    }

    public IFileOutputStreamWriter GetFileStreamWriter(FileOutputStreamWriterArgs args) => new GoogleFileStreamWriter(this, args);

    public string CleanFolderName(string folderName) => folderName;

    internal StorageClient Client => _client.Value;

    /// <summary>
    /// The bucket and object name of a path. With RootBucketName set, the whole path (without its
    /// outer slashes) is the name; else the first segment, lowercased, is the bucket and the rest the
    /// name, so "/Out/daily/a.csv" gives bucket "out" and name "daily/a.csv". The bucket is created
    /// in the identity settings' project when it is missing and a project is set.
    /// </summary>
    internal (string Bucket, string Name) Locate(string path)
    {
        var trimmed = (path ?? string.Empty).Trim().Trim('/');
        var bucket = GoogleSettings?.RootBucketName?.Trim();
        var name = trimmed;
        if (string.IsNullOrWhiteSpace(bucket))
        {
            var index = trimmed.IndexOf('/');
            bucket = (index < 0 ? trimmed : trimmed[..index]).ToLowerInvariant();
            name = index < 0 ? string.Empty : trimmed[(index + 1)..];
        }
        if (string.IsNullOrWhiteSpace(bucket))
        {
            throw new Exception("Google Cloud Storage bucket name not found in path " + path);
        }

        _checkedBuckets.GetOrAdd(bucket, EnsureBucket);
        return (bucket, name);
    }

    private bool EnsureBucket(string bucket)
    {
        try
        {
            _client.Value.GetBucket(bucket);
        }
        catch (GoogleApiException exception) when (exception.HttpStatusCode == HttpStatusCode.NotFound && !string.IsNullOrWhiteSpace(_projectId))
        {
            _client.Value.CreateBucket(_projectId, bucket);
        }
        return true;
    }

    private IEnumerable<GcsObject> List(string bucket, string folder, bool recursive)
    {
        return _client.Value.ListObjects(bucket, FolderPrefix(folder), new ListObjectsOptions { Delimiter = recursive ? null : "/" });
    }

    private static string FolderPrefix(string folder) => string.IsNullOrEmpty(folder) ? string.Empty : folder.TrimEnd('/') + '/';

    internal GcsObject GetObjectOrNull(string bucket, string name)
    {
        try
        {
            return string.IsNullOrEmpty(name) ? null : _client.Value.GetObject(bucket, name);
        }
        catch (GoogleApiException exception) when (exception.HttpStatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
    }

    private void DeleteIfExists(string bucket, string name)
    {
        try
        {
            _client.Value.DeleteObject(bucket, name);
        }
        catch (GoogleApiException exception) when (exception.HttpStatusCode == HttpStatusCode.NotFound)
        {
        }
    }

    private static void Run(Action action) => Run(() => { action(); return true; });

    private static T Run<T>(Func<T> func)
    {
        try
        {
            return func();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// A temporary file whose content is uploaded as the object when the stream is closed.
    /// </summary>
    private sealed class UploadOnCloseStream : FileStream
    {
        private readonly StorageClient _client;
        private readonly string _bucket;
        private readonly string _name;
        private readonly string _contentType;
        private bool _uploaded;

        public UploadOnCloseStream(StorageClient client, string bucket, string name, string contentType)
            : base(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.None, 81920, FileOptions.DeleteOnClose)
        {
            _client = client;
            _bucket = bucket;
            _name = name;
            _contentType = contentType;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && !_uploaded)
                {
                    _uploaded = true;
                    Flush();
                    Position = 0;
                    _client.UploadObject(_bucket, _name, _contentType, this);
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
