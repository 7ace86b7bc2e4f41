/*
 * Describes a client-side request to upload a local file into a content management folder,
 * persisted through SerializorProperty keys. The destination folder is not serialized directly.
 * Instead, SerializedFolder wraps it in a ContentManagementFolderSerializor on write and unwraps
 * it with GetFolderItem on read. CreateJob copies the source name, folder, destination name and
 * public flag onto a ClientFileUploadJob, which passes them on to ClientFileUploadResults.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ClientFileUploadJobDefinition : SerializorBase, IClientJobDefinition
    {
        /// <summary>
        /// Serialized only through SerializedFolder, under the key serF.
        /// </summary>
        private ContentManagementFolderItem _destinationFolder;
        private string _destinationFileName;
        private bool _isPublicyAccessible;
        private string _sourceFileName;


        public ClientFileUploadJobDefinition()
        {
        }

        public string JobType
        {
            get { return "Upload file to ECP"; }
        }

        public string SystemDescription
        {
            get
            {
                // Only a null name falls through to the empty string; an empty name still gives
                // "Upload file ''".
                if (this.SourceFileName != null)
                {
                    return String.Format("Upload file '{0}'", this.SourceFileName);
                }

                return "";
            }
        }

        public bool IsClientSideOnly
        {
            get { return true; }
        }



        public ContentManagementFolderItem DestinationFolder
        {
            get
            {
                return this._destinationFolder;
            }
            set
            {
                // Reference comparison: a distinct folder object with the same content still
                // replaces the field.
                if (object.ReferenceEquals(this._destinationFolder, value))
                {
                    return;
                }
                this._destinationFolder = value;
                this.RaisePropertyChanged("DestinationFolder");
            }
        }

        [SerializorProperty("serF")]
        public ContentManagementFolderSerializor SerializedFolder
        {
            get
            {
                // Builds a new wrapper on every read; a null folder gives a null wrapper.
                return (_destinationFolder == null) ? null : new ContentManagementFolderSerializor(_destinationFolder);
            }
            set
            {
                // Null clears the folder; otherwise the folder item is rebuilt from the wrapper.
                if (value == null)
                {
                    _destinationFolder = null;
                }
                else
                {
                    _destinationFolder = value.GetFolderItem();
                }
                // Raises the change for DestinationFolder, the property that exposes the folder,
                // on every assignment including null, with no equality check.
                this.RaisePropertyChanged("DestinationFolder");
            }
        }



        [SerializorProperty("dFN")]
        public string DestinationFileName
        {
            get
            {
                return this._destinationFileName;
            }
            set
            {
                // Strings are compared by value, so assigning an equal string raises nothing.
                if (this._destinationFileName == value)
                {
                    return;
                }
                this._destinationFileName = value;
                this.RaisePropertyChanged("DestinationFileName");
            }
        }

        [SerializorProperty("iPA")]
        public bool IsPublicyAccessible
        {
            get
            {
                return this._isPublicyAccessible;
            }
            set
            {
                if (this._isPublicyAccessible == value)
                {
                    return;
                }
                this._isPublicyAccessible = value;
                this.RaisePropertyChanged("IsPublicyAccessible");
            }
        }
        [SerializorProperty("sFN")]
        public string SourceFileName
        {
            get
            {
                return this._sourceFileName;
            }
            set
            {
                if (this._sourceFileName == value)
                {
                    return;
                }
                this._sourceFileName = value;
                this.RaisePropertyChanged("SourceFileName");
            }
        }

        /// <summary>
        /// The new job shares the folder by reference.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new ClientFileUploadJob
            {
                SourceFileName = this.SourceFileName,
                DestinationFolder = this.DestinationFolder,
                DestinationFileName = this.DestinationFileName,
                IsPublicyAccessible = this.IsPublicyAccessible
            };
        }

        /// <summary>
        /// A fixed lifetime of 28 days.
        /// </summary>
        public int DaysLifetime
        {
            get
            {
                return 28;
            }
        }

        /// <summary>
        /// No audit record is produced for uploads.
        /// </summary>
        public IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Every user is allowed, with an empty message.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = String.Empty;
            return true;
        }
    }
}
