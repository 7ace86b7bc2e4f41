/*
 * Holds the download settings copied from ClientFileDownloadDefinition.CreateJob and, when
 * executed, hands them straight back as ClientFileDownloadResults. Execute ignores the connection
 * details, user name and job ID and does no I/O, so the results carry exactly what the definition
 * held.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ClientFileDownloadJob : ClientJobBase
    {
        public InstanceAsset SourceFile
        {
            get;
            set;
        }

        public ContentManagementFileItem SourceContentManagementFile
        {
            get;
            set;
        }

        public bool IsActivityNetworkDownload
        {
            get;
            set;
        }

        public int? WorkflowAssociationInstanceID
        {
            get;
            set;
        }

        public Guid? ActivityID
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a new results object on each call; the asset and file item are passed by
        /// reference.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            return new ClientFileDownloadResults
            {
                SourceFile = this.SourceFile,
                SourceContentManagementFile = this.SourceContentManagementFile,
                IsActivityNetworkDownload = this.IsActivityNetworkDownload,
                WorkflowAssociationInstanceID = this.WorkflowAssociationInstanceID,
                ActivityID = this.ActivityID
            };
        }
    }
}
