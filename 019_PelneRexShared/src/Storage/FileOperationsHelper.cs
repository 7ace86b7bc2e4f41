using Microsoft.EntityFrameworkCore;
using NLog;
using PelneRex.Resonance.Security;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// The detail of a single file save attempt
    /// </summary>
    [DataContract]
    [KnownType(typeof(FolderStorageItem))]
    [KnownType(typeof(FileStorageItem))]
    public class FileSaveResult
    {
        /// <summary>
        /// The ID of the file before the operation. It is Guid.Empty if the file was new
        /// </summary>
        [DataMember]
        public Guid OriginalFileID { get; set; }

        /// <summary>
        /// The StorageItem associated with the save
        /// </summary>
        [DataMember]
        public IStorageItem StorageItem { set; get; }

        /// <summary>
        /// Any error that occurred during a save.  If null, then the save succeeded
        /// </summary>
        [DataMember]
        public ServiceFault Error { get; set; }
    }

    /// <summary>
    /// Answer to an existence check for one file, with the server's ids and names for it. When it
    /// is found, FileName is the logical name and PhysicalFileName is the name on disk.
    /// </summary>
    [DataContract]
    public class FileExistsResult
    {
        /// <summary>
        /// file id of the file.
        /// </summary>
        [DataMember]
        public Guid FileID { get; set; }

        /// <summary>
        /// file version id, depends on file storage option.
        /// </summary>
        [DataMember]
        public Guid VersionControlID { get; set; }

        /// <summary>
        /// file logical name, what server storage knows.
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// contains message about file exists.
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// determine file is present or not at client side.
        /// </summary>
        [DataMember]
        public bool Exists { get; set; }

        /// <summary>
        /// Physical file name.
        /// </summary>
        [DataMember]
        public string PhysicalFileName { get; set; }

        /// <summary>
        /// File type (Component, Sample, CustomWidget etc).
        /// </summary>
        [DataMember]
        public string FileType { get; set; }
    }

    /// <summary>
    /// Outcome of importing one file into a folder. Copied is worked out from Success and
    /// AlreadyExists rather than stored.
    /// </summary>
    [DataContract]
    public class FileImportResult
    {
        /// <summary>
        /// for existing/new file, file.id
        /// </summary>
        [DataMember]
        public Guid FileID
        {
            get;
            set;
        }

        /// <summary>
        /// for existing/new file, controlversion ID.
        /// </summary>
        [DataMember]
        public Guid VersionControlID
        {
            get;
            set;
        }

        /// <summary>
        /// This will provide file Name when user does not give any physical path to import files.
        /// </summary>
        [DataMember]
        public string FileName
        {
            get;
            set;
        }
        /// <summary>
        /// This will provide file type when user does not give any physical path to import files.
        /// </summary>
        [DataMember]
        public string FileType
        {
            get;
            set;
        }
        /// <summary>
        /// Provides physical file name.
        /// </summary>
        [DataMember]
        public string PhysicalFileName
        {
            get;
            set;
        }

        /// <summary>
        /// File import successfully or not.
        /// </summary>
        [DataMember]
        public bool Success
        {
            get;
            set;
        }
        /// <summary>
        /// Contains message about success, failure .......etc.
        /// </summary>
        [DataMember]
        public string Message
        {
            get;
            set;
        }

        /// <summary>
        /// This flag determine if file was new created or already exist.
        /// True means it was new file and copied, false means it was already exist.
        /// </summary>
        public bool Copied
        {
            get
            {
                // Counts as a copy only when the import succeeded and the file was not already on
                // the server, so a failed import never reports a copy. Success true with
                // AlreadyExists true gives false.
                return this.Success && !this.AlreadyExists;
            }
        }

        /// <summary>
        /// This flag determine is new version is created or made as destination copy.
        /// True means it is an destination copy/editable copy, false means it's a new version.
        /// </summary>
        [DataMember]
        public bool IsUsingDestinationCopy
        {
            get;
            set;
        }

        /// <summary>
        /// Modified by if destination copy was already modified.
        /// </summary>
        [DataMember]
        public string DestinationCopyModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Modifed date if destination copy was already modified
        /// </summary>
        [DataMember]
        public DateTime DestinationCopyModifiedDate
        {
            get;
            set;
        }

        /// <summary>
        /// Determines,file is already exists on server or newly created.
        /// </summary>
        [DataMember]
        public bool AlreadyExists
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs a stored file with a local path. It has no DataContract, so it is not part of the
    /// exchanged records.
    /// </summary>
    public class FileSystemMap
    {
        /// <summary>
        /// A null fsi is accepted: FSI then stays null and ID stays Guid.Empty, but the path is
        /// still recorded, so callers must check FSI before using it.
        /// </summary>
        public FileSystemMap(FileStorageItem fsi, string path)
        {
            if (fsi != null)
            {
                this.FSI = fsi;
                // ID is copied once when the map is built and is not kept in step with FSI
                // afterwards, so setting FSI later leaves ID at its old value.
                this.ID = fsi.ID;
            }
            this.PhysicalFilePath = path;
        }
        public FileStorageItem FSI
        {
            get;
            set;
        }
        public Guid ID
        {
            get;
            set;
        }
        public string PhysicalFilePath
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Request for an import into the folder given by FolderPathID. The two behaviour values decide
    /// how files that were changed and files with another version are handled.
    /// </summary>
    [DataContract]
    public class FileImportModel
    {
        /// <summary>
        /// Path/folder in the dashboard where user want to import files.
        /// </summary>
        [DataMember]
        public Guid FolderPathID
        {
            get;
            set;
        }

        /// <summary>
        /// If same file exists, what should be the behavior.
        /// </summary>
        [DataMember]
        public ModifiedFileExistsBehavior ModifiedFileBehaviour
        {
            get;
            set;
        }

        /// <summary>
        /// If different Version control exists for same file, what should be the behavior.
        /// </summary>
        [DataMember]
        public PreviousVersionFileExistsBehavior PreviousFileBehaviour
        {
            get;
            set;
        }

        /// <summary>
        /// Names of Files to Import.
        /// </summary>
        [DataMember]
        public List<string> FilesNameToImport
        {
            get;
            set;
        }

        /// <summary>
        /// Do not import dependencies files.
        /// </summary>
        [DataMember]
        public bool IgnoreDependencies
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Outcome of deleting one file. A null Error with IsDeleted false means the file was only
    /// marked as deleted earlier and can still be undeleted.
    /// </summary>
    [DataContract]
    public class FileDeleteResult
    {
        /// <summary>
        /// The ID of the file deleted
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// Any error that occurred during delete.  If null, then the delete succeeded.
        /// </summary>
        [DataMember]
        public ServiceFault Error { get; set; }

        /// <summary>
        /// Identifies whether the file was successfully fully deleted - this will be false if
        /// the file has already been previously deleted, but not fully committed for deletion
        /// (meaning - it can still be undeleted).
        /// </summary>
        [DataMember]
        public bool IsDeleted { get; set; }
    }
}
