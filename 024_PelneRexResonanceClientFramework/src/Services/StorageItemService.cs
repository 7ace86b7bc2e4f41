/*
 * Wraps a file-storage web API in static methods for files, folders, external content-management
 * items, search, recovery and import, following, and server working directories. Each method
 * builds a relative URL, picks a verb, adds a body or query values, and hands them to the
 * inherited PerformAPIWebRequest or PerformAPIWebRequestAsync. Methods that return collections
 * wrap the decoded result in an ObservableCollection or List, whose constructor throws
 * ArgumentNullException if that result is null. RestoreFile is the only method here that checks
 * for a null response. The class has no fields, so calls share no client-side state, and each
 * sync/async pair targets the same endpoint.
 */
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace PelneRex.Resonance.ClientFramework.Services
{
    /// <summary>
    /// Stateless facade: every member is static and relies only on the request helpers of
    /// ServiceBase, so calls can be made in any order and from any caller without setup here.
    /// </summary>
    public class StorageItemService : ServiceBase
    {
        /// <summary>
        /// Posts the item to the same endpoint as the overload below but without any query string,
        /// so the server applies its own defaults for every flag.
        /// </summary>
        public static FileStorageItem SaveFile(FileStorageItem file)
        {
            return PerformAPIWebRequest<FileStorageItem>($"api/FileSystem/Files/File", APIRequestVerb.Post, file);
        }
        /// <summary>
        /// Each flag is sent as a query value via bool.ToString, which yields "True" or "False".
        /// With only the two required flags set to true, the query carries
        /// overwriteNewerVersion=True, overwriteFileWithSameName=True and the three optional flags
        /// as False.
        /// </summary>
        public static FileStorageItem SaveFile(FileStorageItem file, bool overwriteNewerVersion, bool overwriteFileWithSameName, bool isHiddenFile = false, bool isClusterFile = false, bool saveAnyway = false)
        {
            NameValueCollection queryParameters = new NameValueCollection();
            queryParameters.Add("overwriteNewerVersion", overwriteNewerVersion.ToString());
            queryParameters.Add("overwriteFileWithSameName", overwriteFileWithSameName.ToString());
            queryParameters.Add("isHiddenFile", isHiddenFile.ToString());
            queryParameters.Add("isClusterFile", isClusterFile.ToString());
            queryParameters.Add("saveAnyway", saveAnyway.ToString());
            return PerformAPIWebRequest<FileStorageItem>($"api/FileSystem/Files/File", APIRequestVerb.Post, file, queryParameters);
        }
        /// <summary>
        /// The single getLatest argument is sent twice, as getLatest and getDependencyLatest, so
        /// the file and its dependencies are always fetched at the same version choice.
        /// </summary>
        public static FileStorageItemWithDependencies GetFile(Guid fileID, bool getLatest, bool isClusterFile = false)
        {
            NameValueCollection queryParameters = new NameValueCollection();
            queryParameters.Add("getLatest", getLatest.ToString());
            queryParameters.Add("getDependencyLatest", getLatest.ToString());
            queryParameters.Add("isClusterFile", isClusterFile.ToString());
            return PerformAPIWebRequest<FileStorageItemWithDependencies>($"api/FileSystem/Files/{fileID}", APIRequestVerb.Get, null, queryParameters);
        }
        /// <summary>
        /// Sends the same two version flags as GetFile but no isClusterFile value.
        /// ConfigureAwait(false) lets the continuation run without returning to the caller's
        /// synchronization context.
        /// </summary>
        public static async Task<FileStorageItemWithDependencies> GetFileAsync(Guid fileID, bool getLatest)
        {
            NameValueCollection queryParameters = new NameValueCollection();
            queryParameters.Add("getLatest", getLatest.ToString());
            queryParameters.Add("getDependencyLatest", getLatest.ToString());
            return await PerformAPIWebRequestAsync<FileStorageItemWithDependencies>($"api/FileSystem/Files/{fileID}", APIRequestVerb.Get, null, queryParameters).ConfigureAwait(false);
        }
        /// <summary>
        /// The IDs travel in the POST body and getLatest is written directly into the URL.
        /// </summary>
        public static ObservableCollection<FileStorageItemWithDependencies> GetFilesWithDependencies(IEnumerable<Guid> ids, bool getLatest)
        {
            return new ObservableCollection<FileStorageItemWithDependencies>(PerformAPIWebRequest<IEnumerable<FileStorageItemWithDependencies>>($"api/FileSystem/Files?getLatest={getLatest.ToString()}", APIRequestVerb.Post, ids));
        }
        /// <summary>
        /// Uses GET with every argument in the query. Only newFileName is URL-encoded, because the
        /// Guids and the bool never contain reserved characters. A name such as "a&amp;b.txt" is
        /// sent as "a%26b.txt", so it does not split into a second parameter.
        /// </summary>
        public static FileStorageItem CopyFile(Guid idToCopy, Guid destinationFolderId, string newFileName, bool allowRename)
        {
            return PerformAPIWebRequest<FileStorageItem>($"api/FileSystem/Files/{idToCopy.ToString()}/Copy?destinationFolderId={destinationFolderId.ToString()}&newFileName={HttpUtility.UrlEncode(newFileName)}&allowRename={allowRename.ToString()}", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// Sent as PUT with the items as the body. The stopOnError flag is passed on to the server,
        /// and the result has one FileSaveResult entry per item the server reports on.
        /// </summary>
        public static ObservableCollection<FileSaveResult> SaveMultipleFiles(ObservableCollection<FileStorageItem> items, bool overwriteNewerVersion, bool overwriteFileWithSameName, bool stopOnError)
        {
            return new ObservableCollection<FileSaveResult>(PerformAPIWebRequest<IEnumerable<FileSaveResult>>($"api/FileSystem/Files?overwriteNewerVersion={overwriteNewerVersion.ToString()}&overwriteFileWithSameName={overwriteFileWithSameName.ToString()}&stopOnError={stopOnError.ToString()}", APIRequestVerb.Put, items));
        }
        /// <summary>
        /// pageNumber is an int passed unchanged in the query; any paging base or range is left for
        /// the server to decide.
        /// </summary>
        public static SearchResults GetRecoveryFiles(int pageNumber)
        {
            return PerformAPIWebRequest<SearchResults>($"api/FileSystem/Files/Recovery?pageNumber={pageNumber}", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// Returns a List rather than an ObservableCollection, unlike most other batch calls in
        /// this class.
        /// </summary>
        public static List<FileSaveResult> SaveRecoveryFiles(List<FileStorageItem> items)
        {
            return new List<FileSaveResult>(PerformAPIWebRequest<IEnumerable<FileSaveResult>>($"api/FileSystem/Files/Recovery", APIRequestVerb.Put, items));
        }
        /// <summary>
        /// Asks for a SearchResults response but discards it, so only a failure raised by the
        /// request helper reaches the caller.
        /// </summary>
        public static void DeleteRecoveryFiles()
        {
            PerformAPIWebRequest<SearchResults>($"api/FileSystem/Files/Recovery", APIRequestVerb.Delete, null);
        }
        /// <summary>
        /// The query always starts with retainOriginal, which is why destinationFolderId can be
        /// appended with '&amp;'. When destinationFolderId is null the parameter is left out
        /// altogether rather than sent empty.
        /// </summary>
        public static ObservableCollection<FileSaveResult> MoveMultipleItems(ObservableCollection<Guid> idsToMove, Guid? destinationFolderId, bool retainOriginal, bool overwriteFileWithSameName, bool renameIfSameNameExists = false, bool saveAnyway = false)
        {
            string url = $"api/FileSystem/Folders?retainOriginal={retainOriginal.ToString()}&overwriteFileWithSameName={overwriteFileWithSameName.ToString()}&renameIfSameNameExists={renameIfSameNameExists.ToString()}&saveAnyway={saveAnyway.ToString()}";
            if (destinationFolderId != null)
            {
                url += $"&destinationFolderId={destinationFolderId.Value}";
            }
            return new ObservableCollection<FileSaveResult>(PerformAPIWebRequest<IEnumerable<FileSaveResult>>(url, APIRequestVerb.Post, idsToMove));
        }
        /// <summary>
        /// The IDs go in the POST body. deletePermanently is the only query value.
        /// </summary>
        public static ObservableCollection<FileDeleteResult> DeleteMultipleStorageItems(ObservableCollection<Guid> idsToDelete, bool deletePermanently)
        {
            return new ObservableCollection<FileDeleteResult>(PerformAPIWebRequest<IEnumerable<FileDeleteResult>>($"api/FileSystem/Folders/DeleteMultiple?deletePermanently={deletePermanently.ToString()}", APIRequestVerb.Post, idsToDelete));
        }
        /// <summary>
        /// Issued as a GET with no body; the file is identified only by the ID in the path.
        /// </summary>
        public static FileStorageItem RollForward(Guid fileID)
        {
            return PerformAPIWebRequest<FileStorageItem>($"api/FileSystem/Files/{fileID.ToString()}/RollForward", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// The out parameter is always assigned and never null: it gets an empty collection when
        /// the response or its Issues list is null. The method returns null only when the whole
        /// response is null, so callers must check the return value rather than the issues.
        /// </summary>
        public static ObservableCollection<FileStorageItem> RestoreFile(Guid fileID, out ObservableCollection<string> issues)
        {
            var restoreResults = PerformAPIWebRequest<RestoredFileDetails>($"api/FileSystem/Files/{fileID.ToString()}/Restore", APIRequestVerb.Get, null);
            if (restoreResults != null)
            {
                if (restoreResults.Issues == null)
                {
                    issues = new ObservableCollection<string>();
                }
                else
                {
                    issues = new ObservableCollection<string>(restoreResults.Issues);
                }
                return new ObservableCollection<FileStorageItem>(restoreResults.Files);
            }
            else
            {
                issues = new ObservableCollection<string>();
                return null;
            }
        }
        /// <summary>
        /// The type filters are posted as the body to the unpaged Deleted endpoint.
        /// </summary>
        public static ObservableCollection<FileStorageItem> GetDeletedFiles(ObservableCollection<string> typeFilters)
        {
            return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>("api/FileSystem/Files/Deleted", APIRequestVerb.Post, typeFilters));
        }
        /// <summary>
        /// This overload posts the argument object to DeletedWithPaging instead, so the two
        /// overloads reach different server routes.
        /// </summary>
        public static ObservableCollection<FileStorageItem> GetDeletedFiles(DeletedFileSearchArgs args)
        {
            return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>("api/FileSystem/Files/DeletedWithPaging", APIRequestVerb.Post, args));
        }
        /// <summary>
        /// Uses the untyped request helper, so no response body is read.
        /// </summary>
        public static void ClearFileAttachment(Guid id)
        {
            PerformAPIWebRequest($"api/FileSystem/Files/{id.ToString()}/Attachment", APIRequestVerb.Delete, null);
        }
        /// <summary>
        /// Returns the parent folders in whatever order the server supplies.
        /// </summary>
        public static ObservableCollection<FolderStorageItem> GetParentFolders(Guid folderID)
        {
            return new ObservableCollection<FolderStorageItem>(PerformAPIWebRequest<IEnumerable<FolderStorageItem>>($"api/FileSystem/Folders/{folderID.ToString()}/Parents", APIRequestVerb.Get, null));
        }
        public static FolderStorageItem GetFolderOnID(Guid folderID)
        {
            return PerformAPIWebRequest<FolderStorageItem>($"api/FileSystem/Folders/{folderID.ToString()}", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// The path goes in the POST body instead of the URL, so slashes and other separators in it
        /// need no escaping. The trailing null passes no query parameters.
        /// </summary>
        public static FolderStorageItem GetFolderOnPath(string folderPath)
        {
            return PerformAPIWebRequest<FolderStorageItem>($"api/FileSystem/Folders/Path", APIRequestVerb.Post, folderPath, null);
        }
        /// <summary>
        /// Builds the query by hand. The first parameter present starts with '?' and the second
        /// with '&amp;'. For example, both values give
        /// ".../WikiPage?wikiPageID=&lt;id&gt;&amp;externalURL=&lt;encoded&gt;", only the URL gives
        /// ".../WikiPage?externalURL=&lt;encoded&gt;", and neither gives the bare path. A
        /// whitespace-only externalURL counts as absent.
        /// </summary>
        public static void SaveWikiPageID(Guid fileID, Guid? wikiPageID, string? externalURL = null)
        {
            string url = $"api/FileSystem/Files/{fileID}/WikiPage";
            if (wikiPageID != null)
            {
                url += $"?wikiPageID={wikiPageID.Value}";
            }
            if (!string.IsNullOrWhiteSpace(externalURL))
            {
                url += wikiPageID != null ? "&" : "?";
                url += "externalURL=" + HttpUtility.UrlEncode(externalURL);
            }
            PerformAPIWebRequest(url, APIRequestVerb.Put, null);
        }
        /// <summary>
        /// Sends the whole item as the POST body and returns the server's version of it; the
        /// argument object itself is not changed here.
        /// </summary>
        public static ContentManagementFileItem GetExternalContentFileDetails(ContentManagementFileItem file)
        {
            return PerformAPIWebRequest<ContentManagementFileItem>($"api/FileSystem/External/Files", APIRequestVerb.Post, file, null);
        }
        /// <summary>
        /// Async counterpart of GetExternalContentFileDetails, using the same endpoint and body,
        /// with ConfigureAwait(false).
        /// </summary>
        public static async Task<ContentManagementFileItem> GetExternalContentFileDetailsAsync(ContentManagementFileItem file)
        {
            return await PerformAPIWebRequestAsync<ContentManagementFileItem>($"api/FileSystem/External/Files", APIRequestVerb.Post, file, null).ConfigureAwait(false);
        }
        public static FolderStorageItem CreateFolder(FolderStorageItem folder)
        {
            return PerformAPIWebRequest<FolderStorageItem>($"api/FileSystem/Folders/Folder", APIRequestVerb.Post, folder);
        }
        /// <summary>
        /// Posts the path parts together with the parent folder ID and returns the list the server
        /// sends back.
        /// </summary>
        public static List<FolderPathPart> CreateFolderPathsIfNotExist(List<FolderPathPart> folderPathParts, Guid parentFolderID)
        {
            return PerformAPIWebRequest<List<FolderPathPart>>($"api/FileSystem/Folders/FolderPaths?parentFolderID={parentFolderID}", APIRequestVerb.Post, folderPathParts);
        }
        /// <summary>
        /// The parent folder goes in the body, and the new folder's name is placed in the path.
        /// </summary>
        public static ContentManagementFolderItem CreateExternalFolder(ContentManagementFolderItem parentFolder, string folderName)
        {
            // The folder name is encoded into the path, so characters such as '/', '?' or '#' in it
            // stay part of the name instead of changing the address.
            return PerformAPIWebRequest<ContentManagementFolderItem>($"api/FileSystem/External/Folders/{Uri.EscapeDataString(folderName)}", APIRequestVerb.Post, parentFolder);
        }
        /// <summary>
        /// Uses PUT on the same route that CreateFolder posts to; the verb is what tells the server
        /// to modify instead of create.
        /// </summary>
        public static FolderStorageItem ModifyFolder(FolderStorageItem folderEdit)
        {
            return PerformAPIWebRequest<FolderStorageItem>($"api/FileSystem/Folders/Folder", APIRequestVerb.Put, folderEdit);
        }
        /// <summary>
        /// Uses GET with the new name URL-encoded in the query, as in CopyFile, so spaces and
        /// '&amp;' in it survive the trip.
        /// </summary>
        public static FileStorageItem RenameFile(Guid id, string newName)
        {
            return PerformAPIWebRequest<FileStorageItem>($"api/FileSystem/Files/{id.ToString()}/Rename?newName={HttpUtility.UrlEncode(newName)}", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// Returns the bool decoded from the response. forceDelete is sent as "True" or "False".
        /// </summary>
        public static bool DeleteFolder(Guid id, bool forceDelete)
        {
            return PerformAPIWebRequest<bool>($"api/FileSystem/Folders/{id.ToString()}?forceDelete={forceDelete.ToString()}", APIRequestVerb.Delete, null);
        }
        /// <summary>
        /// External folders are deleted through a POST that carries the folder object, not through
        /// DELETE with an ID.
        /// </summary>
        public static void DeleteExternalFolder(ContentManagementFolderItem folder)
        {
            PerformAPIWebRequest($"api/FileSystem/External/Folders/Delete", APIRequestVerb.Post, folder);
        }
        public static ContentManagementFileItem GetExternalImageThumbnail(ContentManagementFileItem file)
        {
            return PerformAPIWebRequest<ContentManagementFileItem>($"api/FileSystem/External/Files/Thumbnail", APIRequestVerb.Post, file);
        }
        /// <summary>
        /// Uses DELETE with the file ID in the path and returns the server's bool.
        /// </summary>
        public static bool DeleteFile(Guid id)
        {
            return PerformAPIWebRequest<bool>($"api/FileSystem/Files/{id.ToString()}", APIRequestVerb.Delete, null);
        }
        /// <summary>
        /// The folder and the type filters are packed into an ECPFolderListArg body; includeFiles
        /// is not put into that request.
        /// </summary>
        public static IEnumerable<IStorageItem> GetContentManagementFolderContents(IStorageItem folder, bool includeFiles, List<string> typeFilters)
        {
            return PerformAPIWebRequest<IEnumerable<IStorageItem>>($"api/FileSystem/External/Folders/List", APIRequestVerb.Post, new ECPFolderListArg()
            {
                Folder = folder,
                TypeFilters = typeFilters
            });
        }
        public static ObservableCollection<string> GetContentManagementRootFolderNames(Guid connectorID)
        {
            return new ObservableCollection<string>(PerformAPIWebRequest<IEnumerable<string>>($"api/FileSystem/External/Folders/{connectorID.ToString()}/Names", APIRequestVerb.Get, null));
        }
        /// <summary>
        /// Unlike the external listing, includeFiles is sent in the query here, and the type
        /// filters go in the POST body.
        /// </summary>
        public static IEnumerable<IStorageItem> GetFolderContents(Guid folderID, bool includeFiles, ObservableCollection<string> typeFilters)
        {
            return PerformAPIWebRequest<IEnumerable<IStorageItem>>($"api/FileSystem/Folders/{folderID.ToString()}/List?includeFiles={includeFiles.ToString()}", APIRequestVerb.Post, typeFilters);
        }
        public static ObservableCollection<FolderGroupPermission> GetFolderPermissions(Guid folderID)
        {
            return new ObservableCollection<FolderGroupPermission>(PerformAPIWebRequest<IEnumerable<FolderGroupPermission>>($"api/FileSystem/Folders/{folderID.ToString()}/Permissions", APIRequestVerb.Get, null));
        }
        /// <summary>
        /// The includeECP=true flag is fixed, so this call always asks for the full set of root
        /// folders with that flag set.
        /// </summary>
        public static IEnumerable<IStorageItem> GetAllRootFolders()
        {
            return PerformAPIWebRequest<IEnumerable<IStorageItem>>("api/FileSystem/Folders?includeECP=true", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// lookupOnVersionControlID is interpolated directly, giving "True" or "False". It is
        /// passed on unchanged so the server can decide how to read the IDs in the body.
        /// </summary>
        public static ObservableCollection<FileStorageItem> GetFiles(ObservableCollection<Guid> ids, bool lookupOnVersionControlID = false)
        {
            return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>($"api/FileSystem/Files/FileInfo?lookupOnVersionControlID={lookupOnVersionControlID}", APIRequestVerb.Post, ids));
        }
        /// <summary>
        /// Returns a List of FileStorageItemMap, with one entry per mapping the server returns.
        /// </summary>
        public static List<FileStorageItemMap> GetNewFiles(List<Guid> ids)
        {
            return new List<FileStorageItemMap>(PerformAPIWebRequest<IEnumerable<FileStorageItemMap>>("api/FileSystem/Files/FileInfo/New", APIRequestVerb.Post, ids));
        }
        /// <summary>
        /// GET on the FileInfo route with getLatest in the query.
        /// </summary>
        public static FileStorageItem GetStorageDetails(Guid id, bool getLatest)
        {
            return PerformAPIWebRequest<FileStorageItem>($"api/FileSystem/Files/{id.ToString()}/FileInfo?getLatest={getLatest.ToString()}", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// Async counterpart of GetStorageDetails, using the same URL and ConfigureAwait(false).
        /// </summary>
        public static async Task<FileStorageItem> GetStorageDetailsAsync(Guid id, bool getLatest)
        {
            return await PerformAPIWebRequestAsync<FileStorageItem>($"api/FileSystem/Files/{id.ToString()}/FileInfo?getLatest={getLatest.ToString()}", APIRequestVerb.Get, null).ConfigureAwait(false);
        }
        /// <summary>
        /// filterVersionsWithComments is sent under the query name filterOnComments, and the ID
        /// sits in the path before /History.
        /// </summary>
        public static ObservableCollection<FileStorageItem> GetAllVersions(Guid versionsControlID, bool filterVersionsWithComments)
        {
            return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>($"api/FileSystem/Files/{versionsControlID}/History?filterOnComments={filterVersionsWithComments.ToString()}", APIRequestVerb.Get, null));
        }
        /// <summary>
        /// After ConfigureAwait(false), the ObservableCollection may be built on a thread-pool
        /// thread rather than on the caller's context.
        /// </summary>
        public static async Task<ObservableCollection<FileStorageItem>> GetAllVersionsAsync(Guid versionsControlID, bool filterVersionsWithComments)
        {
            var result = await PerformAPIWebRequestAsync<IEnumerable<FileStorageItem>>($"api/FileSystem/Files/{versionsControlID}/History?filterOnComments={filterVersionsWithComments.ToString()}", APIRequestVerb.Get, null).ConfigureAwait(false);
            return new ObservableCollection<FileStorageItem>(result);
        }
        public static async Task<SearchResults> SearchFilesAsync(SearchRequest searchRequest)
        {
            return await PerformAPIWebRequestAsync<SearchResults>($"api/FileSystem/Files/Search", APIRequestVerb.Post, searchRequest).ConfigureAwait(false);
        }
        /// <summary>
        /// Sync and async search methods post to the same Search route.
        /// </summary>
        public static SearchResults SearchFiles(SearchRequest searchRequest)
        {
            return PerformAPIWebRequest<SearchResults>($"api/FileSystem/Files/Search", APIRequestVerb.Post, searchRequest);
        }
        public static async Task<SearchResults> SearchContentInFilesAsync(FileCatalogSearchRequest searchRequest)
        {
            return await PerformAPIWebRequestAsync<SearchResults>($"api/FileSystem/Files/SearchContent", APIRequestVerb.Post, searchRequest).ConfigureAwait(false);
        }
        /// <summary>
        /// Posts a SearchRequest to the same SearchContent route that the async method sends a
        /// FileCatalogSearchRequest to.
        /// </summary>
        public static SearchResults SearchContentInFiles(SearchRequest searchRequest)
        {
            return PerformAPIWebRequest<SearchResults>($"api/FileSystem/Files/SearchContent", APIRequestVerb.Post, searchRequest);
        }
        public static SearchResults SearchFilesOnCatalog(FileCatalogSearchRequest searchRequest)
        {
            return PerformAPIWebRequest<SearchResults>($"api/FileSystem/Files/Search/Catalog", APIRequestVerb.Post, searchRequest);
        }
        /// <summary>
        /// This method changes the caller's searchRequest by setting its ExternalContentFolder
        /// before posting, and the change remains on the object after the call returns.
        /// </summary>
        public static SearchResults SearchContentManagementFiles(IStorageItem folder, SearchRequest searchRequest)
        {
            searchRequest.ExternalContentFolder = folder;
            return PerformAPIWebRequest<SearchResults>($"api/FileSystem/External/Files/Search", APIRequestVerb.Post, searchRequest);
        }
        /// <summary>
        /// The thumbnail bytes are sent as the PUT body, and no response is read.
        /// </summary>
        public static void UpdateThumbnail(Guid id, byte[] thumbnail)
        {
            PerformAPIWebRequest($"api/FileSystem/Files/{id.ToString()}/Thumbnail", APIRequestVerb.Put, thumbnail);
        }
        /// <summary>
        /// Replaces the permission set with the list in the PUT body and returns the folders that
        /// the server reports.
        /// </summary>
        public static ObservableCollection<FolderStorageItem> UpdateFolderPermissions(Guid folderID, ObservableCollection<FolderGroupPermission> folderPermissions)
        {
            return new ObservableCollection<FolderStorageItem>(PerformAPIWebRequest<IEnumerable<FolderStorageItem>>($"api/FileSystem/Folders/{folderID.ToString()}/Permissions", APIRequestVerb.Put, folderPermissions));
        }
        /// <summary>
        /// Everything travels in the URL: the group ID in the path, and accessLevel plus
        /// propogateToSubFolders in the query. The PUT has no body.
        /// </summary>
        public static ObservableCollection<FolderStorageItem> UpdateFolderGroupPermissions(Guid folderID, Guid groupID, int accessLevel, bool propogateToSubFolders)
        {
            return new ObservableCollection<FolderStorageItem>(PerformAPIWebRequest<IEnumerable<FolderStorageItem>>($"api/FileSystem/Folders/{folderID.ToString()}/Permissions/{groupID.ToString()}?accessLevel={accessLevel.ToString()}&propogateToSubFolders={propogateToSubFolders.ToString()}", APIRequestVerb.Put, null));
        }
        #region Import
        /// <summary>
        /// A null filename list is passed through unchanged in the model, so the server decides
        /// what a missing list means.
        /// </summary>
        public static async Task<ObservableCollection<FileExistsResult>> CheckFilesExist(Guid folderPathID, List<string>? filenamesToCheck = null)
        {
            var fileExistsModel = new FileExistsModel()
            {
                FolderPathID = folderPathID,
                FilesNameToCheck = filenamesToCheck
            };
            var fileExistsResults = await PerformAPIWebRequestAsync<IEnumerable<FileExistsResult>>("api/FileSystem/CheckFilesExist", APIRequestVerb.Post, fileExistsModel).ConfigureAwait(false);
            return new ObservableCollection<FileExistsResult>(fileExistsResults);
        }
        public static async Task<ObservableCollection<FileImportResult>> ImportFilesWithDependenciesFromTextAsync(Guid folderPathID, ModifiedFileExistsBehavior modifiedFileBehaviour, PreviousVersionFileExistsBehavior previousFileBehaviour, List<string>? filenamesToImport = null)
        {
            // IgnoreDependencies is true only for a non-null, non-empty list. For example, null
            // gives false, an empty list gives false, and ["a.txt"] gives true.
            var model = new FileImportModel() { FolderPathID = folderPathID, FilesNameToImport = filenamesToImport, IgnoreDependencies = filenamesToImport is not null && filenamesToImport.Any(), ModifiedFileBehaviour = modifiedFileBehaviour, PreviousFileBehaviour = previousFileBehaviour };
            var fileImportResults = await PerformAPIWebRequestAsync<IEnumerable<FileImportResult>>("api/FileSystem/Import", APIRequestVerb.Post, model).ConfigureAwait(false);
            return new ObservableCollection<FileImportResult>(fileImportResults);
        }
        /// <summary>
        /// Sync twin of the async import, building the model the same way, including the
        /// IgnoreDependencies rule.
        /// </summary>
        public static ObservableCollection<FileImportResult> ImportFilesWithDependenciesFromText(Guid newFolder, ModifiedFileExistsBehavior modifiedFileExistsBehavior, PreviousVersionFileExistsBehavior previousVersionFileExistsBehavior, List<string>? filenamesToImport = null)
        {
            var model = new FileImportModel() { FolderPathID = newFolder, FilesNameToImport = filenamesToImport, IgnoreDependencies = filenamesToImport is not null && filenamesToImport.Any(), ModifiedFileBehaviour = modifiedFileExistsBehavior, PreviousFileBehaviour = previousVersionFileExistsBehavior };
            var fileImportResults = PerformAPIWebRequest<IEnumerable<FileImportResult>>("api/FileSystem/Import", APIRequestVerb.Post, model);
            return new ObservableCollection<FileImportResult>(fileImportResults);
        }
        #endregion
        public static void UpdateExternalContentFileMetaData(ContentManagementFileItem file)
        {
            PerformAPIWebRequest($"api/FileSystem/External/Files/Metadata", APIRequestVerb.Put, file);
        }
        /// <summary>
        /// Returns the Guid the server assigns. DeleteWorkingDirectory takes that same value to
        /// remove the directory.
        /// </summary>
        public static Guid CreateWorkingDirectory()
        {
            return PerformAPIWebRequest<Guid>("api/System/WorkingDirectories", APIRequestVerb.Post, null);
        }
        /// <summary>
        /// Returns the helper's task directly without awaiting it, so no ConfigureAwait is applied
        /// in this method.
        /// </summary>
        public static Task<Guid> CreateWorkingDirectoryAsync()
        {
            return PerformAPIWebRequestAsync<Guid>("api/System/WorkingDirectories", APIRequestVerb.Post, null);
        }
        public static void DeleteWorkingDirectory(Guid id)
        {
            PerformAPIWebRequest($"api/System/WorkingDirectories/{id}", APIRequestVerb.Delete, null);
        }
        /// <summary>
        /// Passes back the helper's task unawaited, as CreateWorkingDirectoryAsync does.
        /// </summary>
        public static Task DeleteWorkingDirectoryAsync(Guid id)
        {
            return PerformAPIWebRequestAsync($"api/System/WorkingDirectories/{id}", APIRequestVerb.Delete, null);
        }
        /// <summary>
        /// Posts the type filters to DeleteAll under the Deleted route.
        /// </summary>
        public static void EmptyRecycleBin(ObservableCollection<string> typeFilters)
        {
            PerformAPIWebRequest($"api/FileSystem/Files/Deleted/DeleteAll", APIRequestVerb.Post, typeFilters);
        }
        /// <summary>
        /// The version-control ID goes in the path, and includeLooseDependencies is written as
        /// "True" or "False".
        /// </summary>
        public static ObservableCollection<FileStorageItem> GetDependenciesOnFile(Guid versionControlID, bool includeLooseDependencies)
        {
            return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>($"api/FileSystem/Files/{versionControlID}/UsedInList?includeLooseDependencies={includeLooseDependencies}", APIRequestVerb.Get, null));
        }
        public static ObservableCollection<FileStorageItem> FilterDependenciesOnAttributeValueUsage(AttributeFilterOnValueUsage attributeFilterValues, bool includeLooseDependencies)
        {
            // The version-control ID comes from the filter object itself and goes into the path,
            // so the object must have that ID set before the call.
            string url = $"api/FileSystem/Files/{attributeFilterValues.VersionControlID}/FilterUsedInList?includeLooseDependencies={includeLooseDependencies}";

            // These three values are URL-encoded, as RenameFile and CopyFile encode their names, so a
            // value holding '&', '=', '#' or spaces reaches the server whole.
            url += $"&attributeValue={HttpUtility.UrlEncode(attributeFilterValues.AttributeValue)}&attributeOperator={HttpUtility.UrlEncode(attributeFilterValues.AttributeOperator)}&attributeDatatype={HttpUtility.UrlEncode(attributeFilterValues.AttributeDatatype)}";

            return new ObservableCollection<FileStorageItem>(PerformAPIWebRequest<IEnumerable<FileStorageItem>>(url, APIRequestVerb.Get, null));
        }

        #region Following

        /// <summary>
        /// String concatenation is used here instead of interpolation, but it produces the same
        /// ".../Files/&lt;id&gt;/Following" route.
        /// </summary>
        public static bool IsFollowingFile(Guid versionControlID)
        {
            return PerformAPIWebRequest<bool>($"api/FileSystem/Files/" + versionControlID.ToString() + "/Following", APIRequestVerb.Get, null);
        }
        /// <summary>
        /// The new state goes in the path as "True" or "False", for example ".../Following/True",
        /// and the POST has no body.
        /// </summary>
        public static void UpdateIsFollowing(Guid versionControlID, bool isFollowing)
        {
            PerformAPIWebRequest($"api/FileSystem/Files/" + versionControlID.ToString() + "/Following/" + isFollowing.ToString(), APIRequestVerb.Post, null);
        }

        /// <summary>
        /// Returns the server's list directly, without copying it into a new collection.
        /// </summary>
        public static List<FileStorageItem> GetAllFollowedFiles()
        {
            return PerformAPIWebRequest < List<FileStorageItem>>($"api/FileSystem/Files/Following", APIRequestVerb.Get, null);
        }

        #endregion
    }
}
