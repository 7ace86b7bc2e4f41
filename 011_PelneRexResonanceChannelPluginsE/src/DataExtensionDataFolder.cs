/*
 * A serializable tree node describing one data-extension folder. Each node carries its ID, a root
 * flag, a sort order and an ordered collection of child folders, and each setter raises a change
 * notification only when the value actually changes. The parent links ParentSite and ParentFolder
 * carry no serialization attribute. They are filled in by calling SetParentSite on the top node,
 * which walks down the tree, and path building depends on those links.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public class DataExtensionDataFolder : SerializorBase, IOrderedObject
    {
        private long _folderId;

        private bool _isRootFolder;
        private int _order;
        private OrderedCollection<DataExtensionDataFolder> _folders = null;

        public DataExtensionDataFolder()
        {
            // Starting with an empty collection lets SetParentSite and GetFolder iterate children
            // without checking for null.
            this.Folders = new OrderedCollection<DataExtensionDataFolder>();
            this.IsRootFolder = false;
        }

        public DataExtensionRootFolder ParentSite { get; set; }

        [SerializorProperty("dFId")]
        public long FolderId
        {
            get => _folderId; 
            set
            {
                if (_folderId != value)
                {
                    _folderId = value;
                    this.RaisePropertyChanged(nameof(FolderId));
                }
            }
        }

        /// <summary>
        /// Not serialized. SetParentSite sets it, and it is null at the top of the tree, which is
        /// where GetFolderPath stops climbing.
        /// </summary>
        public DataExtensionDataFolder ParentFolder { get; set; }

        [SerializorProperty("dIsR")]
        public bool IsRootFolder
        {
            get => _isRootFolder;
            set
            {
                if (_isRootFolder != value)
                {
                    _isRootFolder = value;
                    this.RaisePropertyChanged(nameof(IsRootFolder));
                }
            }
        }

        [SerializorProperty("dOrd")]
        public int Order
        {
            get => _order;
            set
            {
                if (_order != value)
                {
                    _order = value;
                    this.RaisePropertyChanged(nameof(Order));
                }
            }
        }

        [SerializorProperty("dFld", PropogateSaveStatus = true)]
        public OrderedCollection<DataExtensionDataFolder> Folders
        {
            get => _folders;
            set
            {
                if (_folders != value)
                {
                    _folders = value;
                    this.RaisePropertyChanged(nameof(Folders));
                }
            }
        }

        /// <summary>
        /// Always false. The setter discards whatever value it is given.
        /// </summary>
        public bool IsFixedOrder { get => false; set { } }

        /// <summary>
        /// Recursively gives every descendant the same root and its immediate parent as
        /// ParentFolder. It must be called again whenever the tree is rebuilt or loaded.
        /// </summary>
        public void SetParentSite(DataExtensionRootFolder rootFolder, DataExtensionDataFolder parentFolder = null)
        {
            this.ParentSite = rootFolder;
            this.ParentFolder = parentFolder;

            foreach (var folder in _folders)
            {
                folder.SetParentSite(rootFolder, this);
            }
        }

        public DataExtensionDataFolder GetFolder(long folderId)
        {
            if (this.FolderId == folderId)
            {
                return this;
            }

            // A depth-first search that tries children in collection order. Because Select is
            // lazy, it stops at the first matching subtree, and it returns null when nothing
            // matches.
            return _folders.Select(folder => folder.GetFolder(folderId)).FirstOrDefault(subFolder => subFolder != null);
        }

        public string GetCurrentFolderPath()
        {
            return GetFolderPath(this);
        }

        /// <summary>
        /// Uses the folder passed in, not this one. It climbs ParentFolder links to the top. For
        /// example, C under B under A yields "A/B/C".
        /// </summary>
        public string GetFolderPath(DataExtensionDataFolder folder)
        {
            if(folder.ParentFolder == null)
            {
                return folder.Name;
            }

            return GetFolderPath(folder.ParentFolder) + "/" + folder.Name;
        }
    }
}
