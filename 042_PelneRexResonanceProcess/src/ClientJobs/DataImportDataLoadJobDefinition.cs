/*
 * Describes a data-load job that is serialized under short keys and later turned into a runnable
 * job. Its four settings are held in change-notifying properties, and CreateJob copies them onto a
 * new DataImportDataLoadJob. The remaining members give fixed answers: a fixed type name and
 * description, server-side execution, a lifetime of 28, permission always granted and no audit
 * item.
 */
using System;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Audit;

namespace PelneRex.Resonance.Process.ClientJobs
{
#pragma warning disable CS0618
    /// <summary>
    /// Data Import Data Load Job Definition
    /// </summary>
    public class DataImportDataLoadJobDefinition : SerializorBase, IClientJobDefinition
    {
        #region Variables
        
        private string _sourceFileName;
        private Guid _importFolderId;
        private Guid _dataImportFileId;
        /// <summary>
        /// Not checked against the other settings; CreateJob passes it on as is.
        /// </summary>
        private bool _deleteExistingTable;
        
        #endregion

        #region Properties
                
        /// <summary>
        /// Job ID.
        /// </summary>
        public Guid ID
        {
            // A new Guid is made on every read, so two reads of ID never return the same value and
            // nothing here stores one.
            get { return Guid.NewGuid(); }
        }

        /// <summary>
        /// Job Type.
        /// </summary>
        public string JobType
        {
            get { return "Data Import Data Load"; }
        }

        /// <summary>
        /// String System Description.
        /// </summary>
        public string SystemDescription
        {
            get{ return "Load data file into database"; }     
        }

        /// <summary>
        /// Source file name.
        /// </summary>
        [SerializorProperty("sF")]
        public string SourceFileName
        {
            get { return _sourceFileName; }
            set 
            {
                // Assigning the value it already holds returns early, so no PropertyChanged event
                // is raised; the other setters keep the same rule.
                if( _sourceFileName == value)
                {
                    return;
                }

                _sourceFileName = value;
                this.RaisePropertyChanged("SourceFileName");             
            }
        }
        
        
        /// <summary>
        /// Import folder ID from which this file is imported.
        /// </summary>
        [SerializorProperty("impF")]
        public Guid ImportFolderId
        {
            get { return _importFolderId; }
            set 
            {
                if( _importFolderId == value)
                {
                    return;
                }

                _importFolderId = value;
                this.RaisePropertyChanged("ImportFolderId");            
            }
        }
        
        /// <summary>
        /// Data import file ID.
        /// </summary>
        [SerializorProperty("diFID")]
        public Guid DataImportFileID
        {
            get { return _dataImportFileId; }
            set 
            {
                if( _dataImportFileId == value)
                {
                    return;
                }

                _dataImportFileId = value;
                this.RaisePropertyChanged("DataImportFileID");            
            }
        }

        /// <summary>
        /// Delete existing table prior to reimporting the data - any indices will also be removed.
        /// </summary>
        [SerializorProperty("delExTbl")]
        public bool DeleteExistingTable
        {
            get { return _deleteExistingTable; }
            set
            {
                if (_deleteExistingTable == value)
                {
                    return;
                }

                _deleteExistingTable = value;
                this.RaisePropertyChanged("DeleteExistingTable");
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Creates client job.
        /// </summary>
        public IClientJob CreateJob()
        {
            // Values are copied at call time, so later edits to this definition do not reach a job
            // already created, and each call returns a separate job.
            return new DataImportDataLoadJob
                {
                    ImportFolderId = this.ImportFolderId,                    
                    SourceFileName = this.SourceFileName,
                    DataImportFileID = this.DataImportFileID,
                    DeleteExistingTable = this.DeleteExistingTable
            };
        }

        /// <summary>
        /// Is this job Client Side Only.
        /// </summary>
        public bool IsClientSideOnly
        {
            get { return false; }
        }
        
        /// <summary>
        /// Fixed at 28 for every instance; nothing here changes it.
        /// </summary>
        public int DaysLifetime => 28;

        /// <summary>
        /// Checks whether client has permission to use this job.
        /// </summary>
        public bool HasPermission(ClientOpsContext opsContext, System.Guid userID,out string informationalMessage)
        {
            // No check is made: the out message is always empty and the result is always true,
            // whatever context or user is passed.
            informationalMessage = string.Empty;
            return true;
        }
                
        public IAuditItem GetAuditItem()
        {
            // Always null, so callers receive no audit item for this job type.
            return null;
        }
        #endregion
        #pragma warning restore CS0618
    }
}
