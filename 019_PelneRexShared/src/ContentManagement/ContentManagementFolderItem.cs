/*
 * Describes a folder in an external content system as a FolderStorageItem, adding connector,
 * domain, root-folder and permission data. TypeName is a fixed constant and IsExternal always
 * returns true. GetSerializableFolder wraps the folder in a ContentManagementFolderSerializor,
 * whose GetFolderItem turns it back into a new folder item.
 */
namespace PelneRex.Shared.ContentManagement
{
    using System;
    using System.Runtime.Serialization;
    using PelneRex.Shared.Storage;

    [DataContract]
    public class ContentManagementFolderItem : FolderStorageItem
    {
        #region constructor
        /// <summary>
        /// A new folder is readable and not marked as a read-only provider. The create and delete
        /// permission flags stay false until set.
        /// </summary>
        public ContentManagementFolderItem()
        {
            IsReadAllowed = true;
            IsReadOnlyContentProvider = false;
        }
        #endregion constructor

        #region public properties
        [DataMember]
        public string IconURL
        {
            get;
            set;
        }

        [DataMember]
        public override string TypeName
        {
            get
            {
                return "External Folder";
            }

            // The setter discards any value, so an assigned or deserialized type name never
            // replaces the constant.
            set
            {
                // not allowed to be set for this item
            }
        }

        /// <summary>
        /// Identification for the External folder at External System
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
        /// ContentManagementFolderSerializor serializes this as a separate nested copy, not as a
        /// reference to a shared object.
        /// </summary>
        [DataMember]
        public ContentManagementFolderItem RootFolder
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

        [DataMember]
        public bool IsCreateSubFolderPermitted
        {
            get;
            set;
        }

        [DataMember]
        public bool IsDeletePermitted
        {
            get;
            set;
        }
        [DataMember]
        public bool IsReadOnlyContentProvider { get; set; }
        public override bool IsExternal
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region public methods
        public ContentManagementFolderSerializor GetSerializableFolder()
        {
            return new ContentManagementFolderSerializor(this);
        }
        #endregion public methods
    }
}
