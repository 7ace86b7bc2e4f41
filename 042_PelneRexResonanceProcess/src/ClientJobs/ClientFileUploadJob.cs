/*
 * Holds upload settings copied from ClientFileUploadJobDefinition.CreateJob and returns them
 * unchanged as ClientFileUploadResults when executed. No file is transferred here, and the
 * connection details, user name and job ID are not used.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ClientFileUploadJob : ClientJobBase
    {
      
        /// <summary>
        /// Taken straight from the definition's DestinationFolder, which is rebuilt from its
        /// serialized form when the definition is loaded.
        /// </summary>
        public ContentManagementFolderItem DestinationFolder
        {
            get;
            set;
        }

        public string SourceFileName
        {
            get;
            set;
        }

        public string DestinationFileName
        {
            get;
            set;
        }

        public bool IsPublicyAccessible
        {
            get;
            set;
        }

        /// <summary>
        /// Each call builds a new results object; the destination folder is passed by reference.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            return new ClientFileUploadResults
            {
                SourceFileName = this.SourceFileName,
                DestinationFolder = this.DestinationFolder,
                DestinationFileName = this.DestinationFileName,
                IsPublicyAccessible = IsPublicyAccessible
            };
        }
    }
}
