/*
 * Search result row with the same file and folder fields as SearchFile, except IsTemplate. It adds
 * fields for an attached message list: approval state, file and list IDs, active version,
 * activation and deactivation details, instance and master IDs, message start and end dates, and
 * publishing state.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class SearchMessageListFile
    {

        public System.Guid ID { get; set; }

        public System.Guid FolderID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }

        public System.DateTime DateCreated { get; set; }

        public string CreatedBy { get; set; }

        public System.DateTime DateModified { get; set; }

        public string ModifiedBy { get; set; }

        /// <summary>
        /// The version is split into a decimal minor part and a separate int major part,
        /// VersionMajor.
        /// </summary>
        public decimal VersionMinor { get; set; }

        public System.Guid VersionControlID { get; set; }

        public string SubType { get; set; }

        public System.Nullable<System.Guid> WikiPageID { get; set; }

        public string ExternalURL { get; set; }

        public string FileMeta { get; set; }

        public int VersionMajor { get; set; }

        public string Comment { get; set; }

        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// The Folder-prefixed properties describe the containing folder, not the file itself.
        /// </summary>
        public string FolderName { get; set; }

        public string FolderDescription { get; set; }

        public System.DateTime FolderCreated { get; set; }

        public string FolderCreatedBy { get; set; }

        public System.DateTime FolderModifed { get; set; }

        public string FolderModifiedBy { get; set; }

        public System.Nullable<System.Guid> FolderParentFolderID { get; set; }

        public int AccessLevel { get; set; }

        /// <summary>
        /// Each message list field from here on is nullable or a string, so a row with no message
        /// list data can leave them all empty.
        /// </summary>
        public System.Nullable<int> ApprovalState { get; set; }

        public System.Nullable<System.Guid> FileID { get; set; }

        public System.Nullable<System.Guid> MessageListID { get; set; }

        public string ActiveVersion { get; set; }

        public System.Nullable<System.DateTime> ActivationDate { get; set; }

        public System.Nullable<int> InstanceID { get; set; }

        public System.Nullable<int> MasterID { get; set; }

        public System.Nullable<System.DateTime> MessageStartDate { get; set; }

        public System.Nullable<System.DateTime> MessageEndDate { get; set; }

        public string ActivatedBy { get; set; }

        public System.Nullable<bool> IsActive { get; set; }

        public System.Nullable<System.DateTime> DeactivationDate { get; set; }

        public string DeactivatedBy { get; set; }

        public System.Nullable<bool> IsPublishing { get; set; }

        public System.Nullable<System.DateTime> PublishJobDate { get; set; }
    }
}
