/*
 * Job created by StorageItemImportJobDefinition. Its Execute does no importing on the server. It
 * copies the folder, file names and conflict settings into a StorageItemImportJobResults and
 * returns that.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class StorageItemImportJob : ClientJobBase
    {
        public string SourceFolder { get; set; }

        public List<string> SourceFileNames { get; set; }

        public ModifiedFileExistsBehavior ModifiedFileExistsBehavior { get; set; }

        public PreviousVersionFileExistsBehavior PreviousVersionFileExistsBehavior { get; set; }

        /// <summary>
        /// No database or file access happens here. The result carries the same values the job was
        /// given, including the same SourceFileNames list reference.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            return new StorageItemImportJobResults
            {
                SourceFileNames = this.SourceFileNames,
                SourceFolder = this.SourceFolder,
                ModifiedFileExistsBehavior = this.ModifiedFileExistsBehavior,
                PreviousVersionFileExistsBehavior = this.PreviousVersionFileExistsBehavior
            };
        }
    }
}
