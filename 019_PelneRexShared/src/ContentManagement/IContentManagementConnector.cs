/*
 * Contract for an external content store that the platform browses, searches and writes files
 * into, joined with the serialization, validation, ordering and connectivity-test roles of its
 * base interfaces. A connector takes its settings as key-value pairs through Initialize and
 * exposes root folders, of which a selected subset can be applied when listing them. Folders and
 * files come back as ContentManagementFolderItem and ContentManagementFileItem objects, which
 * later calls take as input, so browsing, creating, uploading and deleting work through items
 * obtained from the same connector.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using Object = System.Object;

namespace PelneRex.Shared.ContentManagement;

public interface IContentManagementConnector : ISerializationCollectionItem, IValidation, IWikiPageAssociation,
    IOrderedObject, IChannelConnection
{
    string DisplayName { get; }
    /// <summary>
    /// SelectedRootFolders is observable so bound views see changes, while AvailableRootFolders is
    /// a plain list.
    /// </summary>
    ObservableCollection<string> SelectedRootFolders { get; set; }
    List<string> AvailableRootFolders { get; set; }
    bool IsWebSitePublishingSupported { get; }
    bool RequiresMediaUrlReResolution(ContentManagementFileItem fileItem);

    bool IsRootFolderManuallySet { get; set; }

    string RootFolderManualOverride { get; set; }

    bool SupportsDefaultExportLocation { get; }
    bool IsDefaultExportLocation { get; set; }
    bool IsDefaultSmartAssetImageLocation { get; set; }
    string SmartAssetImageRootFolder { get; set; }
    string DefaultExportRootFolder { get; set; }

    string GetUniqueFileName(ContentManagementFolderItem folder, string fileName);
    
    ContentManagementFolderItem CreateFolderPath(string rootFolderName, string relativePath);
    ContentManagementFolderItem GetRootFolderItem(string rootFolderName);

    void DeleteFilePath(string rootFolderName, string relativePath);
    void DeleteFolderPath(string rootFolderName, string relativePath);

    void SetSelectedRootFolders(List<String> rootFolders);
    
    /// <summary>
    /// The flag selects whether the root folder selection is applied to the returned list.
    /// </summary>
    ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection);
    ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles,
        List<string> typeFilters);

    /// <summary>
    /// Overload that adds a subfolder name to load from and a limit, which is 0 when the caller
    /// leaves it out.
    /// </summary>
    ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles,
        List<string> typeFilters, string loadFromSubfolderName, int limit = 0);
    
    ContentManagementFolderItem CreateFolder(ContentManagementFolderItem parentFolder, string folderName);
    void DeleteFolder(ContentManagementFolderItem folder);
    SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize);
    Stream GetFileStream(ExternalFileObject fileObject);
    /// <summary>
    /// Batch form of GetFileStream that yields GetFileStreamResult items as an enumerable instead
    /// of one bare stream.
    /// </summary>
    IEnumerable<GetFileStreamResult> GetFileStreams(IEnumerable<ExternalFileObject> fileObjects);
    void SetFileImageDetails(ContentManagementFileItem fileObject);
    /// <summary>
    /// The overload below passes true for isPubliclyAccessible, so callers that leave the flag out
    /// get a publicly accessible upload.
    /// </summary>
    ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream,
        bool isPubliclyAccessible);

    /// <summary>
    /// Uploads the stream as a publicly accessible file, as content linked from sent messages (embedded
    /// images) must be.
    /// </summary>
    ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream)
        => UploadFileStream(folder, fileName, stream, true);

    /// <summary>
    /// Reads the content from a path on disk instead of a stream, and takes the same public-access
    /// flag.
    /// </summary>
    ContentManagementFileItem UploadFile(ContentManagementFolderItem folder, string filePath, string fileName,
        bool isPubliclyAccessible);

    ContentManagementFileItem GetFullDetails(ContentManagementFileItem fileItem);
    void UpdateFileMeta(ContentManagementFileItem fileItem);

    event WorkflowCommandHandler OnCommandRequest;
    bool IsReadOnlyContentProvider { get; }
    bool IsPubliclyAccessibleFileSharingSupported { get; }

    bool ValidateExternalFolderPath(string folderName);

    void Initialize(List<KeyValueConfig> settings);
    string GetRichTextAsHtml(ExternalFileObject fileObject);
    bool IsFlatStructureSupported { get; }
    /// <summary>
    /// Defaults give no name pattern, no last-updated cut-off and up to 1000 items, so a call with
    /// only the two folder names uses all three.
    /// </summary>
    List<ExternalFileObject> GetFolderObjects(string rootFolderName, string currentFolderName, string folderNameSearchPattern = "", DateTime? lastDateTimeUpdated = null, int maxItems = 1000);
}

public enum ImageSaveFormat
{
    jpeg,
    bmp,
    tiff,
    gif,
    png
}

/// <summary>
/// Ways an image's size can be set when it is written out.
/// </summary>
public enum ImageSizeOptions
{
    UseImageDefault,
    Override,
    DoNotSpecify,
    /// <summary>
    /// SpecifySize takes Override's value, so UseImageDefault is 0, Override and SpecifySize are
    /// both 1, and DoNotSpecify is 2; the two aliases compare equal.
    /// </summary>
    SpecifySize = Override
}
