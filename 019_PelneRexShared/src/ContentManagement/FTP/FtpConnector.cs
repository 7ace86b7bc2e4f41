/*
 * Connects the content management layer to an FTP server. Settings properties hold the host, port,
 * credentials, root path, public URL and protocol; each raises change notifications and is
 * serialized under a short key, and ValidationIssues checks them. Every file and folder operation
 * goes through CreateFtpProvider, which loads a provider class by name from a plugin assembly on
 * first use, initializes it with this connector and caches it. Listing methods turn raw
 * FtpContentInfo entries into folder and file items whose paths join the parent path and name with
 * '/', and whose URLs append that path to PublicUrl. Path-based create and delete resolve a root
 * folder by name, then walk segments one listing per level; the overridden operations log
 * exceptions through LoggerHelper and rethrow them.
 */
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.ContentManagement.FTP.FTPenum;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SkiaSharp;

namespace PelneRex.Shared.ContentManagement.FTP
{
    /// <summary>
    /// Fill the settings below before any operation runs, because CreateFtpProvider initializes its
    /// provider with this instance on first use and then keeps reusing it.
    /// </summary>
    public class FtpConnector : ContentManagementConnectorBase
    {
        #region Constructors

        public FtpConnector()
        {
            // Goes through the Port setter, so a new connector starts at 21 and has already raised
            // a PropertyChanged notification for Port.
            Port = 21;
        }

        #endregion

        #region Constants

        /// <summary>
        /// CreateFtpProvider passes these assembly and class names to PluginHelper.GetClass, so the
        /// concrete provider types are resolved by name at runtime rather than referenced directly.
        /// </summary>
        private const string ExecutionAssembly = "PelneRex.Resonance.ServerCommands";
        private const string ExecutionClassBasicFtp = "PelneRex.ServerCommands.FTP.BasicFtpExternalContentProvider";
        private const string ExecutionClassSecuredFtp = "PelneRex.ServerCommands.FTP.SecuredFtpExternalContentProvider";

        #endregion

        #region Fields

        /// <summary>
        /// CreateFtpProvider fills this cache on its first call. It stays null until then and
        /// nothing in this class resets it, so every later operation reuses the same provider.
        /// </summary>
        private IFtpExternalContentProvider _executionInstance;

        private string _hostname;
        /// <summary>
        ///     Domain Server Name or IP address
        /// </summary>
        [SerializorProperty("hn")]
        public string Hostname
        {
            get { return _hostname; }
            set
            {
                // String.Equals is ordinal and case-sensitive, so any real change, including a
                // change of letter case, raises PropertyChanged. The other string settings follow
                // the same pattern.
                if (String.Equals(_hostname, value))
                    return;
                _hostname = value;
                RaisePropertyChanged(nameof(Hostname));
            }
        }

        private int? _port;
        /// <summary>
        ///     Domain Server Port Number
        /// </summary>
        [SerializorProperty("pt")]
        public int? Port
        {
            get { return _port; }
            set
            {
                // This is a lifted comparison on int?: null equals null, and null compared with a
                // number counts as a change.
                if (_port == value)
                    return;
                _port = value;
                RaisePropertyChanged(nameof(Port));
            }
        }

        private string _username;
        /// <summary>
        ///     Username for FTP authentication
        /// </summary>
        [SerializorProperty("usr")]
        public string Username
        {
            get { return _username; }
            set
            {
                if (String.Equals(_username, value))
                    return;
                _username = value;
                RaisePropertyChanged(nameof(Username));
            }
        }

        private PasswordEncryptor _password;
        /// <summary>
        ///     Password for FTP authentication
        /// </summary>
        [SerializorProperty("pPdw", Order = 1)]
        public PasswordEncryptor Password
        {
            // Creates the encryptor lazily on first read and links it back to this connector, so
            // callers such as ValidationIssues and IsLogonAnonymously never get null.
            get { return _password ??= new PasswordEncryptor { Parent = this }; }
            set
            {
                // An equal value returns early. Otherwise the old encryptor is unlinked from this
                // connector before the new one is linked, so only the current encryptor points
                // back here.
                if (_password == value)
                    return;

                if (_password != null)
                    _password.Parent = null;

                _password = value;

                if (_password != null)
                    _password.Parent = this;

                RaisePropertyChanged(nameof(Password));
            }
        }

        /// <summary>
        /// Write-only bridge for a legacy serialized key. The getter always returns null. A
        /// non-null value read from storage is copied into Password as clear text, with encryption
        /// marked as not required. Its Order of 2, against Password's 1, places it after the
        /// Password key.
        /// </summary>
        [SerializorProperty("pdw", Order = 2)]
        public string PasswordLegacyUpgrade
        {
            get { return null; }
            set
            {
                if (value == null) return;
                Password.ClearTextPassword = value;
                Password.IsEncryptionRequired = false;
            }
        }

        private bool _isFtpUnsecured;
        /// <summary>
        ///     Apply Unsecured FTP communitication for this ftp connection
        /// </summary>
        [SerializorProperty("ifu")]
        public bool IsFtpUnsecured
        {
            get { return _isFtpUnsecured; }
            set
            {
                if (_isFtpUnsecured == value)
                    return;
                _isFtpUnsecured = value;
                // Setting this to false also sets IsLogonAnonymously to false through that
                // property's setter, which clears a Username of "Anonymous".
                if(!value)
                    IsLogonAnonymously = false;
                RaisePropertyChanged(nameof(IsFtpUnsecured));
            }
        }

        private bool _isLogonAnonymously;
        /// <summary>
        ///     Log on to the FTP<para/>
        ///     using Anonymous for username<para/>
        ///     and No Password required
        ///     this would usually disable all other Ftp related inputs
        /// </summary>
        [SerializorProperty("ila")]
        public bool IsLogonAnonymously
        {
            get { return _isLogonAnonymously; }
            set
            {
                if (_isLogonAnonymously == value)
                    return;
                _isLogonAnonymously = value;
                // Anonymous logon fills Username with "Anonymous", blanks the password and writes
                // _isFtpUnsecured directly. Going through the IsFtpUnsecured setter would set
                // IsLogonAnonymously back to false. Because the field bypasses its setter, both
                // notifications are raised by hand.
                if (value)
                {
                    Username = "Anonymous";
                    Password.ClearTextPassword = string.Empty;
                    _isFtpUnsecured = false;
                    RaisePropertyChanged(nameof(Password));
                    RaisePropertyChanged(nameof(IsFtpUnsecured));
                }
                else if (string.Equals(Username, "Anonymous", StringComparison.InvariantCultureIgnoreCase))
                    Username = string.Empty;

                RaisePropertyChanged(nameof(IsLogonAnonymously));
            }
        }

        private string _rootFolderPath;
        /// <summary>
        ///     This determines the base FTP directory for the Metro applications to have access.
        ///     For example if you have a FTP server anyone connects to You may have different directories linked to those individuals.
        ///     This could just be the root folder, in which root folder name every different group or individual can have their own folders and access restrictions
        /// </summary>
        [SerializorProperty("rfp")]
        public string RootFolderPath
        {
            get { return _rootFolderPath; }
            set
            {
                if (String.Equals(_rootFolderPath, value))
                    return;
                _rootFolderPath = value;
                RaisePropertyChanged(nameof(RootFolderPath));
            }
        }

        private string _publicUrl;
        /// <summary>
        ///     This is where the contents of the FtpServer can be viewed via a Hyperlink
        /// </summary>
        [SerializorProperty("pu")]
        public string PublicUrl
        {
            get { return _publicUrl; }
            set
            {
                if (String.Equals(_publicUrl, value))
                    return;
                _publicUrl = value;
                RaisePropertyChanged(nameof(PublicUrl));
            }
        }

        private FTPProtocols _ftpProtocol;
        /// <summary>
        ///     The Ftp protocol with which to connect to the underlined ftp server
        /// </summary>
        [SerializorProperty("fP")]
        public FTPProtocols FtpProtocol
        {
            get { return _ftpProtocol; }
            set
            {
                if (_ftpProtocol == value) return;
                _ftpProtocol = value;
                RaisePropertyChanged(nameof(FtpProtocol));
            }
        }

        private FtpEncryptionMode _ftpEncryptionMode;
        /// <summary>
        ///     How should encryption be used
        /// </summary>
        [SerializorProperty("fEm")]
        public FtpEncryptionMode FtpEncryptionMode
        {
            get { return _ftpEncryptionMode; }
            set
            {
                if(_ftpEncryptionMode == value)
                    return;
                _ftpEncryptionMode = value;
                RaisePropertyChanged(nameof(FtpEncryptionMode));
            }
        }

        #endregion

        #region Serialization Properties

        /// <summary>
        /// Builds a new dictionary on every read, mapping three display labels to the
        /// FtpEncryptionMode values.
        /// </summary>
        public Dictionary<string, FtpEncryptionMode> FtpEncryptionModeList => new Dictionary<string, FtpEncryptionMode> { { "None", FtpEncryptionMode.None }, { "Impicit", FtpEncryptionMode.Implicit }, { "Explicit", FtpEncryptionMode.Explicit } };
        #endregion

        #region Properties

        public override string DisplayName => "FTP";

        public override bool IsWebSitePublishingSupported => true;

        public override List<string> ValidationIssues
        {
            get
            {
                // Appends to the base class's list, so base checks come first. A null port
                // produces only the mandatory message, because the lifted comparisons below are
                // false for null.
                var result = base.ValidationIssues;
                if (String.IsNullOrEmpty(_hostname))
                    result.Add("Host name is a mandatory field");
                if (_port == null)
                    result.Add("Port is a mandatory field");
                if (_port <= 0 || _port > 65536)
                    result.Add("Port is an invalid. Port range must be between 1 and 65536");
                if (String.IsNullOrEmpty(_username))
                    result.Add("Username is a mandatory field");
                // A password is required unless anonymous logon is on, and the check uses
                // EncryptedPassword. Reading Password here creates an empty encryptor if none
                // exists yet.
                if (!_isLogonAnonymously && String.IsNullOrEmpty(Password.EncryptedPassword))
                    result.Add("Password is a mandatory field");
                // Reading this property has a side effect: an empty root path is stored back as
                // "/", the same default that GetRootFolders applies.
                if (String.IsNullOrEmpty(_rootFolderPath))
                    _rootFolderPath = "/";

                bool valid = (_rootFolderPath.IndexOfAny(Path.GetInvalidPathChars()) <= 0);

                // We do not allow backslashes in the virtual locations...
                if (_rootFolderPath.Contains('\\'))
                    valid = false;

                // Spaces are removed before looking for "//", so "/a / /b" collapses to "/a//b"
                // and is rejected.
                if (_rootFolderPath.Replace(" ", string.Empty).Contains("//"))
                    valid = false;

                if (!valid)
                    result.Add("Invalid root folder path");

                if (String.IsNullOrEmpty(_publicUrl))
                    result.Add("Public URL folder path is a mandatory field");

                return result;

            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Files whose ExternalFileSubType is "Image", in any letter case, are re-encoded as PNG.
        /// Any other file returns the provider's stream unchanged, and the caller owns that stream.
        /// </summary>
        public override Stream GetFileStream(ExternalFileObject fileObject)
        {
            try
            {
                var ftpExternalContentProvider = CreateFtpProvider();
                // images might need conversion
                var isImage = "Image".Equals(fileObject.ExternalFileSubType, StringComparison.InvariantCultureIgnoreCase);
                // get the file stream
                if (!isImage)
                    return ftpExternalContentProvider.GetFile(fileObject.FilePath);
                // The downloaded stream and the decoded bitmap are disposed when the method
                // returns, so only the new MemoryStream leaves this branch.
                using var stream = ftpExternalContentProvider.GetFile(fileObject.FilePath);

                using var source = SKBitmap.Decode(stream);
                // The decode attempt has consumed the first stream, so the file is fetched a
                // second time to return its original bytes.
                if (source == null) // failed to open the stream for any reason, return the original
                    return ftpExternalContentProvider.GetFile(fileObject.FilePath);

                // convert the image to PNG
                var output = new MemoryStream();
                source.Encode(output, SKEncodedImageFormat.Png, quality: 100);

                // Rewinds so the caller reads the PNG from its first byte. The caller is
                // responsible for disposing the MemoryStream.
                output.Position = 0;
                return output;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }

        /// <summary>
        /// Returns the folder at relativePath under the named root, creating only the missing
        /// segments. Example: root "Media" holds "a" and the path is "/a/b/". The segments are
        /// ["a","b"], "a" is found, SearchAndCreateSubFolders finds no "b" inside it, and it
        /// creates and returns "a/b" below Media.
        /// </summary>
        public override ContentManagementFolderItem CreateFolderPath(string rootFolderName, string relativePath)
        {
            try
            {
                var subDirectories = relativePath.Trim('/').Split('/').ToList();
                // GetRootFolders(false) ignores SelectedRootFolders, so any directory under
                // RootFolderPath can be targeted. Names match case-insensitively and the first
                // match wins. This call can also create RootFolderPath on the server.
                var selectedRootFolder = GetRootFolders(false)
                    .Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                    .Select(root => (ContentManagementFolderItem)root).FirstOrDefault();
                if (selectedRootFolder == null)
                    throw new UserException("Root folder not found");
                // An empty path or "/" returns the root itself without creating anything.
                if (String.IsNullOrEmpty(relativePath) || relativePath == "/")
                    return selectedRootFolder;

                var firstSubDirectoryName = subDirectories.FirstOrDefault();
                ContentManagementFolderItem currentSubFolder = null;

                if (!String.IsNullOrEmpty(firstSubDirectoryName))
                {
                    currentSubFolder = GetFolderContents(selectedRootFolder, false, new List<string>()).Where(s => s.Name.Equals(firstSubDirectoryName, StringComparison.InvariantCultureIgnoreCase)).OfType<ContentManagementFolderItem>().FirstOrDefault();
                }

                // If the first segment is missing, every segment is created from the root down.
                // Otherwise the walk continues inside the match with the remaining segments.
                return currentSubFolder == null ? CreateSubFolders(selectedRootFolder, subDirectories) : SearchAndCreateSubFolders(currentSubFolder, subDirectories.Skip(1).ToList());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A missing root throws UserException. An empty path, "/", or a first segment not found
        /// under the root returns without deleting anything.
        /// </summary>
        public override void DeleteFolderPath(string rootFolderName, string relativePath)
        {
            try
            {
                // Example: "/a/b/" splits to ["a","b"]. "a" is looked up directly under the root,
                // and "b" is then resolved inside it before the delete.
                var subDirectories = relativePath.Trim('/').Split('/').ToList();
                var selectedRootFolder = GetRootFolders(false)
                    .Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                    .Select(root => (ContentManagementFolderItem)root).FirstOrDefault();
                if (selectedRootFolder == null)
                    throw new UserException("Root folder not found");
                if (String.IsNullOrEmpty(relativePath) || relativePath == "/")
                    return;
                ContentManagementFolderItem currentSubFolder = null;
                var firstSubDirectoryName = subDirectories.FirstOrDefault();

                if (!String.IsNullOrEmpty(firstSubDirectoryName))
                    currentSubFolder = GetFolderContents(selectedRootFolder, false, new List<string>()).Where(s => s.Name.Equals(firstSubDirectoryName, StringComparison.InvariantCultureIgnoreCase)).OfType<ContentManagementFolderItem>().FirstOrDefault();

                if (currentSubFolder == null) return;

                // Deletes the deepest folder that matches the path, with all its contents. When a
                // segment is missing, GetFolderFromRelativePath returns null and nothing is deleted.
                DeleteFolderPath(GetFolderFromRelativePath(currentSubFolder, subDirectories.Skip(1).ToList()));

                if (subDirectories.Any() && !currentSubFolder.Name.Equals(subDirectories.FirstOrDefault(), StringComparison.InvariantCultureIgnoreCase))
                {
                    DeleteParentFolderPath(GetFolderFromRelativePath(currentSubFolder, subDirectories.Skip(1).Take(subDirectories.Count - 2).ToList()), subDirectories.FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Only a missing root throws. A file that does not exist at the joined path is silently
        /// skipped.
        /// </summary>
        public override void DeleteFilePath(string rootFolderName, string relativePath)
        {
            try
            {
                var selectedRootFolder = GetRootFolders(false)
                                    .Where(root => root.Name.Equals(rootFolderName, StringComparison.InvariantCultureIgnoreCase))
                                    .Select(root => (ContentManagementFolderItem)root).FirstOrDefault();
                if (selectedRootFolder == null)
                    throw new UserException("Root folder not found");
                if (String.IsNullOrEmpty(relativePath) || relativePath == "/")
                    return;

                var ftpExternalContentProvider = CreateFtpProvider();
                // Joins the two parts with exactly one "/". For example, root "/site/Media" and
                // "/img/x.png" give "/site/Media/img/x.png".
                var fullPath = selectedRootFolder.FullPath.TrimEnd('/') + '/' + relativePath.TrimStart('/');
                if (ftpExternalContentProvider.FileExists(fullPath))
                    ftpExternalContentProvider.DeleteFile(fullPath);

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Delegates to DoCreateFolder, which throws UserException when the folder already exists
        /// rather than returning it.
        /// </summary>
        public override ContentManagementFolderItem CreateFolder(ContentManagementFolderItem parentFolder, string folderName)
        {
            try
            {
                return DoCreateFolder(parentFolder, folderName);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Non-forced delete: a folder that does not exist, or still holds any entry, raises
        /// UserException. Recursive removal goes through DeleteFolderPath instead.
        /// </summary>
        public override void DeleteFolder(ContentManagementFolderItem folder)
        {
            try
            {
                DeleteFolder(folder, false);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lists one level with a single GetContents call. All subfolders come before any file,
        /// each group in the provider's order.
        /// </summary>
        public override ObservableCollection<IStorageItem> GetFolderContents(ContentManagementFolderItem currentFolder, bool includeFiles, List<string> typeFilters)
        {
            var result = new ObservableCollection<IStorageItem>();

            try
            {
                var ftpExternalContentProvider = CreateFtpProvider();
                var contents = ftpExternalContentProvider.GetContents(currentFolder.FullPath);
                // Captured once, so every entry in this listing that lacks a creation time gets
                // the same fallback time.
                var defaultDateTimeValue = DateTime.Now;
                var directories = new List<FtpContentInfo>(contents.Where(d => d.IsDirectory));
                var files = new List<FtpContentInfo>(contents.Where(f => !f.IsDirectory));

                foreach (var directory in directories)
                {
                    var directoryCreated = directory.CreatedDateTime ?? defaultDateTimeValue;
                    var currentFolderFullPath = currentFolder.FullPath + '/' + directory.Name;
                    // RootFolder falls back to currentFolder. Children of a top-level folder,
                    // whose RootFolder is null, therefore point at that folder as their root.
                    var directoryItem = CreateFolderItem(currentFolder.RootFolder ?? currentFolder, currentFolder, directory.Name, currentFolderFullPath, directoryCreated);

                    directoryItem.IsDeletePermitted = true;
                    directoryItem.IsCreateSubFolderPermitted = true;
                    result.Add(directoryItem);
                }

                if (includeFiles)
                {
                    // Ensures exactly one "/" between PublicUrl and the path. For example,
                    // PublicUrl "files" and path "/Media/a.png" give "files/Media/a.png".
                    var selectedRootFolderWebUrl = !PublicUrl.EndsWith('/') ? PublicUrl.Insert(PublicUrl.Length, "/") : PublicUrl;
                    foreach (var file in files)
                    {
                        var fileCreated = file.CreatedDateTime ?? defaultDateTimeValue;
                        var currentFolderFullPath = currentFolder.FullPath + '/' + file.Name;
                        // The sub type is the text after the last ".", so "photo.tar.gz" yields
                        // "gz", and a name without a dot passes the whole name.
                        var folderItem = CreateFileItem(currentFolder, file.Name, file.Name, currentFolderFullPath, selectedRootFolderWebUrl + currentFolderFullPath.TrimStart('/'), GetFileSubType(file.Name.Split('.').Last()), fileCreated);
                        result.Add(folderItem);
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

        /// <summary>
        /// Creates RootFolderPath on the server when it is not "/" and does not exist. It then
        /// returns that path's immediate subdirectories as top-level folders and skips any files
        /// there.
        /// </summary>
        public override ObservableCollection<IStorageItem> GetRootFolders(bool applyRootFolderSelection)
        {
            var result = new ObservableCollection<IStorageItem>();

            try
            {
                var ftpExternalContentProvider = CreateFtpProvider();
                // An empty root path is stored back as "/" here as well, so listing changes the
                // setting as a side effect.
                if (String.IsNullOrEmpty(_rootFolderPath))
                    _rootFolderPath = "/";
                if (_rootFolderPath != "/" && !ftpExternalContentProvider.DirectoryExists(_rootFolderPath))
                    ftpExternalContentProvider.CreateDirectory(_rootFolderPath);
                var subDirectories = ftpExternalContentProvider.GetContents(_rootFolderPath);
                var defaultDateTimeValue = DateTime.Now;

                foreach (var subDirectory in subDirectories)
                {
                    // When applyRootFolderSelection is true, only names contained in
                    // SelectedRootFolders pass. This test runs on every entry, before the
                    // directory check.
                    if (applyRootFolderSelection && !SelectedRootFolders.Contains(subDirectory.Name)) continue;

                    if (!subDirectory.IsDirectory) continue;
                    // A "/" root becomes an empty prefix, so children get "/name" rather than
                    // "//name"; a root of "/base" gives "/base/name".
                    var parentFolderFullPath = _rootFolderPath == "/" ? String.Empty : _rootFolderPath;
                    var folderItem = CreateFolderItem(subDirectory.Name, parentFolderFullPath + "/" + subDirectory.Name, subDirectory.CreatedDateTime ?? defaultDateTimeValue);
                    folderItem.IsRootFolder = true;
                    // Top-level folders cannot be deleted but can receive subfolders. They are
                    // built with no RootFolder or ParentFolder.
                    folderItem.IsDeletePermitted = false;
                    folderItem.IsCreateSubFolderPermitted = true;
                    result.Add(folderItem);

                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

            return result;
        }

        /// <summary>
        /// Searches the whole subtree for file names containing the search string, then cuts one
        /// page from the full result list. Every search therefore lists every folder under
        /// searchFolder.
        /// </summary>
        public override SearchResults SearchLibrary(SearchRequest searchRequest, FolderStorageItem searchFolder, int pagesSize)
        {
            try
            {
                // A folder without a path starts the search at RootFolderPath.
                searchFolder.FullPath ??= RootFolderPath;

                var searchString = searchRequest.SearchString;
                var fileResults = new ObservableCollection<FileStorageItem>(RecurseFileSearch(searchFolder as ContentManagementFolderItem, searchString, DateTime.Now));
                // PageSizeOverride replaces the caller's page size for both the slice and the page
                // count.
                if (searchRequest.PageSizeOverride.HasValue)
                    pagesSize = searchRequest.PageSizeOverride.Value;
                // CurrentPage is 1-based. Example: 45 matches, page size 20, page 3.
                // Skip(40).Take(20) returns 5 items, and NumberOfPages is ceil(45/20) = 3.
                var results = new ObservableCollection<FileStorageItem>(fileResults.Skip(pagesSize * (searchRequest.CurrentPage - 1)).Take(pagesSize));

                var searchResults = new SearchResults
                {
                    CurrentPage = searchRequest.CurrentPage,
                    NumberOfPages = (int)Math.Ceiling((Convert.ToDouble(fileResults.Count) / pagesSize)),
                    PageSize = pagesSize,
                    TotalNumberOfFiles = fileResults.Count,
                    Results = results
                };

                return searchResults;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Never overwrites: an existing file at the folder path plus "/" plus fileName throws
        /// UserException, and this check runs before the stream is checked.
        /// </summary>
        public override ContentManagementFileItem UploadFileStream(ContentManagementFolderItem folder, string fileName, Stream stream, bool isPubliclyAccessible)
        {
            try
            {
                var ftpExternalContentProvider = CreateFtpProvider();
                var fullFilePath = folder.FullPath + "/" + fileName;
                var defaultDateTimeValue = DateTime.Now;
                // FileInfo is used only to split the name. Name drops any directory part, and
                // Extension keeps its dot, which is removed below.
                var file = new FileInfo(fileName);

                if (ftpExternalContentProvider.FileExists(fullFilePath))
                    throw new UserException("A file With the name " + fileName + " already exists");

                if (stream == null)
                    throw new UserException("File stream is null or invalid");


                // A MemoryStream is uploaded as given, without rewinding. Any other stream is
                // copied into a new MemoryStream in 16 KiB chunks, blocking on each ReadAsync, and
                // then rewound to 0.
                var inputStream = stream as MemoryStream ?? new MemoryStream();
                if (!(stream is MemoryStream))
                {
                    var buf = new byte[16384];
                    int read;
                    while ((read = stream.ReadAsync(buf, 0, buf.Length).ConfigureAwait(false).GetAwaiter().GetResult()) > 0)
                    {
                        inputStream.Write(buf, 0, read);
                    }
                    inputStream.Position = 0;
                }

                ftpExternalContentProvider.UploadToFtp(fullFilePath, inputStream);
                var selectedRootFolderWebUrl = !PublicUrl.EndsWith('/') ? PublicUrl.Insert(PublicUrl.Length, "/") : PublicUrl;

                // Uses the upload time as the creation date and the same URL scheme as
                // GetFolderContents, so both give the same FileURL for a given file.
                var uploadedFile = CreateFileItem(folder, file.Name, file.Name, fullFilePath,
                    selectedRootFolderWebUrl + fullFilePath.TrimStart('/'),
                    GetFileSubType(file.Extension.Replace(".", String.Empty)),
                    defaultDateTimeValue);
                // Marked part-loaded, unlike the items built by the listing methods, which
                // CreateFileItem leaves false.
                uploadedFile.IsPartLoaded = true;
                return uploadedFile;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Creates the provider once and caches it. FTPProtocols.FTP and SFTP load the basic
        /// provider class; every other protocol value loads the secured one. Later changes to
        /// FtpProtocol or other settings do not replace the cached instance.
        /// </summary>
        public IFtpExternalContentProvider CreateFtpProvider()
        {
            if (_executionInstance != null)
                return _executionInstance;

            _executionInstance = FtpProtocol switch
            {
                FTPProtocols.FTP or FTPProtocols.SFTP => (IFtpExternalContentProvider)PluginHelper.GetClass(ExecutionAssembly, ExecutionClassBasicFtp),
                _ => (IFtpExternalContentProvider)PluginHelper.GetClass(ExecutionAssembly, ExecutionClassSecuredFtp),
            };

            // Initialize receives this connector, so the provider is set up from the settings
            // current at first use. This happens before the instance is cached for callers.
            _executionInstance.Initialize(this);

            return _executionInstance;
        }

        /// <summary>
        /// Searches depth-first with one GetContents call per folder, recursing into each
        /// subdirectory before moving to later siblings. Only file names are matched, as a
        /// case-insensitive substring; an empty keyword matches every file, because IndexOf returns
        /// 0 for it.
        /// </summary>
        private List<FileStorageItem> RecurseFileSearch(ContentManagementFolderItem folder, string keyword, DateTime dateLastAccessed)
        {
            var files = new List<FileStorageItem>();

            var ftpExternalContentProvider = CreateFtpProvider();
            var contents = ftpExternalContentProvider.GetContents(folder.FullPath);

            foreach (var content in contents)
            {
                if (content.IsDirectory)
                {
                    // Subfolder items built here only carry paths for the recursion and are never
                    // part of the returned list.
                    var subfolder = CreateFolderItem(folder.RootFolder ?? folder, folder, content.Name, $"{folder.FullPath}/{content.Name}", content.CreatedDateTime ?? dateLastAccessed);
                    subfolder.IsRootFolder = true;
                    subfolder.IsDeletePermitted = true;
                    subfolder.IsCreateSubFolderPermitted = true;
                    files.AddRange(RecurseFileSearch(subfolder, keyword, dateLastAccessed));
                }
                else if (content.Name.IndexOf(keyword, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    var fileCreated = content.CreatedDateTime ?? dateLastAccessed;
                    var currentFolderFullPath = folder.FullPath + '/' + content.Name;
                    // This URL is built from the full folder path, like the URLs in
                    // GetFolderContents.
                    files.Add(CreateFileItem(folder, content.Name, content.Name, currentFolderFullPath, (PublicUrl.EndsWith('/') ? PublicUrl : PublicUrl + "/") + currentFolderFullPath.TrimStart('/'), GetFileSubType(content.Name.Split('.').Last()), fileCreated));
                }
            }

            return files;
        }

        /// <summary>
        /// Creates each name inside the folder created just before it and returns the deepest one;
        /// an empty list returns folder unchanged. Example: folder "/M" with ["x","y"] creates
        /// "/M/x", then "/M/x/y".
        /// </summary>
        private ContentManagementFolderItem CreateSubFolders(ContentManagementFolderItem folder, List<string> subDirectoryNames)
        {
            foreach (var subDirectoryName in subDirectoryNames)
            {
                // DoCreateFolder throws if a name already exists, so callers pass only segments
                // known to be missing below an existing folder.
                folder = DoCreateFolder(folder, subDirectoryName);
            }

            return folder;
        }

        private ContentManagementFolderItem DoCreateFolder(ContentManagementFolderItem parentFolder, string folderName)
        {
            // A "/" parent yields "/name" rather than "//name". Otherwise, parent "/Media" and
            // name "x" give "/Media/x".
            var folderPath = "/".Equals(parentFolder.FullPath, StringComparison.InvariantCultureIgnoreCase) ? parentFolder.FullPath + folderName : parentFolder.FullPath + '/' + folderName;
            var ftpExternalContentProvider = CreateFtpProvider();

            // An existing folder is an error here, which is why the path-based callers look up
            // each segment before creating it.
            if (!ftpExternalContentProvider.DirectoryExists(folderPath))
                ftpExternalContentProvider.CreateDirectory(folderPath);
            else
                throw new UserException("A folder With the name " + folderName + " already exists");

            var folder = CreateFolderItem(parentFolder.RootFolder ?? parentFolder, parentFolder, folderName, folderPath, DateTime.Now);
            folder.IsDeletePermitted = true;
            folder.IsCreateSubFolderPermitted = true;

            return folder;
        }

        /// <summary>
        /// Walks the existing segments with one listing per level, then hands the first missing
        /// segment and everything after it to CreateSubFolders. An empty list returns folder, the
        /// deepest existing match.
        /// </summary>
        private ContentManagementFolderItem SearchAndCreateSubFolders(ContentManagementFolderItem folder, List<string> subDirectoryNames)
        {
            ContentManagementFolderItem subFolder = null;
            var firstSubDirectoryName = subDirectoryNames.FirstOrDefault();

            if (String.IsNullOrEmpty(firstSubDirectoryName))
                return folder;
            if (!String.IsNullOrEmpty(firstSubDirectoryName))
                subFolder = GetFolderContents(folder, false, new List<string>()).Where(s => s.Name.Equals(firstSubDirectoryName, StringComparison.InvariantCultureIgnoreCase)).OfType<ContentManagementFolderItem>().FirstOrDefault();

            return subFolder == null ? CreateSubFolders(folder, subDirectoryNames) : SearchAndCreateSubFolders(subFolder, subDirectoryNames.Skip(1).ToList());
        }

        /// <summary>
        /// Removes a folder bottom-up: each file is deleted, each subfolder is recursed into, and
        /// the emptied folder is deleted last with force. A null folder does nothing.
        /// </summary>
        private void DeleteFolderPath(ContentManagementFolderItem folder)
        {
            if (folder == null) return;
            var contents = GetFolderContents(folder, true, new List<string>()).ToList();

            if (contents.Any())
            {
                foreach (var content in contents)
                {
                    switch (content)
                    {
                        case ContentManagementFileItem file:
                            DeleteFilePath(file);
                            break;
                        case ContentManagementFolderItem _:
                            DeleteFolderPath(content as ContentManagementFolderItem);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Forced, so DeleteFolder skips its check for remaining contents. It still throws if
            // the folder no longer exists.
            DeleteFolder(folder, true);
        }

        /// <summary>
        /// Climbs through ParentFolder links, deleting each empty folder. It stops at the first
        /// folder that is not empty, at a null parent, or after deleting the folder named
        /// parentSubFolderName.
        /// </summary>
        private void DeleteParentFolderPath(ContentManagementFolderItem folder, string parentSubFolderName)
        {
            if (folder == null) return;

            var contents = GetFolderContents(folder, true, new List<string>()).ToList();
            if (contents.Any())
                return;

            DeleteFolder(folder, true);

            if (!folder.Name.Equals(parentSubFolderName, StringComparison.InvariantCultureIgnoreCase))
            {
                DeleteParentFolderPath(folder.ParentFolder as ContentManagementFolderItem, parentSubFolderName);
            }
        }

        private void DeleteFilePath(ContentManagementFileItem file)
        {
            if (file == null) return;

            var ftpExternalContentProvider = CreateFtpProvider();
            // Rebuilds the path from the parent's FullPath and FileName rather than using
            // file.FullPath. Trimming the trailing "/" keeps a single separator, and a missing
            // file is ignored.
            var fullPath = file.ParentFolder.FullPath.TrimEnd('/') + '/' + file.FileName;
            if (ftpExternalContentProvider.FileExists(fullPath))
                ftpExternalContentProvider.DeleteFile(fullPath);
        }

        /// <summary>
        /// A missing directory always throws UserException. Without force, a directory with any
        /// entry throws; with force, DeleteDirectory is called whatever the directory holds.
        /// </summary>
        private void DeleteFolder(IStorageItem folder, bool forceToDelete)
        {
            var ftpExternalContentProvider = CreateFtpProvider();

            if (ftpExternalContentProvider.DirectoryExists(folder.FullPath))
            {
                if (!forceToDelete && ftpExternalContentProvider.GetContents(folder.FullPath).Any())
                    throw new UserException("Only empty folders can be deleted");
                ftpExternalContentProvider.DeleteDirectory(folder.FullPath);
            }
            else
            {
                throw new UserException("Folder not found");
            }
        }

        /// <summary>
        /// Resolves subDirectories below folder, one listing per level; an empty list returns
        /// folder itself. Example: folder "a" with ["b","c"] finds "b" in "a", then "c" in "b", and
        /// returns "c", or null if either is missing.
        /// </summary>
        private ContentManagementFolderItem GetFolderFromRelativePath(ContentManagementFolderItem folder, List<string> subDirectories)
        {
            if (folder == null)
                return null;

            if (!subDirectories.Any())
                return folder;

            var contents = GetFolderContents(folder, false, new List<string>()).ToList();

            // A folder with no subfolders ends the walk with null when path segments remain.
            if (!contents.Any())
                return null;

            ContentManagementFolderItem match = null;
            foreach (var content in contents)
            {
                var firstSubFolder = subDirectories.FirstOrDefault();
                // When several entries match case-insensitively, the last one wins. If none match,
                // null is returned.
                if (!String.IsNullOrEmpty(firstSubFolder) && firstSubFolder.Equals(content.Name, StringComparison.InvariantCultureIgnoreCase))
                    match = GetFolderFromRelativePath(content as ContentManagementFolderItem, subDirectories.Skip(1).ToList());
            }

            return match;
        }

        /// <summary>
        /// Overload for top-level folders, which have no root or parent item.
        /// </summary>
        private ContentManagementFolderItem CreateFolderItem(string name, string fullPath,
            DateTime dateCreated)
        {
            return CreateFolderItem(null, null, name, fullPath, dateCreated);
        }

        private ContentManagementFolderItem CreateFolderItem(ContentManagementFolderItem rootFolder,
            ContentManagementFolderItem parentFolder, string name, string fullPath,
            DateTime dateCreated)
        {
            // Every folder item gets HasAllContent false and HasFolderContent true, and
            // ConnectorID ties it to this connector.
            return new ContentManagementFolderItem
            {
                Name = name,
                FullPath = fullPath,
                DateCreated = dateCreated,
                DateModified = dateCreated,
                RootFolder = rootFolder,
                ParentFolder = parentFolder,
                DomainName = Hostname,
                HasAllContent = false,
                HasFolderContent = true,
                ConnectorID = ID
            };
        }

        private ContentManagementFileItem CreateFileItem(FolderStorageItem folder, string displayName, string fileName, string fullPath,
            string fileUrl, string fileExtension, DateTime dateCreated)
        {
            // Each call generates a new VersionControlID, so the same remote file listed twice
            // gets two different IDs. Every file item is marked publicly accessible with TypeName
            // "Asset".
            return new ContentManagementFileItem
            {
                Name = displayName,
                FileName = fileName,
                DateCreated = dateCreated,
                DateModified = dateCreated,
                VersionControlID = Guid.NewGuid(),
                ConnectorID = ID,
                IsPartLoaded = false,
                FullPath = fullPath,
                DomainName = Hostname,
                FileURL = fileUrl,
                IsPubliclyAccessible = true,
                IsExternalMetadataUpdateable = false,
                IsExternalMetadataEnabled = false,
                IsThumbnailAvailable = false,
                ParentFolder = folder,
                SubTypeName = fileExtension,
                TypeName = "Asset"
            };
        }

        #endregion
    }
}
