/*
 * Describes a client job that copies one file from an external content provider into a storage
 * folder under a chosen name. The three serialized properties hold the source file object, the
 * destination folder ID and the destination name. CreateJob hands this whole definition to a
 * DownloadExternalContentToAssetJob, which reads these values when it runs. The job record is kept
 * for seven days and is not client-side only. Validation requires a source file and a non-blank
 * destination name.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using System;
    using System.Collections.Generic;
    
    
    public class DownloadExternalContentToAssetDefinition : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobDefinition
    {
        private PelneRex.Shared.ContentManagement.ExternalFileObject _fileToDownload;
        private System.Guid _destinationFolderID;
        private string _destinationFileName;
        
        [PelneRex.Shared.Serialization.SerializorProperty("fTD")]
        public PelneRex.Shared.ContentManagement.ExternalFileObject FileToDownload
        {
            get
            {
                return this._fileToDownload;
            }
            set
            {
                // The comparison is by reference, so assigning a different object with identical
                // contents still raises a change notification.
                if ((object.ReferenceEquals(this._fileToDownload, value) == true))
                {
                    return;
                }
                this._fileToDownload = value;
                this.RaisePropertyChanged("FileToDownload");
            }
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("dFID")]
        public System.Guid DestinationFolderID
        {
            get
            {
                return this._destinationFolderID;
            }
            set
            {
                // Guids compare by value, so assigning the same folder ID again raises no
                // notification.
                if ((this._destinationFolderID == value))
                {
                    return;
                }
                this._destinationFolderID = value;
                this.RaisePropertyChanged("DestinationFolderID");
            }
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("dFN")]
        public string DestinationFileName
        {
            get
            {
                return this._destinationFileName;
            }
            set
            {
                if ((this._destinationFileName == value))
                {
                    return;
                }
                this._destinationFileName = value;
                this.RaisePropertyChanged("DestinationFileName");
            }
        }
        
        public PelneRex.Resonance.ClientJobs.IClientJob CreateJob()
        {
            // The job gets a reference to this definition, not a copy, so it sees any later
            // changes to these properties.
            return new DownloadExternalContentToAssetJob() { Definition = this };
        }
        
        public int DaysLifetime
        {
            get
            {
                return 7;
            }
        }
        
        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }
        
        public string JobType
        {
            get
            {
                return "Download asset from ECP";
            }
        }
        
        public string SystemDescription
        {
            get
            {
                return "Downloads a digital asset from an external content provider";
            }
        }
        
        public PelneRex.Shared.Audit.IAuditItem GetAuditItem()
        {
            // The audit entry takes its subject from FileToDownload.Name; the two trailing values
            // are fixed at 0 and 1.
            return new PelneRex.Shared.Audit.AuditItemGeneral("File Access", "Copy From External Content Provider", string.Empty, null, this._fileToDownload.Name, new System.Nullable<int>(0), new System.Nullable<int>(1));
        }
        
        public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, System.Guid userID, out string informationalMessage)
        {
            // Every caller is granted permission, and the informational message is always empty.
            informationalMessage = string.Empty;
            return true;
        }
        
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                // Issues are added to the list that the base class returns, so problems found by
                // the base class are reported alongside these.
                System.Collections.Generic.List<string> result = base.ValidationIssues;
                if ((this._fileToDownload == null))
                {
                    result.Add((string)(PelneRex.Shared.Validation.ValidationIssue.PleaseSelectFileToDownload()));
                }
                // IsNullOrWhiteSpace rejects a name made only of spaces, such as "   ", as well as
                // null and empty names.
                if (string.IsNullOrWhiteSpace(this._destinationFileName))
                {
                    result.Add((string)(PelneRex.Shared.Validation.ValidationIssue.PleaseProvideAUniqueFileNameForTheDownloadedFile()));
                }
                return result;
            }
        }
    }
}
