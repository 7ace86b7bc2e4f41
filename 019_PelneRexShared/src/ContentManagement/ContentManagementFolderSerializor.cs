/*
 * Converts a ContentManagementFolderItem to and from a SerializorBase form, whose properties carry
 * short SerializorProperty keys. The folder constructor copies the folder's fields and recursively
 * builds serializors for its parent chain and its root folder. GetFolderItem walks the same
 * structure back, creating a new folder item at each level. Every property setter raises a change
 * notification only when the value differs.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Shared.ContentManagement
{
    public class ContentManagementFolderSerializor : SerializorBase
    {
        #region constructors
        /// <summary>
        /// Leaves every property at its default, for callers that fill the properties afterwards.
        /// </summary>
        public ContentManagementFolderSerializor()
        {
        }

        /// <summary>
        /// Takes a snapshot of the folder, so later changes to the folder are not reflected.
        /// IsReadOnlyContentProvider is stored under the name IsReadOnlyECP.
        /// </summary>
        public ContentManagementFolderSerializor(ContentManagementFolderItem folder)
        {
            this.ID = folder.ID;
            this.Name = folder.Name;
            this.Description = folder.Description;
            this.DateCreated = folder.DateCreated;
            this.CreatedBy = folder.CreatedBy;
            this.DateModified = folder.DateModified;
            this.ModifiedBy = folder.ModifiedBy;
            this.FullPath = folder.FullPath;
            this.IconURL = folder.IconURL;
            this.ExternalID = folder.ExternalID;
            this.ConnectorID = folder.ConnectorID;
            this.DomainName = folder.DomainName;
            this.IsReadOnlyECP = folder.IsReadOnlyContentProvider;
            // A parent of any other type fails the as-test and is dropped, so only
            // content-management ancestors are kept. The recursion climbs to the highest such
            // folder. Example: for folder C under B under A, the result nests serializors C → B →
            // A.
            if (folder.ParentFolder != null && folder.ParentFolder as ContentManagementFolderItem != null)
            {
                this.ParentFolder = new ContentManagementFolderSerializor((ContentManagementFolderItem)folder.ParentFolder);
            }
            
            // Each level builds its own root serializor. In the C → B → A example, when every
            // level has RootFolder set, the root is serialized three times and GetFolderItem later
            // yields three separate root folder objects.
            if (folder.RootFolder != null)
            {
                this.RootFolder = new ContentManagementFolderSerializor(folder.RootFolder);
            }
        }
        #endregion constructors

        #region public properties

        DateTime _dateCreated;

        /// <summary>
        /// This property and the ones below follow one pattern: a backing field, a
        /// SerializorProperty key, and a setter that raises RaisePropertyChanged with the property
        /// name only when the value changes.
        /// </summary>
        [SerializorProperty("dCr")]
        public DateTime DateCreated
        {
            get
            {
                return _dateCreated;
            }

            set
            {
                if (_dateCreated != value)
                {
                    _dateCreated = value;
                    RaisePropertyChanged("DateCreated");
                }
            }
        }

        string _createdBy;

        [SerializorProperty("crB")]
        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }

            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    RaisePropertyChanged("CreatedBy");
                }
            }
        }

        DateTime _dateModified;

        [SerializorProperty("dMd")]
        public DateTime DateModified
        {
            get
            {
                return _dateModified;
            }

            set
            {
                if (_dateModified != value)
                {
                    _dateModified = value;
                    RaisePropertyChanged("DateModified");
                }
            }
        }

        string _modifiedBy;

        [SerializorProperty("mB")]
        public string ModifiedBy
        {
            get
            {
                return _modifiedBy;
            }

            set
            {
                if (_modifiedBy != value)
                {
                    _modifiedBy = value;
                    RaisePropertyChanged("ModifiedBy");
                }
            }
        }

        /// <summary>
        /// Holds the serialized parent chain. It is null when the folder had no content-management
        /// parent.
        /// </summary>
        ContentManagementFolderSerializor _parentFolder;

        [SerializorProperty("pFld")]
        public ContentManagementFolderSerializor ParentFolder
        {
            get
            {
                return _parentFolder;
            }

            set
            {
                if (_parentFolder != value)
                {
                    _parentFolder = value;
                    RaisePropertyChanged("ParentFolder");
                }
            }
        }

        string _fullPath;

        [SerializorProperty("fPth")]
        public string FullPath
        {
            get
            {
                return _fullPath;
            }

            set
            {
                if (_fullPath != value)
                {
                    _fullPath = value;
                    RaisePropertyChanged("FullPath");
                }
            }
        }

        string _iconURL;

        [SerializorProperty("iURL")]
        public string IconURL
        {
            get
            {
                return _iconURL;
            }

            set
            {
                if (_iconURL != value)
                {
                    _iconURL = value;
                    RaisePropertyChanged("IconURL");
                }
            }
        }

        string _externalID;

        [SerializorProperty("exID")]
        public string ExternalID
        {
            get
            {
                return _externalID;
            }

            set
            {
                if (_externalID != value)
                {
                    _externalID = value;
                    RaisePropertyChanged("ExternalID");
                }
            }
        }

        Guid _connectorID;

        [SerializorProperty("cnID")]
        public Guid ConnectorID
        {
            get
            {
                return _connectorID;
            }

            set
            {
                if (_connectorID != value)
                {
                    _connectorID = value;
                    RaisePropertyChanged("ConnectorID");
                }
            }
        }

        /// <summary>
        /// Serialized copy of the folder's root, built independently of ParentFolder.
        /// </summary>
        ContentManagementFolderSerializor _rootFolder;

        [SerializorProperty("rFld")]
        public ContentManagementFolderSerializor RootFolder
        {
            get
            {
                return _rootFolder;
            }

            set
            {
                if (_rootFolder != value)
                {
                    _rootFolder = value;
                    RaisePropertyChanged("RootFolder");
                }
            }
        }

        string _domainName;

        [SerializorProperty("domNm")]
        public string DomainName
        {
            get
            {
                return _domainName;
            }

            set
            {
                if (_domainName != value)
                {
                    _domainName = value;
                    RaisePropertyChanged("DomainName");
                }
            }
        }

        bool _isReadOnlyECP;

        /// <summary>
        /// Carries ContentManagementFolderItem.IsReadOnlyContentProvider. The name differs, but
        /// GetFolderItem maps it back to that property.
        /// </summary>
        [SerializorProperty("iRCP")]
        public bool IsReadOnlyECP
        {
            get
            {
                return _isReadOnlyECP;
            }

            set
            {
                if (_isReadOnlyECP != value)
                {
                    _isReadOnlyECP = value;
                    RaisePropertyChanged(nameof(IsReadOnlyECP));
                }
            }
        }

        #endregion public properties

        #region public methods
        /// <summary>
        /// Builds a new folder item from the backing fields, then recursively rebuilds the parent
        /// and the root. IsReadAllowed and the permission flags are not stored here, so they take
        /// the constructor defaults: read allowed, the others false. TypeName comes from the folder
        /// class constant.
        /// </summary>
        public ContentManagementFolderItem GetFolderItem()
        {
            ContentManagementFolderItem folderItem = new ContentManagementFolderItem
            {
                ID = this.ID,
                Name = this.Name,
                Description = this.Description,
                DateCreated = this._dateCreated,
                CreatedBy = this._createdBy,
                DateModified = this._dateModified,
                ModifiedBy = this._modifiedBy,
                FullPath = this._fullPath,
                IconURL = this._iconURL,
                ExternalID = this._externalID,
                ConnectorID = this._connectorID,
                DomainName = this._domainName,
                IsReadOnlyContentProvider = this._isReadOnlyECP
            };

            if (_parentFolder != null)
            {
                // Goes through the property getters, which return the same objects as the fields
                // checked for null.
                folderItem.ParentFolder = this.ParentFolder.GetFolderItem();
            }
            if (_rootFolder != null)
            {
                folderItem.RootFolder = this.RootFolder.GetFolderItem();
            }
            return folderItem;
        }

        #endregion
    }
}
