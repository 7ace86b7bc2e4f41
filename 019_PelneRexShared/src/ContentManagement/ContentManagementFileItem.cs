/*
 * Models a file held in an external content system as a storage item, adding check-in, URL,
 * thumbnail, approval, connector and metadata fields to FileStorageItem. Each entry of
 * ExternalMetaData keeps a Parent link back to the file that holds its collection. The property
 * setter and a CollectionChanged handler keep that link current, and both the handler and
 * CustomMetaData's Key and Value setters call PropogateEditStatus on the file. Copy builds a
 * separate duplicate, and UpdateItem takes selected fields from another file item.
 * GetExternalFileObject converts the item into the serializable ExternalFileObject, whose
 * GetFileItem maps the shared fields back.
 */
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace PelneRex.Shared.ContentManagement
{
    [DataContract]
    public class ContentManagementFileItem : FileStorageItem
    {
        #region constructor
        /// <summary>
        /// ExternalMetaData is assigned through its setter, so the new empty collection is already
        /// hooked to the CollectionChanged handler. KeyWords is not created here and stays null
        /// until assigned.
        /// </summary>
        public ContentManagementFileItem()
        {
            IsPartLoaded = false;
            Parameters = new List<string>();
            ExternalMetaData = new ObservableCollection<CustomMetaData>();
            IsExternalMetadataEnabled = true;
            this.IsExternalMetadataAddRemoveEnabled = true;
            IsFileURLNavigable = true;
        }
        #endregion

        #region DataMembers
        [DataMember]
        public string CheckedOutBy
        {
            get;
            set;
        }

        [DataMember]
        public string CheckInComment
        {
            get;
            set;
        }

        /// <summary>
        /// Copy and UpdateItem pass this same list object on rather than building a new one, so the
        /// items share it.
        /// </summary>
        [DataMember]
        public List<string> KeyWords
        {
            get;
            set;
        }

        [DataMember]
        public string FileURL
        {
            get;
            set;
        }

        [DataMember]
        public bool IsFileURLNavigable
        {
            get;
            set;
        }

        [DataMember]
        public bool IsThumbnailAvailable
        {
            get;
            set;
        }

        [DataMember]
        public string ThumbnailURL
        {
            get;
            set;
        }

        [DataMember]
        public bool? IsApproved
        {
            get;
            set;
        }
        /// <summary>
        /// Overrides the base member with a plain auto-property, so this class stores its own type
        /// name and serializes it as a data member.
        /// </summary>
        [DataMember]
        public override string TypeName
        {
            get;
            set;
        }

        [DataMember]
        public override string Version
        {
            get;
            set;
        }

        [DataMember]
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Identification for the External file at External System
        /// </summary>
        [DataMember]
        public string ExternalID
        {
            get;
            set;
        }

        [DataMember]
        public Guid ConnectorID
        {
            get;
            set;
        }

        /// <summary>
        /// Created empty by the constructor. Copy and GetExternalFileObject hand this same list
        /// object to the new item, so edits made through either one are seen by both.
        /// </summary>
        [DataMember]
        public List<string> Parameters
        {
            get;
            set;
        }

        [DataMember]
        public bool IsExternalMetadataEnabled
        {
            get;
            set;
        }

        [DataMember]
        public bool IsExternalMetadataUpdateable
        {
            get;
            set;
        }

        [DataMember]
        public bool IsExternalMetadataAddRemoveEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Backing field for ExternalMetaData. Only the setter should replace it, because the
        /// setter also moves the CollectionChanged subscription and the entries' Parent links.
        /// </summary>
        ObservableCollection<CustomMetaData> _externalMetaData = null;

        /// <summary>
        /// Order = 1 places this member after the members that have no Order in the data contract.
        /// The setter acts only when a different collection reference arrives. It unhooks the old
        /// collection and clears its entries' Parent, stores the new one, hooks it, sets each
        /// entry's Parent to this item, and raises the change. Assigning the same collection again
        /// does nothing. Null is accepted and leaves nothing hooked.
        /// </summary>
        [DataMember(Order = 1)]
        public ObservableCollection<CustomMetaData> ExternalMetaData
        {
            get
            {
                return _externalMetaData;
            }

            set
            {
                if (_externalMetaData != value)
                {
                    _ClearExternalMetaData();
                    _externalMetaData = value;
                    _InitExternalMetaData();
                    RaisePropertyChanged(nameof(ExternalMetaData));
                }
            }
        }

        /// <summary>
        /// Runs before the field is replaced. Without it, the old collection would keep calling
        /// this item's handler and its entries would still point here.
        /// </summary>
        private void _ClearExternalMetaData()
        {
            if (_externalMetaData != null)
            {
                _externalMetaData.CollectionChanged -= _ExternalMetaData_CollectionChanged;
                foreach (var i in _externalMetaData)
                {
                    i.Parent = null;
                }
            }
        }

        private void _InitExternalMetaData()
        {
            if (_externalMetaData != null)
            {
                _externalMetaData.CollectionChanged += _ExternalMetaData_CollectionChanged;
                foreach (var i in _externalMetaData)
                {
                    i.Parent = this;
                }
            }
        }

        /// <summary>
        /// Keeps Parent links in step with edits to the list: added entries point to this item and
        /// removed ones are detached. Replace, Move and Reset actions change no Parent link. Every
        /// change, whatever its action, still ends in PropogateEditStatus.
        /// </summary>
        private void _ExternalMetaData_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (CustomMetaData newItem in e.NewItems)
                {
                    newItem.Parent = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (CustomMetaData oldItem in e.OldItems)
                {
                    oldItem.Parent = null;
                }
            }
            this.PropogateEditStatus();
        }

        [DataMember]
        public bool IsPartLoaded
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable. GetExternalFileObject treats null as false.
        /// </summary>
        [DataMember]
        public bool? IsPubliclyAccessible
        {
            get;
            set;
        }

        [DataMember]
        public string DomainName
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty list. Copy and UpdateItem each build a new list holding the same
        /// reference objects, so the list itself is not shared but its entries are.
        /// </summary>
        [DataMember]
        public List<NORTALIAFileReference> FileReferences { get; set; } = new List<NORTALIAFileReference>();

#endregion

        #region methods

        /// <summary>
        /// Fixed at true for this type, so any check on IsExternal treats every content-management
        /// file as external.
        /// </summary>
        public override bool IsExternal
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// CopyBase runs first so the base fields are copied. Lists such as KeyWords and Parameters
        /// are assigned rather than cloned, so the new item shares them. ExternalMetaData is
        /// replaced with a fresh collection before the entries are added, which leaves the source's
        /// collection and its entries' Parent links untouched.
        /// </summary>
        public ContentManagementFileItem Copy()
        {
            ContentManagementFileItem newItem = new ContentManagementFileItem();
            CopyBase(newItem);
            newItem.Details = this.Details;
            newItem.IsCheckedOut = this.IsCheckedOut;
            newItem.IsEditRow = this.IsEditRow;
            newItem.SubTypeName = this.SubTypeName;
            newItem.VersionMajor = this.VersionMajor;
            newItem.VersionMinor = this.VersionMinor;
            newItem.VersionControlID = this.VersionControlID;
            newItem.WikiPageID = this.WikiPageID;
            newItem.ExternalURL = this.ExternalURL;
            newItem.FileMeta = this.FileMeta;
            newItem.ApprovalState = this.ApprovalState;
            newItem.ApprovalDetails = this.ApprovalDetails;
            newItem.IsLatest = this.IsLatest;
            newItem.CheckedOutBy = this.CheckedOutBy;
            newItem.CheckInComment = this.CheckInComment;
            newItem.KeyWords = this.KeyWords;
            newItem.IsThumbnailAvailable = this.IsThumbnailAvailable;
            newItem.ThumbnailURL = this.ThumbnailURL;
            newItem.FileURL = this.FileURL;
            newItem.IsFileURLNavigable = this.IsFileURLNavigable;
            newItem.IsApproved = this.IsApproved;
            newItem.FileName = this.FileName;
            newItem.ExternalID = this.ExternalID;
            newItem.ExternalMetaData = new ObservableCollection<CustomMetaData>();
            newItem.ConnectorID = this.ConnectorID;
            newItem.Parameters = this.Parameters;
            newItem.IsExternalMetadataEnabled = this.IsExternalMetadataEnabled;
            newItem.IsExternalMetadataUpdateable = this.IsExternalMetadataUpdateable;
            newItem.IsExternalMetadataAddRemoveEnabled = this.IsExternalMetadataAddRemoveEnabled;
            newItem.IsPartLoaded = this.IsPartLoaded;
            newItem.IsPubliclyAccessible = this.IsPubliclyAccessible;
            newItem.DomainName = this.DomainName;
            if (this.ExternalMetaData != null)
            {
                foreach (var metaData in this.ExternalMetaData)
                {
                    // Each entry is a new CustomMetaData with the same key and value. Parent is
                    // set to newItem here and set again, to the same item, by the collection
                    // handler when it is added.
                    newItem.ExternalMetaData.Add(new CustomMetaData { Key = metaData.Key, Value = metaData.Value, Parent = newItem });
                }
            }
            if (FileReferences != null)
            {
                newItem.FileReferences = new List<NORTALIAFileReference>(FileReferences);
            }
            return newItem;
        }

        /// <summary>
        /// The cast throws InvalidCastException when updateItem is any other IStorageItem type.
        /// After base.UpdateItem, only the fields listed here are taken over. CheckedOutBy,
        /// FileName, ExternalID, Parameters and the rest keep their current values.
        /// </summary>
        public override void UpdateItem(IStorageItem updateItem)
        {
            base.UpdateItem(updateItem);

            var updateFile = (ContentManagementFileItem)updateItem;
            this.DomainName = updateFile.DomainName;
            // Takes the other item's collection itself, not a copy. The setter re-parents its
            // entries to this item and hooks this item's handler, so both items now hold the same
            // collection object.
            this.ExternalMetaData = updateFile.ExternalMetaData;
            this.IsPartLoaded = updateFile.IsPartLoaded;
            this.IsPubliclyAccessible = updateFile.IsPubliclyAccessible;
            this.FileURL = updateFile.FileURL;
            this.IsFileURLNavigable = updateFile.IsFileURLNavigable;
            this.ThumbnailURL = updateFile.ThumbnailURL;
            this.KeyWords = updateFile.KeyWords;
            this.IsApproved = updateFile.IsApproved;
            // A null list on the source leaves this item's references unchanged instead of
            // clearing them.
            if (updateFile.FileReferences != null)
            {
                FileReferences = new List<NORTALIAFileReference>(updateFile.FileReferences);
            }
        }

        /// <summary>
        /// HTMLText is filled with the file name. StorageItem points back to this live item,
        /// whereas a deserialized ExternalFileObject builds a new one through GetFileItem.
        /// </summary>
        public ExternalFileObject GetExternalFileObject()
        {
            var file = new ExternalFileObject()
            {
                ID = ID,
                Name = Name,
                FileURL = FileURL,
                IsFileURLNavigable = IsFileURLNavigable,
                FilePath = FullPath,
                ConnectorID = ConnectorID,
                ExternalFileType = TypeName,
                ExternalFileSubType = SubTypeName,
                DomainName = DomainName,
                Parameters = Parameters,
                HTMLText = Name,
                StorageItem = this,
                DateModified = DateModified, 
                DateCreated = DateCreated,
                ExternalID = this.ExternalID
            };
            // The target property is a plain bool, so an unset (null) value is sent as false.
            if (IsPubliclyAccessible == null)
            {
                file.IsPubliclyAccessible = false;
            }
            else
            {
                file.IsPubliclyAccessible = IsPubliclyAccessible.Value;
            }
            return file;
        }

        #endregion
    }

    /// <summary>
    /// Key/value pair used in a file's external metadata. Only Key and Value are data members, so
    /// Parent is not serialized. Parent is set again only when the entry passes through a file's
    /// ExternalMetaData setter or its collection handler.
    /// </summary>
    [DataContract]
    public class CustomMetaData
    {
        /// <summary>
        /// Set and cleared only by ContentManagementFileItem. It is internal, so code outside the
        /// assembly cannot attach an entry to a file.
        /// </summary>
        internal ContentManagementFileItem Parent { get; set; }

        private string _key;

        [DataMember]
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                // Notifies the parent only when the key actually changes and a parent is attached.
                // An entry that is not in any file's collection changes silently.
                if (_key != value)
                {
                    _key = value;
                    Parent?.PropogateEditStatus();
                }
            }
        }

        private string _value;

        [DataMember]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Same rule as Key: the parent is notified only when the value actually changes
                // and a parent is attached.
                if (_value != value)
                {
                    _value = value;
                    Parent?.PropogateEditStatus();
                }
            }
        }
    }
}
