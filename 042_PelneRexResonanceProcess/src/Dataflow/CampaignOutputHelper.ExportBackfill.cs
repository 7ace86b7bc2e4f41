/*
 * Writes a dataflow's backfill rows to a file and delivers it. The run-time overload builds
 * BackfillProperties from the process instance and borrows its command invoker for the call. The
 * enumerable-seed overload hands on to the main overload. The main overload builds a folder path
 * from the definition's text builder and picks a target: the Resonance server, a network path,
 * SFTP or an external content provider. It then exports either seed rows or the filtered template
 * into a GUID-named temporary folder and moves or uploads the file. If delivery fails, the file
 * stays in that temporary folder. The file also holds helpers for default locations, folder-name
 * cleaning and metadata decision attributes.
 */
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TextBuilder;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using AssetLocation = PelneRex.Resonance.Process.Base.ProcessInstance.AssetLocation;

namespace PelneRex.Resonance.Process.Dataflow
{
    public static partial class CampaignOutputHelper
    {
        /// <summary>
        /// Backfill export for a running dataflow: the sandbox flag and output folder come from the
        /// process instance, which also lends its command context and connection for the export.
        /// </summary>
        public static void ExportBackfill(FileOutputWriter outputWriter,
            ExportTemplate backfillTemplate,
            DataflowTemplateDefinition dflowDefinition,
            PelneRex.Resonance.SelectionRules.SelectionRule filter,
            ProcessInstance.IProcessInstanceDataflow processInstance,
            IInstance? currentInstance,
            bool isDelete = false,
            string fileNameSeperator = "_")
        {
            var backfillProperties = new BackfillProperties
            {
                IsSandbox = processInstance.IsSandBox,
                ProcessOwnerDirectory = processInstance.BaseProcessOwnerDirectory
            };
            // The context is taken before the try so the finally releases exactly the context that
            // was handed to the export, even when the export throws.
            var invoker = processInstance.GetCommandInvokerContext();
            try
            {
                // Passes null for both the table override and the seeds, and false for upsert. The
                // null seeds bind to the List overload, so every row the filter selects is
                // exported through Play rather than as seeds.
                ExportBackfill(outputWriter, backfillTemplate, dflowDefinition, filter, backfillProperties, currentInstance,
                    isDelete, invoker, processInstance.ConnectionDetails, null, null, false, fileNameSeperator);
            }
            finally
            {
                processInstance.ReleaseCommandInvokerContext(invoker);
            }
        }

        /// <summary>
        /// The form the channel executions' details backfill calls by name: originalRule is the rule the
        /// rows are selected by (null: all), wasTransactional marks rows that a transaction took out (a
        /// delete file), backfillTemplateAvailable that the rows already stood (an upsert file), and
        /// invalidSpecialChars the separator put in the file name. It hands them all on to the form below,
        /// with the seeds, of any sequence, copied into a list.
        /// </summary>
        public static void ExportBackfill(FileOutputWriter outputWriter,
            ExportTemplate backfillTemplate,
            DataflowTemplateDefinition dflowDefinition,
            PelneRex.Resonance.SelectionRules.SelectionRule originalRule,
            BackfillProperties backfillProperties,
            IInstance? currentInstance,
            bool wasTransactional,
            CommandInvokerContext invoker,
            DatabaseConnectionDetails connectionDetails,
            string? tablenameOverride,
            IEnumerable<PelneRex.Resonance.Shared.Seeds.Seed>? seeds,
            bool backfillTemplateAvailable,
            string invalidSpecialChars)
        {
            // The materialised list has type List, so this call binds to the overload below rather
            // than back to this one. A null sequence stays null, and the export then plays the
            // template instead of exporting seeds.
            ExportBackfill(outputWriter, backfillTemplate, dflowDefinition, originalRule, backfillProperties, currentInstance, wasTransactional,
                invoker, connectionDetails, tablenameOverride, seeds?.ToList(), backfillTemplateAvailable, invalidSpecialChars);
        }

        /// <summary>
        /// Does the work for both forms above. Nothing escapes: every exception ends in the outer
        /// catch, where it is logged, so callers see no exception. isDelete takes precedence over
        /// isUpsert both in the operation word and in the file name.
        /// </summary>
        public static void ExportBackfill(FileOutputWriter outputWriter,
            ExportTemplate backfillTemplate,
            DataflowTemplateDefinition dflowDefinition,
            PelneRex.Resonance.SelectionRules.SelectionRule filter,
            BackfillProperties backfillProperties,
            IInstance? currentInstance,
            bool isDelete,
            CommandInvokerContext invoker,
            DatabaseConnectionDetails connectionDetails,
            string? tablenameOverride = null,
            List<PelneRex.Resonance.Shared.Seeds.Seed>? seeds = null,
            bool isUpsert = false,
            string fileNameSeperator = "_")
        {
            try
            {
                // Logging is optional. With no instance the export still runs; only the activity
                // messages are skipped.
                if (currentInstance != null)
                {
                    currentInstance!.SetSQLLoggingContext("Export backfill files");
                    currentInstance.LogCurrentActivity("Generating backfill files");
                }

                // A failure here is rethrown as the folder exception and then caught by the outer
                // handler, so the export stops without output.
                if (!Directory.Exists(backfillProperties.ProcessOwnerDirectory))
                {
                    try
                    {
                        Directory.CreateDirectory(backfillProperties.ProcessOwnerDirectory);
                    }
                    catch (Exception ex)
                    {
                        throw PelneRexMiscellaneousException.UnableToCreateFileOutputFolder(ex, backfillProperties.ProcessOwnerDirectory);
                    }
                }

                // A fresh GUID subfolder under Backfill keeps this call's file apart from other
                // exports. The path is relative to the writer's base, for example Backfill/<guid>.
                var tempFoldername = outputWriter.Combine("Backfill", Guid.NewGuid().ToString());

                if (outputWriter.IsDirectoryCreationRequired)
                {
                    outputWriter.CreateRelativeDirectory(tempFoldername);
                }

                // These are provisional values. The switch and location branches below overwrite
                // them, and any failure there resets assetLocation to ResonanceServer so the file
                // stays local.
                var assetLocation = AssetLocation.ResonanceServer;
                FTPLocation? feedftpLocation = null;
                string? outputFolder = null;
                IContentManagementConnector? contentProvider = null;
                ContentManagementFolderItem? contentManagementFolder = null;

                var dbOperation = connectionDetails.ConnectionStrings.OperationDatabase;
                var serverFolderPath = string.Empty;

                // An empty or whitespace override falls back to the template's source table name.
                // That name may still be null, in which case the file name starts with the
                // rollback suffix or the separator.
                if (string.IsNullOrWhiteSpace(tablenameOverride))
                {
                    tablenameOverride = backfillTemplate.SourceTable?.TableName;
                }

                // File output folder path
                if (dflowDefinition.BackfillExtractLocation != eExtractLocation.Mailbox && dflowDefinition.BackfillPathTextBuilder != null)
                {
                    // The context is set on the object returned by CopySerializorObject, not on
                    // the definition's own builder.
                    var outputFolderTextBuilder = (TextBuilder)dflowDefinition.BackfillPathTextBuilder.CopySerializorObject();
                    // The operation word is DELETE when isDelete, else UPSERT when isUpsert, else
                    // INSERT, and a sandbox run adds TEST. For example, a sandbox upsert on table
                    // Orders gives the context (TEST, Orders, UPSERT).
                    outputFolderTextBuilder.SetContext(DataflowTemplateDefinition.GetBackfillExportTextContext((backfillProperties.IsSandbox ? "TEST" : string.Empty), tablenameOverride, isDelete ? "DELETE" : (isUpsert ? "UPSERT" : "INSERT")));
                    serverFolderPath = outputFolderTextBuilder.Text;

                    // Text may be null, so it is trimmed only when present. For Mailbox, or when
                    // there is no builder, the path stays empty.
                    if (serverFolderPath != null)
                    {
                        serverFolderPath = serverFolderPath.Trim();
                    }
                }

                // file output location
                switch (dflowDefinition.BackfillExtractLocation)
                {
                    // Explicit locations map directly. Anything else, Mailbox included, asks
                    // GetDefaultAssetLocation, which probes the configured defaults.
                    case eExtractLocation.ExternalContentProvider:
                        assetLocation = AssetLocation.ExternalContentLocation;
                        break;
                    case eExtractLocation.FTPServer:
                        assetLocation = AssetLocation.OtherSecureFTP;
                        break;
                    case eExtractLocation.NetworkPath:
                        assetLocation = AssetLocation.ResonanceServer;
                        break;
                    default:
                        assetLocation = GetDefaultAssetLocation(dbOperation);
                        break;
                }

                var fileOutputFolderPath = string.Empty;

                // Both SFTP kinds share this branch. It resolves the location and remote folder,
                // and checks the sFTP service once by creating that folder before any data is
                // exported.
                if (assetLocation == AssetLocation.NuvemSecureFTP || assetLocation == AssetLocation.OtherSecureFTP)
                {
                    var ftpLocations = CollectionPersistence.GetObjectCollection<FTPLocations>(dbOperation);

                    // An explicit FTPServer choice uses the definition's own location and its
                    // text-builder path. Otherwise the default location and the fixed Backfill
                    // Files folder are used.
                    if (dflowDefinition.BackfillExtractLocation == eExtractLocation.FTPServer)
                    {
                        feedftpLocation = dflowDefinition.BackfillExtractFTPLocation;
                    }
                    else
                    {
                        feedftpLocation = ftpLocations.DefaultFTPLocation;
                    }

                    // With no FTP location the method returns before exporting, so no backfill
                    // file is written at all.
                    if (feedftpLocation is null)
                    {
                        currentInstance?.LogCurrentActivity($"No FTP location has been configured, backfill files have not been produced");
                        return;
                    }

                    if (dflowDefinition.BackfillExtractLocation == eExtractLocation.FTPServer)
                    {
                        outputFolder = serverFolderPath;
                    }
                    else
                    {
                        outputFolder = "Backfill Files";
                    }

                    var createDirCommandFeed = feedftpLocation.GetCreatSFTPDirectoryCommand(outputFolder, true);
                    // A failed folder creation logs the error and switches to the local server.
                    // fileOutputFolderPath is still empty at this point, so the file later stays
                    // in the temporary folder.
                    invoker.RequestCommand(createDirCommandFeed, out Exception? commandError);

                    if (commandError != null)
                    {
                        LoggerHelper.HandleException(commandError, "Business Error");
                        if (currentInstance != null)
                        {
                            currentInstance.LogCurrentActivity($"An issue was encountered communicating with the sFTP service, backfill files are available on the Pelnerex server");
                        }

                        assetLocation = AssetLocation.ResonanceServer;
                    }
                }
                else if (assetLocation == AssetLocation.ExternalContentLocation)
                {
                    // The connector collection is read in both cases but is only used for the
                    // default export location.
                    var collectionManagementConnectors = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(dbOperation);

                    if (dflowDefinition.BackfillExtractLocation == eExtractLocation.ExternalContentProvider)
                    {
                        var fileConnector = dflowDefinition.BackfillExtractContentProvider;

                        // A null connector on an explicit ECP choice leaves contentProvider null,
                        // which the check below turns into the local fallback.
                        if (fileConnector is not null)
                        {
                            contentProvider = fileConnector;
                            // Content provider paths are rooted, so Exports/Daily becomes
                            // /Exports/Daily.
                            if (!serverFolderPath.StartsWith('/'))
                            {
                                serverFolderPath = "/" + serverFolderPath;
                            }

                            outputFolder = serverFolderPath;
                        }
                    }
                    else
                    {
                        contentProvider = collectionManagementConnectors.DefaultExportLocation;
                        outputFolder = $"/Backfill Files";
                    }

                    if (contentProvider is null)
                    {
                        currentInstance?.LogCurrentActivity($"No content location has been configured, backfill files are available on the Pelnerex server");
                        assetLocation = AssetLocation.ResonanceServer;
                    }
                    else
                    {
                        try
                        {
                            if (outputFolder is not null)
                            {

                                // The folder is created under the provider's default export root.
                                // The returned folder item is the target of the upload near the
                                // end.
                                contentManagementFolder = contentProvider.CreateFolderPath(contentProvider.DefaultExportRootFolder, outputFolder);
                            }
                        }
                        catch (Exception exCommand)
                        {
                            LoggerHelper.HandleException(exCommand, "Business Error");
                            if (currentInstance != null)
                            {
                                currentInstance.LogCurrentActivity($"An issue was encountered communicating with the ECP service, files are available on the Pelnerex server");
                            }

                            assetLocation = AssetLocation.ResonanceServer;
                        }
                    }
                }
                else if (dflowDefinition.BackfillExtractLocation == eExtractLocation.NetworkPath)
                {
                    // This branch tests the definition's setting, not assetLocation. Only a
                    // network path sets fileOutputFolderPath, which later tells the
                    // ResonanceServer case to move the file.
                    fileOutputFolderPath = serverFolderPath;

                    try
                    {
                        if (outputWriter.IsDirectoryCreationRequired)
                        {
                            if (!outputWriter.DirectoryExists(fileOutputFolderPath))
                            {
                                outputWriter.CreateDirectory(fileOutputFolderPath);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Clearing the path makes the later move step skip, leaving the file in
                        // the temporary folder.
                        fileOutputFolderPath = null;
                        LoggerHelper.HandleException(ex, "Business Error");
                        if (currentInstance != null)
                        {
                            currentInstance.LogCurrentActivity($"An issue was encountered creating the custom folder for the validation file export, files are available on the Pelnerex server");
                        }
                    }
                }

                // This stays true only while the file has left the temporary folder. Every case
                // that leaves the file there clears it, so the folder is kept.
                var deleteTemporaryFilesFolder = true;
                var fileExtension = "txt";

                // JSON gives json and comma-delimited CSV gives csv. Everything else, including
                // CSV with another delimiter, keeps txt.
                if (backfillTemplate.OutputFormat == OutputFormat.JSONFormat)
                {
                    fileExtension = "json";
                }
                else if (backfillTemplate.OutputFormat == OutputFormat.CommaSeparatedFormat && backfillTemplate.ExportSettings.ColumnDelimiter == ColumnDelimiter.Comma)
                {
                    fileExtension = "csv";
                }

                // For example, table Orders, a delete, separator _ and csv give
                // Orders_Rollback_<guid>.csv. The GUID keeps names unique within shared folders.
                string backfillExportFileName = $"{tablenameOverride}{(isDelete ? "_Rollback" : string.Empty)}{fileNameSeperator}{Guid.NewGuid()}.{fileExtension}";
                // These are full paths for the temporary folder and file. They are the source of
                // the move or upload, and the folder is reported as the output when the file stays
                // put.
                var folderPath = outputWriter.CombineWithBase(tempFoldername);
                var filePath = outputWriter.CombineWithBase(tempFoldername, backfillExportFileName);

                // The export is given the relative temporary folder and the file name. filePath
                // above combines the same two parts with the writer's base.
                var dataExport = new PelneRex.Resonance.Shared.DataExport(backfillTemplate, backfillExportFileName, tempFoldername, invoker);

                if (filter != null)
                {
                    dataExport.Filters.Add(filter);
                }

                // Any non-null seed list, even an empty one, exports just the seeds and skips
                // querying the source. Null plays the full template against the database with the
                // filter applied.
                if (seeds != null)
                {
                    dataExport.ExportSeedsOnly(outputWriter, seeds);
                }
                else
                {

                    dataExport.Play(outputWriter, connectionDetails, new DocumentAudienceDefinitionLoader(dbOperation));
                }

                switch (assetLocation)
                {
                    // This case is reached for a network path or after any fallback. With a folder
                    // path the file is moved there; otherwise the temporary folder itself is the
                    // output and is kept.
                    case AssetLocation.ResonanceServer:
                        if (!string.IsNullOrWhiteSpace(fileOutputFolderPath))
                        {
                            try
                            {
                                outputWriter.MoveFile(filePath, outputWriter.Combine(fileOutputFolderPath, backfillExportFileName));
                                outputFolder = fileOutputFolderPath;
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                                if (currentInstance != null)
                                {
                                    currentInstance.LogCurrentActivity($"An issue was encountered moving validation files, files are available on the Pelnerex server");
                                }
                                // After a failed move the file is still in the temporary folder,
                                // so that folder becomes the output and is not deleted.
                                assetLocation = AssetLocation.ResonanceServer;
                                outputFolder = folderPath;
                                deleteTemporaryFilesFolder = false;
                            }

                        }
                        else
                        {
                            outputFolder = folderPath;
                            deleteTemporaryFilesFolder = false;
                        }
                        break;

                    case AssetLocation.OtherSecureFTP:
                    case AssetLocation.NuvemSecureFTP:

                        if (currentInstance != null)
                        {
                            currentInstance.LogCurrentActivity($"Copying files to the FTP server");
                        }

                        // The folder is requested again before the upload. There are up to five
                        // attempts, with a one-second pause after each failure, so at most about
                        // five seconds of waiting. The upload is attempted whatever the outcome.
                        var createDirCommand = feedftpLocation.GetCreatSFTPDirectoryCommand(outputFolder, true);
                        var retryCreateDirCommandCount = 0;
                        var createDirCommandSuccess = false;
                        Exception? datafeedCommandError = null;

                        while (retryCreateDirCommandCount < 5 && !createDirCommandSuccess)
                        {
                            retryCreateDirCommandCount++;
                            invoker.RequestCommand(createDirCommand, out datafeedCommandError);
                            createDirCommandSuccess = datafeedCommandError == null;

                            if (!createDirCommandSuccess)
                            {
                                Thread.Sleep(1000);
                            }
                        }

                        var ftpCommand = feedftpLocation.GetSendToSFTPCommand(outputWriter, backfillExportFileName, outputFolder, filePath, true, true);
                        // datafeedCommandError is reused, so after this call it reflects only the
                        // upload.
                        invoker.RequestCommand(ftpCommand, out datafeedCommandError);

                        // A failed upload leaves the file local: the temporary folder becomes the
                        // output and is kept.
                        if (datafeedCommandError != null)
                        {
                            LoggerHelper.HandleException(datafeedCommandError, "Business Error");
                            currentInstance?.LogCurrentActivity($"An issue was encountered communicating with the sFTP service, files are available on the Pelnerex server");
                            assetLocation = AssetLocation.ResonanceServer;
                            outputFolder = folderPath;
                            deleteTemporaryFilesFolder = false;
                        }
                        break;

                    case AssetLocation.ExternalContentLocation:

                        if (currentInstance != null)
                        {
                            currentInstance.LogCurrentActivity($"Copying files to the ECP server");
                        }

                        // There is no local handling here. An upload exception goes to the outer
                        // catch, which skips the temporary folder cleanup below.
                        outputWriter.CopyFileToECP(contentProvider, contentManagementFolder, filePath, backfillExportFileName, false);

                        break;
                }

                if (deleteTemporaryFilesFolder)
                {
                    // Recursively deletes this call's GUID folder. It runs only when the file was
                    // delivered elsewhere.
                    outputWriter.DeleteRelativeDirectory(tempFoldername, true);
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here and is only logged; nothing is rethrown to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
        /// <summary>
        /// Where exported files go when neither the channel nor the activity names a location: the
        /// default FTP location when one is configured, else the default external content export
        /// location, else the Resonance server's output folder.
        /// </summary>
        public static AssetLocation GetDefaultAssetLocation(string opsConnection)
        {
            try
            {
                // FTP defaults win over content provider defaults. A null collection counts as not
                // configured.
                var ftpLocations = CollectionPersistence.GetObjectCollection<FTPLocations>(opsConnection, false);
                if (ftpLocations?.DefaultFTPLocation != null)
                {
                    return AssetLocation.OtherSecureFTP;
                }

                var connectors = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(opsConnection, false);
                if (connectors?.DefaultExportLocation != null)
                {
                    return AssetLocation.ExternalContentLocation;
                }

                return AssetLocation.ResonanceServer;
            }
            catch (Exception ex)
            {
                // Unlike ExportBackfill, this logs and rethrows. When called from there, the
                // rethrown error lands in ExportBackfill's own catch.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Turns a name into one usable as a folder. Each reserved character in the set is replaced
        /// by a space, all of its occurrences at once, and then trailing spaces are removed. For
        /// example, "Q1: Sales/UK?" becomes "Q1  Sales UK". Null or empty gives an empty string,
        /// and leading spaces are kept.
        /// </summary>
        public static string CleanFolderName(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return "";
            }

            char[] invalid = new char[] { '|', '<', '>', '"', '?', '*', ':', '/', '\\' };
            while (folder.IndexOfAny(invalid) >= 0)
            {
                folder = folder.Replace(folder.Substring(folder.IndexOfAny(invalid), 1), " ");
            }

            return folder.TrimEnd();
        }

        /// <summary>
        /// Adds a Metadata category under parent, with one metacontact child per default metadata
        /// item of the audience definition. Nothing is added when there is no default metadata, and
        /// errors are logged and rethrown.
        /// </summary>
        public static void AddMetadataContactRulesForDefinition(this IAudienceDefinition audienceDefinition, Decisions.DecisionAttributeFactoryItem parent)
        {
            try
            {
                if (audienceDefinition.DefaultMetadata?.Any() == true)
                {

                    var decisionAttributeFactory = new Decisions.DecisionAttributeFactoryItem
                    {
                        Name = "Metadata",
                        ParameterNameOverride = "Metadata",
                        ID = Guid.Parse("2B795825-7A6B-4649-826E-E1A0A323700F"),
                        ItemType = Decisions.FactoryItemType.count,
                        Parent = parent,
                        IsCategory = true,
                        Children = new List<Decisions.DecisionAttributeFactoryItem>(),

                    };

                    foreach (var metadata in audienceDefinition.DefaultMetadata)
                    {
                        // Basic items with a constrained list are checked first, then managed
                        // lists that are already loaded. Other items get no predefined values.
                        var metaItemBasic = metadata as PelneRex.Resonance.Interactions.MetaItemBasic;
                        var metaItemManagedList = metadata as PelneRex.Resonance.Interactions.MetaItemManagedList;

                        // Every child gets the same fixed ID. Children differ by Name and by
                        // ParameterNameOverride, which is taken from the field's DBFieldName.
                        var attributeItem = new Decisions.DecisionAttributeFactoryItem
                        {
                            Name = metadata.Name,
                            ParameterNameOverride = metadata.DBFieldName,
                            ID = Guid.Parse("2c6e65ee-536d-4bbf-930e-d4471aef500a"),
                            Parent = decisionAttributeFactory,
                            IsCategory = false,
                            IsUserDefined = false,
                            ItemType = Decisions.FactoryItemType.metacontact,
                            CustomDetails = new XElement("CR", Decisions.OfferHistoryFieldType.Text.ToString()),
                        };

                        if (metaItemBasic != null && metaItemBasic.IsConstrainedByList)
                        {
                            foreach (var constrainedValue in metaItemBasic.ConstrainedValueList)
                            {
                                // A null constrained value adds a null entry here, whereas the
                                // managed-list branch below skips nulls.
                                attributeItem.PreDefinedValues.Add(constrainedValue.Value?.ToString());
                            }
                        }
                        else if (metaItemManagedList != null && metaItemManagedList.IsListLoaded)
                        {
                            foreach (var constrainedValue in metaItemManagedList.List.LatestList)
                            {
                                if (constrainedValue.Value != null)
                                {
                                    attributeItem.PreDefinedValues.Add(constrainedValue.Value.ToString());
                                }
                            }
                        }

                        decisionAttributeFactory.Children.Add(attributeItem);
                    }

                    // The category is attached only after all children are built, so an exception
                    // part way through leaves parent unchanged.
                    parent.Children.Add(decisionAttributeFactory);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
