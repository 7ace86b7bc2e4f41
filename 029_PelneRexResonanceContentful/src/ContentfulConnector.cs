/*
 * Connects the content management layer to a Contentful space and presents it as a read-only tree
 * of folders and files. GetRootFolders builds up to two synthetic roots, a media library and a
 * content-type tree. GetFolderContents expands the content-type tree one level at a time: content
 * types, then entries, then one file item per field. Every service call goes through the
 * ContentfulServiceProvider property, which loads the client by name and rebuilds it whenever the
 * credentials, space or environment change. The shape of each file item's ExternalID (double-colon
 * field, dash-joined media field, or plain asset ID) later tells GetFullDetails, GetFileStream and
 * GetRichTextAsHtml how to fetch current data, and SearchLibrary reuses the folder expansion
 * before filtering, sorting and paging.
 */
using PelneRex.Plugins;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;

namespace PelneRex.Resonance.Contentful
{
    /// <summary>
    /// Read-only connector: it never creates or deletes folders, and its only write operation is
    /// publishing uploaded assets through UploadFileStream.
    /// </summary>
    public class ContentfulConnector : ContentManagementConnectorBase
    {
        /// <summary>
        /// Assembly and class names that PluginHelper.GetClass uses to create the API client at
        /// runtime; the created object must implement IContentfulAPIClient, or the cast in
        /// ContentfulServiceProvider throws.
        /// </summary>
        private const string ExecutionAssembly = "PelneRex.Resonance.Contentful.Execution";
        private const string ExecutionClass = "PelneRex.Resonance.Contentful.ContentfulServiceProvider";
        /// <summary>
        /// Fixed ExternalIDs for the two synthetic root folders. GetFolderContents and
        /// SearchLibrary compare a folder's ExternalID against these values to tell the roots apart
        /// from content-type and entry folders.
        /// </summary>
        private const string AssetFolderID = "1B223FF8-3A2D-456B-8E00-41DF01BBFA67";
        private const string ContentTypeFolderID = "7DC2E0BB-1234-4F66-822D-C23DECB8CC80";
        /// <summary>
        /// Root folder display names; GetRootFolders also compares them with SelectedRootFolders
        /// and RootFolderManualOverride, so renaming one changes which stored selection matches.
        /// </summary>
        private const string AssetFolderName = "Media";
        private const string ContentTypeFolderName = "Content Types";

        /// <summary>
        /// Cached client and the credential key it was initialized with; both are written together
        /// in ContentfulServiceProvider and are never set separately.
        /// </summary>
        private IContentfulAPIClient? _executionAPIClient = null;
        private string? _executionAPIClientKey = null;

        private PasswordEncryptor? _accessToken;
        private PasswordEncryptor? _DeliveryAPIKey;
        private PasswordEncryptor? _PreviewAPIKey;

        private string? _spaceId;
        private string? _environmentId;
        /// <summary>
        /// Defaults to "en-US" until a serialized or user-supplied value replaces it; asset
        /// lookups, listings and uploads all pass this locale to the client.
        /// </summary>
        private string? _locale = "en-US";

        public override string DisplayName => PelneRex.Plugins.Globalization.Shared.Contentful;

        /// <summary>
        /// Only flag values are returned here: a default export location is supported, and website
        /// publishing (below) is not.
        /// </summary>
        public override bool SupportsDefaultExportLocation => true;

        /// <summary>
        /// Serialized under the short key "aTPe" with Order = 1, so the access token is written
        /// before the other credentials. On its own it is enough to show the media root.
        /// </summary>
        [SerializorProperty("aTPe", Order = 1)]
        public PasswordEncryptor AccessToken
        {
            // Lazily creates an empty encryptor owned by this connector, so reads never return
            // null and callers can check EncryptedPassword without a null test.
            get => _accessToken ??= new PasswordEncryptor { Parent = this };
            set
            {
                // Assigning the same instance does nothing, so it raises no change notification.
                if (_accessToken == value)
                {
                    return;
                }
                if (_accessToken != null)
                {
                    // Detaches the outgoing encryptor before replacing it, so that only the
                    // current encryptor points back to this connector as its Parent.
                    _accessToken.Parent = null;
                }
                _accessToken = value;
                if (_accessToken != null)
                {
                    _accessToken.Parent = this;
                }
                // Raised only on a real change. The next ContentfulServiceProvider read sees a
                // different key and builds a new client.
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Delivery key; GetRootFolders shows the content-type root only when both this key and the
        /// preview key are set.
        /// </summary>
        [SerializorProperty("dAPIK")]
        public PasswordEncryptor DeliveryAPIKey
        {
            // Same lazy creation and Parent ownership as AccessToken.
            get => _DeliveryAPIKey ??= new() { Parent = this };
            set
            {
                // Same identity check, detach, attach and notify sequence as the AccessToken
                // setter.
                if (_DeliveryAPIKey == value)
                {
                    return;
                }
                if (_DeliveryAPIKey != null)
                {
                    _DeliveryAPIKey.Parent = null;
                }
                _DeliveryAPIKey = value;
                if (_DeliveryAPIKey != null)
                {
                    _DeliveryAPIKey.Parent = this;
                }
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Preview key; only checked together with the delivery key, both for the content-type root
        /// and for validation.
        /// </summary>
        [SerializorProperty("pAPIK")]
        public PasswordEncryptor PreviewAPIKey
        {
            // Lazily created with this connector as Parent, like the other two credentials.
            get => _PreviewAPIKey ??= new PasswordEncryptor { Parent = this };
            set
            {
                // The same replace-and-reparent sequence as the other credential setters.
                if (_PreviewAPIKey == value)
                {
                    return;
                }
                if (_PreviewAPIKey != null)
                {
                    _PreviewAPIKey.Parent = null;
                }
                _PreviewAPIKey = value;
                if (_PreviewAPIKey != null)
                {
                    _PreviewAPIKey.Parent = this;
                }
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The space ID must equal, case-sensitively, the ID of the space the client returns, or
        /// GetRootFolders yields no roots.
        /// </summary>
        [SerializorProperty("spI")]
        public string? SpaceId
        {
            get => _spaceId;
            set
            {
                // The value is stored and change is raised only when it differs; the cached client
                // picks up the new space on its next use because SpaceId is part of its key.
                if (_spaceId == value)
                {
                    return;
                }
                _spaceId = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Passed to every asset lookup and to uploads; ValidationIssues reports an empty or
        /// whitespace value.
        /// </summary>
        [SerializorProperty("lo")]
        public string? Locale
        {
            get => _locale;
            set
            {
                // Changing the locale does not rebuild the client, because Locale is not part of
                // the client key; it is passed per call instead.
                if (_locale == value)
                {
                    return;
                }
                _locale = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Part of the client key, so changing it forces a new client; GetRootFolders calls
        /// GetEnvironment only when it is set.
        /// </summary>
        [SerializorProperty("enV")]
        public string? EnvironmentId
        {
            get => _environmentId;
            set
            {
                // Stores the value and notifies only when it differs from the current one.
                if (_environmentId == value)
                {
                    return;
                }
                _environmentId = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Every service call goes through this property, which returns a client matching the
        /// current settings.
        /// </summary>
        private IContentfulAPIClient ContentfulServiceProvider
        {
            get
            {
                // The key joins the three encrypted credentials, the space and the environment
                // with "|"; for example token T, keys D and P, space S and no environment give
                // "T|D|P|S|". A change to any part misses the cache.
                var clientKey = string.Join("|", AccessToken.EncryptedPassword, DeliveryAPIKey.EncryptedPassword, PreviewAPIKey.EncryptedPassword, SpaceId, EnvironmentId);
                if (_executionAPIClient != null && _executionAPIClientKey == clientKey)
                {
                    return _executionAPIClient;
                }
                // The client is created by name, then Initialize must run before use; the key is
                // stored only after Initialize returns, so a failing Initialize leaves no matching
                // key and the next read tries again.
                _executionAPIClient = (IContentfulAPIClient)PluginHelper.GetClass(ExecutionAssembly, ExecutionClass);
                _executionAPIClient.Initialize(AccessToken, DeliveryAPIKey, PreviewAPIKey, SpaceId, EnvironmentId);
                _executionAPIClientKey = clientKey;
                return _executionAPIClient;
            }
        }

        public override bool IsWebSitePublishingSupported => false;

        /// <summary>
        /// Only image items need their URL re-resolved; a null item yields false because null does
        /// not equal "Image".
        /// </summary>
        public override bool RequiresMediaUrlReResolution(ContentManagementFileItem fileItem)
        {
            return fileItem?.SubTypeName == "Image";
        }

        /// <summary>
        /// Rebuilds a file item from live data, choosing the lookup from the ExternalID shape:
        /// double-colon field IDs, then dash-joined media field IDs, and anything else is treated
        /// as an asset ID.
        /// </summary>
        public override ContentManagementFileItem GetFullDetails(ContentManagementFileItem fileItem)
        {
            try
            {
                // Text and rich-text fields use "contentType::entry::field" with an optional list
                // index; for example "blog::abc::body::2" gives i = 2, while a three-part ID
                // passes a null index.
                if (fileItem.ExternalID?.Contains("::") == true)
                {
                    var parts = fileItem.ExternalID.Split("::");
                    var contentTypeID = parts[0];
                    var contentID = parts[1];
                    var fieldID = parts[2];
                    int? i = null;
                    if (parts.Length > 3)
                    {
                        i = int.Parse(parts[3]);
                    }
                    var field = ContentfulServiceProvider.GetContentField(contentTypeID, contentID, fieldID, i);
                    if (field != null)
                    {
                        return GetFileItem(fileItem.ParentFolder, field);
                    }
                    // When a double-colon field can no longer be found, the stored item is
                    // returned unchanged rather than trying the asset lookup.
                    return fileItem;
                }
                else if (IsMediaFieldId(fileItem.ExternalID))
                {
                    // The same four parts as above, split on dashes; IsMediaFieldId has already
                    // checked that there are three parts, or four with a numeric last part.
                    var parts = fileItem.ExternalID!.Split('-');
                    var contentTypeID = parts[0];
                    var contentID = parts[1];
                    var fieldID = parts[2];
                    var field = ContentfulServiceProvider.GetContentField(contentTypeID, contentID, fieldID, parts.Length > 3 ? int.Parse(parts[3]) : null);
                    if (field != null)
                    {
                        // If the field is not found, control falls through to the asset lookup
                        // below, which is then given the dash-form ID.
                        return GetFileItem(fileItem.ParentFolder, field);
                    }
                }
                // Asset path: look up the asset by ID and use its URL for the configured locale.
                return RefreshMediaAsset(fileItem.ParentFolder, fileItem.ExternalID) ?? fileItem;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers still see the failure.
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
        }

        /// <summary>
        /// A reference media field's <c>ExternalID</c> is a
        /// <c>"contentTypeId-entryId-fieldId"</c> composite (with a numeric list index appended
        /// for list items), so it splits into three or four parts on dashes. IDs using the
        /// <c>::</c> separator are not media field IDs.
        /// </summary>
        internal static bool IsMediaFieldId(string? externalId)
        {
            // Any double-colon ID is excluded first, so field IDs in that form never reach the
            // dash test.
            if (string.IsNullOrEmpty(externalId) || externalId!.Contains("::"))
            {
                return false;
            }
            var idParts = externalId.Split('-');
            // For example "post-abc-image" and "post-abc-image-1" match, while "post-abc-image-x"
            // (non-numeric fourth part) and "abc-def" (two parts) do not.
            return idParts.Length == 3 || (idParts.Length == 4 && int.TryParse(idParts[3], out _));
        }

        /// <summary>
        /// Re-resolves an asset against the configured locale so its URL is current.
        /// Returns <c>null</c> when the asset has no usable URL in the locale, so callers keep
        /// the stored item.
        /// </summary>
        private ContentManagementFileItem? RefreshMediaAsset(FolderStorageItem folder, string? assetId)
        {
            // A null or empty ID skips the service call, and GetFullDetails falls back to the
            // stored item.
            if (string.IsNullOrEmpty(assetId))
            {
                return null;
            }
            // Looked up in the connector's current locale, so the result reflects any locale
            // change since the item was stored.
            var asset = ContentfulServiceProvider.GetAsset(assetId!, Locale);
            if (asset == null || string.IsNullOrWhiteSpace(asset.URL))
            {
                return null;
            }
            // Returns a fresh item using the asset's own ID and URL host, not publicly accessible
            // and without file metadata. A missing creation date becomes DateTime.MinValue.
            return CreateFileItem(
                folder,
                asset.AssetName,
                asset.FileName,
                asset.URL,
                asset.URL,
                GetFileSubType((Path.GetExtension(asset.FileName)).TrimStart('.')),
                asset.CreatedAt ?? DateTime.MinValue,
                asset.Id,
                new Uri(asset.URL).Host,
                false,
                false);
        }

        /// <summary>
        /// Returns the content as a stream. Field text is returned as UTF-8 bytes, and everything
        /// else is downloaded from a URL chosen by the ExternalID shape.
        /// </summary>
        public override Stream GetFileStream(ExternalFileObject fileObject)
        {
            try
            {
                if (fileObject.ExternalID?.Contains("::") == true)
                {
                    var parts = fileObject.ExternalID.Split("::");
                    var contentTypeID = parts[0];
                    var contentID = parts[1];
                    var fieldID = parts[2];
                    int? i = null;
                    if (parts.Length > 3)
                    {
                        i = int.Parse(parts[3]);
                    }
                    // A list index, when present, selects one item of a list field.
                    var fieldText = ContentfulServiceProvider.GetFieldText(contentTypeID, contentID, fieldID, i);
                    if (string.IsNullOrEmpty(fieldText))
                    {
                        // Empty or missing field text returns null rather than an empty stream.
                        return null!;
                    }
                    // The text is encoded as UTF-8; the resulting stream starts at position 0.
                    return new MemoryStream(Encoding.UTF8.GetBytes(fieldText));
                }
                // The stored URL is the fallback and is used unchanged when the ID is empty or a
                // fresh lookup gives no URL.
                var url = fileObject.FileURL;
                if (IsMediaFieldId(fileObject.ExternalID))
                {
                    // Reference field: resolve the current field URL rather than using
                    // the value stored on the fileObject.
                    var parts = fileObject.ExternalID!.Split('-');
                    var field = ContentfulServiceProvider.GetContentField(parts[0], parts[1], parts[2], parts.Length > 3 ? int.Parse(parts[3]) : null);
                    if (field != null && !string.IsNullOrWhiteSpace(field.URL))
                    {
                        // Freshly resolved URLs get the same "https:" prefix that CreateFileItem
                        // adds to stored ones, so both paths download from the same form of
                        // address.
                        url = "https:" + field.URL;
                    }
                }
                else if (!string.IsNullOrEmpty(fileObject.ExternalID))
                {
                    // Asset path: re-resolve for the configured locale and use its current URL;
                    // fall back to the stored fileObject.FileURL otherwise.
                    var asset = ContentfulServiceProvider.GetAsset(fileObject.ExternalID!, Locale);
                    if (asset != null && !string.IsNullOrWhiteSpace(asset.URL))
                    {
                        url = "https:" + asset.URL;
                    }
                }

                // Downloads synchronously by blocking on the request; the whole body is buffered
                // into memory before returning.
                using (var httpClient = new HttpClient())
                {
                    var ms = new MemoryStream();
                    using (var response = httpClient.GetAsync(url).Result)
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            response.Content.ReadAsStream().CopyTo(ms);
                            // Rewinds the buffer so the caller reads from the start; the caller
                            // owns the returned stream.
                            ms.Position = 0;
                            return ms;
                        }
                        // Any unsuccessful status returns null instead of throwing.
                        return null!;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
        }

        /// <summary>
        /// Lists a folder's children, choosing the query by the folder's ExternalID and then by the
        /// number of "/" segments in its FullPath.
        /// </summary>
        public override ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles, List<string>? typeFilters)
        {
            ObservableCollection<IStorageItem> storageItems = [];
            try
            {
                if (currentFolder.ExternalID == ContentTypeFolderID)
                {
                    var contentTypes = ContentfulServiceProvider.GetContentTypes();
                    foreach (var contentType in contentTypes)
                    {
                        // Content-type folders use the type ID as both FullPath and ExternalID, so
                        // their FullPath has one segment; a missing creation date falls back to
                        // the current time.
                        var contentManagementFolder = CreateFolderItem(contentType.Name, contentType.CreatedAt.HasValue ? contentType.CreatedAt.Value : DateTime.Now, contentType.Id, contentType.Id, contentType.Description);
                        contentManagementFolder.IsRootFolder = false;
                        contentManagementFolder.IsDeletePermitted = false;
                        contentManagementFolder.IsCreateSubFolderPermitted = false;
                        // Content-type folders are marked non-deletable, without subfolders, and
                        // read-only, matching the connector's read-only model.
                        contentManagementFolder.IsReadOnlyContentProvider = true;
                        storageItems.Add(contentManagementFolder);
                    }
                }
                else if (currentFolder.ExternalID == AssetFolderID)
                {
                    // provide media library view.
                    // see https://www.contentful.com/developers/docs/references/delivery-api/
                    var spaceAssets = ContentfulServiceProvider.GetSpaceAssets(Locale);
                    // A null asset list gives an empty result, not an error.
                    if (spaceAssets != null)
                    {
                        foreach (var ca in spaceAssets)
                        {
                            // Each asset's URL host becomes the item's domain name; a missing
                            // creation date becomes the DateTime default.
                            var file = CreateFileItem(currentFolder, ca.AssetName, ca.FileName, ca.URL, ca.URL, GetFileSubType((Path.GetExtension(ca.FileName)).TrimStart('.')), ca.CreatedAt.GetValueOrDefault(), ca.Id, new Uri(ca.URL).Host, false, false);
                            storageItems.Add(file);
                        }
                    }
                }
                else
                {
                    // get content type/ content / field view.
                    var fullpath = currentFolder.FullPath.Split("/");
                    // A one-segment FullPath means a content-type folder, whose children are its
                    // entries.
                    if (fullpath.Length == 1) // is folder content type
                    {
                        var contentList = ContentfulServiceProvider.GetContentForType(currentFolder.ExternalID);
                        foreach (var contentItem in contentList)
                        {
                            // Entry folders get FullPath "typeId/entryId" and ExternalID entryId,
                            // so the two-segment branch below can recover both IDs from the path.
                            var folder = CreateFolderItem(contentItem.EntryName, contentItem.CreatedAt, currentFolder.ExternalID + "/" + contentItem.EntryID, contentItem.EntryID, "Contains the field for content " + contentItem.EntryName + " as defined by content type " + contentItem.ContentTypeName);
                            folder.IsRootFolder = false;
                            folder.IsDeletePermitted = false;
                            folder.IsCreateSubFolderPermitted = false;
                            folder.IsReadOnlyContentProvider = true;
                            storageItems.Add(folder);
                        }
                    }
                    else if (fullpath.Length == 2)
                    {
                        // Two segments mean an entry folder: segment 0 is the content type,
                        // segment 1 the entry, and the folder name is passed along. Deeper paths
                        // return an empty list.
                        var fields = ContentfulServiceProvider.GetContentFields(fullpath[0], fullpath[1], currentFolder.Name);
                        foreach (var fieldItem in fields)
                        {
                            var file = GetFileItem(currentFolder, fieldItem);
                            if (file != null)
                            {
                                // Only non-null items are added to the listing.
                                storageItems.Add(file);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
            // The collection is returned after the try block, so any exception has already been
            // rethrown and only completed listings reach the caller.
            return storageItems;
        }

        /// <summary>
        /// Turns one field into a file item and records its origin as metadata that search and the
        /// ExternalID-based lookups rely on.
        /// </summary>
        private ContentManagementFileItem GetFileItem(FolderStorageItem currentFolder, ContentfulField fieldItem)
        {
            try
            {
                // The first subtype guess is the file extension for media, "rpiext" for Text and
                // "Text" otherwise; the switch below overwrites it for every type except media.
                // The ExternalID starts as "type::entry::field" and is domain-scoped to the space.
                var file = CreateFileItem(currentFolder, fieldItem.Name, fieldItem.FileName, fieldItem.Path, fieldItem.URL, fieldItem.FieldType == ContentfulFieldType.Media ? GetFileSubType((Path.GetExtension(fieldItem.FileName)).TrimStart('.')) : fieldItem.FieldType == ContentfulFieldType.Text ? "rpiext" : "Text", fieldItem.CreatedAt, $"{fieldItem.ContentTypeID}::{fieldItem.EntryID}::{fieldItem.FieldID}", SpaceId, false, true);
                file.ExternalMetaData.Add(new CustomMetaData { Key = "ContentTypeID", Value = fieldItem.ContentTypeID });
                file.ExternalMetaData.Add(new CustomMetaData { Key = "FieldID", Value = fieldItem.FieldID });
                // SearchContentTypeFolder matches fields across entries by this FieldName entry.
                file.ExternalMetaData.Add(new CustomMetaData { Key = "FieldName", Value = fieldItem.FieldName });
                file.ExternalMetaData.Add(new CustomMetaData { Key = "FieldType", Value = fieldItem.FieldType.ToString() });
                file.ExternalMetaData.Add(new CustomMetaData { Key = "EntryID", Value = fieldItem.EntryID });
                file.ExternalMetaData.Add(new CustomMetaData { Key = "EntryName", Value = fieldItem.EntryName });
                if (!string.IsNullOrWhiteSpace(fieldItem.Preview))
                {
                    // Preview text is stored only when it is not blank.
                    file.ExternalMetaData.Add(new CustomMetaData { Key = "Preview", Value = fieldItem.Preview! });
                }
                if (fieldItem.IsList)
                {
                    if (fieldItem.ArrayIndex != null)
                    {
                        // List items get their index appended, for example "blog::abc::tags::3",
                        // which the split in GetFullDetails and GetFileStream reads back as index
                        // 3.
                        file.ExternalID += $"::{fieldItem.ArrayIndex!.Value}";
                    }
                }
                switch (fieldItem.FieldType)
                {
                    case ContentfulFieldType.RichText:
                        file.SubTypeName = "Rich Text";
                        // Embedded assets are added once per FileID, so repeated references to the
                        // same asset yield a single file reference.
                        foreach (var item in fieldItem.EmbeddedAssets!)
                        {
                            if (!file.FileReferences.Any(i => i.FileID == item.FileID))
                            {
                                file.FileReferences.Add(item);
                            }
                        }
                        break;
                    case ContentfulFieldType.Media:
                        // Store the reference-field identity so the current field value can be
                        // resolved at read time; IsMediaFieldId tells it apart from asset IDs.
                        file.ExternalID = $"{fieldItem.ContentTypeID}-{fieldItem.EntryID}-{fieldItem.FieldID}";
                        if (fieldItem.IsList && fieldItem.ArrayIndex != null)
                        {
                            file.ExternalID += $"-{fieldItem.ArrayIndex!.Value}";
                        }
                        break;
                    default:
                        // Every type other than rich text and media, including Text, ends up with
                        // the subtype "Text".
                        file.SubTypeName = "Text";
                        break;
                }
                return file;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only double-colon IDs can be rendered. The list index is not passed, so all items of one
        /// field share the same HTML.
        /// </summary>
        public override string GetRichTextAsHtml(ExternalFileObject fileObject)
        {
            try
            {
                if (fileObject.ExternalID?.Contains("::") == true)
                {
                    string[] items = fileObject.ExternalID.Split("::");
                    string contentTypeID = items[0];
                    string contentID = items[1];
                    string fieldID = items[2];
                    return ContentfulServiceProvider.GetRichTextAsHtml(contentTypeID, contentID, fieldID);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Unlike the other public methods, failures are logged and turned into an empty
                // string instead of being rethrown.
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                return string.Empty;
            }
        }

        private ContentManagementFolderItem GetAssetFolder(ContentfulSpace space)
        {
            // FullPath is the plain name "Media". The space's creation date is used, or the
            // DateTime default if it is missing.
            var assetFolder = CreateFolderItem(AssetFolderName, space.CreatedAt.GetValueOrDefault(), AssetFolderName, AssetFolderID, "The media assets in the Contentful space '" + space.Name + "'");
            assetFolder.IsRootFolder = true;
            assetFolder.IsDeletePermitted = false;
            // Unlike the content-type root, this folder is not marked IsReadOnlyContentProvider.
            assetFolder.IsCreateSubFolderPermitted = false;

            return assetFolder;
        }

        private ContentManagementFolderItem GetContentTypeFolder(ContentfulSpace space)
        {
            // FullPath "Content-Types" is a single segment, but GetFolderContents matches this
            // root by ExternalID first, so it is never treated as a content-type folder.
            var contentTypeFolder = CreateFolderItem(ContentTypeFolderName, space.CreatedAt.GetValueOrDefault(), "Content-Types", ContentTypeFolderID, "The list of content types defined in the Contentful space '" + space.Name + "'");
            contentTypeFolder.IsRootFolder = true;
            contentTypeFolder.IsDeletePermitted = false;
            contentTypeFolder.IsCreateSubFolderPermitted = false;
            contentTypeFolder.IsReadOnlyContentProvider = true;
            return contentTypeFolder;
        }

        /// <summary>
        /// Builds the synthetic roots. Which roots appear depends on the credentials present and,
        /// when applyRootFolderSelection is true, on the stored root selection.
        /// </summary>
        public override ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection)
        {
            ObservableCollection<IStorageItem> roots = [];
            try
            {
                if (!string.IsNullOrWhiteSpace(this.EnvironmentId))
                {
                    ContentfulServiceProvider.GetEnvironment(EnvironmentId);
                }
                // No roots are returned unless the client's space exists and its ID equals SpaceId
                // exactly, including case.
                var space = ContentfulServiceProvider.GetSpace();
                if (space != null && string.Equals(space.Id, this.SpaceId, StringComparison.InvariantCulture) == true)
                {
                    // The media root needs the access token.
                    if (!string.IsNullOrWhiteSpace(this.AccessToken.EncryptedPassword))
                    {
                        //if we have an access token add the media folder
                        if (!applyRootFolderSelection || (!IsRootFolderManuallySet && SelectedRootFolders.Contains(AssetFolderName) || (IsRootFolderManuallySet && RootFolderManualOverride == AssetFolderName)))
                        {
                            var assetFolder = GetAssetFolder(space);
                            // pre load the folder contents so that the data is also saved.
                            _ = GetFolderContents(assetFolder, true, []);
                            roots.Add(assetFolder);
                        }
                    }
                    // The content-type root needs both the delivery and the preview key; the
                    // access token alone does not enable it.
                    if (!string.IsNullOrWhiteSpace(this.DeliveryAPIKey.EncryptedPassword) && !string.IsNullOrWhiteSpace(this.PreviewAPIKey.EncryptedPassword))
                    {
                        if (!applyRootFolderSelection || (!IsRootFolderManuallySet && SelectedRootFolders.Contains(ContentTypeFolderName) || (IsRootFolderManuallySet && RootFolderManualOverride == ContentTypeFolderName)))
                        {
                            //if we have the delivery and review api keys add the contentTypes folder
                            var contentTypeModelFolder = GetContentTypeFolder(space);
                            // pre load the folder contents so that the data is also saved.
                            _ = GetFolderContents(contentTypeModelFolder, true, []);
                            roots.Add(contentTypeModelFolder);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A not-found error from the client becomes a message asking to check the space ID
                // and credentials; this path rethrows without logging.
                if (ex.InnerException?.Message.Contains("The resource could not be found.") == true)
                {
                    throw new Exception("Please check the space ID and Contentful credentials");
                }
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
            return roots;
        }

        /// <summary>
        /// Searches one scope, chosen by the folder passed in, then sorts the matches by name and
        /// returns one page of them.
        /// </summary>
        public override SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize)
        {
            try
            {
                var space = ContentfulServiceProvider.GetSpace();

                var files = new ObservableCollection<FileStorageItem>();
                var totalItems = 0;
                if (searchRequest.PageSizeOverride != null)
                {
                    // A page size carried by the request overrides the argument.
                    pagesSize = searchRequest.PageSizeOverride.Value;
                }
                var searchMedia = false;
                var searchContentTypes = false;
                var searchContentTypeFolder = false;
                var searchContentFolder = false;
                ContentManagementFolderItem? ctfolder = null;
                // Searching from the connector root covers both the media library and every
                // content type.
                if (searchFolder is ContentManagementConnectorRoot)
                {
                    searchMedia = true;
                    searchContentTypes = true;
                }
                else
                {
                    if (searchFolder is ContentManagementFolderItem searchFolderItem)
                    {
                        if (searchFolderItem.ExternalID == AssetFolderID)
                        {
                            searchMedia = true;
                        }
                        else if (searchFolderItem.ExternalID == ContentTypeFolderID)
                        {
                            searchContentTypes = true;
                        }
                        else
                        {
                            var fullpath = searchFolderItem.FullPath.Split("/");
                            // A one-segment path is a content-type folder, searched entry by
                            // entry. A two-segment path is an entry folder, whose fields are
                            // filtered by name.
                            if (fullpath.Length == 1) //search type folder
                            {
                                searchContentTypeFolder = true;
                                ctfolder = searchFolderItem;
                            }
                            else if (fullpath.Length == 2) //search content folder
                            {
                                searchContentFolder = true;
                                ctfolder = searchFolderItem;
                            }
                        }
                    }
                }
                //search
                var results = new List<ContentManagementFileItem>();
                if (searchMedia)
                {
                    // Media search lists every asset again through GetAssetFolder, so results
                    // reflect the current space rather than cached folders.
                    var searchres = GetFolderContents(GetAssetFolder(space), true, searchRequest.TypeFilters).Where(f => f is ContentManagementFileItem).Select(f => f as ContentManagementFileItem).ToList();

                    // An empty or "*" search string keeps everything; otherwise names are matched
                    // by case-insensitive substring.
                    if (!string.IsNullOrEmpty(searchRequest!.SearchString) && searchRequest!.SearchString != "*")
                    {
                        searchres = [.. searchres.Where(f => f!.Name.Contains(searchRequest.SearchString, StringComparison.InvariantCultureIgnoreCase))];
                    }
                    results.AddRange(searchres);
                }
                if (searchContentTypes)
                {
                    var existingContentTypeFolder = GetContentTypeFolder(space);
                    // Lists the content types without files and searches each one in turn.
                    foreach (var contentTypeFolder in GetFolderContents(existingContentTypeFolder, false, searchRequest.TypeFilters).Where(f => f is ContentManagementFolderItem).Select(f => f as ContentManagementFolderItem))
                    {
                        SearchContentTypeFolder(contentTypeFolder!, searchRequest, results);
                    }
                }
                if (searchContentTypeFolder)
                {
                    SearchContentTypeFolder(ctfolder!, searchRequest, results);
                }
                if (searchContentFolder)
                {
                    var searchres = GetFolderContents(ctfolder, true, searchRequest.TypeFilters).Where(f => f is ContentManagementFileItem).Select(f => f as ContentManagementFileItem);
                    if (!string.IsNullOrEmpty(searchRequest!.SearchString) && searchRequest!.SearchString != "*")
                    {
                        searchres = searchres.Where(f => f!.Name.Contains(searchRequest.SearchString, StringComparison.InvariantCultureIgnoreCase)).ToList();
                    }
                    results.AddRange(searchres!);
                }
                // Items from different scopes are merged before sorting, so ordering and paging
                // apply across media and fields together.
                results = results.OrderBy(r => r.Name).ToList();
                totalItems = results.Count;
                //apply page parameters
                results = results.Skip(pagesSize * (searchRequest.CurrentPage - 1)).Take(pagesSize).ToList();
                files = new ObservableCollection<FileStorageItem>(results);
                var searchResults = new SearchResults
                {
                    CurrentPage = searchRequest.CurrentPage,
                    NumberOfPages = (int)Math.Ceiling(Convert.ToDouble(totalItems) / pagesSize),
                    PageSize = pagesSize,
                    TotalNumberOfFiles = totalItems,
                    Results = files
                };
                return searchResults;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
        }

        /// <summary>
        /// Searches the specified content type folder for the search term
        /// </summary>
        /// <param name="contentTypeFolder">content type folder in which to search</param>
        /// <param name="searchRequest">contains the search term to seach for in the metadata</param>
        /// <param name="results">the existing results to which the found results will be appended</param>
        private void SearchContentTypeFolder(ContentManagementFolderItem contentTypeFolder, SearchRequest searchRequest, List<ContentManagementFileItem> results)
        {
            try
            {
                // The children here are entry folders of the content type.
                var foundContentTypeFolders = GetFolderContents(contentTypeFolder, false, searchRequest.TypeFilters).Where(f => f is ContentManagementFolderItem).Select(f => f as ContentManagementFolderItem).ToList();
                var filteredContentTypeFolders = foundContentTypeFolders;
                if (!string.IsNullOrEmpty(searchRequest!.SearchString) && searchRequest!.SearchString != "*")
                {
                    // An empty or "*" search string leaves the full entry list, so every entry's
                    // fields are added below.
                    filteredContentTypeFolders = [.. foundContentTypeFolders.Where(f => f!.Name.Contains(searchRequest.SearchString, StringComparison.InvariantCultureIgnoreCase))];
                }
                List<string>? foundFieldNames = null;
                foreach (var cf in foundContentTypeFolders)
                {
                    List<ContentManagementFileItem>? searchres;
                    if (filteredContentTypeFolders.Contains(cf) || searchRequest.SearchString == "*") //get all fields of content type
                    {
                        //gather all fields of filtered content types
                        searchres = [.. GetFolderContents(cf, true, searchRequest.TypeFilters).Where(f => f is ContentManagementFileItem).Select(f => f as ContentManagementFileItem)];
                        results.AddRange(searchres!);
                    }
                    else //look for fields
                    {
                        // For the first entry whose name does not match, its fields whose
                        // FieldName contains the search string are added and those names are
                        // remembered. If none match, the list stays empty and later non-matching
                        // entries add nothing.
                        if (foundFieldNames == null && !string.IsNullOrWhiteSpace(searchRequest.SearchString)) //first time
                        {
                            foundFieldNames = [];
                            searchres = [.. GetFolderContents(cf, true, searchRequest.TypeFilters).Where(f => f is ContentManagementFileItem).Select(f => f as ContentManagementFileItem)];
                            foreach (var fitem in searchres.Where(f => f?.ExternalMetaData?.Any(m => m.Key == "FieldName") == true))
                            {
                                var fieldname = fitem!.ExternalMetaData.First(m => m.Key == "FieldName").Value;
                                if (!string.IsNullOrWhiteSpace(searchRequest.SearchString) && fieldname?.Contains(searchRequest.SearchString, StringComparison.InvariantCultureIgnoreCase) == true)
                                {
                                    foundFieldNames.Add(fieldname!);
                                    results.Add(fitem); //this is the only type that can appear multiple times, so we do not apply distinct to the overall results
                                }
                            }
                        }
                        else if (foundFieldNames?.Count > 0)
                        {
                            //get all other content with field names
                            //this is the only type that can appear multiple times, so we do not apply distinct to the overall results
                            var matchedFieldItem = GetFolderContents(cf, true, searchRequest.TypeFilters).Where(f => f is ContentManagementFileItem).Select(f => f as ContentManagementFileItem)
                                .Where(f => f?.ExternalMetaData?.Any(m => m.Key == "FieldName") == true);
                            foreach (var fitem in matchedFieldItem)
                            {
                                var fieldname = fitem!.ExternalMetaData.First(m => m.Key == "FieldName").Value;
                                if (foundFieldNames.Contains(fieldname!))
                                {
                                    results.Add(fitem!);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
        }

        /// <summary>
        /// Publishes the stream as a new asset, blocking until the upload completes, and wraps the
        /// result as a file item in the given folder.
        /// </summary>
        public override ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream, bool isPubliclyAccessible)
        {
            ContentManagementFileItem file = null!;
            try
            {
                var ca = ContentfulServiceProvider.PublishAsset(fileName, Locale, stream).Result;
                // The subtype is the text after the first dot of the returned file name, so
                // "logo.png" gives "png". The domain is fixed rather than taken from the URL.
                file = CreateFileItem(folder, fileName, fileName, ca.URL, ca.URL, GetFileSubType(ca.FileName[(ca.FileName.IndexOf('.') + 1)..]), ca.CreatedAt.GetValueOrDefault(), ca.Id, "app.contentful.com", isPubliclyAccessible);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
            return file;
        }

        /// <summary>
        /// Intentionally empty: folder deletion has no effect for this connector.
        /// </summary>
        public override void DeleteFolder(ContentManagementFolderItem folder)
        {
            // cannot delete anything in Contentful
        }

        /// <summary>
        /// An empty list means the settings are complete. Credentials are acceptable with the
        /// access token alone, or with both the delivery and preview keys.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var retval = new List<string>();
                if (string.IsNullOrWhiteSpace(AccessToken.EncryptedPassword))
                {
                    if (string.IsNullOrWhiteSpace(DeliveryAPIKey.EncryptedPassword) || string.IsNullOrWhiteSpace(PreviewAPIKey.EncryptedPassword))
                    {
                        retval.Add("Please provide the Access Token and/or both the Deliver and Preview API Keys");
                    }
                }
                // Space ID and locale are checked independently of the credentials, so one call
                // can report several problems.
                if (string.IsNullOrWhiteSpace(SpaceId))
                {
                    retval.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheSpaceID());
                }
                if (string.IsNullOrWhiteSpace(Locale))
                {
                    retval.Add("Please provide the locale");
                }

                return retval;
            }
        }

        /// <summary>
        /// All file items are built here, so the "https:" prefix, the "Asset" type name and the
        /// fresh VersionControlID apply to every item. DateModified is set equal to the creation
        /// date.
        /// </summary>
        private ContentManagementFileItem CreateFileItem(FolderStorageItem folder, string displayName, string fileName, string fullPath, string fileUrl, string fileExtension, DateTime dateCreated, string id, string hostName, bool isPubliclyAccessible, bool enableFileMeta = false)
        {
            var file = new ContentManagementFileItem
            {
                Name = displayName,
                FileName = fileName,
                DateCreated = dateCreated,
                DateModified = dateCreated,
                VersionControlID = Guid.NewGuid(),
                ConnectorID = this.ID,
                IsPartLoaded = false,
                FullPath = fullPath,
                DomainName = hostName,
                FileURL = "https:" + fileUrl, // the https: is required so that the file download url is not same to the cms.
                IsExternalMetadataUpdateable = false,
                IsExternalMetadataEnabled = enableFileMeta,
                IsThumbnailAvailable = true,
                ParentFolder = folder,
                SubTypeName = fileExtension,
                TypeName = "Asset",
                ExternalID = id,
                IsPubliclyAccessible = isPubliclyAccessible
            };
            return file;
        }

        public override ContentManagementFolderItem CreateFolder(ContentManagementFolderItem parentFolder, string folderName)
        {
            // Always returns null, since this connector does not create folders.
            return null!;
        }

        private ContentManagementFolderItem CreateFolderItem(string name, DateTime dateCreated, string fullPath, string id, string description)
        {
            // Every folder starts with HasFolderContent true and HasAllContent false, and its
            // creation date doubles as its modification date.
            var folder = new ContentManagementFolderItem
            {
                Name = name,
                HasAllContent = false,
                HasFolderContent = true,
                DateCreated = dateCreated,
                DateModified = dateCreated,
                ConnectorID = ID,
                ExternalID = id,
                Description = description,
                FullPath = fullPath
            };
            return folder;
        }

        public override ContentManagementFolderItem CreateFolderPath(string rootFolderName, string relativePath)
        {
            try
            {
                // Builds every root without the stored selection (loading their contents too) and
                // returns the first whose name matches rootFolderName case-insensitively, or null
                // when none does.
                return GetRootFolders(false).Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase)).Select(root => (ContentManagementFolderItem)root).FirstOrDefault();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandledBusinessName);
                throw;
            }
        }
    }
}
