/*
 * Carries the settings of a finished upload job back to the client: the source and destination
 * file names, the destination folder and the public flag. As in the definition, the folder is
 * serialized through SerializedFolder under serF, which wraps it in a
 * ContentManagementFolderSerializor and unwraps it with GetFolderItem. Paging is not supported,
 * and any page request returns this same object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ClientFileUploadResults : SerializorBase, IClientJobResults
    {
        /// <summary>
        /// Set through DestinationFolder or restored from SerializedFolder; it has no serialization
        /// key of its own.
        /// </summary>
        private ContentManagementFolderItem _destinationFolder;
        private string _destinationFileName;
        private bool _isPublicyAccessible;
        private string _sourceFileName;


        public ClientFileUploadResults()
        {
        }

        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }


        public ContentManagementFolderItem DestinationFolder
        {
            get
            {
                return this._destinationFolder;
            }
            set
            {
                if (object.ReferenceEquals(this._destinationFolder, value))
                    return;
                this._destinationFolder = value;
                this.RaisePropertyChanged("DestinationFolder");
            }
        }

        [SerializorProperty("serF")]
        public ContentManagementFolderSerializor SerializedFolder
        {
            get
            {
                // Creates a fresh wrapper on each read; a null folder gives null.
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
                // The DestinationFolder change is raised on every assignment, with no equality
                // check.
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
                // Compared by value, so an equal string raises no notification.
                if (this._destinationFileName == value)
                    return;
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
                    return;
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
                    return;
                this._sourceFileName = value;
                this.RaisePropertyChanged("SourceFileName");
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // Ignores the connection and page number because IsPagingSupported is false.
            return this;
        }
    }
}
