/*
 * Flattens a file's fields and the fields of the folder that holds it into one search result row.
 * The properties with the Folder prefix describe the containing folder, not the file.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class SearchFile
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
        /// IsTemplate appears here but not in SearchMessageListFile, which otherwise repeats these
        /// file and folder fields.
        /// </summary>
        public bool IsTemplate { get; set; }

        public string FolderName { get; set; }

        public string FolderDescription { get; set; }

        public System.DateTime FolderCreated { get; set; }

        public string FolderCreatedBy { get; set; }

        public System.DateTime FolderModifed { get; set; }

        public string FolderModifiedBy { get; set; }

        public System.Nullable<System.Guid> FolderParentFolderID { get; set; }

        /// <summary>
        /// AccessLevel is a plain int, and no range is checked in this class.
        /// </summary>
        public int AccessLevel { get; set; }
    }
}
