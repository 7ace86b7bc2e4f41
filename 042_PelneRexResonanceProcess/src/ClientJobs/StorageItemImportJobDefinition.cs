/*
 * Describes a file import job: a source folder, the file names to take from it, and what to do
 * when a file already exists or has an earlier version. Each setter raises a change notification
 * only when the value actually changes, and the tagged properties are saved under their short
 * keys. CreateJob copies these four values into a StorageItemImportJob. Because IsClientSideOnly
 * is true and permission checks always pass, the definition mostly carries settings that are
 * echoed back through the job's results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// The serialization keys used here ("sF", "sFNs", "mfEB", "pfEB") are the same ones
    /// StorageItemImportJobResults uses, so the same settings are stored in the same form in both
    /// places.
    /// </summary>
    public class StorageItemImportJobDefinition : SerializorBase, IClientJobDefinition
    {
        private string _SourceFolder;
        private List<string> _SourceFileNames;
        private ModifiedFileExistsBehavior _ModifiedFileExistsBehavior;
        private PreviousVersionFileExistsBehavior _PreviousVersionFileExistsBehavior;

        public StorageItemImportJobDefinition()
        {
            // Set through the property so the list is never null after construction; this also
            // raises one change notification.
            this.SourceFileNames = new List<string>();
        }

        public string JobType
        {
            get
            {
                return "File import";
            }
        }

        /// <summary>
        /// Empty unless both a file list and a non-empty folder are set.
        /// </summary>
        public string SystemDescription
        {
            get
            {
                if (this.SourceFileNames != null
                    && !string.IsNullOrEmpty(this.SourceFolder))
                {
                    // For example, three names and the folder "C:\In" give "Import 3 file(s) from
                    // 'C:\In' to the server". An empty list still passes the check and reports 0
                    // files.
                    return $"Import {this.SourceFileNames.Count} file(s) from '{this.SourceFolder}' to the server";
                }
                return string.Empty;
            }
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
                // String comparison is by value, so setting the same text again raises no change
                // notification.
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
                // The list is compared by reference: adding items to the current list raises no
                // notification, while assigning a new list always does.
                if (this._SourceFileNames == value)
                {
                    return;
                }

                this._SourceFileNames = value;
                base.RaisePropertyChanged("SourceFileNames");
            }
        }

        /// <summary>
        /// What to do if the file already exists on the server and the modified dates are different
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

        /// <summary>
        /// What to do with the previous version
        /// </summary>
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
        /// Always true for this job type.
        /// </summary>
        public bool IsClientSideOnly
        {
            get { return true; }
        }

        /// <summary>
        /// The file name list is passed by reference, so the job and this definition share one list
        /// object.
        /// </summary>
        public IClientJob CreateJob()
        {
            return new StorageItemImportJob
            {
                SourceFolder = this.SourceFolder,
                SourceFileNames = this.SourceFileNames,
                ModifiedFileExistsBehavior = this.ModifiedFileExistsBehavior,
                PreviousVersionFileExistsBehavior = this.PreviousVersionFileExistsBehavior
            };
        }

        /// <summary>
        /// Fixed at 28 for this job type.
        /// </summary>
        public int DaysLifetime
        {
            get
            {
                return 28;
            }
        }

        /// <summary>
        /// Always returns null; this job type creates no audit item.
        /// </summary>
        public PelneRex.Shared.Audit.IAuditItem GetAuditItem()
        {
            return null;
        }

        /// <summary>
        /// Always grants permission and gives an empty message, whatever the context or user.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
    }
}
