using PelneRex.Shared.Security;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// This object represents folder permissions for a specific user group.
    /// Historically, this object also represented folder permissions for specific users, but this is
    /// no longer the case.
    /// </summary>
    [DataContract]
    public class FolderGroupPermission
    {
        public FolderGroupPermission()
            : base()
        {
            // Defaults to editable. The storage system never sets this flag; only the code that
            // prepares permissions for display does.
            ArePermissionsReadOnly = false;
        }

        /// <summary>
        /// The user group these permissions are to apply to.
        /// </summary>
        [DataMember]
        public UserGroup UserGroup
        {
            get;
            set;
        }

        /// <summary>
        /// The storage control bits of the permissions this group should have to this folder, based on
        /// the access level and group information.
        /// </summary>
        [DataMember]
        public int AccessLevel
        {
            // Holds storage control bits, so the values are combined flags, not a single level.
            get;
            set;
        }

        /// <summary>
        /// Whether the controls to set permissions for this group should be marked as  read-only.
        /// This is not set or used by the storage system, and exists exclusively to pass read-only information
        /// to the UI method to display these permissions.
        /// </summary>
        [DataMember]
        public bool ArePermissionsReadOnly
        {
            get;
            set;
        }
    }
}
