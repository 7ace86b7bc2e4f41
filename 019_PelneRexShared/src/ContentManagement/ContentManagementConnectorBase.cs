/*
 * Defines a base class for connectors to external content stores, plus a connectivity tester for
 * those connectors and a result type for batch file reads. Subclasses supply the primitive
 * operations: list root folders, list a folder's contents, create and delete folders, search, read
 * a file stream and upload a stream. The base class builds composite operations from these
 * primitives, including subfolder lookup, unique file naming, batch stream reads, image thumbnails
 * and uploads from a local path. It also holds serialized settings for the root folder choice and
 * for the export and smart asset image folders, and reports validation issues when one of those
 * settings is half filled in. Workflow commands leave the connector through the OnCommandRequest
 * event, and ConnectivityTesterContentManagement checks a connector by calling its listing
 * methods.
 */
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Shared.ContentManagement
{
    /// <summary>
    /// Each connector is a serializable collection item that belongs to a
    /// ContentManagementConnectors collection. Most members are virtual with do-nothing or "not
    /// supported" defaults, so a subclass overrides only the features its store offers.
    /// </summary>
    public abstract class ContentManagementConnectorBase : SerializationCollectionItem, IContentManagementConnector
    {
        public abstract string DisplayName { get; }

        /// <summary>
        /// The base class and the connectivity tester call this with false.
        /// </summary>
        public abstract ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection);
        /// <summary>
        /// This three-argument form is the primitive that the five-argument overload,
        /// GetUniqueFileName and the connectivity tester all build on. The overload calls it with
        /// includeFiles false to get only the subfolders.
        /// </summary>
        public abstract ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles, List<string> typeFilters);
        public abstract ContentManagementFolderItem CreateFolder(ContentManagementFolderItem parentFolder, string folderName);
        public abstract void DeleteFolder(ContentManagementFolderItem folder);
        public abstract SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize);
        /// <summary>
        /// SetFileImageDetails disposes the stream it gets from this method. GetFileStreams does
        /// not dispose the streams; it hands them to its caller inside the results.
        /// </summary>
        public abstract Stream GetFileStream(ExternalFileObject fileObject);
        /// <summary>
        /// UploadFile calls this with a freshly opened local FileStream and closes that stream as
        /// soon as this method returns, so an implementation must finish reading it before
        /// returning.
        /// </summary>
        public abstract ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream, bool isPubliclyAccessible);

        /// <summary>
        /// Starts with an empty selection list and an empty available list, and with both
        /// default-location flags off.
        /// </summary>
        protected ContentManagementConnectorBase()
        {
            // The assignment goes through the property setter, so the CollectionChanged handler is
            // attached to this first list as well.
            this.SelectedRootFolders = new ObservableCollection<string>();
            this.AvailableRootFolders = new List<string>();
            this._isDefaultExportLocation = false;
            this._isDefaultSmartAssetImageLocation = false;
        }

        public override Type GetParentCollectionType()
        {
            return typeof(ContentManagementConnectors);
        }

        // Root Folder Configuration

        private bool _isRootFolderManuallySet = false;
        /// <summary>
        /// Switches between picking root folders from a list (false) and typing one root folder
        /// name into RootFolderManualOverride (true).
        /// </summary>
        [SerializorProperty("iRMS", Order = 10)]
        public bool IsRootFolderManuallySet
        {
            get => this._isRootFolderManuallySet;
            set
            {
                if (this._isRootFolderManuallySet == value)
                {
                    return;
                }

                this._isRootFolderManuallySet = value;
                this.RaisePropertyChanged(nameof(IsRootFolderManuallySet));

                // The list is cleared only when the flag turns on. Turning the flag back off does
                // not restore the old choices, and the Clear raises CollectionChanged, which
                // propagates edit status.
                if (this._isRootFolderManuallySet && this._selectedRootFolderNames != null)
                {
                    this._selectedRootFolderNames.Clear();
                }
            }
        }

        private string? _rootFolderManualOverride = null;
        [SerializorProperty("rfMO", Order = 11)]
        public string? RootFolderManualOverride
        {
            get => this._rootFolderManualOverride;
            set
            {
                if (this._rootFolderManualOverride == value)
                {
                    return;
                }
                this._rootFolderManualOverride = value;
                this.RaisePropertyChanged(nameof(RootFolderManualOverride));
            }
        }

        private ObservableCollection<string>? _selectedRootFolderNames;

        /// <summary>
        /// The value read here is not always the stored list, because manual mode can replace it
        /// with the override name.
        /// </summary>
        [SerializorProperty("sRF", Order = 12)]
        public ObservableCollection<string>? SelectedRootFolders {
            get
            {
                // In manual mode with a non-blank override, the getter returns a new one-item
                // collection each time. For example, with the flag on and the override "Marketing"
                // it returns ["Marketing"]. Edits to that returned collection are not kept and
                // raise no edit status.
                if (this._isRootFolderManuallySet && !string.IsNullOrWhiteSpace(this._rootFolderManualOverride))
                {
                    return new ObservableCollection<string>()
                    {
                        this._rootFolderManualOverride,
                    };
                }

                // Also reached in manual mode when the override is blank. In that case the list
                // was cleared when the flag turned on.
                return this._selectedRootFolderNames;
            }
            set
            {
                // The check compares references, not contents. Assigning the same instance does
                // nothing, while a different instance holding equal items still swaps the list and
                // raises the change.
                if (object.ReferenceEquals(this._selectedRootFolderNames, value))
                {
                    return;
                }
                if (this._selectedRootFolderNames != null)
                {
                    // Unhooks the old list so that later edits to it no longer propagate edit
                    // status for this connector.
                    this._selectedRootFolderNames.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._SelectedRootFolders_CollectionChanged);
                }
                this._selectedRootFolderNames = value;
                // Null is accepted and simply leaves no list hooked. SetSelectedRootFolders,
                // however, needs a non-null list.
                if (this._selectedRootFolderNames != null)
                {
                    this._selectedRootFolderNames.CollectionChanged += new NotifyCollectionChangedEventHandler(this._SelectedRootFolders_CollectionChanged);
                }
                this.RaisePropertyChanged(nameof(SelectedRootFolders));
            }
        }

        /// <summary>
        /// Any add, remove or clear on the stored selection list marks this item as edited through
        /// the inherited PropogateEditStatus.
        /// </summary>
        private void _SelectedRootFolders_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
        }

        private List<string> _availableRootFolders;
        [SerializorProperty("aRF")]
        public List<string> AvailableRootFolders
        {
            get => this._availableRootFolders;
            set
            {
                // Uses the same reference-only check as SelectedRootFolders. Mutating the current
                // list in place raises no property change here.
                if (object.ReferenceEquals(this._availableRootFolders, value))
                {
                    return;
                }
                this._availableRootFolders = value;
                this.RaisePropertyChanged(nameof(AvailableRootFolders));
            }
        }

        // File Export Configuration

        public virtual bool SupportsDefaultExportLocation
        {
            // Defaults to true. Subclasses whose store has no export location override this.
            get
            {
                return true;
            }
        }

        private bool _isDefaultExportLocation;
        /// <summary>
        /// When true, DefaultExportRootFolder must be non-blank, or ValidationIssues reports it.
        /// </summary>
        [SerializorProperty("iDEL")]
        public bool IsDefaultExportLocation
        {
            get => this._isDefaultExportLocation;
            set
            {
                if (this._isDefaultExportLocation == value)
                {
                    return;
                }
                this._isDefaultExportLocation = value;
                this.RaisePropertyChanged(nameof(IsDefaultExportLocation));
            }
        }

        private string? _defaultExportRootFolder;
        [SerializorProperty("dERF")]
        public string? DefaultExportRootFolder
        {
            get => this._defaultExportRootFolder;
            set
            {
                if (this._defaultExportRootFolder == value)
                {
                    return;
                }
                this._defaultExportRootFolder = value;
                this.RaisePropertyChanged(nameof(DefaultExportRootFolder));
            }
        }

        private bool _isDefaultSmartAssetImageLocation;
        /// <summary>
        /// When true, SmartAssetImageRootFolder must be non-blank, or ValidationIssues reports it.
        /// </summary>
        [SerializorProperty("iDSML")]
        public bool IsDefaultSmartAssetImageLocation
        {
            get => this._isDefaultSmartAssetImageLocation;
            set
            {
                if (this._isDefaultSmartAssetImageLocation == value)
                {
                    return;
                }
                this._isDefaultSmartAssetImageLocation = value;
                this.RaisePropertyChanged(nameof(IsDefaultSmartAssetImageLocation));
            }
        }

        private string? _smartAssetImageRootFolder;
        [SerializorProperty("sAIR")]
        public string? SmartAssetImageRootFolder
        {
            get => this._smartAssetImageRootFolder;
            set
            {
                if (this._smartAssetImageRootFolder == value)
                {
                    return;
                }
                this._smartAssetImageRootFolder = value;
                this.RaisePropertyChanged(nameof(SmartAssetImageRootFolder));
            }
        }

        public virtual bool IsWebSitePublishingSupported
        {
            get
            {
                // Publishing is off by default and is turned on only by overriding this.
                return false;
            }
        }

        public virtual bool RequiresMediaUrlReResolution(ContentManagementFileItem fileItem)
        {
            // Returns false for every file by default.
            return false;
        }

        /// <summary>
        /// Returns null by default, so a caller must handle a null folder from connectors that do
        /// not override this.
        /// </summary>
        public virtual ContentManagementFolderItem? CreateFolderPath(string rootFolderName, string relativePath)
        {
            return null;
        }

        /// <summary>
        /// Does nothing by default, and neither does DeleteFolderPath.
        /// </summary>
        public virtual void DeleteFilePath(string rootFolderName, string relativePath)
        {
        }

        public virtual void DeleteFolderPath(string rootFolderName, string relativePath)
        {
        }

        /// <summary>
        /// Syncs the stored selection list in place to match rootFolders, without replacing the
        /// list instance, so the existing CollectionChanged hook keeps firing. It works on the
        /// field, not the getter, so a manual override does not get in the way. Example: stored [A,
        /// B] and input [B, C] first removes A, giving [B], then appends C, giving [B, C]. Names
        /// are compared with ordinal, case-sensitive ==. Duplicates in the input are added only
        /// once, because each add checks the list as it stands at that moment.
        /// </summary>
        public void SetSelectedRootFolders(List<string> rootFolders)
        {
            // Iterates over a ToList snapshot because removing items from an ObservableCollection
            // while enumerating it throws InvalidOperationException.
            foreach (var existingFolder in this._selectedRootFolderNames!.ToList())
            {
                if (!rootFolders.Where(rF => rF == existingFolder).Any())
                {
                    this._selectedRootFolderNames.Remove(existingFolder);
                }
            }

            foreach (string rF in rootFolders)
            {
                if (!this._selectedRootFolderNames.Where(existingFolder => rF == existingFolder).Any())
                {
                    this._selectedRootFolderNames.Add(rF);
                }
            }
        }

        /// <summary>
        /// Lists every root folder and returns the first one whose name matches rootFolderName,
        /// ignoring case under the invariant culture. It returns null when there is no match, or
        /// when the match is not a ContentManagementFolderItem.
        /// </summary>
        public virtual ContentManagementFolderItem? GetRootFolderItem(string rootFolderName)
        {
            try
            {
                ObservableCollection<IStorageItem> rootFolders = this.GetRootFolders(false);

                var rootFolder = rootFolders.Where(fldr => fldr.Name != null && fldr.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                if (rootFolder != null && rootFolder is ContentManagementFolderItem)
                {
                    return (ContentManagementFolderItem)rootFolder;
                }

                return null;
            }
            catch (Exception exp)
            {
                // Logs the exception with the "Business Error" category, then rethrows it with
                // throw;, which keeps the original stack trace. The other methods in this class
                // use the same pattern.
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Finds the direct child folder named loadFromSubfolderName and returns that folder's
        /// contents. A limit of zero or less means no cap. For example, limit 5 over 12 items gives
        /// the first 5 in the order the connector listed them. It returns an empty collection when
        /// the subfolder is missing or empty. This makes two connector calls: one to list
        /// currentFolder and one to list the subfolder.
        /// </summary>
        public virtual ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles, List<string> typeFilters, string loadFromSubfolderName, int limit = 0)
        {
            try
            {
                List<IStorageItem> returnItems = new List<IStorageItem>();

                // Get Folders under current folder.
                ObservableCollection<IStorageItem> folders = this.GetFolderContents(currentFolder, false, typeFilters);

                ContentManagementFolderItem? newFolderItem = null;

                foreach (var currentFolderItem in folders)
                {
                    // The static string.Equals tolerates null names. A matching item that is not a
                    // ContentManagementFolderItem is skipped, and the search goes on to the next
                    // item.
                    if (string.Equals(currentFolderItem.Name, loadFromSubfolderName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        ContentManagementFolderItem? subFolderItem = currentFolderItem as ContentManagementFolderItem;
                        if (subFolderItem != null)
                        {
                            newFolderItem = subFolderItem;
                            break;

                        }
                    }
                }

                if (newFolderItem == null)
                {
                    // returnItems is still empty at this point, so the result is an empty
                    // collection.
                    return new ObservableCollection<IStorageItem>(returnItems);
                }

                var items = this.GetFolderContents(newFolderItem, includeFiles, typeFilters);

                // return if there are no items in the folder
                if (!items.Any())
                {
                    return new ObservableCollection<IStorageItem>(returnItems);
                }

                // Take keeps the connector's order, and a limit larger than the count returns
                // every item.
                returnItems.AddRange(limit <= 0 ? items : items.Take(limit));

                return new ObservableCollection<IStorageItem>(returnItems);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lists the folder's files once, then tries candidate names until none of the
        /// ContentManagementFileItem entries has that FileName, ignoring case. Example: if
        /// "report.pdf" and "report_2.pdf" exist, it tries "report.pdf", then "report_2.pdf", then
        /// returns "report_3.pdf". Numbering starts at 2 because the counter is incremented before
        /// the first suffixed name is built. Only file entries are compared; folders with the same
        /// name do not count.
        /// </summary>
        public virtual string GetUniqueFileName(ContentManagementFolderItem folder, string fileName)
        {
            try
            {
                // Only Name and Extension are read from FileInfo, so the file does not need to
                // exist locally. Extension includes its leading dot, such as ".pdf".
                var fInfo = new FileInfo(fileName);
                string newFileNameNoExt = fInfo.Name;
                if (!string.IsNullOrEmpty(fInfo.Extension))
                {
                    newFileNameNoExt = fInfo.Name.Replace(fInfo.Extension, "");
                }
                var existingFiles = this.GetFolderContents(folder, true, new List<string>());
                // The first candidate is fileName exactly as passed. Later candidates are built
                // from the FileInfo name part.
                string wrkFileName = fileName;

                int suffixNumber = 1;
                // The lambda captures wrkFileName, so each pass of the loop tests the newest
                // candidate against the same listing.
                while (existingFiles.Where(file => (file is ContentManagementFileItem) && (file as ContentManagementFileItem)!.FileName.Equals(wrkFileName, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    suffixNumber++;

                    wrkFileName = string.Format("{0}_{1}{2}", newFileNameNoExt, suffixNumber.ToString(), fInfo.Extension);
                }
                return wrkFileName;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Calls GetFileStream once per input object, in input order, and pairs each stream with
        /// the object's FilePath as KeyId. A null input gives an empty list. The first exception
        /// stops the whole batch, and Error is never set on a result here.
        /// </summary>
        public virtual IEnumerable<GetFileStreamResult> GetFileStreams(IEnumerable<ExternalFileObject> fileObjects)
        {
            try
            {
                List<GetFileStreamResult> results = new List<GetFileStreamResult>();

                if (fileObjects == null)
                {
                    return results;
                }

                foreach (var fileObject in fileObjects)
                {
                    // The streams stay open and are passed to the caller inside the results.
                    var resultStream = this.GetFileStream(fileObject);

                    GetFileStreamResult fileResult = new GetFileStreamResult()
                    {
                        ResultStream = resultStream,
                        KeyId = fileObject.FilePath
                    };

                    results.Add(fileResult);
                }

                return results;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Only acts on files whose SubTypeName is exactly "Image", which is the string
        /// GetFileSubType returns for image extensions. It reads the file, has ImageHelper write a
        /// thumbnail bounded by 100 by 100 into memory, and then stores the thumbnail bytes and the
        /// reported height and width on fileObject.
        /// </summary>
        public virtual void SetFileImageDetails(ContentManagementFileItem fileObject)
        {
            try
            {
                if (fileObject.SubTypeName != "Image")
                {
                    return;
                }

                using (MemoryStream thumbnailStream = new MemoryStream())
                {
                    // Both the source stream and the thumbnail buffer are disposed when this block
                    // exits, including on exceptions.
                    using (Stream resultFileStream = this.GetFileStream(fileObject.GetExternalFileObject()))
                    {
                        int imageHeight;
                        int imageWidth;

                        ImageHelper.Resize(resultFileStream, thumbnailStream, 100, 100, out imageHeight, out imageWidth);
                        // If the resize writes nothing, the thumbnail and FileMeta on the file are
                        // left as they were.
                        if (thumbnailStream != null && thumbnailStream.Length > 0)
                        {
                            // ToArray copies the buffer before the using block disposes the
                            // MemoryStream.
                            fileObject.ThumbnailStream = thumbnailStream.ToArray();

                            this.SetImageFileMeta(fileObject, imageHeight, imageWidth);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Takes the text after the last '.' and matches it exactly against the lowercase spellings
        /// listed. Every other ending maps to jpeg, including "jpg", uppercase endings and names
        /// with no dot, where the whole name is taken as the ending.
        /// </summary>
        protected StreamImageFormat GetFormatFromImage(string name)
        {
            string ext = name.Split('.').Last();

            switch (ext)
            {
                case "bmp":
                    return StreamImageFormat.bmp;
                case "tiff":
                    return StreamImageFormat.tiff;
                case "gif":
                    return StreamImageFormat.gif;
                case "png":
                    return StreamImageFormat.png;
                case "jpeg":
                default:
                    return StreamImageFormat.jpeg;
            }
        }

        /// <summary>
        /// Replaces file.FileMeta with a fileMeta element carrying the height, the width and their
        /// product as attributes. For example, 600 by 800 gives area "480000".
        /// </summary>
        protected void SetImageFileMeta(ContentManagementFileItem file, int imageHeight, int imageWidth)
        {
            try
            {
                XElement imageMetaElement = new XElement("fileMeta");
                imageMetaElement.SetAttributeValue("height", imageHeight.ToString());
                imageMetaElement.SetAttributeValue("width", imageWidth.ToString());
                imageMetaElement.SetAttributeValue("area", (imageHeight * imageWidth).ToString());

                file.FileMeta = imageMetaElement;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Opens the local file read-only and uploads it under fileName, which does not have to
        /// match the local file name. The FileStream is closed when UploadFileStream returns.
        /// </summary>
        public virtual ContentManagementFileItem UploadFile(ContentManagementFolderItem folder, string filePath, string fileName, bool isPubliclyAccessible)
        {
            try
            {
                using (FileStream fstream = File.OpenRead(filePath))
                {
                    fstream.Position = 0;
                    return UploadFileStream(folder, fileName, fstream, isPubliclyAccessible);
                }
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// No other serialized item is treated as depending on a connector.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        /// <summary>
        /// By default, returns the same instance unchanged; connectors that can load more details
        /// override this.
        /// </summary>
        public virtual ContentManagementFileItem GetFullDetails(ContentManagementFileItem fileItem)
        {
            return fileItem;
        }

        /// <summary>
        /// Does nothing by default.
        /// </summary>
        public virtual void UpdateFileMeta(ContentManagementFileItem fileItem)
        {
        }

        public virtual bool IsReadOnlyContentProvider
        {
            get
            {
                // Connectors are writable by default.
                return false;
            }
        }

        // Connectivity Test.

        public bool IsConnectivityTestSupported
        {
            // Not virtual, so every connector reports support. The test itself can be replaced by
            // overriding GetConnectivityTester.
            get { return true; }
        }

        public virtual IConnectivityTester GetConnectivityTester()
        {
            // The tester is bound to this connector and calls its listing methods.
            return new ConnectivityTesterContentManagement(this);
        }

        public virtual string GetRichTextAsHtml(ExternalFileObject fileObject)
        {
            // Returns an empty string by default, meaning no HTML.
            return string.Empty;
        }

        // Workflow Commands

        public event WorkflowCommandHandler? OnCommandRequest;

        /// <summary>
        /// Raises OnCommandRequest synchronously with one args object that handlers fill in. It
        /// returns args.Result only when args.Error is null; otherwise it returns null and passes
        /// the error out. When no handler is attached, it returns null, and exception gets a
        /// NoWorkflowCommandHandlerHasBeenRegistered exception that is created but not thrown.
        /// Callers should test exception rather than the return value, because a successful command
        /// can also return null.
        /// </summary>
        protected object? RequestCommand(IWorkflowCommand command, out Exception? exception)
        {
            if (this.OnCommandRequest != null)
            {
                WorkflowCommandArgs args = new WorkflowCommandArgs()
                {
                    Command = command,
                };
                // All subscribed handlers share the same args, so the values left by the last
                // handler are the ones read.
                this.OnCommandRequest(this, args);
                exception = args.Error;
                return exception == null ? args.Result : null;
            }
            exception = ContentManagementException.NoWorkflowCommandHandlerHasBeenRegistered();
            return null;
        }

        // Validation

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class issues and adds one message for each setting that is
                // switched on while its folder is blank or whitespace. For example, turning the
                // export flag on with "  " as the folder adds the export message.
                var issues = base.ValidationIssues;

                // Reads the fields directly, so the manual override getter logic of
                // SelectedRootFolders plays no part here.
                if (this._isRootFolderManuallySet && string.IsNullOrWhiteSpace(this._rootFolderManualOverride))
                {
                    issues.Add(ValidationIssue.PleaseConfigureTheRootFolderName());
                }

                if (this._isDefaultExportLocation && string.IsNullOrWhiteSpace(this._defaultExportRootFolder))
                {
                    issues.Add(ValidationIssue.PleaseConfigureTheFileExportRootFolder());
                }

                if (this._isDefaultSmartAssetImageLocation && string.IsNullOrWhiteSpace(this._smartAssetImageRootFolder))
                {
                    issues.Add("Please configure the smart asset image root folder");
                }

                return issues;
            }
        }

        /// <summary>
        /// Returns true when folderName contains any of the listed characters and false otherwise.
        /// For example, "Q1 (draft)" gives true, and "Reports/2020" gives false because '/' is not
        /// in the list.
        /// </summary>
        public virtual bool ValidateExternalFolderPath(string folderName)
        {
            char[] forbiddenfolderNameChars = { '(', ')', '[', ']', '{', '}', '!', '@', '#', '$', '&', '*', '+', '<', '>', ',', '?', '|', '~', '%', '^', '=', ';', ':', '\"', '\'', '`' };
            if (folderName.IndexOfAny(forbiddenfolderNameChars) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a file extension to the category names "Image", "HTML", "Text", "Audio", "Video" or
        /// "File", and returns an empty string for null. Only bare extensions match, with no
        /// leading dot, so ".jpg" falls through to "File".
        /// </summary>
        protected string GetFileSubType(string? extension)
        {
            if (extension == null)
            {
                return "";
            }

            // ToLower uses the current culture. After it, "PNG" becomes "png" and maps to "Image".
            extension = extension.ToLower();

            switch (extension)
            {
                // Images
                case "jpg":
                case "jpeg":
                case "png":
                case "bmp":
                case "tiff":
                case "gif":
                    // SetFileImageDetails acts only on this exact string.
                    return "Image";
                // HTML files
                case "htm":
                case "html":
                    return "HTML";
                // Text Files.
                case "txt":
                case "text":
                    return "Text";
                // Audio Files.
                case "aac":
                case "act":
                case "aiff":
                case "alac":
                case "amr":
                case "atrac":
                case "au":
                case "awb":
                case "dct":
                case "dss":
                case "dvf":
                case "flac":
                case "gsm":
                case "iklax":
                case "ivs":
                case "m4a":
                case "m4p":
                case "mmf":
                case "mp3":
                case "mpc":
                case "msv":
                case "ogg":
                case "opus":
                case "ra":
                case "raw":
                case "tta":
                case "vox":
                case "wav":
                case "wma":
                    return "Audio";
                // Video Files.
                case "3g2":
                case "3gp":
                case "asf":
                case "asx":
                case "avi":
                case "flv":
                case "m4v":
                case "mov":
                case "mp4":
                case "mpg":
                case "rm":
                case "srt":
                case "swf":
                case "vob":
                case "wmv":
                case "aepx":
                case "ale":
                case "avp":
                case "avs":
                case "bdm":
                case "bik":
                case "bin":
                case "bsf":
                case "camproj":
                case "cpi":
                case "dat":
                case "divx":
                case "dmsm":
                case "dream":
                case "dvdmedia":
                case "dvr-ms":
                case "dzm":
                case "dzp":
                case "edl":
                case "f4v":
                case "fbr":
                case "fcproject":
                case "hdmov":
                case "imovieproj":
                case "ism":
                case "ismv":
                case "m2p":
                case "mkv":
                case "mod":
                case "moi":
                case "mpeg":
                case "mts":
                case "mxf":
                case "ogv":
                case "otrkey":
                case "pds":
                case "prproj":
                case "psh":
                case "r3d":
                case "rcproject":
                case "rmvb":
                case "scm":
                case "smil":
                case "sqz":
                case "stx":
                case "swi":
                case "tix":
                case "trp":
                case "ts":
                case "veg":
                case "vf":
                case "vro":
                case "webm":
                case "wlmp":
                case "wtv":
                case "xvid":
                case "yuv":
                case "3gp2":
                case "3gpp":
                case "3p2":
                case "89":
                case "aaf":
                case "aec":
                case "aep":
                case "aetx":
                case "ajp":
                case "amc":
                case "amv":
                case "amx":
                case "arcut":
                case "arf":
                case "avb":
                case "avchd":
                case "avv":
                case "axm":
                case "bdmv":
                case "bdt3":
                case "bmc":
                case "bmk":
                case "camrec":
                case "ced":
                case "cine":
                case "cip":
                case "clpi":
                case "cmmp":
                case "cmmtpl":
                case "cmproj":
                case "cmrec":
                case "cst":
                case "d2v":
                case "d3v":
                case "dce":
                case "dck":
                case "dcr":
                case "dir":
                case "dmsd":
                case "dmsd3d":
                case "dmss":
                case "dmx":
                case "dpa":
                case "dpg":
                case "dv":
                case "dv-avi":
                case "dvr":
                case "dvx":
                case "dxr":
                case "dzt":
                case "evo":
                case "eye":
                case "ezt":
                case "f4p":
                case "fbz":
                case "fcp":
                case "flc":
                case "flh":
                case "fli":
                case "ftc":
                case "gfp":
                case "gts":
                case "hdv":
                case "hkm":
                case "ifo":
                case "imovieproject":
                case "ircp":
                case "ismc":
                case "ivr":
                case "izz":
                case "izzy":
                case "jss":
                case "jts":
                case "jtv":
                case "kdenlive":
                case "m1pg":
                case "m21":
                case "m2t":
                case "m2ts":
                case "m2v":
                case "mani":
                case "mgv":
                case "mj2":
                case "mjp":
                case "mk3d":
                case "mnv":
                case "mp21":
                case "mpgindex":
                case "mpl":
                case "mpls":
                case "mpv":
                case "mqv":
                case "msdvd":
                case "mse":
                case "mswmm":
                case "mtv":
                case "mvd":
                case "mve":
                case "mvp":
                case "mvy":
                case "mxv":
                case "ncor":
                case "nsv":
                case "nuv":
                case "nvc":
                case "ogm":
                case "ogx":
                case "pac":
                case "pgi":
                case "photoshow":
                case "piv":
                case "plproj":
                case "pmf":
                case "ppj":
                case "prel":
                case "pro":
                case "prtl":
                case "pxv":
                case "qtl":
                case "qtz":
                case "rcd":
                case "rdb":
                case "rec":
                case "rmd":
                case "rmp":
                case "rms":
                case "roq":
                case "rsx":
                case "rum":
                case "rv":
                case "rvid":
                case "rvl":
                case "sbk":
                case "scc":
                case "screenflow":
                case "sedprj":
                case "seq":
                case "sfvidcap":
                case "siv":
                case "smi":
                case "smk":
                case "stl":
                case "svi":
                case "swt":
                case "tda3mt":
                case "thp":
                case "tivo":
                case "tod":
                case "tp":
                case "tp0":
                case "tpd":
                case "tpr":
                case "tsp":
                case "ttxt":
                case "tvs":
                case "usf":
                case "usm":
                case "vc1":
                case "vcpf":
                case "vcv":
                case "vdo":
                case "vdr":
                case "vep":
                case "vfz":
                case "vgz":
                case "viewlet":
                case "vlab":
                case "vp6":
                case "vp7":
                case "vpj":
                case "vsp":
                case "wcp":
                case "wmd":
                case "wmmp":
                case "wmx":
                case "wp3":
                case "wpl":
                case "wve":
                case "wvx":
                case "xej":
                case "xel":
                case "xesc":
                case "xfl":
                case "xlmv":
                case "y4m":
                case "zm1":
                case "zm2":
                case "zm3":
                case "zmv":
                    return "Video";
                default:
                    // Also covers the empty string and any extension not listed above.
                    return "File";
            }
        }

        public virtual bool IsPubliclyAccessibleFileSharingSupported
        {
            get
            {
                // Supported by default; connectors without public sharing override this to return
                // false.
                return true;
            }
        }

        /// <summary>
        /// Ignores the settings by default. Connectors that need key/value configuration override
        /// this.
        /// </summary>
        public virtual void Initialize(List<Configuration.Core.KeyValueConfig> settings)
        {
        }

        /// <summary>
        /// When this returns false, GetFolderObjects throws; when it returns true, the base
        /// GetFolderObjects returns an empty list.
        /// </summary>
        public virtual bool IsFlatStructureSupported => false;
        /// <summary>
        /// The base version never uses its arguments. A connector that reports flat structure
        /// support gets an empty list from the base, so real results come only from an override.
        /// </summary>
        public virtual List<ExternalFileObject> GetFolderObjects(
            string rootFolderName,
            string currentFolderName,
            string folderNameSearchPattern = "",
            DateTime? lastDateTimeUpdated = null,
            int maxItems = 1000)
        {
            if (this.IsFlatStructureSupported)
            {
                return new List<ExternalFileObject>();
            }

            // The exception is built by the PelneRexException helper, with the method name, and
            // then thrown here.
            throw PelneRexException.NotSupportedException("GetFolderObjects");
        }
    }

    /// <summary>
    /// Checks a connector by calling its listing methods and turns any failure into a test item
    /// with a message.
    /// </summary>
    public class ConnectivityTesterContentManagement : ConnectivityTesterBase
    {
        public ConnectivityTesterContentManagement(IContentManagementConnector connector) : base(connector)
        {
        }

        /// <summary>
        /// Produces exactly one test item, chosen by whether a manual root folder is in use.
        /// overallResult starts as Success and becomes Error if the call fails. A failing call is
        /// caught and described on the item, not rethrown. The item's Result is only set on
        /// failure, and operationConnectionString is not read.
        /// </summary>
        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            IContentManagementConnector? contentManagement = this._connectionObject as IContentManagementConnector;

            List<ConnectivityTestItem> results = new List<ConnectivityTestItem>();

            overallResult = eConnectivityResult.Success;

            // Uses the same condition as the SelectedRootFolders getter: manual mode with a
            // non-blank override name.
            if (contentManagement.IsRootFolderManuallySet && !string.IsNullOrWhiteSpace(contentManagement.RootFolderManualOverride))
            {
                ConnectivityTestItem folderExportTestItem = new ConnectivityTestItem()
                {
                    Name = "Listing root folder contents"
                };
                results.Add(folderExportTestItem);

                try
                {
                    // ensure we can acces the root folder
                    var folder = contentManagement.GetRootFolderItem(contentManagement.RootFolderManualOverride);
                    // Any exception from the lookup or from the listing, which both log before
                    // rethrowing, lands in the catch below.
                    contentManagement.GetFolderContents(folder, false, new List<string>());
                }
                catch (Exception exp)
                {
                    overallResult = eConnectivityResult.Error;
                    folderExportTestItem.Result = eConnectivityResult.Error;
                    // Produces, for example, "Unable to list root folder contents. " followed by
                    // the exception message.
                    folderExportTestItem.Message = string.Format("Unable to list root folder contents. {0}", exp.Message);
                }
            }
            else
            {
                ConnectivityTestItem rootFolderTestItem = new ConnectivityTestItem()
                {
                    Name = "Accessing root folders"
                };
                results.Add(rootFolderTestItem);

                try
                {
                    // ensure we can list the root folders
                    contentManagement.GetRootFolders(false);
                }
                catch (Exception exp)
                {
                    overallResult = eConnectivityResult.Error;
                    rootFolderTestItem.Result = eConnectivityResult.Error;
                    // Produces, for example, "Unable to access root folders. " followed by the
                    // exception message.
                    rootFolderTestItem.Message = string.Format("Unable to access root folders. {0}", exp.Message);
                }
            }

            return results;
        }
    }

    /// <summary>
    /// Holds one entry of a batch file read. KeyId carries the source object's FilePath so callers
    /// can match streams back to their requests. GetFileStreams fills KeyId and ResultStream only.
    /// </summary>
    public class GetFileStreamResult
    {
        public string KeyId { get; set; }
        public Stream ResultStream { get; set; }
        public Exception Error { get; set; }
    }
}
