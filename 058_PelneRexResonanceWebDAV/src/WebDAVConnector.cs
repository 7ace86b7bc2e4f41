/*
 * Connects the content-management layer to a WebDAV server. It keeps the user name, password and
 * server URL as serialized settings, loads a client provider from a separate assembly on first
 * use, and turns the provider's Item results into folder and file storage items. Each public
 * operation blocks on the provider's tasks with Result or Wait, logs any exception through
 * LoggerHelper under one category and rethrows it. Lookups done before a create or delete only
 * trace their errors, so a failed lookup counts as not found. The settings must be in place before
 * the first server call, because the provider is initialized once with the user name and server
 * URL it sees then.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.WebDAV;

public class WebDAVConnector : ContentManagementConnectorBase
{
    public override string DisplayName => PelneRex.Plugins.Globalization.Shared.WebDAV;

    /// <summary>
    /// The loaded type must implement IWebDAVClientProvider, or the cast in WebDAVClientProvider
    /// throws.
    /// </summary>
    private const string ExecutionAssembly = "PelneRex.Resonance.WebDAV.Execution";

    private const string ExecutionClass = "PelneRex.Resonance.WebDAV.WebDAVClientProvider";

    /// <summary>
    /// Category that every public operation's catch block passes to LoggerHelper.HandleException.
    /// </summary>
    private const string BusinessError = "Business Error";

    /// <summary>
    /// Cached provider, created on the first read of WebDAVClientProvider and never replaced
    /// afterwards.
    /// </summary>
    private IWebDAVClientProvider? _executionClientProvider;

    private string? _userName;
    /// <summary>
    /// The setter skips equal values, so PropertyChanged is raised only on a real change; the same
    /// pattern is used for ServerURL.
    /// </summary>
    [SerializorProperty("uN")]
    public string? UserName
    {
        get { return _userName; }
        set
        {
            if (_userName == value)
            {
                return;
            }

            _userName = value;
            RaisePropertyChanged(nameof(UserName));
        }
    }

    /// <summary>
    /// Backing field that the Password getter fills lazily.
    /// </summary>
    private PasswordEncryptor? _password;
    /// <summary>
    /// Accepts a clear-text password from the "pW" key. Reading it always returns null. A non-null
    /// value is copied into Password's clear-text field, with encryption marked as not required.
    /// Reading Password first creates the encryptor if none exists yet.
    /// </summary>
    [SerializorProperty("pW", Order = 2)]
    public string? PasswordLegacyUpgrade
    {
        get
        {
            return null;
        }

        set
        {
            if (value == null)
            {
                return;
            }

            Password.ClearTextPassword = value;
            Password.IsEncryptionRequired = false;
        }
    }

    [SerializorProperty("pWPe", Order = 1)]
    public PasswordEncryptor Password
    {
        // Creates an encryptor whose Parent is this connector on first read, so the getter never
        // returns null.
        get { return _password ?? (_password = new PasswordEncryptor { Parent = this }); }
        // Clears the old encryptor's Parent before attaching the new one, so only the current
        // encryptor points back here. Setting null is allowed, and the next read then creates a
        // fresh encryptor.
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

    private string? _serverURL;
    /// <summary>
    /// Every Create*Item helper reads this through new Uri(ServerURL).Host, so it must be an
    /// absolute URI by the time items are built.
    /// </summary>
    [SerializorProperty("sU")]
    public string? ServerURL
    {
        get { return _serverURL; }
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

    /// <summary>
    /// On first access this loads the provider through PluginHelper and initializes it with the
    /// current user name, Password encryptor and server URL. Later changes to UserName or ServerURL
    /// do not reach a provider that already exists.
    /// </summary>
    private IWebDAVClientProvider WebDAVClientProvider
    {
        get
        {
            if (_executionClientProvider != null)
            {
                return _executionClientProvider;
            }

            _executionClientProvider = (IWebDAVClientProvider)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
            _executionClientProvider.Initialize(userName: _userName!, password: Password, serverUrl: _serverURL!);
            return _executionClientProvider;
        }
    }

    public override bool IsWebSitePublishingSupported => true;

    public override Stream GetFileStream(ExternalFileObject fileObject)
    {
        try
        {
            // If the task failed, Result throws an AggregateException that wraps the real error;
            // it is logged and rethrown unchanged.
            return WebDAVClientProvider.Download(fileObject.FilePath).Result!;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Uploads into the folder, then reads the new file back to get its href and etag. Returns null
    /// when Upload reports false or the lookup finds nothing. Example: folder "/docs" with fileName
    /// "a.txt" is looked up at "/docs/a.txt".
    /// </summary>
    public override ContentManagementFileItem? UploadFileStream(ContentManagementFolderItem folder, string fileName,
        Stream stream, bool isPubliclyAccessible)
    {
        try
        {
            ContentManagementFileItem? file = null;
            if (WebDAVClientProvider.Upload(folder.FullPath, stream, fileName).Result)
            {
                Item? item = WebDAVClientProvider.GetFile(folder.FullPath + "/" + fileName).Result;
                if (item != null)
                {
                    // The extension is the last dot-separated piece of the server's display name:
                    // "report.final.pdf" gives "pdf". A name without a dot yields the whole name,
                    // and a name made only of dots leaves nothing to split, so Last throws.
                    string fileExtension = item.DisplayName!.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries)
                        .Last();
                    file = CreateFileItem(folder, fileName, fileName, item.Href!, GetFileSubType(fileExtension),
                        DateTime.Now, item.Etag!.Trim('"'), isPubliclyAccessible: true);
                }
            }

            return file;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Lists the server root one level deep and turns each collection into a root folder item whose
    /// path is "/" plus its display name, so "Media" gives "/Media". With applyRootFolderSelection
    /// false every collection is returned; otherwise only names found in SelectedRootFolders. Root
    /// folders are marked as not deletable.
    /// </summary>
    public override ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection)
    {
        try
        {
            ObservableCollection<IStorageItem> folders = new ObservableCollection<IStorageItem>();
            // If the listing is null, the foreach throws, and the catch below logs and rethrows
            // that exception.
            foreach (Item item in WebDAVClientProvider!.List("/", depth: 1).Result!)
            {
                if (item.IsCollection)
                {
                    if (applyRootFolderSelection == false || SelectedRootFolders.Contains(item.DisplayName!))
                    {
                        ContentManagementFolderItem folder = CreateFolderItem(item.DisplayName!, DateTime.Now, "/" + item.DisplayName);
                        folder.IsRootFolder = true;
                        folder.IsDeletePermitted = false;
                        folders.Add(folder);
                    }
                }
            }

            return folders;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Lists one level below currentFolder. Collections become folder items whose root is
    /// currentFolder's root, or currentFolder itself when it has none. Non-collections become file
    /// items only when includeFiles is true.
    /// </summary>
    public override ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles, List<string>? typeFilters)
    {
        try
        {
            ObservableCollection<IStorageItem> contents = new ObservableCollection<IStorageItem>();

            IEnumerable<Item>? items = WebDAVClientProvider!.List(currentFolder.FullPath, depth: 1).Result;
            // A null listing yields an empty collection here, unlike GetRootFolders, which throws.
            if (items != null)
            {
                foreach (Item item in items)
                {
                    if (item.IsCollection)
                    {
                        ContentManagementFolderItem folder = CreateFolderItem(
                            currentFolder.RootFolder ?? currentFolder,
                            currentFolder,
                            item.DisplayName!,
                            new Uri(item.Href!).AbsolutePath,
                            DateTime.Now);
                        contents.Add(folder);
                    }

                    if (includeFiles && item.IsCollection == false)
                    {
                        string fileExtension = item.DisplayName!.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries).Last();
                        contents.Add(CreateFileItem(currentFolder, item.DisplayName!, item.DisplayName!, item.Href!, GetFileSubType(fileExtension), DateTime.Now, item.Etag!.Trim('"'), true));
                    }
                }
            }

            return contents;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Runs the provider's keyword search under searchFolder and builds a file item for each hit,
    /// with a parent folder item derived from the hit's href. The full result list is then paged in
    /// memory.
    /// </summary>
    public override SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize)
    {
        try
        {
            // This writes "/" back into the caller's searchFolder, so the change outlives the
            // call.
            if (string.IsNullOrEmpty(searchFolder.FullPath))
            {
                searchFolder.FullPath = "/";
            }

            ObservableCollection<FileStorageItem> results = new ObservableCollection<FileStorageItem>();

            IEnumerable<Item>? items = WebDAVClientProvider.SearchFile(searchFolder.FullPath, searchRequest.SearchString!).Result;

            // A null search result makes this loop throw; the exception is logged and rethrown
            // below.
            foreach (Item item in items!)
            {
                string fileExtension = item.DisplayName!.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries).Last();

                Uri hrefUri = new Uri(item.Href!);

                // Strips the last place the file name appears in the href path to get its folder.
                string hrefPath = hrefUri.AbsolutePath;
                int nameIndex = hrefPath.LastIndexOf(item.DisplayName!, StringComparison.Ordinal);
                // Example: href path "/dav/docs/a.pdf" with DisplayName "a.pdf" finds the name at
                // index 10, so the lookup is for "/dav/docs/". When the name is absent, the whole
                // path is looked up unchanged.
                Item folderItem = WebDAVClientProvider.GetFolder(nameIndex >= 0 ? hrefPath.Remove(nameIndex, item.DisplayName!.Length) : hrefPath).Result!;

                // The folder item's root is searchFolder only when that is a
                // ContentManagementFolderItem, otherwise null. It has no parent, takes the hit's
                // display name as Name and the looked-up folder's href path as FullPath.
                ContentManagementFolderItem folder = CreateFolderItem(
                    searchFolder as ContentManagementFolderItem,
                    null,
                    item.DisplayName!,
                    new Uri(folderItem.Href!).AbsolutePath,
                    DateTime.Now);

                results.Add(CreateFileItem(
                    folder,
                    item.DisplayName!,
                    item.DisplayName!,
                    item.Href!,
                    GetFileSubType(fileExtension),
                    item.CreationDate ?? DateTime.Now, item.Etag!.Trim('"'), true));
            }

            // A PageSizeOverride on the request takes precedence over the pagesSize argument.
            if (searchRequest.PageSizeOverride.HasValue)
            {
                pagesSize = searchRequest.PageSizeOverride.Value;
            }

            // CurrentPage counts from 1. Example: 45 results with page size 20 on page 3 skips 40
            // and takes 5, and NumberOfPages is ceil(45 / 20) = 3.
            ObservableCollection<FileStorageItem> skipResults =
                new ObservableCollection<FileStorageItem>(results.Skip(pagesSize * (searchRequest.CurrentPage - 1))
                    .Take(pagesSize));

            return new SearchResults
            {
                CurrentPage = searchRequest.CurrentPage,
                NumberOfPages = (int)Math.Ceiling(Convert.ToDouble(results.Count) / pagesSize),
                PageSize = pagesSize,
                TotalNumberOfFiles = results.Count,
                Results = skipResults
            };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Throws when the folder already exists; otherwise creates it and reads it back to build the
    /// item. Returns null when CreateDir reports false or the read-back finds nothing.
    /// </summary>
    public override ContentManagementFolderItem? CreateFolder(ContentManagementFolderItem parentFolder, string folderName)
    {
        try
        {
            ContentManagementFolderItem? folder = null;

            Item? existingFolder = null;
            // Lookup errors are only traced, so a failing lookup counts as "folder absent" and
            // creation goes ahead.
            try
            {
                // The parent path loses its outer slashes before the name is appended: "/docs/"
                // with "new" gives "docs/new". CreateDir below instead receives the untrimmed
                // parent path and the name separately.
                existingFolder = WebDAVClientProvider.GetFolder(parentFolder.FullPath.Trim('/') + "/" + folderName).Result;
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(WebDAVConnector).FullName + System.Environment.NewLine + ex.ToString());
            }

            if (existingFolder != null)
            {
                throw WebDAVUserException.FolderWithNameAlreadyExists(folderName);
            }

            if (WebDAVClientProvider.CreateDir(parentFolder.FullPath, folderName).Result)
            {
                existingFolder = WebDAVClientProvider.GetFolder(parentFolder.FullPath.Trim('/') + "/" + folderName).Result;
            }

            if (existingFolder != null)
            {
                // A parent with no root is itself a root, so it becomes both root and parent of
                // the new folder; otherwise the new item gets the parent's root and the parent.
                folder = parentFolder.RootFolder == null ? CreateFolderItem(parentFolder, parentFolder,
                    existingFolder.DisplayName!, new Uri(existingFolder.Href!).AbsolutePath, DateTime.Now) :
                    CreateFolderItem(parentFolder.RootFolder, parentFolder,
                        existingFolder.DisplayName!, new Uri(existingFolder.Href!).AbsolutePath, DateTime.Now);

                folder.IsDeletePermitted = true;
                folder.IsCreateSubFolderPermitted = true;
            }

            return folder;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Deletes only a folder that exists and is empty. A missing folder, or a lookup that fails,
    /// throws a WebDAVUserException, as does a non-empty listing; the outer catch logs and rethrows
    /// it.
    /// </summary>
    public override void DeleteFolder(ContentManagementFolderItem currentFolder)
    {
        try
        {
            Item? existingFolder = null;
            try
            {
                existingFolder = WebDAVClientProvider.GetFolder(currentFolder.FullPath).Result;
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(WebDAVConnector).FullName + System.Environment.NewLine + ex.ToString());
            }

            if (existingFolder == null)
            {
                throw WebDAVUserException.FolderWithNameDoesNotExists(currentFolder.FullPath);
            }

            IEnumerable<Item>? contents = WebDAVClientProvider!.List(currentFolder.FullPath, depth: 1).Result;
            // A null listing counts as empty, so the delete proceeds.
            if (contents?.Any() ?? false)
            {
                throw WebDAVUserException.FolderCannotBeDeletedAsItContainsOneOrMoreContents();
            }

            WebDAVClientProvider.DeleteFolder(currentFolder.FullPath).Wait();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Walks the relative path one level at a time and creates each missing level under the named
    /// root. It then returns an item for the deepest level, with no root or parent set. Example:
    /// root "/Media" with relativePath "a/b" checks "Media/a", then "Media/a/b", and creates "/a"
    /// or "/a/b" under "/Media" where needed.
    /// </summary>
    public override ContentManagementFolderItem? CreateFolderPath(string rootFolderName, string relativePath)
    {
        try
        {
            ContentManagementFolderItem? finalFolder = null;

            // Matches the root by name, ignoring case, among all collections at the server root;
            // the saved selection is ignored because false is passed.
            ContentManagementFolderItem? rootFolder = GetRootFolders(false)
                .Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                .Select(root => (ContentManagementFolderItem)root).FirstOrDefault();
            if (rootFolder == null)
            {
                throw WebDAVUserException.RootFolderNotFound();
            }

            Item? existingFolder = null;

            string[] relativeDirectories = relativePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder pathBuilder = new StringBuilder(128);

            foreach (string relativeFolderName in relativeDirectories)
            {
                existingFolder = null;
                try
                {
                    // The path grows before the lookup, inside the try, so later levels stay
                    // correct even when this level's lookup throws.
                    pathBuilder.Append($"/{relativeFolderName}");
                    existingFolder = WebDAVClientProvider.GetFolder($"{rootFolder.FullPath.Trim('/')}/{pathBuilder}")
                        .Result;
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(WebDAVConnector).FullName + System.Environment.NewLine + ex.ToString());
                }

                // existingFolder is reset for each level, so a failed lookup leads to creating
                // this one.
                if (existingFolder == null)
                {
                    // The bool from CreateDir is not checked; the final lookup below decides what
                    // is returned.
                    WebDAVClientProvider.CreateDir(rootFolder.FullPath, pathBuilder.ToString()).Wait();
                }
            }

            // With an empty relativePath no level is visited, and this looks up the root itself,
            // for example "Media/".
            existingFolder = WebDAVClientProvider.GetFolder($"{rootFolder.FullPath.Trim('/')}/{pathBuilder}").Result;

            if (existingFolder != null)
            {
                finalFolder = CreateFolderItem(null, null,
                    existingFolder.DisplayName!, new Uri(existingFolder.Href!).AbsolutePath, DateTime.Now);
            }

            return finalFolder;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Deletes root plus relativePath only when a lookup finds the file. A missing file, or a
    /// lookup that fails, returns quietly, unlike DeleteFolder, which throws.
    /// </summary>
    public override void DeleteFilePath(string rootFolderName, string relativePath)
    {
        try
        {
            ContentManagementFolderItem? rootFolder = GetRootFolders(false)
                .Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                .Select(root => (ContentManagementFolderItem)root).FirstOrDefault();
            if (rootFolder == null)
            {
                throw WebDAVUserException.RootFolderNotFound();
            }

            // Example: root "/Media" with relativePath "a/b.png" gives "Media/a/b.png";
            // relativePath is used as given.
            string fullRelativePath = rootFolder.FullPath.Trim('/') + "/" + relativePath;

            Item? existingFile = null;
            try
            {
                existingFile = WebDAVClientProvider.GetFile(fullRelativePath).Result;
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(WebDAVConnector).FullName + System.Environment.NewLine + ex.ToString());
            }

            if (existingFile != null)
            {
                WebDAVClientProvider.DeleteFile(fullRelativePath).Wait();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Deletes from the deepest level back toward the root, dropping the last segment each round.
    /// For "a/b/c" under "/Media" it tries "Media/a/b/c", then "Media/a/b", then "Media/a". No
    /// emptiness check is made here, unlike DeleteFolder.
    /// </summary>
    public override void DeleteFolderPath(string rootFolderName, string relativePath)
    {
        try
        {
            ContentManagementFolderItem? rootFolder = GetRootFolders(false)
                .Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                .Select(root => (ContentManagementFolderItem)root).FirstOrDefault();
            if (rootFolder == null)
            {
                throw WebDAVUserException.RootFolderNotFound();
            }

            Item? existingFolder = null;

            List<string> relativeDirectories =
                new List<string>(relativePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            while (relativeDirectories.Any())
            {
                string folderPath = string.Join("/", relativeDirectories);
                string fullRelativePath = rootFolder.FullPath.Trim('/') + "/" + folderPath;

                try
                {
                    existingFolder = WebDAVClientProvider.GetFolder(fullRelativePath).Result;
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(WebDAVConnector).FullName + System.Environment.NewLine + ex.ToString());
                }

                if (existingFolder != null)
                {
                    WebDAVClientProvider.DeleteFolder(fullRelativePath).Wait();
                }
                
                if (relativeDirectories.Any())
                {
                    relativeDirectories.RemoveAt(relativeDirectories.Count - 1);
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, BusinessError);
            throw;
        }
    }

    /// <summary>
    /// Builds a new list on each read, with one entry each for a blank user name, blank encrypted
    /// password and blank server URL; an empty list means all three are set. Reading Password here
    /// creates the encryptor if none exists.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            List<string> issues = new List<string>();
            if (string.IsNullOrWhiteSpace(UserName))
                issues.Add(PluginValidationIssue.NoUsernameProvided());
            
            if (string.IsNullOrWhiteSpace(Password.EncryptedPassword))
                issues.Add(PluginValidationIssue.NoPasswordProvided());

            if (string.IsNullOrWhiteSpace(ServerURL))
                issues.Add(PluginValidationIssue.NoServerURLProvided());

            return issues;
        }
    }

    /// <summary>
    /// Builds a fully loaded file item of type "Asset". Each call gets a new random
    /// VersionControlID, so two items for the same file differ in that ID. FullPath is the file
    /// URL's absolute path and DomainName is the server URL's host. Both URLs must be absolute, or
    /// new Uri throws UriFormatException. DateModified is set equal to dateCreated.
    /// </summary>
    private ContentManagementFileItem CreateFileItem(FolderStorageItem folder, string displayName, string fileName, string fileUrl, string fileExtension, DateTime dateCreated, string id, bool isPubliclyAccessible)
    {
        ContentManagementFileItem container = new ContentManagementFileItem
        {
            Name = displayName,
            FileName = fileName,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            VersionControlID = System.Guid.NewGuid(),
            ConnectorID = this.ID,
            IsPartLoaded = true,
            DomainName = new Uri(ServerURL!).Host,
            FileURL = fileUrl,
            FullPath = new Uri(fileUrl).AbsolutePath,
            IsExternalMetadataUpdateable = false,
            IsExternalMetadataEnabled = false,
            IsThumbnailAvailable = false,
            ParentFolder = folder,
            SubTypeName = fileExtension,
            TypeName = "Asset",
            ExternalID = id,
            IsPubliclyAccessible = isPubliclyAccessible
        };
        return container;
    }

    /// <summary>
    /// Builds a top-level folder item with no parent and no root, as GetRootFolders needs; callers
    /// change the permission flags afterwards where needed.
    /// </summary>
    private ContentManagementFolderItem CreateFolderItem(string name, DateTime dateCreated, string fullPath)
    {
        ContentManagementFolderItem container = new ContentManagementFolderItem
        {
            Name = name,
            HasAllContent = false,
            HasFolderContent = true,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            ConnectorID = this.ID,
            FullPath = fullPath,
            IsCreateSubFolderPermitted = true,
            IsDeletePermitted = true,
            DomainName = new Uri(ServerURL!).Host,
            ParentFolder = null
        };

        return container;
    }

    /// <summary>
    /// Builds a folder item linked to the given root and parent, either of which may be null, as in
    /// CreateFolderPath and SearchLibrary. The item allows subfolders and deletion unless the
    /// caller changes that.
    /// </summary>
    private ContentManagementFolderItem CreateFolderItem(ContentManagementFolderItem? rootFolder, ContentManagementFolderItem? parentFolder, string name, string fullPath, DateTime dateCreated)
    {
        ContentManagementFolderItem container = new ContentManagementFolderItem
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
            DomainName = new Uri(ServerURL!).Host
        };

        return container;
    }
}
