/*
 * Result of a storage item import job. It holds the same folder, file names and conflict settings
 * as the definition, saved under the same short serialization keys. Each setter raises a change
 * notification only when the value differs, and the whole object is returned without paging.
 */
using System.Collections.Generic;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Services;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// The job fills this from its own settings, so after it runs it mirrors the definition that
    /// created the job.
    /// </summary>
    public class StorageItemImportJobResults : SerializorBase, IClientJobResults
    {
        private string _SourceFolder;
        private List<string> _SourceFileNames;
        private ModifiedFileExistsBehavior _ModifiedFileExistsBehavior;
        private PreviousVersionFileExistsBehavior _PreviousVersionFileExistsBehavior;

        public StorageItemImportJobResults()
        {
            // Set through the property so a results object read back without "sFNs" still has an
            // empty list rather than null.
            this.SourceFileNames = new List<string>();
        }

        /// <summary>
        /// The source folder for the files to import
        /// </summary>
        [SerializorProperty("sF")]
        public string SourceFolder
        {
            get { return this._SourceFolder; }
            set
            {
                if (this._SourceFolder == value)
                {
                    return;
                }

                this._SourceFolder = value;
                base.RaisePropertyChanged("SourceFolder");
            }
        }

        /// <summary>
        /// Individual file names to import
        /// </summary>
        [SerializorProperty("sFNs")]
        public List<string> SourceFileNames
        {
            get { return this._SourceFileNames; }
            set
            {
                // The list is compared by reference, so the job's assignment of its own list
                // replaces this initial empty list and raises a notification.
                if (this._SourceFileNames == value)
                {
                    return;
                }

                this._SourceFileNames = value;
                base.RaisePropertyChanged("SourceFileNames");
            }
        }

        /// <summary>
        /// Same "mfEB" key as the definition, so both types store this setting the same way.
        /// </summary>
        [SerializorProperty("mfEB")]
        public ModifiedFileExistsBehavior ModifiedFileExistsBehavior
        {
            get { return this._ModifiedFileExistsBehavior; }
            set
            {
                if (this._ModifiedFileExistsBehavior == value)
                {
                    return;
                }

                this._ModifiedFileExistsBehavior = value;
                base.RaisePropertyChanged("ModifiedFileExistsBehavior");
            }
        }
        [SerializorProperty("pfEB")]
        public PreviousVersionFileExistsBehavior PreviousVersionFileExistsBehavior
        {
            get { return this._PreviousVersionFileExistsBehavior; }
            set
            {
                if (this._PreviousVersionFileExistsBehavior == value)
                {
                    return;
                }

                this._PreviousVersionFileExistsBehavior = value;
                base.RaisePropertyChanged("PreviousVersionFileExistsBehavior");
            }
        }

        /// <summary>
        /// Always false; GetResultsForPage below just returns this object.
        /// </summary>
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The page arguments are ignored; the whole result is returned.
        /// </summary>
        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
