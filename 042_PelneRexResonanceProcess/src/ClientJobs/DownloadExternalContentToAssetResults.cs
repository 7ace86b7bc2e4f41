/*
 * Holds the outcome of an external-content download: the saved file's name, its ID and the ID of
 * the folder it went into. Each value is serialized under a short key: fNm, fileID and fldID. The
 * download job fills all three from the saved file item and folder item. The result is a single
 * page, so any page request returns the same instance.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Shared.Serialization;
    using System;
    
    
    public class DownloadExternalContentToAssetResults : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobResults
    {
        
        private string _fileName;
        
        private System.Guid _fileID;
        
        private System.Guid _folderID;
        
        [PelneRex.Shared.Serialization.SerializorProperty("fNm")]
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                // String equality skips the update when the name is unchanged, so no notification
                // fires.
                if ((this._fileName == value))
                {
                    return;
                }
                this._fileName = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("fileID")]
        public System.Guid FileID
        {
            get
            {
                return this._fileID;
            }
            set
            {
                // Guids compare by value, so assigning the same ID again raises no change
                // notification.
                if ((this._fileID == value))
                {
                    return;
                }
                this._fileID = value;
                this.RaisePropertyChanged("FileID");
            }
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("fldID")]
        public System.Guid FolderID
        {
            get
            {
                return this._folderID;
            }
            set
            {
                if ((this._folderID == value))
                {
                    return;
                }
                this._folderID = value;
                this.RaisePropertyChanged("FolderID");
            }
        }
        
        /// <summary>
        /// The page arguments are ignored because IsPagingSupported is false.
        /// </summary>
        public PelneRex.Resonance.ClientJobs.IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
        
        public bool IsPagingSupported
        {
            get
            {
                return false;
            }
        }
    }
}
