/*
 * Defines a one-day client job that exports tenant items. It holds an export folder and an
 * ExportGoldenTenant description of what to export. CreateJob builds an ExportGoldenTenantJob that
 * carries only the export description; ExportFolder is not copied onto it. Validation requires a
 * description with data selected and a non-empty folder. Every caller passes the permission check,
 * and no audit item is produced.
 */
namespace PelneRex.Resonance.Process.ClientJobs
{
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Shared.Audit;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    
    public class ExportGoldenTenantDefinition : PelneRex.Shared.Serialization.SerializorBase, PelneRex.Resonance.ClientJobs.IClientJobDefinition
    {
        
        private string _exportFolder;
        
        private ExportGoldenTenant _exportDefinition;
        
        public System.Guid ID
        {
            get
            {
                return System.Guid.NewGuid();
            }
        }
        
        public string JobType
        {
            get
            {
                return "Export Tenant Items";
            }
        }
        
        public string SystemDescription
        {
            get
            {
                return "Export tenant items";
            }
        }
        
        public bool IsClientSideOnly
        {
            get
            {
                return false;
            }
        }
        
        public int DaysLifetime
        {
            get
            {
                // The job record is kept for a single day.
                return 1;
            }
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("expFld")]
        public string ExportFolder
        {
            get
            {
                return this._exportFolder;
            }
            set
            {
                if ((this._exportFolder == value))
                {
                    return;
                }
                this._exportFolder = value;
                this.RaisePropertyChanged("ExportFolder");
            }
        }
        
        [PelneRex.Shared.Serialization.SerializorProperty("expDef")]
        public ExportGoldenTenant ExportDefinition
        {
            get
            {
                return this._exportDefinition;
            }
            set
            {
                // The comparison is by reference, so a new ExportGoldenTenant with identical
                // settings still raises a change notification.
                if ((object.ReferenceEquals(this._exportDefinition, value) == true))
                {
                    return;
                }
                this._exportDefinition = value;
                this.RaisePropertyChanged("ExportDefinition");
            }
        }
        
        public PelneRex.Resonance.ClientJobs.IClientJob CreateJob()
        {
            // The job receives the same ExportGoldenTenant object, not a copy.
            return new ExportGoldenTenantJob() { ExportDefinition = this._exportDefinition };
        }
        
        public PelneRex.Shared.Audit.IAuditItem GetAuditItem()
        {
            return null;
        }
        
        public bool HasPermission(PelneRex.Shared.DataModels.Client.ClientOpsContext opsContext, System.Guid userID, out string informationalMessage)
        {
            informationalMessage = string.Empty;
            return true;
        }
        
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                // The base list is extended rather than replaced, so issues inherited from the
                // base class stay in the result.
                System.Collections.Generic.List<string> result = base.ValidationIssues;
                // A missing ExportDefinition is reported as no data selected.
                if ((this._exportDefinition == null) || (this._exportDefinition.HasDataSelected == false))
                {
                    result.Add((string)(PelneRex.Shared.Validation.ValidationIssue.NoDataSelectedForExport()));
                }
                // IsNullOrEmpty accepts a folder made only of spaces, such as "  ", whereas the
                // download definition rejects a blank name with IsNullOrWhiteSpace.
                if (string.IsNullOrEmpty(this._exportFolder))
                {
                    result.Add((string)(PelneRex.Shared.Validation.ValidationIssue.NoExportFolderSpecified()));
                }
                return result;
            }
        }
    }
}
