/*
 * Connects the content-management host to a Drupal site and exposes its files as folders, search
 * results, streams and uploads. All of this goes through one client provider. The provider is
 * loaded by reflection on first use and initialized from the serialized connection settings.
 * Browsing and search both fetch the full file list and derive folders from path segments below a
 * prefix. GetRootFolders builds root paths from ServerURL and PublicFolder, and GetFolderContents
 * and RecurseFileSearch keep the files whose Uri_Full starts with a folder's FullPath. Uploads
 * find the target article by the configured title and pick the upload field whose directory
 * matches the folder's last path segment.
 */
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Drupal;

public class DrupalConnector : ContentManagementConnectorBase
{
    #region Fields

    /// <summary>
    /// Cached provider; it stays null until the DrupalClientProvider property first builds it.
    /// </summary>
    private IDrupalClientProvider? _clientProvider;
    /// <summary>
    /// Assembly and type names handed to PluginHelper.GetClass so the provider implementation is
    /// loaded at run time.
    /// </summary>
    private const string ExecutionAssembly = "PelneRex.Resonance.Drupal.Execution";
    private const string ExecutionClass = "PelneRex.Resonance.Drupal.DrupalClientProvider";
    /// <summary>
    /// Separator used to normalize PublicFolder and to build and split folder paths.
    /// </summary>
    private const char PathSeparator = '/';
    private string? _serverURL;
    private string? _username;
    private PasswordEncryptor? _password;
    private string? _cookie;
    private string? _publicFolder;
    private string? _articleTitle;
    #endregion
    #region File Access: Clients

    /// <summary>
    /// Builds the provider on first access and reuses it afterwards. Values assigned to ServerURL,
    /// Username, Password or ArticleTitle after that point are not passed to the cached provider.
    /// It expects _password to be set, which reading or assigning Password does; otherwise the
    /// null-forgiving access throws a NullReferenceException.
    /// </summary>
    private IDrupalClientProvider DrupalClientProvider
    {
        get
        {
            if (_clientProvider != null)
            {
                return _clientProvider;
            }

            var settingsConfig = AppSettingsConfig.Plugins.Drupal;
            // The explicit cast throws InvalidCastException if the loaded type does not implement
            // IDrupalClientProvider.
            _clientProvider = (IDrupalClientProvider)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
            // The password is decrypted only here. The connector's Name and the trace and timeout
            // values from app configuration are passed along with the credentials.
            _clientProvider.Initialize(_username!, _password!.GetDecryptedPassword(), _serverURL,
                _articleTitle!, Name!, settingsConfig.EnableTrace, settingsConfig.RequestTimeout);
            return _clientProvider;
        }
    }

    #endregion

    #region Properties

    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.Drupal;

    public override bool SupportsDefaultExportLocation => false;

    [SerializorProperty("sU")]
    public string? ServerURL
    {
        get => _serverURL;
        // Assigning an equal value returns early, so no change notification is raised. The other
        // settings setters follow the same pattern.
        set
        {
            if (_serverURL == value)
            {
                return;
            }

            _serverURL = value;
            RaisePropertyChanged(nameof(ServerURL));
        }
    }

    [SerializorProperty("usr")]
    public string? Username
    {
        get => _username;
        set
        {
            if (_username == value)
            {
                return;
            }

            _username = value;
            RaisePropertyChanged(nameof(Username));
        }
    }

    [SerializorProperty("pPdw", Order = 1)]
    public PasswordEncryptor Password
    {
        // Created on first read with this connector as Parent, so the getter never returns null.
        get => _password ??= new() { Parent = this };
        // Moves parent ownership: the replaced encryptor is detached before the new one is
        // attached. Assigning null leaves _password null until the next read recreates it.
        set
        {
            if (_password == value)
            {
                return;
            }

            if (_password != null)
            {
                _password.Parent = null;
            }

            _password = value;
            if (_password != null)
            {
                _password.Parent = this;
            }
            RaisePropertyChanged(nameof(Password));
        }
    }

    /// <summary>
    /// The getter always returns null, so this property only carries an incoming clear-text value
    /// into Password.
    /// </summary>
    [SerializorProperty("pWd", Order = 2)]
    public string? PasswordLegacyUpgrade
    {
        get => null;
        set
        {
            if (value == null)
            {
                return;
            }

            // Writes through the Password getter, which creates the encryptor if none exists yet.
            Password.ClearTextPassword = value;
            Password.IsEncryptionRequired = false;
        }
    }

    [SerializorProperty("cok")]
    public string? Cookie
    {
        get => _cookie;
        set
        {
            if (_cookie == value)
            {
                return;
            }

            _cookie = value;
            RaisePropertyChanged(nameof(Cookie));
        }
    }

    [SerializorProperty("pF")]
    public string? PublicFolder
    {
        get => _publicFolder;
        set
        {
            if (_publicFolder == value)
            {
                return;
            }

            _publicFolder = value;
            RaisePropertyChanged(nameof(PublicFolder));
        }
    }

    [SerializorProperty("aTl")]
    public string? ArticleTitle
    {
        get => _articleTitle;
        set
        {
            if (_articleTitle == value)
            {
                return;
            }

            _articleTitle = value;
            RaisePropertyChanged(nameof(ArticleTitle));
        }
    }
    #endregion

    #region File Access: Streams

    public override Stream GetFileStream(ExternalFileObject fileObject)

    {
        try
        {
            // The item's FullPath is used as the URI to open. For browsed items that is the file's
            // Uri_Full, and for search results it is the file's Uri.
            return DrupalClientProvider.GetFileStream(fileObject.GetFileItem().FullPath);
        }
        catch (Exception exception)
        {
            // HandleException logs the error, and the bare throw rethrows it with its original
            // stack trace. The other file-access, search and path methods repeat this pattern.
            LoggerHelper.HandleException(exception);
            throw;
        }
    }
    #endregion

    #region File Access: Folders

    public override ContentManagementFolderItem? CreateFolder(ContentManagementFolderItem parentFolder, string folderName) => null;

    public override void DeleteFolder(ContentManagementFolderItem folder)
    {
    }

    /// <summary>
    /// Lists one level below currentFolder by scanning the full file list. The folder's FullPath is
    /// removed from each matching Uri_Full and the rest is split on '/'. For FullPath .../images/,
    /// the file .../images/a.png gives [a.png], which is a file. The file .../images/sub/b.png
    /// gives [sub, b.png], which becomes subfolder sub with FullPath .../images/sub/.
    /// </summary>
    public override ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles,
        List<string> typeFilters)
    {
        var storageItems = new ObservableCollection<IStorageItem>();
        try
        {
            var response = DrupalClientProvider.GetFiles();

            foreach (var folderFile in response)

            {
                if (folderFile.Uri_Full.StartsWith(currentFolder.FullPath))
                {
                    var splitArray = folderFile.Uri_Full.Replace(currentFolder.FullPath, string.Empty).Split('/');

                    if (splitArray.Length == 1)
                    {
                        // A date that is null or does not parse ends up as DateTime.MinValue,
                        // because TryParse overwrites its out argument even on failure.
                        DateTime dateTimeCreated = DateTime.Now, dateTimeModified = DateTime.Now;
                        DateTime.TryParse(folderFile.DateCreated, out dateTimeCreated);
                        DateTime.TryParse(folderFile.DateModified, out dateTimeModified);

                        // Each listing gives the file a new VersionControlID, so the value differs
                        // between calls for the same file. SubTypeName uses the text after the
                        // last '.', or the whole name when the name has no '.'.
                        var fileItem = new ContentManagementFileItem
                        {
                            Name = folderFile.Filename,
                            FileName = folderFile.Filename,
                            DateCreated = dateTimeCreated,
                            DateModified = dateTimeModified,
                            VersionControlID = Guid.NewGuid(),
                            ConnectorID = ID,
                            IsPartLoaded = false,
                            FullPath = folderFile.Uri_Full,
                            DomainName = currentFolder.DomainName,
                            FileURL = folderFile.Uri_Full,
                            IsPubliclyAccessible = true,
                            IsExternalMetadataUpdateable = false,
                            IsExternalMetadataEnabled = false,
                            IsThumbnailAvailable = false,
                            ExternalID = folderFile.FID,
                            TypeName = "Asset",
                            SubTypeName = GetFileSubType(folderFile.Filename.Split('.').Last())
                        };

                        storageItems.Add(fileItem);
                    }

                    // Files inside a subfolder yield one entry for that subfolder, added only once.
                    if (splitArray.Length > 1 && !storageItems.Any(rec => rec is ContentManagementFolderItem && rec.Name == splitArray[0]))
                    {
                        var folderName = splitArray[0];
                        // The trailing '/' keeps the child path in the same form as
                        // currentFolder.FullPath, so the prefix test works one level down.
                        var path = currentFolder.FullPath + folderName + "/";
                        // Subfolder dates are set to the time of listing.
                        var dateTimeProperties = DateTime.Now;

                        var folderItem = new ContentManagementFolderItem
                        {
                            Name = folderName,
                            FullPath = path,
                            DateCreated = dateTimeProperties,
                            DateModified = dateTimeProperties,
                            DomainName = currentFolder.DomainName,
                            HasFolderContent = true,
                            IsDeletePermitted = false,
                            IsCreateSubFolderPermitted = false,
                            ConnectorID = this.ID
                        };

                        storageItems.Add(folderItem);
                    }
                }
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
        return storageItems;
    }

    /// <summary>
    /// Root folders are the first path segment under PublicFolder in each file's Target_Uri. With
    /// PublicFolder 'public/', targetUri is '/public'. The Target_Uri '/public/images/a.png' then
    /// becomes 'images/a.png', giving root folder images. Its FullPath is ServerURL without a
    /// trailing '/', followed by '/public/images/'. Files lying directly in the public folder
    /// produce no entry.
    /// </summary>
    public override ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection)
    {
        var storageItems = new ObservableCollection<IStorageItem>();
        try
        {
            var response = DrupalClientProvider.GetFiles();
            // Requires PublicFolder to be set. Surrounding '/' are trimmed and one leading '/' is
            // added, so 'public', '/public' and 'public/' all give '/public'.
            string targetUri = $"{PathSeparator}{PublicFolder!.Trim(PathSeparator)}";

            foreach (var folderFile in response)

            {
                if (folderFile.Target_Uri.StartsWith(targetUri))
                {
                    var splitArray = folderFile.Target_Uri.Replace(targetUri, string.Empty).Trim(PathSeparator).Split('/');

                    if (splitArray.Length > 1)
                    {
                        var folderName = splitArray[0];
                        var path = $"{ServerURL!.TrimEnd(PathSeparator)}/{targetUri.Trim(PathSeparator)}/{folderName}/";

                        // When applyRootFolderSelection is set, a folder is kept only if
                        // SelectedRootFolders contains its name.
                        if (!applyRootFolderSelection || SelectedRootFolders.Contains(folderName))
                        {
                            // Duplicates are detected case-insensitively, so images and Images
                            // yield a single root folder, named as in the first file seen.
                            if (!storageItems.Any(rec => string.Equals(rec.Name, folderName, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                var dateTimeProperties = DateTime.Now;

                                // DomainName is the folder's own path. GetFolderContents copies it
                                // onto every item listed below this root.
                                var folderItem = new ContentManagementFolderItem
                                {
                                    Name = folderName,
                                    FullPath = path,
                                    DateCreated = dateTimeProperties,
                                    DateModified = dateTimeProperties,
                                    DomainName = path,
                                    HasAllContent = false,
                                    IsRootFolder = true,
                                    HasFolderContent = true,
                                    IsCreateSubFolderPermitted = false,
                                    IsDeletePermitted = false,
                                    ConnectorID = this.ID
                                };
                                storageItems.Add(folderItem);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
        return storageItems;
    }
    #endregion

    #region Search

    /// <summary>
    /// Collects every match under searchFolder first, then returns one page. With 23 matches, page
    /// size 10 and CurrentPage 3, Skip(20).Take(10) yields 3 items and NumberOfPages is
    /// Ceiling(2.3) = 3. CurrentPage counts from 1, and a value of 1 or lower skips nothing.
    /// </summary>
    public override SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize)
    {
        try
        {
            var searchText = searchRequest.SearchString;
            var searchResults = new ObservableCollection<FileStorageItem>(this.RecurseFileSearch(searchFolder, searchText));

            // A page size given in the request takes precedence over the pagesSize argument.
            if (searchRequest.PageSizeOverride != null)
            {
                pagesSize = searchRequest.PageSizeOverride.Value;
            }
            var results = new ObservableCollection<FileStorageItem>(searchResults.Skip(pagesSize * (searchRequest.CurrentPage - 1))
                .Take(pagesSize).ToList());

            return new SearchResults
            {
                CurrentPage = searchRequest.CurrentPage,
                NumberOfPages = (int)Math.Ceiling((double)(Convert.ToDouble(searchResults.Count) / pagesSize)),
                PageSize = pagesSize,
                TotalNumberOfFiles = searchResults.Count,
                Results = results,
            };
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
    }
    #endregion

    #region File Access: Uploads

    /// <summary>
    /// Uploads into the Drupal field tied to the folder. It rejects a name that already exists,
    /// resolves the article by the configured title, and finds the FieldConfig whose FileDirectory
    /// equals the folder's last path segment. Each of these checks throws a DrupalUserException
    /// before anything is sent.
    /// </summary>
    public override ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream, bool isPubliclyAccessible)
    {
        try
        {
            if (DrupalClientProvider.IsFileExists(ServerURL!, folder.FullPath, fileName))
            {
                throw DrupalUserException.AFileWithTheNameAlreadyExists(fileName);
            }

            // For FullPath .../public/images/, the trailing '/' is trimmed first, so the last
            // segment is images rather than an empty string.
            var folderName = folder.FullPath.TrimEnd(PathSeparator).Split(PathSeparator).Last();
            var article = DrupalClientProvider.GetArticleByTitle();
            if (article == null || string.IsNullOrEmpty(article.ArticleId))
            {
                throw DrupalUserException.FailedToGetArticleTitleInfo(ArticleTitle!);
            }

            // FileDirectory must match exactly, case included, and the first matching entry is
            // used.
            var directory = DrupalClientProvider.GetFieldConfiguration().FirstOrDefault(rec => rec.FileDirectory == folderName);
            if (directory == null)
            {
                throw DrupalUserException.CannotFindFolderNameFromTheListOfAvailableDirectory(folderName);
            }

            // The stream is passed on unchanged; this method neither rewinds nor disposes it.
            var fileStream = stream;
            var uploadedFile = DrupalClientProvider.FileUpload(ServerURL!, fileStream, fileName, article.ArticleId!, directory.FieldName!);

            // Both dates are DateTime.MinValue and IsPartLoaded is true, unlike items from a
            // listing. FullPath is the uploaded file's Uri_Full, and the subtype comes from the
            // fileName argument.
            return new ContentManagementFileItem
            {
                Name = uploadedFile.Filename,
                FileName = uploadedFile.Filename,
                DateCreated = new DateTime(),
                DateModified = new DateTime(),
                VersionControlID = Guid.NewGuid(),
                ConnectorID = ID,
                IsPartLoaded = true,
                DomainName = folder.DomainName,
                FullPath = uploadedFile.Uri_Full,
                IsExternalMetadataUpdateable = false,
                IsExternalMetadataEnabled = false,
                IsThumbnailAvailable = false,
                FileURL = uploadedFile.Uri_Full,
                IsPubliclyAccessible = true,
                TypeName = "Asset",
                SubTypeName = GetFileSubType(fileName.Split('.').Last())
            };
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
    }
    #endregion

    #region File Access: Folder Paths

    /// <summary>
    /// Creates nothing on the server; it looks up the root folder item and extends its FullPath. A
    /// root FullPath of .../images/ with relativePath '/a/b' gives .../images/a/b/. An unknown root
    /// name throws DrupalPelneRexException.
    /// </summary>
    public override ContentManagementFolderItem CreateFolderPath(string rootFolderName, string relativePath)
    {
        try
        {
            var rootFolder = GetRootFolderItem(rootFolderName);
            if (rootFolder == null)
            {
                throw DrupalPelneRexException.RootFolderWithNameNotFound(rootFolderName);
            }

            // Leading '/' are removed so that no doubled separator follows the root's trailing
            // '/'.
            if (relativePath.StartsWith(PathSeparator.ToString()))
            {
                relativePath = relativePath.TrimStart(PathSeparator);
            }

            rootFolder.FullPath = rootFolder.FullPath + relativePath + PathSeparator;
            return rootFolder;
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception);
            throw;
        }
    }
    #endregion

    #region Helpers

    /// <summary>
    /// Collects every problem instead of stopping at the first one; an empty list means all checks
    /// passed. Reading Password here creates the encryptor if it does not exist yet.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            var validationIssues = new List<string>();

            if (string.IsNullOrEmpty(ServerURL))
            {
                validationIssues.Add(PluginValidationIssue.PleaseProvideServerURL());
            }
            else
            {
                if (!System.Uri.TryCreate(ServerURL, UriKind.Absolute, out _))
                {
                    validationIssues.Add(PluginValidationIssue.URLINotWellFormed());
                }

                // The length is checked even when the URI is malformed, so both messages can
                // appear together.
                if (ServerURL!.Length > 4096)
                {
                    validationIssues.Add(PluginValidationIssue.ServerURLShouldBeNoMoreThan4096InLength());
                }
            }

            if (string.IsNullOrEmpty(Username))
            {
                validationIssues.Add(PluginValidationIssue.PleaseProvideTheUsername());
            }
            else if (Username!.Length > 50)
            {
                validationIssues.Add(PluginValidationIssue.UsernameShouldBeNoMoreThan50InLength());
            }

            // Whether a password is present is judged by EncryptedPassword alone.
            if (string.IsNullOrEmpty(Password.EncryptedPassword))
            {
                validationIssues.Add(PluginValidationIssue.PleaseProvideThePassword());
            }

            if (string.IsNullOrEmpty(PublicFolder))
            {
                validationIssues.Add(PluginValidationIssue.PleaseProvideThePublicFolder());
            }
            else if (PublicFolder!.Length > 500)
            {
                validationIssues.Add(PluginValidationIssue.ServerURLShouldBeNoMoreThan500InLength());
            }

            if (string.IsNullOrEmpty(ArticleTitle))
            {
                validationIssues.Add("Please provide the article title");
            }
            else if (ArticleTitle!.Length > 100)
            {
                validationIssues.Add("Article title should be no more than 100 in length");
            }

            if (IsDefaultSmartAssetImageLocation)
            {
                validationIssues.Add("Using this as default smart asset location is not supported");
            }

            return validationIssues;
        }
    }

    /// <summary>
    /// Walks the tree by descending into each subfolder found, visiting each subfolder once.
    /// </summary>
    private List<FileStorageItem> RecurseFileSearch(FolderStorageItem folder, string keyword)
    {
        // Each call fetches the whole file list again, so a search makes one GetFiles request per
        // folder visited.
        var storageItems = new List<FileStorageItem>();
        var visitedFolders = new HashSet<string>();
        var response = DrupalClientProvider.GetFiles();

        // Throws InvalidCastException unless the folder is a ContentManagementFolderItem.
        var folderContentManagement = (ContentManagementFolderItem)folder;
        foreach (var folderFile in response)

        {
            if (folderFile.Uri_Full.StartsWith(folderContentManagement.FullPath))
            {
                var uri = folderFile.Uri_Full.Replace(folderContentManagement.FullPath, string.Empty);
                var splitArray = uri.Split('/');

                // Only direct children are tested, against their path relative to the folder and
                // ignoring case, so keyword logo matches Logo-Big.png. An empty keyword matches
                // every file, because IndexOf returns 0 for an empty string.
                if (splitArray.Length == 1 && uri.IndexOf(keyword.ToLower(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    DateTime dateTimeCreated = DateTime.Now, dateTimeModified = DateTime.Now;
                    DateTime.TryParse(folderFile.DateCreated, out dateTimeCreated);
                    DateTime.TryParse(folderFile.DateModified, out dateTimeModified);

                    // Unlike GetFolderContents, FullPath comes from Uri rather than Uri_Full, and
                    // ParentFolder is set to the folder being searched.
                    var folderFileItem = new ContentManagementFileItem
                    {
                        Name = folderFile.Filename,
                        FileName = folderFile.Filename,
                        DateCreated = dateTimeCreated,
                        DateModified = dateTimeModified,
                        ParentFolder = folder,
                        VersionControlID = Guid.NewGuid(),
                        ConnectorID = this.ID,
                        IsPartLoaded = false,
                        FullPath = folderFile.Uri,
                        DomainName = folderContentManagement.DomainName,
                        FileURL = folderFile.Uri_Full,
                        IsPubliclyAccessible = true,
                        IsExternalMetadataUpdateable = false,
                        IsExternalMetadataEnabled = false,
                        IsThumbnailAvailable = false,
                        ExternalID = folderFile.FID,
                        TypeName = "Asset",
                        SubTypeName = GetFileSubType(folderFile.Filename.Split('.').Last())
                    };

                    storageItems.Add(folderFileItem);
                }

                if (splitArray.Length > 1 && visitedFolders.Add(splitArray[0]))
                {
                    var folderName = splitArray[0];
                    var path = folderContentManagement.FullPath + folderName + PathSeparator;

                    // This item only carries the child path into the recursive call; it is never
                    // added to the results.
                    ContentManagementFolderItem directoryFolderItem = new()
                    {
                        Name = folderName,
                        FullPath = path,
                        DateCreated = new DateTime(),
                        DateModified = new DateTime(),
                        DomainName = folderContentManagement.DomainName,
                        HasFolderContent = true,
                        IsDeletePermitted = false,
                        IsCreateSubFolderPermitted = false,
                        ConnectorID = ID,
                    };
                    // Recursion depth equals how deeply folders nest below the start folder.
                    storageItems.AddRange(this.RecurseFileSearch(directoryFolderItem, keyword));
                }
            }
        }

        return storageItems;
    }

    #endregion
}
