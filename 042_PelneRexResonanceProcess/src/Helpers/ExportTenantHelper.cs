/*
 * Writes a tenant's records into an export folder as indented JSON, one file per entity, grouped
 * into one subfolder per entity type, then exports stored files and attachments and zips the whole
 * folder. InitializeExportTenant must run first, because it sets the writer, folder and serializer
 * options that every other method reads, and it clears out any earlier export. Each Export method
 * enumerates its query, names an ExportDetail after the entity's key and passes it to
 * ExportDataToFolder, which writes Name.json. Errors are logged and rethrown, so one failing
 * entity stops that export. CreateDownloadArchive comes last and packs the folder into a zip.
 */
using System.Linq.Expressions;
using System.Text.Json;
using System.Xml.XPath;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.Process.Helpers
{
    public class ExportTenantHelper
    {
        /// <summary>
        /// Set only by InitializeExportTenant; until then the writer is null and any export call
        /// fails on it.
        /// </summary>
        private JsonSerializerOptions _jsonSerOptions = null!;
        private FileOutputWriter _outputWriter = null!;
        /// <summary>
        /// Relative path; every output path is built by combining it with the writer's base.
        /// </summary>
        private string ExportFolder { get; set; } = null!;

        /// <summary>
        /// Must be called before any export, and only once per export run, because it wipes the
        /// folder it is given.
        /// </summary>
        public void InitializeExportTenant(FileOutputWriter outputWriter, string exportFolder)
        {
            _outputWriter = outputWriter;
            ExportFolder = exportFolder;
            // Recursive delete removes files from an earlier export so they cannot end up in the
            // new archive.
            _outputWriter.DeleteDirectory(_outputWriter.CombineWithBase(exportFolder), recursive: true);
            // Directories are created only when the writer reports that it needs them.
            if (_outputWriter.IsDirectoryCreationRequired)
            {
                _outputWriter.CreateRelativeDirectory(exportFolder);
            }

            _jsonSerOptions = new JsonSerializerOptions
            {
                WriteIndented = true
            };
        }

        /// <summary>
        /// Any() runs a separate query first; an empty set returns before any subfolder is created.
        /// </summary>
        public void ExportTenantUsers(IQueryable<UserDetail> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                // Each user becomes a file named after its UserID; for example, ID 42 gives
                // 42.json in the UserDetail subfolder.
                foreach (UserDetail entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = entity.UserID.ToString(),
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(UserDetail))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same pattern as the user export, keyed by the group's ID.
        /// </summary>
        public void ExportUserGroups(IQueryable<UserGroup> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                foreach (UserGroup entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = entity.ID.ToString(),
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(UserGroup))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The name joins GroupID and PermissionName with a hyphen; for example, group 3 with
        /// permission Edit gives 3-Edit.json.
        /// </summary>
        public void ExportUserPermissionsInGroups(IQueryable<PermissionsInGroups> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                foreach (PermissionsInGroups entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = $"{entity.GroupID}-{entity.PermissionName}",
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(PermissionsInGroups))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The name puts UserID before GroupID; for example, user 7 in group 3 gives 7-3.json.
        /// </summary>
        public void ExportUsersInGroups(IQueryable<UsersInGroups> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                foreach (UsersInGroups entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = $"{entity.UserID}-{entity.GroupID}",
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(UsersInGroups))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Registrations are keyed by RegistrationID.
        /// </summary>
        public void ExportUserAlertRegistration(IQueryable<EventsUserRegistration> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                foreach (EventsUserRegistration entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = entity.RegistrationID.ToString(),
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(EventsUserRegistration))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Auxiliary database entries are keyed by their ID.
        /// </summary>
        public void ExportAuxiliaryDatabaseConfiguration(IQueryable<AuxiliaryDatabase> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                foreach (AuxiliaryDatabase entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = entity.ID.ToString(),
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(AuxiliaryDatabase))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Offer history insert settings are keyed by QueueID.
        /// </summary>
        public void ExportOfferHistoryConfiguration(IQueryable<op_OfferHistoryInsertConfiguration> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                foreach (op_OfferHistoryInsertConfiguration entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = entity.QueueID.ToString(),
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(op_OfferHistoryInsertConfiguration))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The config value's Name is used as the file name as it stands, so its characters go
        /// straight into the path.
        /// </summary>
        public void ExportConfigValues(IQueryable<ConfigValue> entityList)
        {
            try
            {
                if (!entityList.Any())
                {
                    return;
                }

                foreach (ConfigValue entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = entity.Name,
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(ConfigValue))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// There is no Any() check here; an empty query still writes nothing and creates no
        /// subfolder, because subfolders are made per entity in ExportDataToFolder.
        /// </summary>
        public void ExportFolders(IQueryable<Folder> entityList)
        {
            try
            {
                foreach (Folder entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = entity.ID.ToString(),
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(Folder))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The name joins FolderID and GroupID with an underscore, not a hyphen; for example,
        /// folder 5 and group 3 give 5_3.json.
        /// </summary>
        public void ExportFolderPermissions(IQueryable<FolderPermission> entityList)
        {
            try
            {
                foreach (FolderPermission entity in entityList)
                {
                    ExportDetail exportData = new ExportDetail
                    {
                        Name = $"{entity.FolderID}_{entity.GroupID}",
                        Data = JsonSerializer.Serialize(entity, _jsonSerOptions),
                        EntityFolder = ExportFolderMapper.EntityFolder(typeof(FolderPermission))
                    };
                    ExportDataToFolder(exportData);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Exports stored files, and attachments too when no type filter is given, into the File
        /// entity subfolder. A null or empty types list means every file type.
        /// </summary>
        public void ExportFilesAndAttachments(ClientOpsContext tenantContext, List<string>? types = null)
        {
            try {
                string subFolder = ExportFolderMapper.EntityFolder(typeof(PelneRex.Shared.DataModels.Client.File));
                // Files and attachments share this one subfolder.
                string folder = _outputWriter.CombineWithBase(ExportFolder, subFolder);
                if (_outputWriter.IsDirectoryCreationRequired)
                {
                    _outputWriter.CreateDirectory(folder);
                }

                // Reads storage through a new StorageDataContext over the tenant context; the
                // queries use AsNoTracking because nothing is saved back.
                StorageDataContext dbStorage = new StorageDataContext(tenantContext);
                IQueryable<PelneRex.Shared.DataModels.Client.File> fileList = dbStorage.Files.AsNoTracking().Where((PelneRex.Shared.DataModels.Client.File f) => !f.IsDeleted);
                // The type filter is added only for a non-empty list.
                if (types?.Count > 0)
                {
                    fileList = fileList.Where((PelneRex.Shared.DataModels.Client.File f) => types.Contains(f.Type));
                }

                // The query runs once to a list before any file is exported.
                Enumerable.ToList(fileList).ForEach(delegate(PelneRex.Shared.DataModels.Client.File file)
                {
                    // Files outside the administration folder are exported in every version. Files
                    // inside it are exported only if they are the latest version.
                    if (!(file.FolderID == PelneRex.Shared.SessionStorage.CollectionPersistence.AdministrationFolderID) || file.IsLatest)
                    {
                        FileStorageItem fileItem = dbStorage.GetFileItem(file);
                        // The file item is loaded from storage and handed to
                        // FileImportExportHelper together with its folder ID.
                        FileImportExportHelper.ExportFile(_outputWriter, dbStorage, fileItem, folder, file.FolderID);
                    }
                });

                // Attachments are skipped whenever a type filter is in effect.
                if (!(types?.Count > 0))
                {
                    dbStorage.Attachments.AsNoTracking().ToList().ForEach(delegate(Attachment attachment)
                    {
                        // Each attachment's bytes are written to a file named after its ID with
                        // the .rpa extension.
                        using (Stream stream = _outputWriter.OpenWriteStream(_outputWriter.Combine(folder, $"{attachment.ID}.rpa")))
                        {
                            using MemoryStream memoryStream = new MemoryStream(attachment.FileAttachment);
                            memoryStream.CopyTo(stream);
                            stream.Close();
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the archive's file name, which is relative to the export folder, or an empty
        /// string when that folder does not exist.
        /// </summary>
        public string CreateDownloadArchive()
        {
            // The sortable "s" UTC timestamp has its colons removed; for example, a time part
            // 13:05:09 becomes 130509.
            string now = DateTime.UtcNow.ToString("s").Replace(":", string.Empty);
            string fileName = "TenantExportData-" + now + ".zip";
            // The zip is first created at the base path, outside the folder being zipped, so it is
            // not written into the directory it is reading; it is then moved inside.
            string result = _outputWriter.CombineWithBase(fileName);
            string source = _outputWriter.CombineWithBase(ExportFolder, fileName);
            if (_outputWriter.RelativeDirectoryExists(ExportFolder))
            {
                // includeBaseDirectory false puts the entity subfolders at the zip's root.
                System.IO.Compression.ZipFile.CreateFromDirectory(_outputWriter.CombineWithBase(ExportFolder), result, System.IO.Compression.CompressionLevel.SmallestSize, includeBaseDirectory: false);
                System.IO.File.Move(result, source);
                return fileName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Called once per entity. The subfolder is created on every call when the writer requires
        /// it, so no separate setup step is needed.
        /// </summary>
        private void ExportDataToFolder(ExportDetail exportData)
        {
            try
            {
                string folder = _outputWriter.CombineWithBase(ExportFolder, exportData.EntityFolder);
                if (_outputWriter.IsDirectoryCreationRequired)
                {
                    _outputWriter.CreateDirectory(folder);
                }

                // The file path is the subfolder plus Name with a .json extension.
                _outputWriter.WriteAllText(_outputWriter.Combine(folder, exportData.Name + ".json"), exportData.Data);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
