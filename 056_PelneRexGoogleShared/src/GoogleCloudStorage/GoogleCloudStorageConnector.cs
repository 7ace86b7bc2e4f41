/*
 * Connects the content-management framework to Google Cloud Storage by mapping folder paths such
 * as "/bucket/docs/sub" to a bucket name plus an object-name prefix ending in "/", with folders
 * stored as objects whose names end in "/". Each storage operation gets a token from
 * ValidateAccessToken, calls the lazily loaded Provider, and turns the returned storage objects
 * into folder and file items, logging and rethrowing any exception. OAuth settings are serialized
 * properties. GetAuthenticationUrl builds the consent URL, the returned code is put into
 * AccessCode, and Authorize trades it for tokens on a background task before raising
 * AuthorizationCompleted. With UseDefaultProjectId set, token checks and validation are skipped
 * and an empty token is passed.
 */
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Google.Shared.GoogleCloudStorage;

using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Web.Shared;

/// <summary>
/// Every storage call goes through Provider and passes _useDefaultProjectId, so the provider
/// decides how the default-project mode authenticates.
/// </summary>
public class GoogleCloudStorageConnector : ContentManagementConnectorBase
{
    #region Private Constants
    /// <summary>
    /// Assembly and type names handed to PluginHelper.GetClass when Provider first creates its
    /// instance.
    /// </summary>
    private const string ExecutionAssembly = "PelneRex.Google.Execution";

    private const string ExecutionClass = "PelneRex.Google.Execution.GoogleCloudStorage.GoogleCloudStorageProvider";

    /// <summary>
    /// Splits and joins both connector paths like "/b/docs" and object names like "docs/x.png".
    /// </summary>
    private const char Separator = '/';

    #endregion

    #region Public Properties

    public override string DisplayName
    {
        get
        {
            return Shared.GoogleCloudStorage;
        }
    }

    /// <summary>
    /// Raised from a task continuation inside Authorize, not from Authorize itself. It carries the
    /// exception on failure and null on success.
    /// </summary>
    public event EventHandler<AuthorizationInfoEventArgs> AuthorizationCompleted;

    #endregion

    #region Public Properties

    /// <summary>
    /// The first read creates the provider, casts it to the interface and calls Initialize(this)
    /// before returning it. Later reads reuse the cached _executionInstance. A loaded class that
    /// does not implement the interface makes the cast throw InvalidCastException.
    /// </summary>
    public IGoogleCloudStorageServiceProvider Provider
    {
        get
        {
            if (_executionInstance != null)
            {
                return _executionInstance;
            }

            _executionInstance = (IGoogleCloudStorageServiceProvider)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
            _executionInstance.Initialize(this);

            return _executionInstance;
        }
    }

    #endregion

    #region Public Methods

    public override bool SupportsDefaultExportLocation
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Probes object names in the folder until GetObject returns null and returns only the name.
    /// For "report.pdf" in "/b/docs" it checks "docs/report.pdf", then "docs/report_2.pdf",
    /// "docs/report_3.pdf" and so on in bucket "b".
    /// </summary>
    public override string GetUniqueFileName(ContentManagementFolderItem folder, string fileName)
    {
        try
        {
            // Splits the folder path into bucket "b" and prefix "docs/". Keys are built as prefix
            // + name.
            ExtractBucketNameAndFolderPath(folder.FullPath, out string bucketName, out string folderPath);
            string accessToken = this.ValidateAccessToken();
            FileInfo fileInfo = new(fileName);
            string uniqueFileNamePrefix = fileInfo.Name;

            if (!string.IsNullOrEmpty(fileInfo.Extension))
            {
                // For "x.tar.gz" the extension is ".gz", so the prefix becomes "x.tar" and
                // suffixed names look like "x.tar_2.gz".
                uniqueFileNamePrefix = fileInfo.Name.Replace(fileInfo.Extension, string.Empty);
            }

            string uniqueFileName = fileName;
            string fullFileName = folderPath + uniqueFileName;
            var existingFile = this.Provider.GetObject(accessToken, bucketName, fullFileName, _useDefaultProjectId);
            // Counter is incremented before it is used, so the first suffix tried is _2, not _1.
            int counter = 1;

            while (existingFile != null)
            {
                counter++;
                uniqueFileName = $"{uniqueFileNamePrefix}_{counter}" + fileInfo.Extension;
                fullFileName = folderPath + uniqueFileName;
                existingFile = this.Provider.GetObject(accessToken, bucketName, fullFileName, _useDefaultProjectId);
            }

            return uniqueFileName;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// The path with the last place the file name appears in it removed, which leaves its folder.
    /// </summary>
    private static string RemoveFileName(string fullPath, string fileName)
    {
        int nameIndex = fullPath.LastIndexOf(fileName, StringComparison.Ordinal);
        return nameIndex >= 0 ? fullPath.Remove(nameIndex, fileName.Length) : fullPath;
    }

    /// <summary>
    /// Turns a connector path into a bucket and an object prefix. "/b/a/c" gives "b" and "a/c/",
    /// "/b" gives "b" and "", and an empty or whitespace path gives two empty strings.
    /// </summary>
    private static void ExtractBucketNameAndFolderPath(string fullPath, out string bucketName, out string folderPath)
    {
        bucketName = string.Empty;
        folderPath = string.Empty;

        if (string.IsNullOrWhiteSpace(fullPath))
        {
            return;
        }

        // RemoveEmptyEntries drops leading, trailing and doubled slashes, so "//b//a/" still gives
        // "b" and "a/".
        var folderNameParts = new List<string>(fullPath.Split(Separator, StringSplitOptions.RemoveEmptyEntries));

        if (folderNameParts.Count <= 0)
        {
            return;
        }

        bucketName = folderNameParts[0];
        folderNameParts.RemoveAt(0);

        if (folderNameParts.Count <= 0)
        {
            return;
        }

        // The trailing separator lets callers append an object name directly, as in "a/c/" +
        // "x.png".
        folderPath = string.Join(Separator, folderNameParts.ToArray()) + Separator;
    }
    #endregion

    #region Serialize Properties

    /// <summary>
    /// Like the other plain setters below, it raises PropertyChanged only when the value actually
    /// changes.
    /// </summary>
    [SerializorProperty("cId")]
    public string ClientId
    {
        get { return _clientId; }
        set
        {
            if (_clientId == value)
            {
                return;
            }

            _clientId = value;

            RaisePropertyChanged(nameof(ClientId));
        }
    }

    /// <summary>
    /// Reads an older clear-text secret. The getter returns null, so this key is never written
    /// back. On load, a non-null value is moved into ClientSecret.
    /// </summary>
    [SerializorProperty("cS", IsEncryptionRequired = true, Order = 2)]
    public string ClientSecret_LegacyUpgrade
    {
        get => null;
        set
        {
            if (value == null)
            {
                return;
            }

            // Going through the ClientSecret getter creates the encryptor if none exists yet.
            ClientSecret.ClearTextPassword = value;
            ClientSecret.IsEncryptionRequired = false;
        }
    }

    [SerializorProperty("pcS", Order = 1)]
    public PasswordEncryptor ClientSecret
    {
        // The getter never returns null: it creates an encryptor owned by this connector on first
        // use. ValidationIssues and ValidateOauthCredentials read EncryptedPassword without a null
        // check because of this.
        get => _clientSecret ??= new PasswordEncryptor { Parent = this };
        set
        {
            if (_clientSecret == value)
            {
                return;
            }

            // Detaches the old encryptor from this connector before the new one is attached, so
            // only the current encryptor points back here.
            if (_clientSecret != null)
            {
                _clientSecret.Parent = null;
            }

            _clientSecret = value;

            if (_clientSecret != null)
            {
                _clientSecret.Parent = this;
            }

            RaisePropertyChanged(nameof(ClientSecret));
        }
    }

    [SerializorProperty("rU")]
    public string RedirectUri
    {
        get { return _redirectUri; }
        set
        {
            if (_redirectUri == value)
            {
                return;
            }

            _redirectUri = value;

            RaisePropertyChanged(nameof(RedirectUri));
        }
    }

    /// <summary>
    /// Reads the older clear-text API key into ApiKey, in the same way as
    /// ClientSecret_LegacyUpgrade. Unlike "cS", its attribute does not set IsEncryptionRequired.
    /// </summary>
    [SerializorProperty("aK", Order = 2)]
    public string ApiKey_LegacyUpgrade
    {
        get => null;
        set
        {
            if (value == null)
            {
                return;
            }

            ApiKey.ClearTextPassword = value;
            ApiKey.IsEncryptionRequired = false;
        }
    }

    [SerializorProperty("paK", Order = 1)]
    public PasswordEncryptor ApiKey
    {
        get => _apiKey ??= new PasswordEncryptor { Parent = this };
        set
        {
            if (_apiKey == value)
            {
                return;
            }

            if (_apiKey != null)
            {
                _apiKey.Parent = null;
            }

            _apiKey = value;

            if (_apiKey != null)
            {
                _apiKey.Parent = this;
            }

            RaisePropertyChanged(nameof(ApiKey));
        }
    }

    [SerializorProperty("pId")]
    public string ProjectId
    {
        get { return _projectId; }
        set
        {
            if (_projectId == value)
            {
                return;
            }

            _projectId = value;

            RaisePropertyChanged(nameof(ProjectId));
        }
    }

    /// <summary>
    /// Not serialized. It holds the code from the consent page only until Authorize sends it.
    /// </summary>
    public string AccessCode
    {
        get { return _accessCode; }
        set
        {
            if (_accessCode == value)
            {
                return;
            }

            this._accessCode = value;

            RaisePropertyChanged(nameof(AccessCode));
        }
    }

    /// <summary>
    /// Serialized with the connector. ValidateAccessToken overwrites it after each check, and
    /// Authorize sets it on success.
    /// </summary>
    [SerializorProperty("aTK")]
    public string AccessToken
    {
        get { return _accessToken; }
        set
        {
            if (_accessToken == value)
            {
                return;
            }

            _accessToken = value;

            RaisePropertyChanged(nameof(AccessToken));
        }
    }

    [SerializorProperty("rTK")]
    public string RefreshToken
    {
        get { return _refreshToken; }
        set
        {
            if (_refreshToken == value)
            {
                return;
            }

            _refreshToken = value;

            RaisePropertyChanged(nameof(RefreshToken));
        }
    }

    /// <summary>
    /// Persisted. It is set true only by a successful Authorize and set false by ResetAuthorization
    /// or a failed Authorize.
    /// </summary>
    [SerializorProperty("iA")]
    public bool IsAuthorized
    {
        get { return _isAuthorized; }
        set
        {
            if (_isAuthorized == value)
            {
                return;
            }

            _isAuthorized = value;

            RaisePropertyChanged(nameof(IsAuthorized));
        }
    }

    /// <summary>
    /// This flag and IsGeneratingAccessToken are transient UI state without SerializorProperty.
    /// Authorize and GetAuthenticationUrl toggle them.
    /// </summary>
    public bool IsAuthorizing
    {
        get { return _isAuthorizing; }
        set
        {
            if (_isAuthorizing == value)
            {
                return;
            }

            _isAuthorizing = value;

            RaisePropertyChanged(nameof(IsAuthorizing));
        }
    }

    public bool IsGeneratingAccessToken
    {
        get { return _isGeneratingAccessToken; }
        set
        {
            if (_isGeneratingAccessToken == value)
            {
                return;
            }

            _isGeneratingAccessToken = value;

            RaisePropertyChanged(nameof(IsGeneratingAccessToken));
        }
    }

    /// <summary>
    /// When true, ValidateAccessToken returns an empty token without calling the provider, and
    /// ValidationIssues reports nothing.
    /// </summary>
    [SerializorProperty("gDp")]
    public bool UseDefaultProjectId
    {
        get
        {
            return _useDefaultProjectId;
        }
        set
        {
            if (_useDefaultProjectId == value)
            {
                return;
            }

            _useDefaultProjectId = value;

            RaisePropertyChanged(nameof(UseDefaultProjectId));
        }
    }

    public string VerificationUrl { get; set; }

    public override bool IsWebSitePublishingSupported
    {
        get
        {
            return false;
        }
    }

    #endregion

    #region Public Methods

    public override Stream GetFileStream(ExternalFileObject fileObject)
    {
        try
        {
            // Only the last place the file name appears in the path is removed, so matching text
            // inside folder names stays. For "/b/x.png/x.png" the result is "/b/x.png/".
            ExtractBucketNameAndFolderPath(
                RemoveFileName(fileObject.FilePath, fileObject.Name),
                out string bucketName,
                out string folderPath);

            // The object key is the folder prefix plus the file name, for example "docs/" +
            // "x.png".
            string objectName = folderPath + fileObject.Name;
            string accessToken = this.ValidateAccessToken();
            var file = this.Provider.DownloadStorageObject(accessToken, bucketName, objectName, _useDefaultProjectId);

            // The subtype is compared case-insensitively. For images, the extension goes to the
            // helper with its dot (".png") together with the downloaded stream. Any other subtype
            // returns the download stream directly.
            return "Image".Equals(fileObject.ExternalFileSubType, StringComparison.InvariantCultureIgnoreCase)
                ? ExternalContentProviderImageHelper.GetImageStream(Path.GetExtension(fileObject.Name), file)
                : file;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Lists the objects under the folder's prefix and keeps only direct children, as folders
    /// (names ending in "/") or files. Each file costs one more provider call through
    /// GetFullDetails.
    /// </summary>
    public override ObservableCollection<IStorageItem> GetFolderContents(
        ContentManagementFolderItem currentFolder,
        bool includeFiles,
        List<string> typeFilters)
    {
        var resultCollection = new ObservableCollection<IStorageItem>();

        try
        {
            ExtractBucketNameAndFolderPath(currentFolder.FullPath, out string bucketName, out string folderPath);
            var accessToken = this.ValidateAccessToken();
            var blobs = this.Provider.GetObjects(accessToken, bucketName, folderPath, _useDefaultProjectId);

            if (blobs == null)
            {
                return resultCollection;
            }

            foreach (var blob in blobs)
            {
                // Builds the object's full segment list starting with the bucket, so it can be
                // compared with the current folder's segments.
                var concatedPath = new List<string> { bucketName.Replace("/", string.Empty) };
                concatedPath.AddRange(blob.ObjectName.Split('/').ToList());
                var realActualFolderpath = currentFolder.FullPath.Split('/').ToList();

                // Removing blank segments makes "docs/sub/" compare as ["b","docs","sub"], the
                // same shape as a file key.
                concatedPath.RemoveAll(string.IsNullOrWhiteSpace);
                realActualFolderpath.RemoveAll(string.IsNullOrWhiteSpace);

                // Falls back to the current time when TimeCreated is missing or cannot be parsed.
                var createdDate = DateTime.Now;

                if (blob.ObjectName.EndsWith("/"))
                {
                    // A direct child has exactly one more segment than the current folder, and its
                    // parent segment equals the folder's last one. In "/b/docs", "docs/sub/" is
                    // kept, "docs/sub/deep/" is skipped (two extra), and the "docs/" placeholder
                    // itself is skipped (zero extra).
                    if (concatedPath.Count - realActualFolderpath.Count != 1
                        || realActualFolderpath.Last() != concatedPath[concatedPath.Count - 2])
                    {
                        continue;
                    }

                    if (DateTime.TryParse(blob.TimeCreated, out DateTime resultDate))
                    {
                        createdDate = resultDate;
                    }

                    string cmsFolderPath = $"{currentFolder.FullPath}{Separator}{concatedPath.Last()}";
                    // A bucket-level folder with no RootFolder becomes the root of its children.
                    var folderItem = CreateFolderItem(
                        currentFolder.RootFolder ?? currentFolder,
                        currentFolder,
                        concatedPath.Last(),
                        cmsFolderPath,
                        createdDate,
                        blob.ObjectName);

                    folderItem.IsDeletePermitted = true;
                    folderItem.IsCreateSubFolderPermitted = true;

                    resultCollection.Add(folderItem);
                }
                else
                {
                    // Files use the same direct-child test and are skipped entirely when
                    // includeFiles is false.
                    if (!includeFiles
                        || concatedPath.Count - realActualFolderpath.Count != 1
                        || realActualFolderpath.Last() != concatedPath[concatedPath.Count - 2])
                    {
                        continue;
                    }

                    if (DateTime.TryParse(blob.TimeCreated, out DateTime resultDate))
                    {
                        createdDate = resultDate;
                    }

                    string extension = string.Empty;

                    if (!string.IsNullOrWhiteSpace(blob.ObjectName) && blob.ObjectName.Contains('.'))
                    {
                        // The extension is the text after the last dot, without the dot, so
                        // "docs/a.b.png" gives "png".
                        extension = blob.ObjectName.Split(".", StringSplitOptions.RemoveEmptyEntries).Last();
                    }

                    // The nine-argument overload builds FullPath from the folder path and the last
                    // segment. The host is taken from SelfLink, so a SelfLink that is null or not
                    // absolute makes new Uri throw.
                    var item = CreateFileItem(
                        currentFolder,
                        concatedPath.Last(),
                        concatedPath.Last(),
                        blob.MediaLink,
                        this.GetFileSubType(extension),
                        createdDate,
                        blob.ObjectName,
                        new Uri(blob.SelfLink).Host,
                        blob.IsPubliclyAccessible);

                    var fullItem = GetFullDetails(item);
                    resultCollection.Add(fullItem);
                }
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }

        return resultCollection;
    }

    /// <summary>
    /// Returns either one item for the manually set root folder or one item per bucket, filtered by
    /// SelectedRootFolders when applyRootFolderSelection is true.
    /// </summary>
    public override ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection)
    {
        var resultCollection = new ObservableCollection<IStorageItem>();

        try
        {
            var accessToken = this.ValidateAccessToken();

            if (applyRootFolderSelection && this.IsRootFolderManuallySet && !string.IsNullOrWhiteSpace(this.RootFolderManualOverride))
            {
                string manualRootFolder = this.RootFolderManualOverride;
                // For an override of "b/a/c", the name becomes "c" while the path keeps the whole
                // override, giving "/b/a/c". An override with no "/" is used whole as the name.
                manualRootFolder = manualRootFolder.TrimStart('/');
                manualRootFolder = manualRootFolder.TrimEnd('/');

                if (manualRootFolder.Contains("/"))
                {
                    manualRootFolder = manualRootFolder.Substring(manualRootFolder.LastIndexOf("/", StringComparison.InvariantCultureIgnoreCase) + 1);
                }

                // This item has no ExternalID and is not flagged as a root, and its delete and
                // create permissions are left at their defaults.
                var rootFolder = this.CreateFolderItem(
                    manualRootFolder,
                    DateTime.Now,
                    $"/{this.RootFolderManualOverride}",
                    string.Empty,
                    string.Empty);

                resultCollection.Add(rootFolder);
            }
            else
            {
                var buckets = this.Provider.GetRootBuckets(accessToken,  _useDefaultProjectId);

                foreach (var bucket in buckets)
                {
                    if (!applyRootFolderSelection || this.SelectedRootFolders.Contains(bucket.BucketName))
                    {
                        var createdDate = DateTime.Now;
                        var resultItemFolder = this.CreateFolderItem(
                            bucket.BucketName,
                            createdDate,
                            $"/{bucket.BucketName}",
                            bucket.ID,
                            string.Empty);

                        // Buckets are shown as roots that cannot be deleted but can hold new
                        // subfolders. The bucket ID is kept as ExternalID.
                        resultItemFolder.IsRootFolder = true;
                        resultItemFolder.IsDeletePermitted = false;
                        resultItemFolder.IsCreateSubFolderPermitted = true;

                        resultCollection.Add(resultItemFolder);
                    }
                }
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }

        return resultCollection;
    }

    /// <summary>
    /// Matches file names inside the search folder and then returns one page of the matches. An
    /// empty search string or "*" skips the lookup, so the result is zero files and zero pages.
    /// </summary>
    public override SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize)
    {
        try
        {
            var resultFilesCollection = new ObservableCollection<ContentManagementFileItem>();
            var accessToken = this.ValidateAccessToken();

            ExtractBucketNameAndFolderPath(searchFolder.FullPath, out string bucketName, out string folderPath);

            if (!string.IsNullOrEmpty(searchRequest.SearchString)
                && !string.Equals(searchRequest.SearchString, "*", StringComparison.InvariantCultureIgnoreCase))
            {
                var blobs = this.Provider.GetObjects(accessToken, bucketName, folderPath, _useDefaultProjectId);

                if (blobs != null)
                {
                    foreach (var blob in blobs)
                    {
                        var fullPath = new List<string> { bucketName };
                        fullPath.AddRange(blob.ObjectName.Split('/').ToList());

                        fullPath.RemoveAll(string.IsNullOrWhiteSpace);
                        var createdDate = DateTime.Now;
                        var extension = string.Empty;
                        if (!string.IsNullOrWhiteSpace(blob.ObjectName) && blob.ObjectName.Contains('.'))
                        {
                            extension = blob.ObjectName.Split(".", StringSplitOptions.RemoveEmptyEntries).Last();
                        }

                        // Three case-insensitive tests decide a match: "/bucket/objectName"
                        // contains the search folder path, the last segment contains the search
                        // text, and that segment does not end with "/".
                        if (("/" + bucketName + "/" + blob.ObjectName).ToUpper().Contains(searchFolder.FullPath.ToUpper())
                            && fullPath.Last().ToUpper().Contains(searchRequest.SearchString.ToUpper())
                            && !fullPath.Last().EndsWith("/"))
                        {
                            ContentManagementFileItem item = this.CreateFileItem(
                                searchFolder,
                                fullPath.Last(),
                                fullPath.Last(),
                                blob.MediaLink,
                                this.GetFileSubType(extension),
                                createdDate,
                                blob.ObjectName,
                                new Uri(blob.SelfLink).Host,
                                blob.IsPubliclyAccessible);

                            // Metadata is fetched for every match before paging, so a search with
                            // many hits makes one provider call per hit.
                            resultFilesCollection.Add(this.GetFullDetails(item));
                        }
                    }
                }
            }

            if (searchRequest.PageSizeOverride != null)
            {
                pagesSize = searchRequest.PageSizeOverride.Value;
            }

            // CurrentPage is 1-based. With 23 matches, a page size of 10 and page 3,
            // Skip(20).Take(10) returns 3 items, and NumberOfPages is Ceiling(2.3) = 3.
            var resultCollection = new ObservableCollection<FileStorageItem>(
                resultFilesCollection
                    .Skip(pagesSize * (searchRequest.CurrentPage - 1))
                    .Take(pagesSize));

            return new SearchResults
            {
                CurrentPage = searchRequest.CurrentPage,
                NumberOfPages = (int)Math.Ceiling(Convert.ToDouble(resultFilesCollection.Count) / pagesSize),
                PageSize = pagesSize,
                TotalNumberOfFiles = resultFilesCollection.Count,
                Results = resultCollection
            };
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Uploads the stream as folder prefix + fileName in the folder's bucket, then returns a file
    /// item filled with metadata.
    /// </summary>
    public override ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream, bool isPubliclyAccessible)
    {
        try
        {
            var accessToken = this.ValidateAccessToken();
            var bucketNameParts = folder.FullPath.Split('/').ToList();

            bucketNameParts.RemoveAll(string.IsNullOrWhiteSpace);
            // The bucket is the first non-blank path segment. A FullPath with no segments makes
            // First throw.
            string bucketName = bucketNameParts.First();
            string objectName = folder.FullPath;

            if (!objectName.EndsWith(Separator))
            {
                objectName += Separator;
            }

            // For "/b/docs" and "x.png" the key goes "/b/docs/x.png", then "/docs/x.png" after the
            // bucket is cut, then "docs/x.png".
            objectName += fileName;
            // Only the leading bucket segment is removed, whether or not the path starts with a
            // "/", so folder names deeper in the path are kept as they are.
            objectName = objectName.TrimStart(Separator).Substring(bucketName.Length);
            objectName = objectName.TrimStart(Separator);

            StorageObject response = this.Provider.UploadObject(
                accessToken,
                bucketName,
                objectName,
                stream,
                _useDefaultProjectId);

            // The connector path comes from the folder and the requested name, for example
            // "/b/docs/x.png".
            var fullPath = folder.FullPath.TrimEnd('/') + "/" + fileName;
            string extension = string.Empty;

            if (!string.IsNullOrWhiteSpace(response.ObjectName) && response.ObjectName.Contains('.'))
            {
                extension = response.ObjectName.Split(".", StringSplitOptions.RemoveEmptyEntries).Last();
            }

            var createdDate = DateTime.Now;

            if (DateTime.TryParse(response.TimeCreated, out DateTime date))
            {
                createdDate = date;
            }

            // The ten-argument overload keeps the explicit fullPath and sets Name to the full
            // object key ("docs/x.png"). GetFullDetails then removes that key from
            // "/b/docs/x.png", leaving "/b/", so it finds bucket "b", prefix "" and the same key.
            var file = this.CreateFileItem(
                folder,
                response.ObjectName,
                response.ObjectName,
                fullPath,
                response.MediaLink,
                this.GetFileSubType(extension),
                createdDate,
                response.ID,
                new Uri(response.MediaLink).Host,
                isPubliclyAccessible);

            return this.GetFullDetails(file);
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Only a folder whose prefix matches a single object, normally its own "/"-terminated
    /// placeholder, is deleted. More than one match throws OnlyEmptyFoldersCanBeDeleted, which is
    /// then logged and rethrown like any other error.
    /// </summary>
    public override void DeleteFolder(ContentManagementFolderItem folder)
    {
        string bucketName;

        try
        {
            ExtractBucketNameAndFolderPath(folder.FullPath, out bucketName, out string folderPath);
            var accessToken = this.ValidateAccessToken();
            var blobs = this.Provider.GetObjects(accessToken, bucketName, folderPath, _useDefaultProjectId);

            // Matching is by substring of "/bucket/objectName" against the folder path. With only
            // "docs/" under "/b/docs" the count is 1; adding "docs/a.png" makes it 2.
            if (blobs.Cast<StorageObject>()
                .Where(so => ($"/{bucketName}{Separator}{so.ObjectName}")
                .Contains(folder.FullPath)).Count() > 1)
            {
                throw GoogleCloudStorageUserException.OnlyEmptyFoldersCanBeDeleted();
            }

            foreach (StorageObject blob in blobs)
            {
                if (($"/{bucketName}{Separator}{blob.ObjectName}")
                    .Contains(folder.FullPath))
                {
                    this.Provider.DeleteObject(_accessToken, bucketName, blob.ObjectName, _useDefaultProjectId);
                }
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Deletes one object by a path relative to the bucket named rootFolderName. An empty
    /// relativePath does nothing.
    /// </summary>
    public override void DeleteFilePath(string rootFolderName, string relativePath)
    {
        try
        {
            if (string.IsNullOrEmpty(relativePath))
            {
                return;
            }

            if (relativePath.Contains('/'))
            {
                var pathParts = new List<string>(relativePath.Split('/', StringSplitOptions.RemoveEmptyEntries));

                // A leading segment equal to the bucket name is removed. Root "b" with
                // "b/docs/x.png" becomes "docs/x.png".
                if (pathParts.Count > 0 && pathParts[0].Trim() == rootFolderName)
                {
                    pathParts.RemoveAt(0);
                    relativePath = string.Join('/', pathParts);
                }
            }

            var accessToken = this.ValidateAccessToken();
            // Slashes are sent as %2F, so "docs/x.png" reaches the provider as "docs%2Fx.png". The
            // other calls pass keys with raw slashes.
            string safeName = relativePath.Replace("/", "%2F");

            this.Provider.DeleteObject(accessToken, rootFolderName, safeName, _useDefaultProjectId);
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Returns one message for each missing setting, or none when the default project is used.
    /// Secrets are checked through EncryptedPassword, not the clear text.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            var issues = new List<string>();

            if (this.UseDefaultProjectId)
            {
                return issues;
            }

            if (string.IsNullOrWhiteSpace(this.ProjectId))
            {
                issues.Add(PluginValidationIssue.PleaseProvideProjectId());
            }

            if (string.IsNullOrWhiteSpace(this.ClientId))
            {
                issues.Add(PluginValidationIssue.NoClientIDHasBeenProvided());
            }

            if (string.IsNullOrWhiteSpace(this.ClientSecret.EncryptedPassword))
            {
                issues.Add(PluginValidationIssue.NoClientSecretHasBeenProvided());
            }

            if (string.IsNullOrWhiteSpace(this.ApiKey.EncryptedPassword))
            {
                issues.Add(PluginValidationIssue.NoAPIKeyHasBeenProvided());
            }

            if (string.IsNullOrWhiteSpace(this.RedirectUri))
            {
                issues.Add(PluginValidationIssue.NoRedirectURIHasBeenProvided());
            }

            return issues;
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Used for listed and searched files. FullPath is the folder path + "/" + fileName. The item
    /// is marked part-loaded with no thumbnail, and each call gets a new VersionControlID.
    /// </summary>
    private ContentManagementFileItem CreateFileItem(
      FolderStorageItem folder,
      string displayName,
      string fileName,
      string fileUrl,
      string fileExtension,
      DateTime dateCreated,
      string id,
      string hostName,
      bool isPubliclyAccessible)
    {
        string fullPath = folder.FullPath + Separator + fileName;

        var resultItem = new ContentManagementFileItem
        {
            Name = displayName, // this is to display the item in FileExplorer
            FileName = fileName,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            VersionControlID = Guid.NewGuid(),
            ConnectorID = this.ID,
            IsPartLoaded = true,
            DomainName = hostName,
            FileURL = fileUrl,
            FullPath = fullPath,
            IsExternalMetadataUpdateable = true,
            IsExternalMetadataEnabled = true,
            IsThumbnailAvailable = false,
            ParentFolder = folder,
            SubTypeName = fileExtension,
            TypeName = "Asset",
            ExternalID = id,
            IsPubliclyAccessible = isPubliclyAccessible
        };

        return resultItem;
    }

    /// <summary>
    /// Used after upload. The caller gives the full path, and unlike the other overload the item is
    /// not part-loaded and reports a thumbnail.
    /// </summary>
    private ContentManagementFileItem CreateFileItem(
        FolderStorageItem folder,
        string displayName,
        string fileName,
        string fullPath,
        string fileUrl,
        string fileExtension,
        DateTime dateCreated,
        string id,
        string hostName,
        bool isPubliclyAccessible)
    {
        var resultItem = new ContentManagementFileItem
        {
            Name = displayName, // this is to display the item in FileExplorer
            FileName = fileName,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            VersionControlID = Guid.NewGuid(),
            ConnectorID = this.ID,
            IsPartLoaded = false,
            FullPath = fullPath,
            DomainName = hostName,
            FileURL = fileUrl,
            IsExternalMetadataUpdateable = true,
            IsExternalMetadataEnabled = true,
            IsThumbnailAvailable = true,
            ParentFolder = folder,
            SubTypeName = fileExtension,
            TypeName = "Asset",
            ExternalID = id,
            IsPubliclyAccessible = isPubliclyAccessible
        };

        return resultItem;
    }

    /// <summary>
    /// Creates a "/"-terminated placeholder object for folderName under the parent and returns its
    /// folder item.
    /// </summary>
    public override ContentManagementFolderItem CreateFolder(ContentManagementFolderItem parentFolder, string folderName)
    {
        try
        {
            var accessToken = this.ValidateAccessToken();
            string bucketName;

            // "/b/docs" has two separators, so the bucket is the text between the first two, "b".
            // "/b" has one, so removing the slash gives "b".
            if (parentFolder.FullPath.Count(x => x == Separator) > 1)
            {
                bucketName = parentFolder.FullPath.Substring(1);
                bucketName = bucketName.Substring(0, bucketName.IndexOf(Separator.ToString(), StringComparison.Ordinal));
            }
            else
            {
                bucketName = parentFolder.FullPath.Replace(Separator.ToString(), string.Empty);
            }

            string objectName = parentFolder.FullPath + Separator + folderName + Separator;

            // "/b/docs" + "/new/" becomes "b/docs/new/", then "/docs/new/" once the bucket length
            // is cut, then "docs/new/". Under "/b" the key is "new/".
            objectName = objectName.TrimStart(Separator).Substring(bucketName.Length).TrimStart(Separator);

            var externalId = this.Provider.CreateFolderIfNoExists(accessToken, bucketName, objectName, _useDefaultProjectId, out var isNewFolderCreated);

            if (isNewFolderCreated)
            {
                throw new GoogleCloudStorageUserException("Folder with name '" + folderName + "' already exists");
            }

            // Under "/" the path is "/new". Anywhere else it is parent + "/" + name, such as
            // "/b/docs/new".
            var path = string.Format("/".Equals(parentFolder.FullPath, StringComparison.InvariantCultureIgnoreCase) ? "{0}{1}" : "{0}/{1}", parentFolder.FullPath, folderName);

            // A parent without a RootFolder gets links to itself as root and parent.
            // Otherwise the new item gets the parent's root and the parent.
            var result = parentFolder.RootFolder == null
                ? this.CreateFolderItem(parentFolder, parentFolder, folderName, path, DateTime.Now, externalId)
                : this.CreateFolderItem(parentFolder.RootFolder, parentFolder, folderName, path, DateTime.Now, externalId);

            result.IsDeletePermitted = true;
            result.IsCreateSubFolderPermitted = true;

            return result;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Replaces the item's ExternalMetaData with the object's metadata and returns the same
    /// instance. A null result still clears the old entries.
    /// </summary>
    public override ContentManagementFileItem GetFullDetails(ContentManagementFileItem fileItem)
    {
        try
        {
            ExtractBucketNameAndFolderPath(
                RemoveFileName(fileItem.FullPath, fileItem.Name),
                out string bucketName,
                out string folderPath);

            // The key comes from the item's FullPath with its Name removed. This works both for
            // plain names and for full keys used as Name, as upload does.
            string objectName = folderPath + fileItem.Name;
            string accessToken = this.ValidateAccessToken();
            var metadata = this.Provider.GetProperties(accessToken, bucketName, objectName, _useDefaultProjectId);

            fileItem.ExternalMetaData = new ObservableCollection<CustomMetaData>();

            if (metadata == null)
            {
                return fileItem;
            }

            foreach (var record in metadata)
            {
                fileItem.ExternalMetaData.Add(new CustomMetaData
                {
                    Key = record.Key,
                    Value = record.Value
                });
            }

            return fileItem;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Copies the item's metadata entries into a dictionary and sends them as the object's
    /// metadata.
    /// </summary>
    public override void UpdateFileMeta(ContentManagementFileItem fileItem)
    {
        try
        {
            IDictionary<string, string> metaValueDictionary = new Dictionary<string, string>();

            foreach (CustomMetaData data in fileItem.ExternalMetaData)
            {
                // Dictionary.Add throws on a repeated or null key, so two entries with the same
                // key fail the whole update.
                metaValueDictionary.Add(new KeyValuePair<string, string>(data.Key, data.Value));
            }

            ExtractBucketNameAndFolderPath(
                RemoveFileName(fileItem.FullPath, fileItem.Name),
                out string bucketName,
                out string folderPath);

            string objectName = folderPath + fileItem.Name;
            string accessToken = this.ValidateAccessToken();

            this.Provider.UpdateMetadata(
                accessToken,
                bucketName,
                objectName,
                new Dictionary<string, string>(metaValueDictionary),
                _useDefaultProjectId);
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Builds a root-level folder item with no root or parent links and a Description. It is used
    /// by GetRootFolders.
    /// </summary>
    private ContentManagementFolderItem CreateFolderItem(string name, DateTime dateCreated, string fullPath, string id, string description)
    {
        var resultItemFolder = new ContentManagementFolderItem
        {
            Name = name,
            HasAllContent = false,
            HasFolderContent = true,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            ConnectorID = this.ID,
            ExternalID = id,
            Description = description,
            FullPath = fullPath
        };

        return resultItemFolder;
    }

    /// <summary>
    /// Builds a folder item linked to a root and a parent (either may be null) under the fixed
    /// Google APIs host.
    /// </summary>
    private ContentManagementFolderItem CreateFolderItem(
        ContentManagementFolderItem rootFolder,
        ContentManagementFolderItem parentFolder,
        string name,
        string fullPath,
        DateTime dateCreated,
        string id)
    {
        var item = new ContentManagementFolderItem
        {
            Name = name,
            FullPath = fullPath,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            RootFolder = rootFolder,
            ParentFolder = parentFolder,
            HasAllContent = false,
            HasFolderContent = true,
            ConnectorID = this.ID,
            ExternalID = id,
            DomainName = "www.googleapis.com"
        };

        return item;
    }

    /// <summary>
    /// Makes sure each segment of relativePath exists as a folder object in bucket rootFolderName
    /// and returns the item for the deepest one. Root lookup ignores the root-folder selection and
    /// matches names case-insensitively, so it returns null when no bucket matches.
    /// </summary>
    public override ContentManagementFolderItem CreateFolderPath(string rootFolderName, string relativePath)
    {
        ContentManagementFolderItem folder = null;

        try
        {
            var path = relativePath.Trim('/').Split('/');
            var rootFolder = this.GetRootFolders(false)
                .Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                .Select(root => (ContentManagementFolderItem)root)
                .FirstOrDefault();

            var createdPath = string.Empty;

            if (string.IsNullOrEmpty(relativePath) || relativePath == "/")
            {
                return rootFolder;
            }

            var accessToken = this.ValidateAccessToken();

            foreach (string folderInPath in path)
            {
                // Keys grow one segment at a time: "/docs/sub/" gives "docs/" and then
                // "docs/sub/".
                createdPath = string.IsNullOrWhiteSpace(createdPath)
                    ? folderInPath + Separator
                    : createdPath + folderInPath + Separator;

                var externalId = this.Provider.CreateFolderIfNoExists(accessToken, rootFolderName, createdPath, _useDefaultProjectId, out var isFolderCreated);
                string folderpath = rootFolderName + "/" + createdPath;

                // The returned item's FullPath has no leading slash, as in "b/docs/sub/", and it
                // has no root or parent links.
                folder = this.CreateFolderItem(null, null, folderInPath, folderpath, DateTime.Now, externalId);
                folder.IsDeletePermitted = true;
                folder.IsCreateSubFolderPermitted = true;
            }

            return folder;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Asks the provider to check or renew the stored token using the refresh token, and stores the
    /// result in AccessToken. When the provider reports an exception, the stored token is set to
    /// empty but the returned value is still passed back to the caller.
    /// </summary>
    private string ValidateAccessToken()
    {
        string accessToken = string.Empty;

        if (this._useDefaultProjectId)
        {
            return accessToken;
        }

        accessToken = this.Provider.CheckAccessTokenValidity(this._accessToken, this._refreshToken, this._useDefaultProjectId, out Exception ex);
        this.AccessToken = ex == null ? accessToken : string.Empty;

        return accessToken;
    }

    /// <summary>
    /// Clears the token, the code and both flags. RefreshToken and the credentials are kept.
    /// </summary>
    public void ResetAuthorization()
    {
        this.AccessToken = null;
        this.AccessCode = null;
        this.IsAuthorizing = false;
        this.IsAuthorized = false;
    }

    /// <summary>
    /// Checks the credentials first, so a missing setting throws before IsAuthorizing is set. It
    /// returns the Google consent URL for the storage and cloud-platform scopes.
    /// </summary>
    public string GetAuthenticationUrl()
    {
        try
        {
            this.ValidateOauthCredentials();
            this.IsAuthorizing = true;

            var scopes = new[] {
                "https://www.googleapis.com/auth/cloud-platform",
                "https://www.googleapis.com/auth/cloud-platform.read-only",
                "https://www.googleapis.com/auth/devstorage.full_control",
                "https://www.googleapis.com/auth/devstorage.read_only",
                "https://www.googleapis.com/auth/devstorage.read_write"
            };

            StringBuilder queryString = new StringBuilder(0x80);
            UriBuilder builder = new UriBuilder
            {
                Scheme = "https",
                Host = "accounts.google.com",
                Path = "/o/oauth2/auth"
            };

            // Scopes are joined with an encoded space, while redirect_uri and client_id are
            // inserted as stored, without encoding.
            queryString.AppendFormat("scope={0}", string.Join("%20", scopes));
            queryString.AppendFormat("&redirect_uri={0}", this._redirectUri);
            queryString.Append("&response_type=code");
            queryString.AppendFormat("&client_id={0}", this._clientId);
            // access_type=offline with prompt=consent asks Google to return a refresh token along
            // with the code.
            queryString.Append("&access_type=offline&prompt=consent");

            builder.Query = queryString.ToString();

            return builder.ToString();
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Starts the code-for-token exchange on a task and returns at once. The try block only covers
    /// starting that work, so request errors reach the caller through AuthorizationCompleted.
    /// Exactly one of the two continuations runs, depending on whether the task faulted or
    /// completed.
    /// </summary>
    public void Authorize()
    {
        try
        {
            this.IsAuthorizing = true;
            this.IsGeneratingAccessToken = true;

            var authorizationTask = Task.Factory
                .StartNew(() =>
                {
                    this.RequestAccessToken(this.AccessCode, out AccessTokenInfo outAccessToken);

                    return outAccessToken;
                });

            authorizationTask
                .ContinueWith(p =>
                {
                    // Exception is always set on a faulted task, so IsAuthorizing stays true here
                    // while IsAuthorized is set false.
                    this.IsAuthorizing = p.Exception != null;
                    this.IsAuthorized = false;
                    this.IsGeneratingAccessToken = false;

                    this.AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(p.Exception));
                }, TaskContinuationOptions.OnlyOnFaulted);

            authorizationTask
                .ContinueWith(_ =>
                {
                    this.IsAuthorizing = false;
                    this.IsAuthorized = true;
                    this.IsGeneratingAccessToken = false;
                    this.AccessToken = authorizationTask.Result.AccessToken;
                    // A response without a refresh token keeps the one already stored.
                    this.RefreshToken = string.IsNullOrWhiteSpace(authorizationTask.Result.RefreshToken) ? this.RefreshToken : authorizationTask.Result.RefreshToken;

                    this.AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(null));
                }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");

            throw;
        }
    }

    /// <summary>
    /// Collects one line for each missing credential and throws a single exception with all of
    /// them. Unlike ValidationIssues, it does not check ProjectId or skip when the default project
    /// is used.
    /// </summary>
    private void ValidateOauthCredentials()
    {
        StringBuilder errorLog = new(128);

        if (string.IsNullOrWhiteSpace(this.ClientId))
        {
            errorLog.AppendLine(PluginValidationIssue.NoClientIDHasBeenProvided());
        }

        if (string.IsNullOrWhiteSpace(this.ClientSecret.EncryptedPassword))
        {
            errorLog.AppendLine(PluginValidationIssue.NoClientSecretHasBeenProvided());
        }

        if (string.IsNullOrWhiteSpace(this.ApiKey.EncryptedPassword))
        {
            errorLog.AppendLine(PluginValidationIssue.NoAPIKeyHasBeenProvided());
        }

        if (string.IsNullOrWhiteSpace(this.RedirectUri))
        {
            errorLog.AppendLine(PluginValidationIssue.NoRedirectURIHasBeenProvided());
        }

        if (errorLog.Length > 0)
        {
            throw GoogleCloudStorageUserException.WithMessage(errorLog.ToString());
        }
    }

    /// <summary>
    /// Posts the authorization code, client credentials with the secret decrypted, and the redirect
    /// URI as a form to Google's token endpoint. It blocks on the result, and
    /// EnsureSuccessStatusCode throws on a non-success status. The JSON body is then read into
    /// AccessTokenInfo.
    /// </summary>
    private void RequestAccessToken(string code, out AccessTokenInfo accessToken)
    {
        accessToken = null;
        var jsonSerializer = new DataContractJsonSerializer(typeof(AccessTokenInfo));
        var formData = new FormUrlEncodedContent(new Dictionary<string, string>
        {
            { "code", code },
            { "client_id", this._clientId },
            { "client_secret", this._clientSecret.GetDecryptedPassword() },
            { "redirect_uri", this._redirectUri },
            { "grant_type", "authorization_code" }
        });

        var httpClient = new HttpClient();
        var wcfTask = httpClient.PostAsync("https://www.googleapis.com/oauth2/v4/token", formData);

        wcfTask.Result.EnsureSuccessStatusCode();

        accessToken = (AccessTokenInfo)jsonSerializer
            .ReadObject(wcfTask.Result.Content.ReadAsStreamAsync().Result);
    }
    #endregion

    #region Member Variables

    /// <summary>
    /// Cache for Provider. It stays null until the first read.
    /// </summary>
    private IGoogleCloudStorageServiceProvider _executionInstance;
    private string _clientId;
    /// <summary>
    /// _clientSecret and _apiKey stay null until their property getters or setters assign an
    /// encryptor.
    /// </summary>
    private PasswordEncryptor _clientSecret;
    private string _redirectUri;
    private PasswordEncryptor _apiKey;
    private string _projectId;
    private string _accessCode;
    private string _accessToken;
    private string _refreshToken;
    private bool _isAuthorized;
    private bool _isAuthorizing;
    private bool _isGeneratingAccessToken;
    private bool _useDefaultProjectId;
    #endregion
}
