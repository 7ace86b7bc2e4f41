/*
 * Builds a diagnostic zip for one workflow association instance and publishes it through the
 * configured file output writer. An InteractionAuditor writes the zip into a local working folder.
 * The zip is then streamed to the writer under a folder named by a fresh GUID, and that GUID plus
 * the zip name are returned so the caller can find the file. Without a configured writer the job
 * throws a configuration exception, and every failure is logged and rethrown.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class WorkflowDiagnosticJob : ClientJobBase
    {
        public int WorkflowAssociationInstanceID { get; set; }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            try
            {
                var retVal = new WorkflowDiagnosticJobResults()
                {
                    WorkflowAssociationInstanceID = this.WorkflowAssociationInstanceID,
                };

                var fileOutputWriter = connectionDetails.ConnectionStrings.GetFileOutputWriter();
                if (fileOutputWriter != null)
                {
                    var interactionAuditor = new Interactions.InteractionAuditor()
                    {
                        WorkflowAssociationInstanceID = this.WorkflowAssociationInstanceID,
                        User = userName,
                    };

                    // This GUID names the published folder and is returned as ExportFolderID. The
                    // local working folder under application data uses it only when the writer's
                    // manager is not file-system based.
                    var exportFolderID = Guid.NewGuid();
                    var baseExportFolder = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        exportFolderID.ToString());
                    if (fileOutputWriter.FileManager is FileSystemFileManager)
                    {
                        // With a file-system manager, the working folder is placed under the
                        // writer's base path and named by a second, separate GUID.
                        baseExportFolder = fileOutputWriter.CombineWithBase(Guid.NewGuid().ToString());
                    }
                    Directory.CreateDirectory(baseExportFolder);

                    retVal.ExportFolderID = exportFolderID;
                    retVal.ZipFileName = interactionAuditor.Execute(connectionDetails.ConnectionStrings, baseExportFolder, this.Session);

                    if (fileOutputWriter.IsDirectoryCreationRequired == true)
                    {
                        fileOutputWriter.CreateRelativeDirectory(exportFolderID.ToString());
                    }
                    // Only the zip's file name comes back from the audit step, so it is joined to
                    // the working folder here to open the local copy for streaming.
                    using (FileStream fileStream = new FileStream(Path.Combine(baseExportFolder, retVal.ZipFileName), FileMode.Open, FileAccess.Read))
                    {
                        using (var outStream = fileOutputWriter.OpenWriteStream(fileOutputWriter.CombineWithBase(exportFolderID.ToString(), retVal.ZipFileName)))
                        {
                            fileStream.CopyTo(outStream);
                            outStream.Close();
                        }
                    }

                    // Try and delete the generated local output
                    {
                        // Cleanup failures are swallowed, so a leftover local folder never fails a
                        // job whose output has already been published.
                        try
                        {
                            Directory.Delete(baseExportFolder, true);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    return retVal;
                }
                else
                {
                    throw ClientJobsException.FileOutputDirectoryConfigurationPropertyCouldNotBeFound();
                }
            }
            catch (Exception e) { LoggerHelper.HandleException(e, "Business Error"); throw; }
        }
    }
}
