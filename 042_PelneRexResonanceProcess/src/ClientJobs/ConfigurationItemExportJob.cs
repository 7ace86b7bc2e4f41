/*
 * Runs the configuration item export on the server side. Execute refuses demo licenses and creates
 * a fresh folder name from a new GUID. It then asks FileImportExportHelper to write the item of
 * type T, identified by the definition's ItemID, into that folder. The folder ID and file name
 * come back as a ConfigurationItemExportJobResult. GetFileDetails reports the item's ID and name
 * from the same definition.
 */
using Microsoft.Extensions.Logging;
using System;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Configuration;
using Microsoft.Data.SqlClient;
using PelneRex.Shared.Commands;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class ConfigurationItemExportJob<T> : ClientJobBase
        where T : ISerializationCollection
    {
        public ConfigurationItemExportDefinition<T> Definition
        {
            get;
            set;
        }

        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // Checked before any folder or file is created, so a demo license leaves nothing
            // behind.
            if (this.IsDemoLicense)
            {
                throw new DemoLicenseException("The current license does not permit file exports");
            }

            try
            {
                ConfigurationItemExportJobResult results = new ConfigurationItemExportJobResult();
                FileOutputWriter fileOutputWriter = connectionDetails.ConnectionStrings.GetFileOutputWriter();
                // A new GUID per run keeps each export in its own folder, so repeated exports of
                // the same item do not collide.
                results.FolderID = Guid.NewGuid();
                // Only some writers need the directory created in advance; the same GUID string is
                // then passed to the helper as the export folder.
                if (fileOutputWriter.IsDirectoryCreationRequired)
                {
                    fileOutputWriter.CreateRelativeDirectory(results.FolderID.ToString());
                }
                FileImportExportHelper helper = new FileImportExportHelper(
                    connectionDetails.ConnectionStrings.OperationDatabase,
                    connectionDetails.ConnectionStrings.AuditDatabase);
                results.ExportFileName = helper.ExportConfigurationItem(
                    fileOutputWriter,
                    results.FolderID.ToString(),
                    typeof(T),
                    this.Definition.ItemID,
                    userName);
                // Set only after the export returns, so a failed export never reaches this status
                // message.
                this.LastStatusMessage = $"Exported {this.Definition.ItemType}: {this.Definition.ItemName} to file: {results.ExportFileName}";

                return results;
            }
            catch (Exception ex)
            {
                LoggerInstance.LogError(ex, "Business Error");
                // Logged, then rethrown with a bare throw so the original stack trace reaches the
                // caller.
                throw;
            }
        }

        private void processInstance_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            try
            {
                // The command's result and any error go back through args; an exception is caught
                // and stored in args.Error instead of escaping the handler.
                Exception err;
                args.Result = this.RequestCommand(args.Command, out err);
                args.Error = err;
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
        }

        public override JobFileDetails GetFileDetails(string opsConnection, Guid objectID)
        {
            // Ignores the connection and objectID arguments and answers from the definition.
            return new JobFileDetails
            {
                ID = Definition.ItemID,
                Name = Definition.ItemName
            };
        }
    }
}
