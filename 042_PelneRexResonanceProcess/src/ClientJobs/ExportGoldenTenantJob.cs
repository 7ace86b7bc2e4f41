/*
 * Runs a tenant export driven by the ExportDefinition flags and returns a result naming the
 * produced archive. A fresh GUID identifies the export, and its text form is handed to the helper
 * as the folder name. Within one operations database context, the helper is initialised first and
 * then asked to export each selected group of tables. Finally the helper combines everything into
 * a download archive. An empty archive name marks the result as having no data, and any exception
 * is logged and rethrown.
 */
namespace PelneRex.Resonance.Process.ClientJobs;

using global::Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;


public class ExportGoldenTenantJob : ClientJobBase
{
    /// <summary>
    /// Must be assigned before Execute runs, because Execute dereferences it without a null check.
    /// If it is null, the resulting exception goes through the catch block below.
    /// </summary>
    public ExportGoldenTenant? ExportDefinition { get; set; }

    public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
    {
        try
        {
            // The same GUID is stored in the result as FolderID and used as the helper's folder
            // name, so the two always refer to the same export.
            var id = Guid.NewGuid();
            var result = new ExportGoldenTenantJobResult
            {
                FolderID = id
            };

            var folderName = id.ToString();

            var fileOutput = connectionDetails.ConnectionStrings.GetFileOutputWriter();
            // The context is disposed when the block exits, including on the early return. All
            // helper calls that read its sets must therefore finish inside this block.
            using (var opsContext = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase))
            {
                var exportTenantHelper = new ExportTenantHelper();
                // Initialisation must come before any Export call, since it gives the helper the
                // writer and folder that the later steps use.
                exportTenantHelper.InitializeExportTenant(fileOutput, folderName);

                if (ExportDefinition!.ExportTenantUsers)
                {
                    exportTenantHelper.ExportTenantUsers(opsContext.OpUsers.AsQueryable());
                    exportTenantHelper.ExportUsersInGroups(opsContext.UsersInGroups.AsQueryable());
                    exportTenantHelper.ExportUserAlertRegistration(opsContext.EventsUserRegistration.AsQueryable());
                }
                if (ExportDefinition.ExportUserGroups)
                {
                    exportTenantHelper.ExportUserGroups(opsContext.UserGroups.AsQueryable());
                    exportTenantHelper.ExportUserPermissionsInGroups(opsContext.UserPermissionsInGroups.AsQueryable());
                }
                if (ExportDefinition.ExportAuxiliaryDatabaseConfiguration)
                {
                    exportTenantHelper.ExportAuxiliaryDatabaseConfiguration(opsContext.AuxiliaryDatabases.AsQueryable());
                    // Without the full files option, only the file set listed as "Databases" is
                    // exported alongside the auxiliary database configuration. With both options
                    // on, this narrower call is skipped and only the call in the files block below
                    // runs.
                    if (!ExportDefinition.ExportFilesAndAttachments)
                    {
                        exportTenantHelper.ExportFilesAndAttachments(opsContext, new List<string> { "Databases" });
                    }
                }
                if (ExportDefinition.ExportOfferHistoryConfiguration)
                {
                    exportTenantHelper.ExportOfferHistoryConfiguration(opsContext.OfferHistoryInsertConfiguration.AsQueryable());
                }
                if (ExportDefinition.ExportFilesAndAttachments)
                {
                    exportTenantHelper.ExportFolders(opsContext.Folders.AsQueryable());
                    exportTenantHelper.ExportFolderPermissions(opsContext.FolderPermissions.AsQueryable());
                    // Passes null rather than a name list, unlike the auxiliary database branch
                    // above.
                    exportTenantHelper.ExportFilesAndAttachments(opsContext, null);
                }
                if (ExportDefinition.ExportConfigValues)
                {
                    exportTenantHelper.ExportConfigValues(opsContext.ConfigValues.AsQueryable());
                }

                // Combine.
                result.ExportFileName = exportTenantHelper.CreateDownloadArchive();

                // Set to the success text first, then replaced when the archive name comes back
                // null or empty.
                LastStatusMessage = "Data has been exported";
                if (string.IsNullOrEmpty(result.ExportFileName))
                {
                    result.NoDataExported = true;
                    LastStatusMessage = "No data was found to export.";
                }

                return result;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // Rethrowing after logging means the caller gets the exception rather than a result
            // object, and LastStatusMessage may still hold whatever was set before the failure.
            throw;
        }

    }
}
