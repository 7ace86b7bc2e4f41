using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// A web site content is published to: its address, how files get there (a network folder,
    /// an FTP location or an external content provider) and the tree of folders on the site.
    /// A folder's path on the site is the names of the folders above it and its own, joined by '/'.
    /// </summary>
    public class WebPublishSiteMap : SerializationCollectionItem
    {
        private string _webSiteURL = string.Empty;
        private string _rootFolderPath = string.Empty;
        private WebPublishMethod _publishMethod = WebPublishMethod.NetworkCopy;
        private FTPLocation _ftpLocation;
        private IContentManagementConnector _externalContentProvider;
        private string _externalContentRootFolderName = string.Empty;
        private List<WebPublishFolder> _folders = new List<WebPublishFolder>();
        private Guid? _defaultContentFolderID;
        private bool _isDefault;
        private WebPublishFolder _rootFolder;

        public override Type GetParentCollectionType()
        {
            return typeof(WebPublishSiteMaps);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return depObj != null
                && ((_ftpLocation != null && _ftpLocation.ID == depObj.ID)
                    || (_externalContentProvider != null && _externalContentProvider.ID == depObj.ID));
        }

        /// <summary>
        /// The site's address, for example "https://offers.example.com".
        /// </summary>
        [SerializorProperty("url")]
        public string WebSiteURL
        {
            get { return _webSiteURL; }
            set { if (_webSiteURL != value) { _webSiteURL = value ?? string.Empty; RaisePropertyChanged("WebSiteURL"); ValidationStateChanged(); } }
        }

        /// <summary>
        /// The local or network folder the site is served from (network copy publishing).
        /// </summary>
        [SerializorProperty("root")]
        public string RootFolderPath
        {
            get { return _rootFolderPath; }
            set { if (_rootFolderPath != value) { _rootFolderPath = value ?? string.Empty; RaisePropertyChanged("RootFolderPath"); ValidationStateChanged(); } }
        }

        [SerializorProperty("mthd")]
        public WebPublishMethod PublishMethod
        {
            get { return _publishMethod; }
            set { if (_publishMethod != value) { _publishMethod = value; RaisePropertyChanged("PublishMethod"); ValidationStateChanged(); } }
        }

        /// <summary>
        /// The FTP server the site's files are sent to (FTP publishing).
        /// </summary>
        [SerializorProperty("ftp", IsDynamic = true)]
        public FTPLocation FTPLocation
        {
            get { return _ftpLocation; }
            set { if (!ReferenceEquals(_ftpLocation, value)) { _ftpLocation = value; RaisePropertyChanged("FTPLocation"); ValidationStateChanged(); } }
        }

        /// <summary>
        /// The content provider the site's files are stored with (external content provider
        /// publishing), and the root folder of the provider they go under.
        /// </summary>
        [SerializorProperty("ecp", IsDynamic = true)]
        public IContentManagementConnector ExternalContentProvider
        {
            get { return _externalContentProvider; }
            set { if (!ReferenceEquals(_externalContentProvider, value)) { _externalContentProvider = value; RaisePropertyChanged("ExternalContentProvider"); ValidationStateChanged(); } }
        }

        [SerializorProperty("ecpRt")]
        public string ExternalContentRootFolderName
        {
            get { return _externalContentRootFolderName; }
            set { if (_externalContentRootFolderName != value) { _externalContentRootFolderName = value ?? string.Empty; RaisePropertyChanged("ExternalContentRootFolderName"); } }
        }

        /// <summary>
        /// The folders at the top of the site.
        /// </summary>
        [SerializorProperty("flds", PropogateSaveStatus = true)]
        public List<WebPublishFolder> Folders
        {
            get { return _folders; }
            set { _folders = value ?? new List<WebPublishFolder>(); RaisePropertyChanged("Folders"); }
        }

        /// <summary>
        /// The site's root as a folder, built from the site (not saved): it has the site's ID and
        /// name and holds the site's top folders (Folders); reading it links every folder of the
        /// site to this site (ParentSite).
        /// </summary>
        public WebPublishFolder RootFolder
        {
            get
            {
                if (_rootFolder == null)
                {
                    _rootFolder = new WebPublishFolder { IsRootFolder = true, ParentSite = this };
                }
                _rootFolder.ID = ID;
                _rootFolder.Name = Name;
                if (!ReferenceEquals(_rootFolder.Folders, _folders))
                {
                    _rootFolder.Folders = _folders;
                }
                LinkToSite(_folders);
                return _rootFolder;
            }
        }

        private void LinkToSite(IEnumerable<WebPublishFolder> folders)
        {
            foreach (var folder in folders.Where(f => f != null))
            {
                folder.ParentSite = this;
                LinkToSite(folder.Folders);
            }
        }

        /// <summary>
        /// The folder images and other content go to when none is chosen.
        /// </summary>
        [SerializorProperty("dCnt")]
        public Guid? DefaultContentFolderID
        {
            get { return _defaultContentFolderID; }
            set { if (_defaultContentFolderID != value) { _defaultContentFolderID = value; RaisePropertyChanged("DefaultContentFolderID"); } }
        }

        /// <summary>
        /// Whether this site is taken first when content needs a default location.
        /// </summary>
        [SerializorProperty("dflt")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { if (_isDefault != value) { _isDefault = value; RaisePropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// The folder of the site with that ID, at any depth (the site's own ID gives RootFolder); null
        /// when the site has none.
        /// </summary>
        public WebPublishFolder GetFolder(Guid folderID)
        {
            if (folderID == ID && ID != Guid.Empty)
            {
                return RootFolder;
            }
            var path = FindPath(_folders, folderID);
            return path?.Last();
        }

        /// <summary>
        /// The folder's path on the site, "" for the site root: the folder names from the top
        /// down joined by '/', for example "offers/spring". Null when the site has no such folder.
        /// </summary>
        public string GetFolderRelativePath(Guid folderID)
        {
            if (folderID == ID && ID != Guid.Empty)
            {
                return string.Empty;
            }
            var path = FindPath(_folders, folderID);
            return path == null ? null : string.Join("/", path.Select(f => f.Name));
        }

        /// <summary>
        /// The address of the folder, ending in '/', for example
        /// "https://offers.example.com/offers/spring/"; null when the site has no such folder.
        /// </summary>
        public string GetFolderURL(Guid folderID)
        {
            var relative = GetFolderRelativePath(folderID);
            if (relative == null)
            {
                return null;
            }
            var url = (_webSiteURL ?? string.Empty).TrimEnd('/') + "/";
            return relative.Length == 0 ? url : url + relative + "/";
        }

        /// <summary>
        /// Where the folder's files are written: for network copy publishing the folder under the
        /// root folder path (joined by the output writer); otherwise (FTP, content provider) the
        /// path on the site starting with '/', which the FTP commands and the provider place under
        /// their own root folder. Null when the site has no such folder.
        /// </summary>
        public string GetFolderInternalPath(Guid folderID, FileOutputWriter outputWriter)
        {
            var relative = GetFolderRelativePath(folderID);
            if (relative == null)
            {
                return null;
            }
            switch (_publishMethod)
            {
                case WebPublishMethod.NetworkCopy:
                case WebPublishMethod.File:
                    var localPath = relative.Replace('/', System.IO.Path.DirectorySeparatorChar);
                    return outputWriter != null
                        ? outputWriter.Combine(_rootFolderPath, localPath)
                        : System.IO.Path.Combine(_rootFolderPath ?? string.Empty, localPath);
                default:
                    return "/" + relative;
            }
        }

        private static List<WebPublishFolder> FindPath(IEnumerable<WebPublishFolder> folders, Guid folderID)
        {
            foreach (var folder in folders.Where(f => f != null))
            {
                if (folder.ID == folderID)
                {
                    return new List<WebPublishFolder> { folder };
                }
                var below = FindPath(folder.Folders, folderID);
                if (below != null)
                {
                    below.Insert(0, folder);
                    return below;
                }
            }
            return null;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (_publishMethod == WebPublishMethod.FTP && _ftpLocation == null)
                {
                    issues.Add(ValidationIssue.NoFTPDetailsHaveBeenSelected());
                }
                return issues;
            }
        }
    }
}
