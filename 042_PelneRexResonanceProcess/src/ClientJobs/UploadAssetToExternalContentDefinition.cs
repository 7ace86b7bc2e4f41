/*
 * Describes a server-side job that uploads one stored file or attachment to a folder of an
 * external content provider under a chosen file name, optionally making it publicly accessible.
 * The folder is not serialised directly. Instead, SerializedFolder converts it to and from a
 * ContentManagementFolderSerializor under the key "serF", alongside the file ID, file name and
 * public flag. ValidationIssues adds checks for the file name and folder to the base issues.
 * CreateJob passes this definition itself to UploadAssetToExternalContentJob. Any user passes the
 * permission check, no audit item is produced, and the job is kept for 7 days.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class UploadAssetToExternalContentDefinition : SerializorBase, IClientJobDefinition
    {
        private ContentManagementFolderItem _ExternalFolder;
        /// <summary>
        /// This property has no serialisation key of its own and reaches the serialised form only
        /// through SerializedFolder.
        /// </summary>
        public ContentManagementFolderItem ExternalFolder
        {
            get
            {
                return this._ExternalFolder;
            }
            set
            {
                if (this._ExternalFolder == value)
                    return;
                this._ExternalFolder = value;
                RaisePropertyChanged("ExternalFolder");
            }
        }

        [SerializorProperty("serF")]
        public ContentManagementFolderSerializor SerializedFolder
        {
            // Builds a new wrapper on every read, so two reads never return the same instance.
            get
            {
                if (this._ExternalFolder == null)
                    return null;
                return new ContentManagementFolderSerializor(this._ExternalFolder);
            }
            set
            {
                // Unlike the other setters, this one has no equality check. Every assignment,
                // including null, raises a notification, and it is raised for ExternalFolder
                // rather than SerializedFolder.
                if (value == null)
                {
                    this._ExternalFolder = null;
                }
                else
                {
                    this._ExternalFolder = value.GetFolderItem();
                }
                RaisePropertyChanged("ExternalFolder");
            }
        }

        private Guid _FileID;
        [SerializorProperty("fID")]
        public Guid FileID
        {
            get
            {
                return this._FileID;
            }
            set
            {
                if (this._FileID == value)
                    return;
                this._FileID = value;
                this.RaisePropertyChanged("FileID");
            }
        }

        private string _FileNameIncludingExtension;
        [SerializorProperty("fIEx")]
        public string FileNameIncludingExtension
        {
            get
            {
                return this._FileNameIncludingExtension;
            }
            set
            {
                if (this._FileNameIncludingExtension == value)
                    return;
                this._FileNameIncludingExtension = value;
                this.RaisePropertyChanged("FileNameIncludingExtension");
            }
        }

        private bool _IsPubliclyAccessible;
        [SerializorProperty("isPA")]
        public bool IsPubliclyAccessible
        {
            get
            {
                return this._IsPubliclyAccessible;
            }
            set
            {
                if (this._IsPubliclyAccessible == value)
                    return;
                this._IsPubliclyAccessible = value;
                this.RaisePropertyChanged("IsPubliclyAccessible");
            }
        }

        public IClientJob CreateJob()
        {
            return new UploadAssetToExternalContentJob()
            {
                Definition = this
            };
        }

        public IAuditItem GetAuditItem()
        {
            return null;
        }

        public int DaysLifetime => 7;

        public bool IsClientSideOnly => false;

        public string JobType => "Upload asset to ECP";

        public string SystemDescription => "Uploads an asset to an external content provider";

        public override List<string> ValidationIssues
        {
            get
            {
                // Issues are added to the list the base class returns. File names trace as
                // follows: null gives only the missing-name issue, since the extension check skips
                // null; "" gives both issues; "report" and "report." give only the extension
                // issue; "report.pdf" gives neither. A null ExternalFolder adds its own issue in
                // every case.
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(this._FileNameIncludingExtension))
                {
                    issues.Add(ValidationIssue.PleaseProvideAFileNameForUploadedAsset());
                }

                if (this._FileNameIncludingExtension != null && (!this._FileNameIncludingExtension.Contains('.') || this._FileNameIncludingExtension.EndsWith(".")))
                {
                    issues.Add(ValidationIssue.FileNameShouldIncludeTheExtension());
                }

                if (this.ExternalFolder == null)
                {
                    issues.Add(ValidationIssue.PleaseProvideExternalFolder());
                }

                return issues;
            }
        }

        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
