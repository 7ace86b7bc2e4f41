namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Storage;
    using PelneRex.Shared.Utilities;

    /// <summary>
    /// Represents a file that was recently accessed and is in the recent items list
    /// </summary>
    public class FileRecentItem : RecentItem
    {
        #region Members

        /// <summary>
        /// Contains the ID of the file
        /// </summary>
        private Guid _fileID;

        /// <summary>
        /// Contains the ID of the file version
        /// </summary>
        private Guid _versionControlID;

        /// <summary>
        /// Contains the name of the folder
        /// </summary>
        private string _folderName;

        /// <summary>
        /// Contains the full path to the file
        /// </summary>
        private string _fullPath;

        /// <summary>
        /// Contains the folder path to the file (e.g. the path without the filename at the end)
        /// </summary>
        private string _folderPath;

        /// <summary>
        /// Holds the type name of the file
        /// </summary>
        private string _typeName;

        /// <summary>
        /// Holds the subtype name of the file
        /// </summary>
        private string _subTypeName;

        /// <summary>
        /// Contains if the file version if external
        /// </summary>
        private bool _isExternal;

        /// <summary>
        /// Contains if the file is hidden
        /// </summary>
        private bool _isHiddenFile;

        /// <summary>
        /// Contains the ID of the wiki page
        /// </summary>
        private Guid? _WikiPageID;

        /// <summary>
        /// Contains the External URL of the file
        /// </summary>
        private string _ExternalUrl;

        /// <summary>
        /// Contains if the file is a file template
        /// </summary>
        private bool _isFileTemplate;

        /// <summary>
        /// Contains the collection type
        /// </summary>
        private string _collectionType;

        /// <summary>
        /// Contains whether the file can be opened from the file system
        /// </summary>
        private bool _canOpenFromFileSystemDialog;

        #endregion
        #region Constructor

        /// <summary>
        /// Construct from a file storage item.
        /// </summary>
        /// <param name="parentItems">The parent recent items collection.</param>
        /// <param name="fileStorageItem">The file storage item.</param>
        /// <exception cref="PelneRexException">Thrown if the file storage item is null.</exception>
        public FileRecentItem(RecentItems parentItems, FileStorageItem fileStorageItem)
            : base(parentItems)
        {
            if (fileStorageItem == null)
            {
                // A null store item is rejected before any property is set, so a half-built item
                // cannot be created.
                throw PelneRexException.ArgumentNullException("fileStorageItem");
            }

            this.FileID = fileStorageItem.ID;
            this.VersionControlID = fileStorageItem.VersionControlID;
            this.Name = fileStorageItem.Name;
            this.TypeName = fileStorageItem.TypeName;
            this.SubTypeName = fileStorageItem.SubTypeName;
            this.IsExternal = fileStorageItem.IsExternal;
            // This flag is worked out once from the type name when the item is built. It is then
            // saved and restored from XML rather than worked out again, so a loaded item keeps the
            // value it was saved with.
            this.CanOpenFromFileSystemDialog = ClientPlugins.CanBeOpenedFromFileSystemDialog(fileStorageItem.TypeName);
            this.FolderPath = UIHelper.GetParentFolderFullPath(fileStorageItem);
            this.IsHiddenFile = fileStorageItem.IsHiddenFile;
            this.IsFileTemplate = fileStorageItem.IsFileTemplate;
            this.WikiPageID = fileStorageItem.WikiPageID;
            this.ExternalURL = fileStorageItem.ExternalURL;

            // A file with no parent folder gets an empty folder name rather than null, so the
            // FullPath fallback below always has a string to join.
            if (fileStorageItem.ParentFolder != null)
            {
                this.FolderName = fileStorageItem.ParentFolder.Name;
            }
            else
            {
                this.FolderName = string.Empty;
            }

            // When the store gives no full path, one is built from the folder name and the file
            // name. With no parent folder this gives a leading backslash, for example "\Report".
            this.FullPath = fileStorageItem.FullPath ?? (this.FolderName + "\\" + this.Name);

            // Only collection items carry a collection type. For any other item CollectionType
            // stays null and is saved as an empty string.
            if (fileStorageItem is SerializationCollectionFileItem sci)
            {
                this.CollectionType = sci.CollectionType;
            }

            // Items built from the store are stamped with the local time now. Items loaded from
            // XML take their saved DateAdded instead.
            this.DateAdded = DateTime.Now;
        }

        /// <summary>
        /// Construct from a xml element.
        /// </summary>
        /// <param name="parentItems">The parent recent items collection.</param>
        /// <param name="element">The xml element.</param>
        public FileRecentItem(RecentItems parentItems, XElement element)
            : base(parentItems)
        {
            // The XML must hold a RecentItem element. LoadFromXML throws for any other element, so
            // the constructor fails as well.
            this.LoadFromXML(element);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the ID of the file
        /// </summary>
        public Guid FileID
        {
            get
            {
                return this._fileID;
            }
            set
            {
                // Setting a property to its current value returns early and raises no change
                // notification. The other setters below do the same.
                if (this._fileID == value)
                {
                    return;
                }

                this._fileID = value;
                this.RaisePropertyChanged("FileID");
            }
        }

        /// <summary>
        /// Gets or sets the ID of the file version
        /// </summary>
        public Guid VersionControlID
        {
            get
            {
                return this._versionControlID;
            }
            set
            {
                if (this._versionControlID == value)
                {
                    return;
                }

                this._versionControlID = value;
                this.RaisePropertyChanged("VersionControlID");
            }
        }

        /// <summary>
        /// Gets or sets the name of the folder
        /// </summary>
        public string FolderName
        {
            get
            {
                return this._folderName;
            }
            set
            {
                if (this._folderName == value)
                {
                    return;
                }

                this._folderName = value;
                this.RaisePropertyChanged("FolderName");
            }
        }

        /// <summary>
        /// Gets or sets the full path to the file
        /// </summary>
        public string FullPath
        {
            get
            {
                return this._fullPath;
            }
            set
            {
                if (this._fullPath == value)
                {
                    return;
                }

                this._fullPath = value;
                this.RaisePropertyChanged("FullPath");
            }
        }

        /// <summary>
        /// Gets or sets the full path to the folder
        /// </summary>
        public string FolderPath
        {
            get
            {
                return this._folderPath;
            }
            set
            {
                if (this._folderPath == value)
                {
                    return;
                }

                this._folderPath = value;
                this.RaisePropertyChanged("FolderPath");
            }
        }

        /// <summary>
        /// Gets or sets the type name of the file
        /// </summary>
        public string TypeName
        {
            get
            {
                return this._typeName;
            }
            set
            {
                if (this._typeName == value)
                {
                    return;
                }

                this._typeName = value;
                this.RaisePropertyChanged("TypeName");
            }
        }

        /// <summary>
        /// Gets or sets the subtype name of the file
        /// </summary>
        public string SubTypeName
        {
            get
            {
                return this._subTypeName;
            }
            set
            {
                if (this._subTypeName == value)
                {
                    return;
                }

                this._subTypeName = value;
                this.RaisePropertyChanged("SubTypeName");
            }
        }

        /// <summary>
        /// Gets or sets if this version is external
        /// </summary>
        public bool IsExternal
        {
            get { return this._isExternal; }
            set
            {
                if (this._isExternal == value)
                {
                    return;
                }

                this._isExternal = value;
                this.RaisePropertyChanged("IsExternal");
            }
        }

        /// <summary>
        /// Gets or sets if the file is hidden
        /// </summary>
        public bool IsHiddenFile
        {
            get { return this._isHiddenFile; }
            set
            {
                if (this._isHiddenFile == value)
                {
                    return;
                }

                this._isHiddenFile = value;
                this.RaisePropertyChanged("IsHiddenFile");
            }
        }

        /// <summary>
        /// Gets or sets the ID of the wiki page in the file
        /// </summary>
        public Guid? WikiPageID
        {
            get { return this._WikiPageID; }
            set
            {
                if (this._WikiPageID == value)
                {
                    return;
                }

                this._WikiPageID = value;
                this.RaisePropertyChanged("WikiPageID");
            }
        }

        /// <summary>
        /// Gets or sets the External URL of the file
        /// </summary>
        public string ExternalURL
        {
            get { return this._ExternalUrl; }
            set
            {
                if (this._ExternalUrl == value)
                {
                    return;
                }

                this._ExternalUrl = value;
                this.RaisePropertyChanged("ExternalURL");
            }
        }

        /// <summary>
        /// Gets or sets if the file is a file template
        /// </summary>
        public bool IsFileTemplate
        {
            get { return this._isFileTemplate; }
            set
            {
                if (this._isFileTemplate == value)
                {
                    return;
                }

                this._isFileTemplate = value;
                this.RaisePropertyChanged("IsFileTemplate");
            }
        }

        /// <summary>
        /// Gets or sets the collection type
        /// </summary>
        public string CollectionType
        {
            get { return this._collectionType; }
            set
            {
                if (this._collectionType == value)
                {
                    return;
                }

                this._collectionType = value;
                this.RaisePropertyChanged("CollectionType");
            }
        }

        /// <summary>
        /// Gets or sets whether this file can be opened from the file system dialog.
        /// </summary>
        public bool CanOpenFromFileSystemDialog
        {
            get { return this._canOpenFromFileSystemDialog; }
            set
            {
                if (this._canOpenFromFileSystemDialog == value)
                {
                    return;
                }

                this._canOpenFromFileSystemDialog = value;
                this.RaisePropertyChanged("CanOpenFromFileSystemDialog");
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses VersionControlID alone to match Equals. If Equals ever compares more
            // fields, this must still return the same value for any two items Equals calls equal,
            // or hashed lookups will miss them.
            return this.VersionControlID.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="Object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // Two items are equal when their VersionControlID values match, even if FileID, Name
            // or path differ, so each file version appears once in the list and a second entry for
            // it counts as a duplicate. This must agree with GetHashCode, which also uses only
            // VersionControlID.
            if (obj is FileRecentItem && (obj as FileRecentItem).VersionControlID == this.VersionControlID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Determines if this item can be added to the recent items list
        /// </summary>
        public override bool CanAdd()
        {
            try
            {
                // An item with no parent collection, or one marked external, is never allowed in
                // the list. The type filter below applies only after both of these checks pass.
                if (this.ParentItems != null && this.IsExternal == false)
                {
                    // A null AllowedTypes list means no filter, so every type is accepted. An
                    // empty list is different: no type matches it, so nothing is accepted.
                    if (this.ParentItems.AllowedTypes == null)
                    {
                        return true;
                    }

                    // Type names match without regard to case, so "Doc" and "doc" are the same
                    // type. A null TypeName matches only a null entry in AllowedTypes.
                    return this.ParentItems.AllowedTypes.Where(
                        allowedType =>
                        {
                            return string.Equals(allowedType, this.TypeName, StringComparison.InvariantCultureIgnoreCase);
                        }).Any();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any failure inside the check, including one raised while enumerating
                // AllowedTypes, reaches the caller wrapped in the view model exception with the
                // original as its inner exception.
                throw ViewModelPelneRexException.FailedToDetermineIfItemIsAllowedIntoTheRecentItemsList(e);
            }
        }

        /// <summary>
        /// Load a FileRecentItem from a XML element
        /// </summary>
        /// <param name="element">The element to load from</param>
        public void LoadFromXML(XElement element)
        {
            // Only an element named RecentItem can be loaded, with the name compared without
            // regard to case. Any other element throws before any property is changed.
            if (element.Name != null &&
                !string.IsNullOrEmpty(element.Name.LocalName) &&
                element.Name.LocalName.Equals("RecentItem", StringComparison.InvariantCultureIgnoreCase))
            {
                // FileID, VersionControlID, Name, FolderName, TypeName, SubTypeName, FullPath and
                // DateAdded are read straight from their attributes. If any of them is missing,
                // reading Value throws a NullReferenceException, which is not wrapped. FolderPath,
                // Collection and the flags are read through XMLHelper and may be absent.
                this.FileID = new Guid(element.Attribute("FileID").Value);
                this.VersionControlID = new Guid(element.Attribute("VersionControlID").Value);
                this.Name = element.Attribute("Name").Value;
                this.FolderName = element.Attribute("FolderName").Value;
                this.FolderPath = XMLHelper.GetAttributeValue(element, "FolderPath");
                this.TypeName = element.Attribute("TypeName").Value;
                this.SubTypeName = element.Attribute("SubTypeName").Value;
                this.FullPath = element.Attribute("FullPath").Value;
                // DateAdded is parsed with the current culture, and GetXML writes it through
                // XAttribute's own formatting. A saved value has to parse back here for the load
                // to succeed.
                this.DateAdded = DateTime.Parse(element.Attribute("DateAdded").Value);
                this.IsExternal = XMLHelper.GetBoolAttributeValue(element, "IsExternal");
                // This is read from the "Collection" attribute, the same name GetXML writes. Keep
                // the two names in step.
                this.CollectionType = XMLHelper.GetAttributeValue(element, "Collection");
                this.CanOpenFromFileSystemDialog = XMLHelper.GetBoolAttributeValue(element, "CanOpenFromFileSystemDialog");
                this.IsHiddenFile = XMLHelper.GetBoolAttributeValue(element, "IsHiddenFile");
                this.IsFileTemplate = XMLHelper.GetBoolAttributeValue(element, "IsFileTemplate");
                // An attribute that is missing, empty or not a valid Guid loads as null, so a
                // failed parse does not throw. GetXML writes an empty string for null, and that
                // round-trips back to null.
                this.WikiPageID = this.GetNullableGuidAttributeValue(element, "WikiPageID");
            }
            else
            {
                throw ViewModelPelneRexException.TheXMLElementMustBeRecentItemToLoadAFileRecentItem();
            }
        }

        /// <summary>
        /// Save the FileRecentItem to an XML element
        /// </summary>
        public override XElement GetXML()
        {
            try
            {
                XElement recentItemsXml = new XElement(
                    "RecentItem",
                    new XAttribute("FileID", this.FileID),
                    new XAttribute("VersionControlID", this.VersionControlID),
                    new XAttribute("Name", this.Name),
                    new XAttribute("FolderName", this.FolderName ?? string.Empty),
                    new XAttribute("FolderPath", this.FolderPath ?? string.Empty),
                    new XAttribute("TypeName", this.TypeName ?? string.Empty),
                    new XAttribute("SubTypeName", this.SubTypeName ?? string.Empty),
                    new XAttribute("FullPath", this.FullPath ?? string.Empty),
                    new XAttribute("DateAdded", this.DateAdded),
                    new XAttribute("IsExternal", this.IsExternal),
                    new XAttribute("Collection", this.CollectionType ?? string.Empty),
                    new XAttribute("CanOpenFromFileSystemDialog", this.CanOpenFromFileSystemDialog),
                    new XAttribute("IsHiddenFile", this.IsHiddenFile),
                    new XAttribute("IsFileTemplate", this.IsFileTemplate),
                    new XAttribute("WikiPageID", this.WikiPageID.HasValue ? this.WikiPageID.Value.ToString() : string.Empty));
                return recentItemsXml;
            }
            catch (Exception e)
            {
                throw ViewModelPelneRexException.FailedToRetrieveTheXMLForTheRecentItem(e);
            }
        }

        /// <summary>
        /// Get the nullable guid value from an XML element
        /// </summary>
        /// <param name="element">The XML element</param>
        /// <param name="name">The name of the element</param>
        /// <returns>The nullable guid value</returns>
        private Guid? GetNullableGuidAttributeValue(XElement element, string name)
        {
            Guid value;

            // The element must be non-null and the attribute present and non-empty before the
            // value is parsed. If any check fails, the result is null.
            if (element != null &&
                element.Attribute("WikiPageID") != null &&
                !string.IsNullOrEmpty(element.Attribute("WikiPageID").Value) &&
                Guid.TryParse(element.Attribute("WikiPageID").Value, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
