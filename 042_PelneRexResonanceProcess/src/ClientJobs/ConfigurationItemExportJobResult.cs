/*
 * Holds the output of a configuration item export: the GUID of the folder created for the run and
 * the name of the file written into it, persisted under fldrID and eFN. The result is not paged,
 * so GetResultsForPage returns this object for every page number.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ConfigurationItemExportJobResult : SerializorBase, IClientJobResults
    {
        private Guid _folderID;
        private string _exportFileName;

        /// <summary>
        /// The job creates the export folder from this same GUID's string form.
        /// </summary>
        [SerializorProperty("fldrID")]
        public Guid FolderID
        {
            get
            {
                return this._folderID;
            }
            set
            {
                if (this._folderID == value)
                    return;
                this._folderID = value;
                this.RaisePropertyChanged("FolderID");
            }
        }
        [SerializorProperty("eFN")]
        public string ExportFileName
        {
            get
            {
                return this._exportFileName;
            }
            set
            {
                // Compared by value, so an equal name raises no notification.
                if (this._exportFileName == value)
                    return;
                this._exportFileName = value;
                this.RaisePropertyChanged("ExportFileName");
            }
        }

        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            // Page number and connection are ignored because IsPagingSupported is false.
            return this;
        }
    }
}
