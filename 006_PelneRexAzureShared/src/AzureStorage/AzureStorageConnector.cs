/*
 * Connects the content-management layer to Azure Storage by turning folder and file items into
 * calls on a provider object that is loaded on first use and then cached. Connection settings such
 * as account, access key, CDN endpoints, identity and Data Lake Gen2 flags live in serialized
 * properties that raise change notifications, and ValidationIssues reads them to report missing or
 * overlong values. Most operations take a container name from a folder's root or from segment 3 of
 * a URL, call the provider with the Gen2 flag, and map the returned AzureStorageFile records back
 * into items through ToContentManagementItems, which also fetches each file's metadata. When CDN
 * is enabled, blob endpoint text in returned paths and URLs is swapped for the CDN endpoint, and
 * reading a file undoes that swap to find the blob path. Most public operations log failures and
 * rethrow them.
 */
namespace PelneRex.Azure.Shared.AzureStorage;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

/// <summary>
/// The Azure Storage connector.
/// </summary>
public class AzureStorageConnector : ContentManagementConnectorBase
{
    /// <summary>
    /// The assembly name for the execution implementation.
    /// </summary>
    private const string ExecutionAssembly = "PelneRex.Azure.Execution";

    /// <summary>
    /// The class name for the execution implementation.
    /// </summary>
    private const string ExecutionClass = "PelneRex.Azure.Execution.AzureStorage.AzureStorageExternalContentProvider";

    /// <summary>
    /// The execution instance.
    /// </summary>
    private IAzureStorageExternalContentProvider? _executionInstance;

    /// <summary>
    /// Backing fields for the serialized settings below. Each setter returns early when the new
    /// value matches the stored one, so an unchanged value raises no notification. StorageAccount
    /// and AzureConnectionString compare by reference, and the others compare by value. _accessKey
    /// stays null until AccessKey is first read or assigned.
    /// </summary>
    private PasswordEncryptor? _accessKey;
    private string? _storageAccount;
    private string? _azureConnectionString;
    private bool _enableCdn;
    private string? _blobServiceEndpoint;
    private string? _cdnEndpoint;
    private bool _useAzureIdentityAuthentication;
    private bool _useDataLakeStorageGen2;

    /// <summary>
    /// Gets the execution class for the external content provider.
    /// </summary>
    public IAzureStorageExternalContentProvider Provider
    {
        // The first read loads the named class from the named assembly through PluginHelper, casts
        // it to the provider interface, hands it this connector and caches it; later reads return
        // the same instance. If the loaded type does not implement the interface, the cast throws
        // InvalidCastException.
        get
        {
            if (_executionInstance != null)
            {
                return _executionInstance;
            }

            _executionInstance = (IAzureStorageExternalContentProvider)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
            _executionInstance.Initialize(this);
            return _executionInstance;
        }
    }

    /// <inheritdoc />
    public override string DisplayName => global::PelneRex.Plugins.Globalization.Shared.AzureStorage;

    /// <inheritdoc />
    public override bool IsWebSitePublishingSupported => true;

    /// <summary>
    /// Gets or sets the access key.
    /// </summary>
    [SerializorProperty("pAK", Order = 1)]
    public PasswordEncryptor AccessKey
    {
        get
        {
            // The first read creates an empty encryptor parented to this connector and keeps it.
            // Because of this, callers such as the legacy upgrade setter and ValidationIssues can
            // dereference AccessKey without a null check.
            return this._accessKey ??= new PasswordEncryptor()
            {
                Parent = this,
            };
        }

        set
        {
            // Assigning the same instance does nothing. Otherwise the old encryptor is detached
            // from this connector before the new one is attached, so only the current key points
            // back here. Null is accepted, and the next read then creates a fresh empty encryptor.
            if (this._accessKey == value)
            {
                return;
            }

            if (this._accessKey != null)
            {
                this._accessKey.Parent = null;
            }

            this._accessKey = value;

            if (this._accessKey != null)
            {
                this._accessKey.Parent = this;
            }

            this.RaisePropertyChanged(nameof(this.AccessKey));
        }
    }

    /// <summary>
    /// Gets or sets the stored access key.
    /// </summary>
    [SerializorProperty("aAk", Order = 2)]
    public string? AccessKeyLegacyUpgrade
    {
        // Reading always yields null, so this property only carries data inward. A non-null value
        // assigned to it is written into AccessKey as clear text with IsEncryptionRequired set to
        // false, and a null assignment leaves the current key untouched.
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

            this.AccessKey.ClearTextPassword = value;
            this.AccessKey.IsEncryptionRequired = false;
        }
    }

    /// <summary>
    /// Gets or sets the storage account.
    /// </summary>
    [SerializorProperty("aAc")]
    public string? StorageAccount
    {
        get
        {
            return this._storageAccount;
        }

        set
        {
            // Reference equality means an equal string held in a different object still counts as
            // a change and raises the notification. Unlike the CDN-related setters, this one does
            // not call ValidationStateChanged.
            if (object.ReferenceEquals(this._storageAccount, value))
            {
                return;
            }

            this._storageAccount = value;
            this.RaisePropertyChanged(nameof(this.StorageAccount));
        }
    }

    /// <summary>
    /// Gets or sets the Azure connection string.
    /// </summary>
    [SerializorProperty("aCo")]
    public string? AzureConnectionString
    {
        get
        {
            return this._azureConnectionString;
        }

        set
        {
            if (object.ReferenceEquals(this._azureConnectionString, value))
            {
                return;
            }

            this._azureConnectionString = value;
            this.RaisePropertyChanged(nameof(this.AzureConnectionString));
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether to enable CDN.
    /// </summary>
    [SerializorProperty("eCn")]
    public bool EnableCdn
    {
        get
        {
            return this._enableCdn;
        }

        set
        {
            // Besides the notification, this calls ValidationStateChanged because ValidationIssues
            // checks the two endpoints only while CDN is on. Toggling CDN can therefore add or
            // remove issues.
            if (this._enableCdn == value)
            {
                return;
            }

            this._enableCdn = value;
            this.RaisePropertyChanged(nameof(this.EnableCdn));
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// Gets or sets the blob service endpoint.
    /// </summary>
    [SerializorProperty("bSe")]
    public string? BlobServiceEndpoint
    {
        get
        {
            return this._blobServiceEndpoint;
        }

        set
        {
            // This endpoint is the exact text that is replaced by CdnEndpoint in file paths and
            // URLs when CDN is enabled. String.Replace only swaps an exact match, so it must
            // appear verbatim in the URLs the provider returns for the swap to happen.
            if (this._blobServiceEndpoint == value)
            {
                return;
            }

            this._blobServiceEndpoint = value;
            this.RaisePropertyChanged(nameof(this.BlobServiceEndpoint));
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// Gets or sets the CDN endpoint.
    /// </summary>
    [SerializorProperty("cEp")]
    public string? CdnEndpoint
    {
        get
        {
            return this._cdnEndpoint;
        }

        set
        {
            // Replacement text for BlobServiceEndpoint in returned file URLs and paths. A change
            // revalidates because, while CDN is on, ValidationIssues requires this value and caps
            // it at 1000 characters.
            if (this._cdnEndpoint == value)
            {
                return;
            }

            this._cdnEndpoint = value;
            this.RaisePropertyChanged(nameof(this.CdnEndpoint));
            this.ValidationStateChanged();
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether use azure identity authentication.
    /// </summary>
    [SerializorProperty("uIa")]
    public bool UseAzureIdentityAuthentication
    {
        get
        {
            return this._useAzureIdentityAuthentication;
        }

        set
        {
            // When true, ValidationIssues stops requiring an access key; the other checks are
            // unaffected.
            if (this._useAzureIdentityAuthentication == value)
            {
                return;
            }

            this._useAzureIdentityAuthentication = value;
            this.RaisePropertyChanged(nameof(this.UseAzureIdentityAuthentication));
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether use Azure Datalake Storage Gen 2.
    /// </summary>
    [SerializorProperty("uDLSG2")]
    public bool UseDataLakeStorageGen2
    {
        get
        {
            return this._useDataLakeStorageGen2;
        }

        set
        {
            // Passed to most provider calls. It also makes DoCreateFolder ask the provider for a
            // real directory and makes ToContentManagementItems turn '%20' back into spaces in
            // relative paths.
            if (this._useDataLakeStorageGen2 == value)
            {
                return;
            }

            this._useDataLakeStorageGen2 = value;
            this.RaisePropertyChanged(nameof(this.UseDataLakeStorageGen2));
        }
    }

    /// <inheritdoc />
    public override List<string> ValidationIssues
    {
        get
        {
            // Starts from the base class's list and appends one entry for each failing rule, so
            // several issues can be reported together. Example: CDN on, a 101-character account
            // name, identity authentication off with no encrypted key, a short blob endpoint and
            // an empty CDN endpoint. The list gains the over-100-characters issue, the missing
            // access key issue and the missing CDN endpoint issue.
            var result = base.ValidationIssues;
            if (string.IsNullOrEmpty(this.StorageAccount))
            {
                result.Add(PluginValidationIssue.PleaseProvideStorageAccount());
            }
            else if ((this.StorageAccount?.Length ?? 0) > 100)
            {
                result.Add(PluginValidationIssue.UsernameShouldNotBeMoreThan100Characters());
            }

            // Only EncryptedPassword is checked, read through the AccessKey getter, which never
            // returns null.
            if (!this.UseAzureIdentityAuthentication && string.IsNullOrEmpty(this.AccessKey.EncryptedPassword))
            {
                result.Add(PluginValidationIssue.PleaseProvideAccessKey());
            }

            // The endpoint checks run only with CDN enabled. For each endpoint, an empty value
            // reports missing and a value over 1000 characters reports too long, never both.
            if (this.EnableCdn)
            {
                if (string.IsNullOrEmpty(this.BlobServiceEndpoint))
                {
                    result.Add(PluginValidationIssue.PleaseProvideBlobServiceEndpoint());
                }
                else if ((this.BlobServiceEndpoint?.Length ?? 0) > 1000)
                {
                    result.Add(PluginValidationIssue.BlobServiceEndpointShouldNotBeMoreThan1000Characters());
                }

                if (string.IsNullOrEmpty(this.CdnEndpoint))
                {
                    result.Add(PluginValidationIssue.PleaseProvideCDNEndpoint());
                }
                else if ((this.CdnEndpoint?.Length ?? 0) > 1000)
                {
                    result.Add(PluginValidationIssue.CDNEndpointShouldNotBeMoreThan1000Characters());
                }
            }

            return result;
        }
    }

    /// <inheritdoc />
    public override ContentManagementFolderItem CreateFolderPath(string rootFolderName, string relativePath)
    {
        try
        {
            // Determine the relative folders requested.
            var folderNames = relativePath.Trim('/').Split('/').ToList();

            // Find this folder in the root listing of containers that are available to this user.
            var folder = this.GetRootFolders(false)
                ?.Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                .Select(root => (ContentManagementFolderItem)root)
                .FirstOrDefault();
            // GetRootFolders(false) lists every container, ignoring the connector's root folder
            // selection, and the name match ignores case. An unknown root name ends the whole call
            // with RootFolderNotFound, which the catch below logs and rethrows.
            if (folder == null)
            {
                throw AzureStoragePelneRexException.RootFolderNotFound();
            }

            // Check if the folder requested is the root.
            if (string.IsNullOrEmpty(relativePath) || relativePath == "/")
            {
                // An empty path or a lone '/' returns the existing root item without touching
                // storage. The folderNames list built above is not used in that case.
                return folder;
            }

            // Check for existing directory by first subdirectory.
            ContentManagementFolderItem? parentFolder = null;
            // Example: root 'media' with relativePath '/a/b/c/' gives folderNames [a, b, c]. If
            // 'a' is among the root's children, SearchAndCreateSubFolders continues inside it with
            // [b, c]. If not, CreateSubFolders builds a, b and c in turn under the root.
            var firstSubDirectoryName = folderNames.FirstOrDefault();
            if (!string.IsNullOrEmpty(firstSubDirectoryName))
            {
                parentFolder = this.GetFolderContents(folder, false, new List<string>())
                    .Where(s => s.Name.Equals(firstSubDirectoryName, StringComparison.InvariantCultureIgnoreCase))
                    .OfType<ContentManagementFolderItem>()
                    .FirstOrDefault();
            }

            // Only the first segment is looked up here, and the rest is handed on without the
            // segment already matched. The listing from GetFolderContents also contains file
            // items, and OfType keeps only folders.
            return parentFolder == null ? CreateSubFolders(folder, folderNames) : this.SearchAndCreateSubFolders(parentFolder, folderNames.Skip(1).ToList());
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Create Sub Folder.
    /// </summary>
    /// <param name="parentFolder"> The parent folder. </param>
    /// <param name="folderNames"> The folder names. </param>
    /// <returns> The <see cref="ContentManagementFolderItem"/>. </returns>
    private ContentManagementFolderItem CreateSubFolders(ContentManagementFolderItem parentFolder, List<string> folderNames)
    {
        // Folds the names from left to right: each DoCreateFolder call gets the folder made by the
        // previous call as its parent, and the last item made is returned. Example: parent 'media'
        // with [b, c] gives media/b and then media/b/c. An empty list returns the parent
        // unchanged.
        return folderNames.Aggregate(parentFolder, this.DoCreateFolder);
    }

    /// <summary>
    /// Create Folder.
    /// </summary>
    /// <param name="parentFolder"> The parent folder. </param>
    /// <param name="folderName"> The folder where to upload. </param>
    /// <returns> The <see cref="ContentManagementFolderItem"/>. </returns>
    private ContentManagementFolderItem DoCreateFolder(ContentManagementFolderItem parentFolder, string folderName)
    {
        try
        {
            // A parent path already ending in "/" (including the root "/") is joined without an
            // extra slash so the result is "/name" rather than "//name".
            var fullPath = parentFolder.FullPath?.EndsWith('/') == true ? parentFolder.FullPath + folderName : parentFolder.FullPath + "/" + folderName;

            // Create sub folder.
            if (this.UseDataLakeStorageGen2)
            {
                // Only Data Lake Gen2 gets a directory created by the provider. Otherwise nothing
                // is written here, and the folder exists only as the item returned below.
                this.Provider.CreateDirectory(folderName, fullPath);
            }

            // Create Folder Item to return.
            var result = this.CreateFolderItem(parentFolder.RootFolder ?? parentFolder, parentFolder, folderName, fullPath, DateTime.Now);

            // Disable Create Folder / Deletion as they have just been made.
            result.IsDeletePermitted = false;
            result.IsCreateSubFolderPermitted = false;

            return result;
        }
        catch (Exception ex)
        {
            // Any failure, including one from the provider, is wrapped with the folder name.
            // Inside the CreateSubFolders fold, folders already created earlier in the chain stay
            // in place and later names are not attempted.
            throw AzureStoragePelneRexException.FailedToCreateFolderInParentFolderProvided(ex, folderName!);
        }
    }

    /// <summary>
    /// Method to Search for first folder and create the sub folders under selected root folder.
    /// </summary>
    /// <param name="folder"> The folder. </param>
    /// <param name="subDirectoryNames"> The list of subdirectory names. </param>
    /// <returns> The <see cref="ContentManagementFolderItem"/>. </returns>
    private ContentManagementFolderItem SearchAndCreateSubFolders(ContentManagementFolderItem folder, List<string> subDirectoryNames)
    {
        // Recurses one level per existing segment, descending into each folder that already
        // exists. At the first missing name, it creates that name and every name after it.
        // Example: with media/a/b existing and names [b, c], it descends into b and then creates
        // c.
        ContentManagementFolderItem? childFolder = null;

        // Check for existing directory by first subdirectory.
        var firstSubDirectoryName = subDirectoryNames.FirstOrDefault();

        // If there are no more subdirectories, the main folder will do.
        if (string.IsNullOrEmpty(firstSubDirectoryName))
        {
            return folder;
        }

        // The match ignores case, so an existing 'B' satisfies a request for 'b' and no second
        // folder is created.
        if (!string.IsNullOrEmpty(firstSubDirectoryName))
        {
            childFolder = this.GetFolderContents(folder, false, new List<string>())
                .Where(s => s.Name.Equals(firstSubDirectoryName, StringComparison.InvariantCultureIgnoreCase))
                .OfType<ContentManagementFolderItem>()
                .FirstOrDefault();
        }
        
        return childFolder == null ? this.CreateSubFolders(folder, subDirectoryNames) : this.SearchAndCreateSubFolders(childFolder, subDirectoryNames.Skip(1).ToList());
    }

    /// <summary>
    /// Method to create Folder.
    /// </summary>
    /// <param name="rootFolder">The root Folder.</param>
    /// <param name="parentFolder"> The Parent folder.</param>
    /// <param name="name"> The Name.</param>
    /// <param name="fullPath">The fullPath.</param>
    /// <param name="dateCreated"> The Date Created.</param>
    /// <returns> The <see cref="ContentManagementFolderItem"/>. </returns>
    private ContentManagementFolderItem CreateFolderItem(ContentManagementFolderItem rootFolder, ContentManagementFolderItem parentFolder, string name, string fullPath, DateTime dateCreated)
    {
        // Create Folder Item to return.
        var result = new ContentManagementFolderItem
        {
            Name = name,
            FullPath = fullPath,
            DateCreated = dateCreated,
            DateModified = dateCreated,
            RootFolder = rootFolder,
            ParentFolder = parentFolder,
            DomainName = rootFolder.DomainName,
            HasAllContent = false,
            HasFolderContent = true,
            ConnectorID = this.ID
        };

        // DomainName comes from the root folder, which GetRootFolders sets to the container URI.
        // Nested items built here therefore keep the container URI that GetFileStream and
        // UpdateFileMeta split to find the container.
        return result;
    }

    /// <inheritdoc />
    public override ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection)
    {
        // Each container the provider returns becomes a root item named by its Parent value, with
        // its Uri used as both FullPath and DomainName. With applyRootFolderSelection true, only
        // names found in SelectedRootFolders are kept. Roots are built with no RootFolder, which
        // is how GetFolderContents and the upload methods tell them apart from nested folders.
        var result = new ObservableCollection<IStorageItem>();
        try
        {
            var rootHierarchy = this.Provider.GetRootContainers(this.UseDataLakeStorageGen2);
            foreach (var rootFolder in rootHierarchy)
            {
                if (!applyRootFolderSelection || this.SelectedRootFolders.Contains(rootFolder.Parent))
                {
                    var contentManagementFolderItem = new ContentManagementFolderItem
                    {
                        Name = rootFolder.Parent,
                        FullPath = rootFolder.Uri,
                        DateCreated = rootFolder.DateCreated,
                        DateModified = rootFolder.DateModified,
                        DomainName = rootFolder.Uri,
                        HasAllContent = false,
                        IsRootFolder = true,
                        HasFolderContent = true,
                        IsCreateSubFolderPermitted = false,
                        IsDeletePermitted = false,
                        ConnectorID = this.ID
                    };
                    result.Add(contentManagementFolderItem);
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }

        return result;
    }

    /// <inheritdoc />
    public override ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem? currentFolder, bool includeFiles, List<string> typeFilters)
    {
        try
        {
            if (currentFolder == null)
            {
                throw new AzureStoragePelneRexException("Current folder not found");
            }

            // The provider is queried by container name: a root folder uses its own name and a
            // nested folder uses its root's name. FullPath then narrows the listing inside that
            // container.
            var folderName = currentFolder.Name;
            if (currentFolder.RootFolder != null)
            {
                folderName = currentFolder.RootFolder.Name;
            }

            var azureFiles = this.Provider.GetFolderContents(folderName, this.UseDataLakeStorageGen2, currentFolder.FullPath);
            // Mapping can change currentFolder.FullPath, because a trailing slash is dropped when
            // a directory is listed. It also calls GetFullDetails for every file, so one listing
            // costs one provider metadata call per file.
            var items = this.ToContentManagementItems(azureFiles, currentFolder);
            return new ObservableCollection<IStorageItem>(items);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override ContentManagementFileItem GetFullDetails(ContentManagementFileItem fileItem)
    {
        try
        {
            var urlSplit = fileItem.FileURL!.Split('/').ToList();
            // Metadata is replaced rather than merged on every call, including the early return
            // below.
            fileItem.ExternalMetaData = new ObservableCollection<CustomMetaData>();
            if (urlSplit.Count < 4)
            {
                return fileItem;
            }

            string containerName;
            if (urlSplit.Count < 6)
            {
                // File stored in the root folder
                containerName = urlSplit[3];
            }
            else
            {
                var domainName = fileItem.FileURL!.Replace(fileItem.DomainName!, string.Empty);
                containerName = urlSplit[3] + domainName.Replace(fileItem.FileName!, string.Empty);
            }

            var externalMetaData = this.Provider.GetFileMetaData(fileItem.FileName!, containerName, this.UseDataLakeStorageGen2, fileItem.FullPath!)!;
            foreach (var data in externalMetaData)
            {
                fileItem.ExternalMetaData.Add(new CustomMetaData
                {
                    Key = data.Key,
                    Value = data.Value
                });
            }

            return fileItem;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override ContentManagementFolderItem CreateFolder(ContentManagementFolderItem parentFolder, string? folderName)
    {
        return null!;
    }

    /// <inheritdoc />
    public override void DeleteFolder(ContentManagementFolderItem folder)
    {
        try
        {
            // The folder's own Name is passed as the container name to delete, whatever its depth.
            this.Provider.DeleteAzureContainer(folder.Name, this.UseDataLakeStorageGen2);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string? fileName, Stream stream, bool isPubliclyAccessible)
    {
        try
        {
            var filePath = string.Empty;
            // Builds the blob name relative to the container. Example: root FullPath 'R', folder
            // FullPath 'R/a/b' and fileName 'x.png' give 'a/b' after removing the root path and
            // leading slashes, then 'a/b/' after the slash check, then 'a/b/x.png'. Folder items
            // from listings already end in '/', so the slash is added only when missing. For a
            // root folder the name is just 'x.png' and the folder's own name is the container.
            var rootFolderName = folder.Name;

            if (folder.RootFolder != null)
            {
                rootFolderName = folder.RootFolder.Name;
                filePath = folder.FullPath!.Replace(folder.RootFolder.FullPath!, string.Empty).TrimStart('/');
                if (!filePath.EndsWith('/'))
                {
                    filePath += "/";
                }
            }

            filePath += fileName;

            // Upload the file into the Azure folder.
            var success = this.Provider.UploadAzureFile(rootFolderName!, filePath, stream, this.UseDataLakeStorageGen2);
            // A false result from the provider becomes FailedToUploadFile, which the catch below
            // logs and rethrows like any other error.
            if (!success)
            {
                throw AzureStorageUserException.FailedToUploadFile();
            }

            // The item's FullPath is the folder path joined to the file name with '/'. FileURL is
            // instead read back from the provider for the uploaded blob.
            var fullPath = folder.FullPath + "/" + fileName;
            var fileUrl = this.Provider.GetFileByUri(filePath, rootFolderName!, this.UseDataLakeStorageGen2, folder.FullPath!)!.Uri;

            // With CDN on, the blob endpoint text is replaced by the CDN endpoint in both values.
            // A value that does not contain the endpoint is left as it is.
            if (this.EnableCdn)
            {
                fullPath = fullPath.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint);
                fileUrl = fileUrl.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint);
            }

            // No metadata is fetched for the new item. SubTypeName comes from the text after the
            // last '.', so 'x.tar.gz' maps by 'gz' and a name without a dot maps by the whole
            // name.
            var file = new ContentManagementFileItem
            {
                Name = fileName,
                FileName = fileName,
                DateModified = DateTime.Now,
                ParentFolder = folder,
                ConnectorID = this.ID,
                IsPartLoaded = true,
                IsPubliclyAccessible = true,
                FileURL = fileUrl,
                IsExternalMetadataEnabled = true,
                IsExternalMetadataUpdateable = true,
                IsThumbnailAvailable = false,
                FullPath = fullPath,
                TypeName = "Asset",
                SubTypeName = this.GetFileSubType(fileName!.Split('.').Last())
            };

            return file;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override ContentManagementFileItem UploadFile(ContentManagementFolderItem folder, string localFilePath, string? fileName, bool isPubliclyAccessible)
    {
        try
        {
            // Uses the same path building, upload check, CDN swap and item shape as
            // UploadFileStream. The difference is that the provider reads the content from
            // localFilePath, and the returned item also copies the folder's DomainName.
            var filePath = string.Empty;
            var rootFolderName = folder.Name;

            if (folder.RootFolder != null)
            {
                rootFolderName = folder.RootFolder.Name;
                filePath = folder.FullPath!.Replace(folder.RootFolder.FullPath!, string.Empty).TrimStart('/');
                if (!filePath.EndsWith('/'))
                {
                    filePath += "/";
                }
            }

            filePath += fileName;

            // Upload the file into the Azure folder.
            var success = this.Provider.UploadAzureFile(rootFolderName!, filePath, localFilePath, this.UseDataLakeStorageGen2);
            if (!success)
            {
                throw AzureStorageUserException.FailedToUploadFile();
            }

            var fileUrl = this.Provider.GetFileByUri(filePath, rootFolderName!, this.UseDataLakeStorageGen2, folder.FullPath!)!.Uri;
            var fullPath = folder.FullPath + "/" + fileName;

            if (this.EnableCdn)
            {
                fileUrl = fileUrl.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint);
                fullPath = fullPath.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint);
            }

            var file = new ContentManagementFileItem
            {
                Name = fileName,
                FileName = fileName,
                DateModified = DateTime.Now,
                ParentFolder = folder,
                ConnectorID = this.ID,
                IsPartLoaded = true,
                IsPubliclyAccessible = true,
                FileURL = fileUrl,
                IsExternalMetadataEnabled = true,
                IsExternalMetadataUpdateable = true,
                IsThumbnailAvailable = false,
                FullPath = fullPath,
                TypeName = "Asset",
                DomainName = folder.DomainName,
                SubTypeName = this.GetFileSubType(fileName!.Split('.').Last())
            };

            return file;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override Stream GetFileStream(ExternalFileObject fileObject)
    {
        try
        {
            // If it covers the whole folder path within the url, other wise the required path to the container is in the file path
            var urlSplit = fileObject.FileURL!.Split('/').ToList();
            string? downloadFilePath;
            var containerName = fileObject.DomainName!.Split('/').ToList()[3];

            if (urlSplit.Count > 5)
            {
                // Check for CDN and remove
                downloadFilePath = this.EnableCdn ? HttpUtility.UrlDecode(fileObject.FileURL)!.Replace(fileObject.DomainName.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint), string.Empty).TrimStart('/') : HttpUtility.UrlDecode(fileObject.FileURL)!.Replace(fileObject.DomainName, string.Empty).TrimStart('/');

                // Check we aren't allowing a different domain
                if (downloadFilePath.StartsWith("http") && downloadFilePath.Contains(containerName))
                {
                    // If removing the domain still left a full URL, the path is taken from just
                    // after the first case-insensitive occurrence of the container name in
                    // FileURL, with leading slashes trimmed.
                    var index = fileObject.FileURL.IndexOf(containerName, StringComparison.InvariantCultureIgnoreCase) + containerName.Length;
                    downloadFilePath = HttpUtility.UrlDecode(fileObject.FileURL)!.Substring(index).TrimStart('/');
                }
            }
            else
            {
                // At the container root, only the decoded file name from FilePath is used as the
                // blob name.
                downloadFilePath = Path.GetFileName(HttpUtility.UrlDecode(fileObject.FilePath));
            }

            // The whole file is downloaded into memory first. A file that is not an image is
            // returned as that MemoryStream, positioned at its start.
            var fileStream = new MemoryStream(this.Provider.DownloadAzureFile(downloadFilePath, containerName, this.UseDataLakeStorageGen2, fileObject.FilePath!)!);
            if (!"Image".Equals(fileObject.ExternalFileSubType, StringComparison.InvariantCultureIgnoreCase))
            {
                return fileStream;
            }

            // Subtype 'Image', in any case, sends the bytes through the image helper together with
            // the blob path's extension, such as '.png'.
            return ExternalContentProviderImageHelper.GetImageStream(Path.GetExtension(downloadFilePath), fileStream)!;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize)
    {
        try
        {
            var fileItems = new ObservableCollection<FileStorageItem>();
            var totalCount = 0;
            // Only ContentManagementFolderItem folders are searched. Any other folder type gives
            // an empty result with a total of 0 and, for a positive page size, 0 pages.
            if (searchFolder is ContentManagementFolderItem cmsFolder)
            {
                // The provider search takes the folder's own Name. Mapping keeps only records
                // under the folder's FullPath and fetches metadata for each file before any paging
                // happens.
                var items = this.ToContentManagementItems(this.Provider.SearchFolderFiles(searchRequest.SearchString, this.UseDataLakeStorageGen2, cmsFolder.Name), cmsFolder);
                if (searchRequest.PageSizeOverride.HasValue)
                {
                    pagesSize = searchRequest.PageSizeOverride.Value;
                }

                // Paging is 1-based and done in memory. Example: 23 matches, page size 10 or the
                // override, and CurrentPage 3 give skip 20, take 3 and NumberOfPages ceil(23 / 10)
                // = 3. Skip treats a negative count as zero, so a page of 0 or below returns the
                // first page.
                fileItems = new ObservableCollection<FileStorageItem>(items.Cast<FileStorageItem>().Skip(pagesSize * (searchRequest.CurrentPage - 1)).Take(pagesSize));
                totalCount = items.Count;
            }

            return new SearchResults
            {
                CurrentPage = searchRequest.CurrentPage,
                NumberOfPages = (int)Math.Ceiling(Convert.ToDouble(totalCount) / pagesSize),
                PageSize = pagesSize,
                TotalNumberOfFiles = totalCount,
                Results = fileItems
            };
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override void DeleteFilePath(string rootFolderName, string relativePath)
    {
        try
        {
            // A blank root or path makes this a no-op rather than an error.
            if (string.IsNullOrWhiteSpace(rootFolderName) || string.IsNullOrWhiteSpace(relativePath))
            {
                return;
            }

            // Split into possible URI and convert back into string
            var resultSegmentString = string.Empty;
            // An absolute URL is cut down to its last segment as the blob name, and its other
            // segments, joined and trimmed of slashes, replace rootFolderName. Example: path
            // '/c/d/f.txt' has segments '/', 'c/', 'd/' and 'f.txt', giving relativePath 'f.txt'
            // and rootFolderName 'c/d'. Any segment equal to the last one, ignoring case, is left
            // out of the join. If nothing remains, as with '/f.txt', the given root is kept. A
            // relative path passes through unchanged.
            if (Uri.TryCreate(relativePath, UriKind.Absolute, out var result))
            {
                if (result.Segments?.Any() == true)
                {
                    relativePath = result.Segments.Last();
                    resultSegmentString = result.Segments.Where(resultSegment => !string.Equals(relativePath, resultSegment, StringComparison.InvariantCultureIgnoreCase)).Aggregate(
                        resultSegmentString,
                        (current, resultSegment) => current + resultSegment);

                    resultSegmentString = resultSegmentString.TrimStart('/').TrimEnd('/');

                    if (!string.IsNullOrEmpty(resultSegmentString))
                    {
                        // Assign new directory structure to default download folder esk
                        rootFolderName = resultSegmentString;
                    }
                }
            }

            // Delete the file in the Azure folder
            this.Provider.DeleteAzureFile(rootFolderName, relativePath, this.UseDataLakeStorageGen2);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override void UpdateFileMeta(ContentManagementFileItem fileItem)
    {
        try
        {
            // As in GetFileStream, the container is segment 3 of DomainName.
            var urlSplit = fileItem.DomainName!.Split('/').ToList();
            var metaDataDictionary = new Dictionary<string, string>();

            foreach (var metadata in fileItem.ExternalMetaData!)
            {
                // Spaces in keys and values become underscores and the text is lowercased, so
                // 'Photo Credit' becomes 'photo_credit'. Two keys that normalise alike, such as
                // 'My Key' and 'my_key', make Dictionary.Add throw ArgumentException. That error
                // is logged and rethrown before anything is sent to the provider.
                metaDataDictionary.Add(metadata.Key.Replace(" ", "_").ToLower(), metadata.Value.Replace(" ", "_").ToLower());
            }

            this.Provider.UpdateAzureFileMeta(fileItem.FileName!, urlSplit[3], metaDataDictionary, this.UseDataLakeStorageGen2, fileItem.FullPath!);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns true when folderPath contains any of the listed characters and false when it
    /// contains none, which includes the empty string.
    /// </summary>
    public override bool ValidateExternalFolderPath(string folderPath)
    {
        var invalidCharacters = new[] { '(', ')', '[', ']', '{', '}', '!', '@', '#', '&', '*', '+', '<', '>', ',', '?', '|', '~', '%', '^', '=', ';', ':', '"', '\'', '`' };
        return folderPath.IndexOfAny(invalidCharacters) >= 0;
    }

    /// <summary>
    /// Convert to content management item.
    /// </summary>
    /// <param name="fileItems"> The azure file items. </param>
    /// <param name="currentFolderItem"> The current folder. </param>
    /// <returns> The <see cref="List{IStorageItem}"/>. </returns>
    private List<IStorageItem> ToContentManagementItems(List<AzureStorageFile> fileItems, ContentManagementFolderItem currentFolderItem)
    {
        try
        {
            // Turns flat provider records into items one level below currentFolderItem, named by
            // the first path segment after the folder's FullPath.
            var result = new List<IStorageItem>();
            foreach (var file in fileItems)
            {
                if (!file.UriFull.StartsWith(currentFolderItem.FullPath!))
                {
                    continue;
                }

                // Example: FullPath 'R/a' and UriFull 'R/a/b/x.png' leave '/b/x.png', which splits
                // into '', 'b' and 'x.png'. The leading empty part is then dropped, so folders[0]
                // is 'b', the name of the direct child. For Gen2 only '%20' is turned back into a
                // space here; other escapes stay until UrlDecode below.
                var fileFullPath = file.UriFull.Replace(currentFolderItem.FullPath!, "");
                if (this._useDataLakeStorageGen2)
                {
                    fileFullPath = fileFullPath.Replace("%20", " ");
                }

                var folders = fileFullPath.Split('/').ToList();

                if (string.IsNullOrEmpty(folders[0]))
                {
                    folders.RemoveAt(0);
                }

                // A file record becomes a file item named by the decoded first segment and is
                // passed through GetFullDetails. An error in any one metadata call therefore
                // aborts the whole listing.
                if (!file.IsDirectory)
                {
                    var uri = file.Uri;
                    var parent = file.Parent;
                    var uriFull = file.UriFull;

                    // With CDN on, the endpoint swap is applied to FullPath, DomainName and
                    // FileURL, and GetFullDetails then works on these rewritten values.
                    if (this.EnableCdn)
                    {
                        uri = uri.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint);
                        parent = parent.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint);
                        uriFull = uriFull.Replace(this.BlobServiceEndpoint!, this.CdnEndpoint);
                    }

                    // A new VersionControlID is generated on every mapping, so the same blob gets
                    // a different ID in each listing. ExternalID holds the provider's FID.
                    var fileItem = new ContentManagementFileItem
                    {
                        Name = HttpUtility.UrlDecode(folders[0]),
                        FileName = HttpUtility.UrlDecode(folders[0]),
                        DateCreated = file.DateCreated,
                        DateModified = file.DateModified,
                        VersionControlID = Guid.NewGuid(),
                        ConnectorID = this.ID,
                        IsPartLoaded = false,
                        FullPath = uri,
                        DomainName = parent,
                        FileURL = uriFull,
                        ParentFolder = currentFolderItem,
                        IsPubliclyAccessible = true,
                        IsExternalMetadataUpdateable = true,
                        IsExternalMetadataEnabled = true,
                        IsThumbnailAvailable = false,
                        ExternalID = file.FID,
                        TypeName = "Asset",
                        SubTypeName = this.GetFileSubType(file.Filename.Split('.').Last())
                    };

                    result.Add(this.GetFullDetails(fileItem));
                }

                if (!file.IsDirectory)
                {
                    continue;
                }

                // Create directory path for sub folder
                var fileName = folders[0];
                // A trailing '/' is removed from the current folder's own FullPath, so the
                // caller's object changes: 'R/a/' becomes 'R/a', and the child path is 'R/a/b/'.
                // Later records in the loop still match because the shorter path remains a prefix
                // of theirs.
                var pathDirectory = currentFolderItem.FullPath![currentFolderItem.FullPath.Length - 1].ToString();
                currentFolderItem.FullPath = pathDirectory == "/" ? currentFolderItem.FullPath.Remove(currentFolderItem.FullPath.Length - 1) : currentFolderItem.FullPath;
                var uriDirectory = currentFolderItem.FullPath + "/" + fileName + "/";

                // Subfolders take DomainName from the record's Parent without the CDN swap. They
                // inherit the current folder's root, or use the current folder as root when it is
                // one, and are marked as not deletable and not allowing subfolders.
                var contentManagementFolderItem = new ContentManagementFolderItem
                {
                    Name = fileName,
                    FullPath = uriDirectory,
                    DateCreated = file.DateCreated,
                    DateModified = file.DateModified,
                    DomainName = file.Parent,
                    HasFolderContent = true,
                    IsDeletePermitted = false,
                    IsCreateSubFolderPermitted = false,
                    ConnectorID = this.ID,
                    ParentFolder = currentFolderItem,
                    RootFolder = currentFolderItem.RootFolder ?? currentFolderItem
                };

                result.Add(contentManagementFolderItem);
            }

            return result;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <inheritdoc />
    public override void Initialize(List<KeyValueConfig> settings)
    {
        // Each setting falls back to empty text or false when absent. The access key arrives
        // already encrypted and replaces the current encryptor through the AccessKey setter, which
        // detaches the old one. AzureConnectionString and UseDataLakeStorageGen2 are not read here
        // and keep their current values.
        this.StorageAccount = WebConfigurationHelper.GetKeyValue<string>("StorageAccount", settings, string.Empty);
        this.EnableCdn = WebConfigurationHelper.GetKeyValue<bool>("EnableCdn", settings, false);
        this.BlobServiceEndpoint = WebConfigurationHelper.GetKeyValue<string>("BlobServiceEndpoint", settings, string.Empty);
        this.CdnEndpoint = WebConfigurationHelper.GetKeyValue<string>("CdnEndpoint", settings, string.Empty);
        this.AccessKey = new PasswordEncryptor
        {
            EncryptedPassword = WebConfigurationHelper.GetKeyValue<string>("AccessKey", settings, string.Empty)
        };
        this.UseAzureIdentityAuthentication = WebConfigurationHelper.GetKeyValue<bool>("UseAzureIdentityAuthentication", settings, false);
    }
}
