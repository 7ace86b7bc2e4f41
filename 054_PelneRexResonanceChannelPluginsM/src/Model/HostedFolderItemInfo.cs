/*
 * Models one node in a tree of hosted folders, holding its id, names, root flag, order and an
 * ordered collection of child nodes. ParentSite and ParentFolder are back-links without a
 * SerializorProperty attribute, and SetParentSite fills them by walking down the tree.
 * GetFolderPath then walks up the ParentFolder links to build a slash-separated path, so
 * SetParentSite must run first or each node reports only its own name. In
 * AfterObjectDeserialization FolderName is overwritten with Name.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Model
{
    public class HostedFolderItemInfo : SerializorBase, IOrderedObject
    {
        private long _folderId;
        private string _folderName;
        private string _name;
        private bool _isRootFolder;
        private int _order;
        private OrderedCollection<HostedFolderItemInfo> _folders;

        public HostedFolderItemInfo()
        {
            // Starting with an empty collection lets SetParentSite enumerate children on a freshly
            // constructed node.
            Folders = new OrderedCollection<HostedFolderItemInfo>();
            // _isRootFolder already defaults to false, so this assignment returns early without
            // raising a notification.
            IsRootFolder = false;
        }

        /// <summary>
        /// The parent root folder
        /// </summary>
        public HostedRootFolder ParentSite { get; set; }

        /// <summary>
        /// System.Text.Json reads and writes this property under the JSON name "Id", while the
        /// Serializor key stays "hfFID".
        /// </summary>
        [JsonPropertyName("Id")]
        [SerializorProperty("hfFID")]
        public long FolderId
        {
            get
            {
                return _folderId;
            }
            set
            {
                if (_folderId == value)
                    return;

                _folderId = value;
                RaisePropertyChanged(nameof(FolderId));
            }
        }

        [SerializorProperty("hfFN")]
        public string FolderName
        {
            get
            {
                return _folderName;
            }
            set
            {
                if (_folderName == value)
                    return;

                _folderName = value;
                RaisePropertyChanged(nameof(FolderName));
            }
        }

        [SerializorProperty("hfNm")]
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// The parent folder
        /// </summary>
        public HostedFolderItemInfo ParentFolder { get; set; }

        [SerializorProperty("hfIsR")]
        public bool IsRootFolder
        {
            get
            {
                return _isRootFolder;
            }
            set
            {
                if (_isRootFolder == value)
                    return;

                _isRootFolder = value;
                RaisePropertyChanged(nameof(IsRootFolder));
            }
        }

        [SerializorProperty("hfOrd")]
        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order == value)
                    return;

                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }

        [SerializorProperty("hfFld", PropogateSaveStatus = true)]
        public OrderedCollection<HostedFolderItemInfo> Folders
        {
            get
            {
                return _folders;
            }
            set
            {
                if (_folders == value)
                    return;

                _folders = value;
                RaisePropertyChanged(nameof(Folders));
            }
        }

        /// <summary>
        /// Method to set the parent site for this object
        /// </summary>
        /// <param name="rootFolder"></param>
        public void SetParentSite(HostedRootFolder rootFolder, HostedFolderItemInfo parentFolder = null)
        {
            ParentSite = rootFolder;
            ParentFolder = parentFolder;

            // The recursion passes this node as the parent, so one call on a top node gives every
            // descendant both the root site and its direct parent.
            foreach (var folder in _folders)
            {
                folder.SetParentSite(rootFolder, this);
            }
        }

        public string GetCurrentFolderPath()
        {
            return GetFolderPath(this);
        }

        public string GetFolderPath(HostedFolderItemInfo folder)
        {
            // A node with no parent ends the recursion and contributes only its name. For example,
            // root "Assets" yields "Assets", and a "Logos" folder under "Images" under "Assets"
            // yields "Assets/Images/Logos".
            if (folder.ParentFolder is null)
                return folder.Name;
            else
                return GetFolderPath(folder.ParentFolder) + "/" + folder.Name;
        }

        /// <summary>
        /// The getter always reports false and the setter discards any assigned value, so ordering
        /// for this type is never fixed.
        /// </summary>
        public bool IsFixedOrder 
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // FolderName is copied from Name unconditionally through the setter, so any
            // deserialized FolderName is replaced.
            FolderName = Name;
        }
    }
}
