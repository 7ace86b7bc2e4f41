/*
 * Presents Amazon S3 as a tree of folders and files. Each public operation builds a fresh
 * AmazonS3Client from the stored credentials, blocks on the SDK's asynchronous call through Run,
 * and maps buckets, key prefixes and objects onto content-management items. Split turns a path
 * such as /bucket/a/b into a bucket and a key prefix. Every item created carries a path of that
 * form back, so the next call can split it again. CreateFolder marks a folder with an empty object
 * whose key ends in "/". Failures are logged under BusinessError and rethrown, except S3 errors
 * while listing, which become connector exceptions.
 */
using System.Collections.ObjectModel;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using PelneRex.Plugins.Enums;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Amazon.Shared.AmazonS3;

/// <summary>
/// An Amazon S3 content connector over the AWS SDK: the buckets are the root folders, key
/// prefixes ending in "/" the folders below them, objects the files. Uploads are encrypted with
/// the KMS key when one is set. ServiceUrl points the SDK at another S3 endpoint (path-style) when
/// set; otherwise the region's endpoint is used.
/// </summary>
public class AWSConnector : ContentManagementConnectorBase
{
    /// <summary>
    /// This is the category given to LoggerHelper.HandleException by every catch that logs and
    /// rethrows.
    /// </summary>
    private const string BusinessError = "Business Error";

    private string? _accessKey;
    private PasswordEncryptor? _secretKey;
    private PasswordEncryptor? _kmsEncryptionKey;
    private AwsRegionEndpoint _region;
    private string? _serviceUrl;

    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.AmazonWebServicesS3;

    [SerializorProperty("aK")]
    public string? AccessKey
    {
        get => _accessKey;
        set { if (_accessKey != value) { _accessKey = value; RaisePropertyChanged(nameof(AccessKey)); } }
    }

    [SerializorProperty("sKPe")]
    public PasswordEncryptor SecretKey
    {
        get => _secretKey ??= new PasswordEncryptor { Parent = this };
        set { if (_secretKey != value) { _secretKey = value; RaisePropertyChanged(nameof(SecretKey)); } }
    }

    [SerializorProperty("kmsPe")]
    public PasswordEncryptor KmsEncryptionKey
    {
        // An empty decrypted value turns KMS encryption off for uploads in UploadFileStream.
        get => _kmsEncryptionKey ??= new PasswordEncryptor { Parent = this };
        set { if (_kmsEncryptionKey != value) { _kmsEncryptionKey = value; RaisePropertyChanged(nameof(KmsEncryptionKey)); } }
    }

    [SerializorProperty("rEp")]
    public AwsRegionEndpoint Region
    {
        get => _region;
        set { if (_region != value) { _region = value; RaisePropertyChanged(nameof(Region)); } }
    }

    [SerializorProperty("sU")]
    public string? ServiceUrl
    {
        get => _serviceUrl;
        set { if (_serviceUrl != value) { _serviceUrl = value; RaisePropertyChanged(nameof(ServiceUrl)); } }
    }

    /// <summary>The AWS name of a region, such as eu-west-1.</summary>
    public static string GetRegionEndpointSystemName(AwsRegionEndpoint endpoint)
    {
        // Only the region name is kept, and the second out value is discarded.
        endpoint.RetrieveRegionEndpointDetails(out var region, out _);
        return region;
    }

    private AmazonS3Client CreateClient()
    {
        // Both credentials are checked before any config is built, so a missing key fails with the
        // credentials exception rather than an SDK error.
        if (string.IsNullOrWhiteSpace(AccessKey) || string.IsNullOrWhiteSpace(SecretKey.GetDecryptedPassword()))
        {
            throw AWSPelneRexException.CheckProvidedAWSCredentials();
        }
        var config = new AmazonS3Config();
        // Without ServiceUrl the SDK resolves the endpoint for Region. With it, requests go to
        // that URL, are signed for Region and use path-style addressing (endpoint/bucket/key),
        // which is the same form FileUrl builds.
        if (string.IsNullOrWhiteSpace(ServiceUrl))
        {
            config.RegionEndpoint = RegionEndpoint.GetBySystemName(GetRegionEndpointSystemName(Region));
        }
        else
        {
            config.ServiceURL = ServiceUrl;
            config.AuthenticationRegion = GetRegionEndpointSystemName(Region);
            config.ForcePathStyle = true;
        }
        return new AmazonS3Client(new BasicAWSCredentials(AccessKey, SecretKey.GetDecryptedPassword()), config);
    }

    /// <summary>
    /// Blocks the calling thread until the task finishes. GetResult rethrows the task's exception
    /// unwrapped, not as an AggregateException, so the AmazonS3Exception catches below still match.
    /// </summary>
    private static T Run<T>(Func<Task<T>> call) => call().ConfigureAwait(false).GetAwaiter().GetResult();

    /// <summary>"/bucket/a/b" as the bucket and the key prefix "a/b/" (empty at the bucket).</summary>
    private static (string Bucket, string Prefix) Split(string fullPath)
    {
        // Trace: "/docs/a/b/" is trimmed to "docs/a/b" and split once into "docs" and "a/b", which
        // gives the prefix "a/b/". "/docs" gives bucket "docs" with an empty prefix. A null path
        // gives an empty bucket.
        var parts = (fullPath ?? string.Empty).Trim('/').Split('/', 2);
        var prefix = parts.Length > 1 && parts[1].Length > 0 ? parts[1].TrimEnd('/') + "/" : string.Empty;
        return (parts[0], prefix);
    }

    private string FileUrl(string bucket, string key)
    {
        // Any trailing slash is dropped from ServiceUrl so the join adds exactly one. The default
        // is the regional S3 host for Region, followed by bucket and key.
        var endpoint = string.IsNullOrWhiteSpace(ServiceUrl) ? $"https://s3.{GetRegionEndpointSystemName(Region)}.amazonaws.com" : ServiceUrl.TrimEnd('/');
        return $"{endpoint}/{bucket}/{key}";
    }

    public override ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection)
    {
        try
        {
            using var client = CreateClient();
            // A null bucket list is treated as no buckets.
            var buckets = Run(() => client.ListBucketsAsync(new ListBucketsRequest())).Buckets ?? new List<S3Bucket>();
            var folders = new ObservableCollection<IStorageItem>();
            // With applyRootFolderSelection set, only buckets named in SelectedRootFolders are
            // kept; otherwise every bucket is returned.
            foreach (var bucket in buckets.Where(b => !applyRootFolderSelection || SelectedRootFolders!.Contains(b.BucketName)))
            {
                // Roots have no root or parent folder, and their path is "/" plus the bucket name.
                // A missing creation date falls back to now.
                var folder = CreateFolderItem(null, null, bucket.BucketName, "/" + bucket.BucketName, bucket.CreationDate ?? DateTime.Now, bucket.BucketName);
                folder.IsRootFolder = true;
                // Overrides CreateFolderItem's default so buckets are never offered for deletion.
                folder.IsDeletePermitted = false;
                folders.Add(folder);
            }
            return folders;
        }
        catch (AmazonS3Exception ex)
        {
            // S3 service errors become a connector exception carrying the S3 error code and
            // message, and they are not logged. The next catch doesn't see them, because sibling
            // catch clauses don't catch each other's throws.
            throw AWSPelneRexException.ErrorNumberOccurredWhenListingBucketsWithTheMessage(ex.ErrorCode, ex.Message);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    public override ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles, List<string>? typeFilters)
    {
        try
        {
            var (bucket, prefix) = Split(currentFolder.FullPath);
            var contents = new ObservableCollection<IStorageItem>();
            using var client = CreateClient();
            // Delimiter "/" makes S3 return only direct children. Deeper keys roll up into
            // CommonPrefixes such as "reports/2020/", and these become subfolders.
            var request = new ListObjectsV2Request { BucketName = bucket, Prefix = prefix, Delimiter = "/" };
            ListObjectsV2Response response;
            // Each response holds one page. NextContinuationToken is fed back into the same
            // request until IsTruncated is no longer true.
            do
            {
                response = Run(() => client.ListObjectsV2Async(request));
                foreach (var commonPrefix in response.CommonPrefixes ?? new List<string>())
                {
                    // For example, "reports/2020/" under the prefix "reports/" gives the name
                    // "2020" and the path /docs/reports/2020.
                    var name = commonPrefix.Substring(prefix.Length).TrimEnd('/');
                    // Subfolders inherit the current folder's root, or take the current folder
                    // itself when it is a bucket. S3 gives prefixes no date, so now is used.
                    contents.Add(CreateFolderItem(currentFolder.RootFolder ?? currentFolder, currentFolder, name, $"/{bucket}/{commonPrefix.TrimEnd('/')}", DateTime.Now, bucket));
                }
                if (includeFiles)
                {
                    // The folder's own marker object, whose key equals the prefix, is skipped so
                    // that a folder doesn't list itself as a file.
                    foreach (var s3Object in (response.S3Objects ?? new List<S3Object>()).Where(o => o.Key != prefix))
                    {
                        var name = s3Object.Key.Substring(prefix.Length);
                        var extension = Path.GetExtension(name).TrimStart('.');
                        // Filtering applies only when filters are given. Extensions are compared
                        // without the dot and case-insensitively, so "pdf" matches "report.PDF".
                        if (typeFilters?.Any() == true && !typeFilters.Contains(extension, StringComparer.InvariantCultureIgnoreCase))
                        {
                            continue;
                        }
                        // The ETag without its quotes becomes the ExternalID, falling back to the
                        // key.
                        contents.Add(CreateFileItem(currentFolder, bucket, s3Object.Key, s3Object.LastModified ?? DateTime.Now, s3Object.ETag?.Trim('"') ?? s3Object.Key));
                    }
                }
                request.ContinuationToken = response.NextContinuationToken;
            }
            while (response.IsTruncated == true);
            return contents;
        }
        catch (AmazonS3Exception ex)
        {
            throw AWSPelneRexException.ErrorNumberOccurredWhenListingObjectsWithMessage(ex.ErrorCode, ex.Message);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    public override ContentManagementFolderItem CreateFolder(ContentManagementFolderItem parentFolder, string folderName)
    {
        try
        {
            var (bucket, prefix) = Split(parentFolder.FullPath);
            // For example, parent /docs/reports with the name "2020" gives the key
            // "reports/2020/". Slashes around the name are trimmed so that one trailing slash ends
            // the key.
            var key = prefix + folderName.Trim('/') + "/";
            using var client = CreateClient();
            // Any key starting with the folder key counts as existing, whether it is the marker or
            // a file inside, so one key is enough to decide.
            var existing = Run(() => client.ListObjectsV2Async(new ListObjectsV2Request { BucketName = bucket, Prefix = key, MaxKeys = 1 }));
            if (existing.S3Objects?.Any() == true)
            {
                throw AWSUserException.FolderWithNameAlreadyExists(folderName);
            }
            // Writing an empty object under the trailing-slash key is what makes the empty folder
            // exist. The returned path drops that slash to match the paths that listing builds.
            Run(() => client.PutObjectAsync(new PutObjectRequest { BucketName = bucket, Key = key, ContentBody = string.Empty }));
            return CreateFolderItem(parentFolder.RootFolder ?? parentFolder, parentFolder, folderName, $"/{bucket}/{key.TrimEnd('/')}", DateTime.Now, bucket);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    public override void DeleteFolder(ContentManagementFolderItem folder)
    {
        try
        {
            var (bucket, prefix) = Split(folder.FullPath);
            using var client = CreateClient();
            // Two keys are enough. Keys come back in order and the marker sorts first, so a second
            // key proves the folder holds something more.
            var contents = Run(() => client.ListObjectsV2Async(new ListObjectsV2Request { BucketName = bucket, Prefix = prefix, MaxKeys = 2 }));
            if ((contents.S3Objects ?? new List<S3Object>()).Any(o => o.Key != prefix))
            {
                throw AWSUserException.OnlyEmptyFoldersCanBeDeleted();
            }
            // Only the marker object is deleted.
            Run(() => client.DeleteObjectAsync(new DeleteObjectRequest { BucketName = bucket, Key = prefix }));
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>The files under the folder whose names hold the search text, one page of them.</summary>
    public override SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize)
    {
        try
        {
            var (bucket, prefix) = Split(searchFolder.FullPath);
            using var client = CreateClient();
            // With no delimiter, the whole subtree under the folder is searched, page by page.
            var request = new ListObjectsV2Request { BucketName = bucket, Prefix = prefix };
            var matches = new List<FileStorageItem>();
            ListObjectsV2Response response;
            do
            {
                response = Run(() => client.ListObjectsV2Async(request));
                // Keys ending in "/" are skipped, and only the file-name part of a key is matched,
                // case-insensitively. Every match gets searchFolder as its parent, even files
                // found in deeper folders.
                matches.AddRange((response.S3Objects ?? new List<S3Object>())
                    .Where(o => !o.Key.EndsWith('/') && Path.GetFileName(o.Key).Contains(searchRequest.SearchString ?? string.Empty, StringComparison.InvariantCultureIgnoreCase))
                    .Select(o => CreateFileItem(searchFolder, bucket, o.Key, o.LastModified ?? DateTime.Now, o.ETag?.Trim('"') ?? o.Key)));
                request.ContinuationToken = response.NextContinuationToken;
            }
            while (response.IsTruncated == true);

            if (searchRequest.PageSizeOverride.HasValue)
            {
                pagesSize = searchRequest.PageSizeOverride.Value;
            }
            // Pages are 1-based: with 20 per page and CurrentPage 3, Skip(40).Take(20) returns
            // matches 41 to 60.
            var page = new ObservableCollection<FileStorageItem>(matches.Skip(pagesSize * (searchRequest.CurrentPage - 1)).Take(pagesSize));
            // NumberOfPages rounds up, so 45 matches at 20 per page give 3 pages.
            return new SearchResults
            {
                CurrentPage = searchRequest.CurrentPage,
                NumberOfPages = (int)Math.Ceiling(Convert.ToDouble(matches.Count) / pagesSize),
                PageSize = pagesSize,
                TotalNumberOfFiles = matches.Count,
                Results = page
            };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    public override Stream GetFileStream(ExternalFileObject fileObject)
    {
        try
        {
            // DomainName is the bucket. The key is FilePath without its leading slashes and, when
            // present, without the bucket segment, so "/docs/a/b.pdf" and "a/b.pdf" both give
            // "a/b.pdf".
            var bucket = fileObject.DomainName;
            var key = fileObject.FilePath.TrimStart('/');
            if (key.StartsWith(bucket + "/", StringComparison.Ordinal))
            {
                key = key.Substring(bucket.Length + 1);
            }
            using var client = CreateClient();
            using var response = Run(() => client.GetObjectAsync(bucket, key));
            // The object is copied fully into memory because the response and client are disposed
            // when the method returns. The position is reset so the caller reads from the start.
            var stream = new MemoryStream();
            response.ResponseStream.CopyTo(stream);
            stream.Position = 0;
            return stream;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    public override ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream, bool isPubliclyAccessible)
    {
        try
        {
            var (bucket, prefix) = Split(folder.FullPath);
            var key = prefix + fileName;
            // AutoCloseStream false leaves the caller's stream open after the upload, so the
            // caller keeps ownership of it.
            var request = new PutObjectRequest { BucketName = bucket, Key = key, InputStream = stream, AutoCloseStream = false };
            var kmsKey = KmsEncryptionKey.GetDecryptedPassword();
            if (!string.IsNullOrWhiteSpace(kmsKey))
            {
                // KMS server-side encryption is requested only when a KMS key is configured.
                request.ServerSideEncryptionMethod = ServerSideEncryptionMethod.AWSKMS;
                request.ServerSideEncryptionKeyManagementServiceKeyId = kmsKey;
            }
            if (isPubliclyAccessible)
            {
                request.CannedACL = S3CannedACL.PublicRead;
            }
            using var client = CreateClient();
            var response = Run(() => client.PutObjectAsync(request));
            // The date is the local time now, not a value returned by S3. IsPubliclyAccessible is
            // set from the request, because CreateFileItem always starts with false.
            var file = CreateFileItem(folder, bucket, key, DateTime.Now, response.ETag?.Trim('"') ?? key);
            file.IsPubliclyAccessible = isPubliclyAccessible;
            return file;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    private ContentManagementFileItem CreateFileItem(FolderStorageItem folder, string bucket, string key, DateTime dateModified, string id)
    {
        // The name is the part of the key after its last slash. Created and modified dates share
        // one value, and each call generates a new VersionControlID.
        var name = Path.GetFileName(key);
        return new ContentManagementFileItem
        {
            Name = name,
            FileName = name,
            DateCreated = dateModified,
            DateModified = dateModified,
            VersionControlID = Guid.NewGuid(),
            ConnectorID = this.ID,
            IsPartLoaded = true,
            DomainName = bucket,
            FileURL = FileUrl(bucket, key),
            FullPath = $"/{bucket}/{key}",
            IsExternalMetadataUpdateable = false,
            IsExternalMetadataEnabled = false,
            IsThumbnailAvailable = false,
            ParentFolder = folder,
            SubTypeName = GetFileSubType(Path.GetExtension(name).TrimStart('.')),
            TypeName = "Asset",
            ExternalID = id,
            IsPubliclyAccessible = false
        };
    }

    private ContentManagementFolderItem CreateFolderItem(ContentManagementFolderItem? rootFolder, ContentManagementFolderItem? parentFolder, string name, string fullPath, DateTime dateCreated, string bucket)
    {
        // Every folder starts as permitting subfolders and deletion, with HasAllContent false.
        // GetRootFolders turns deletion off for buckets.
        return new ContentManagementFolderItem
        {
            Name = name,
            FullPath = fullPath,
            HasAllContent = false,
            HasFolderContent = true,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            ConnectorID = this.ID,
            RootFolder = rootFolder,
            ParentFolder = parentFolder,
            IsCreateSubFolderPermitted = true,
            IsDeletePermitted = true,
            DomainName = bucket
        };
    }
}
