/*
 * Holds the outcome of an external upload: the file name and the destination folder. As in
 * UploadAssetToExternalContentDefinition, the folder itself has no serialisation key and travels
 * through SerializedFolder. That property wraps the folder in a ContentManagementFolderSerializor
 * on read and unwraps it with GetFolderItem on write.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class UploadAssetToExternalContentResults : SerializorBase, IClientJobResults
    {
        private string _FileName;
        [SerializorProperty("fNm")]
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                if (this._FileName == value)
                    return;
                this._FileName = value;
                this.RaisePropertyChanged("FileName");
            }
        }

        private ContentManagementFolderItem _ExternalFolder;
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
                this.RaisePropertyChanged("ExternalFolder");
            }
        }

        [SerializorProperty("serF")]
        public ContentManagementFolderSerializor SerializedFolder
        {
            // A new wrapper is built on each read; a null folder reads as null.
            get
            {
                if (this._ExternalFolder == null)
                    return null;
                return new ContentManagementFolderSerializor(this._ExternalFolder);
            }
            set
            {
                // There is no equality check here, so each assignment, including null, raises a
                // notification under "ExternalFolder".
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

        /// <summary>
        /// Paging is not supported, so this same instance is returned for any page number or
        /// connection string.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported => false;
    }
}
