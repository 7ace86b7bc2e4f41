/*
 * A node in a serializable folder tree: each folder has an ID, a root flag, an order value and an
 * ordered collection of child folders. The setters raise a property change notification only when
 * the value actually changes. SetParentSite walks the tree top-down to record on each node its
 * RootDataFolder and its parent folder. GetFolder searches by ID and GetFolderPath builds a
 * slash-separated name path from the parent links, so those links must be set first for paths to
 * go beyond one name.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Folders
{
    public class DataFolder : SerializorBase, IOrderedObject
    {
        private long _folderId;
        private bool _isRootFolder;
        private int _order;
        /// <summary>
        /// Set through the Folders setter in the constructor; the methods below iterate it
        /// directly, so it must not be null.
        /// </summary>
        private OrderedCollection<DataFolder> _folders;

        public DataFolder()
        {
            Folders = new OrderedCollection<DataFolder>();
            IsRootFolder = false;
        }

        [SerializorProperty("eFi")]
        public long FolderId
        {
            get { return _folderId; }
            set
            {
                if (_folderId != value)
                {
                    _folderId = value;
                    RaisePropertyChanged(nameof(FolderId));
                }
            }
        }

        [SerializorProperty("eRf")]
        public bool IsRootFolder
        {
            get { return _isRootFolder; }
            set
            {
                if (_isRootFolder != value)
                {
                    _isRootFolder = value;
                    RaisePropertyChanged(nameof(IsRootFolder));
                }
            }
        }

        [SerializorProperty("eDo")]
        public int Order
        {
            get { return _order; }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged(nameof(Order));
                }
            }
        }

        [SerializorProperty("eFs", PropogateSaveStatus = true)]
        public OrderedCollection<DataFolder> Folders
        {
            get { return _folders; }
            set
            {
                if (_folders != value)
                {
                    _folders = value;
                    RaisePropertyChanged(nameof(Folders));
                }
            }
        }

        public RootDataFolder? ParentSite { get; set; }

        public DataFolder? ParentFolder { get; set; }

        /// <summary>
        /// Always reports false; assignments are ignored.
        /// </summary>
        public bool IsFixedOrder { get { return false; } set { } }

        /// <summary>
        /// Recursive: each child receives this folder as parent and the same root. Passing null
        /// clears the root link through the whole subtree, while children still get this folder as
        /// parent.
        /// </summary>
        public void SetParentSite(RootDataFolder? rootFolder, DataFolder? parentFolder = null)
        {
            ParentSite = rootFolder;
            ParentFolder = parentFolder;
            foreach (var subFolder in _folders)
            {
                subFolder.SetParentSite(rootFolder, this);
            }
        }

        /// <summary>
        /// Depth-first preorder: this folder first, then each child's subtree in collection order;
        /// the lazy Select stops at the first match, and null means no match.
        /// </summary>
        public DataFolder? GetFolder(long folderId)
        {
            if (FolderId == folderId)
            {
                return this;
            }

            return _folders.Select(folder => folder.GetFolder(folderId)).FirstOrDefault(subFolder => subFolder != null);
        }

        public string GetCurrentFolderPath()
        {
            return GetFolderPath(this);
        }

        /// <summary>
        /// Uses only the argument's parent chain, not this instance: a folder B under A under R
        /// gives R/A/B.
        /// </summary>
        public string GetFolderPath(DataFolder folder)
        {
            if (folder.ParentFolder != null)
            {
                return GetFolderPath(folder.ParentFolder) + "/" + folder.Name;
            }
            return folder.Name;
        }
    }
}
