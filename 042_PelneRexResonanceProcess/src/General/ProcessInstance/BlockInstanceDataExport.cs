/*
 * Runs a data export step inside a general process. Execute checks the block's export template and
 * builds a DataExport from the block's template, file name, sampling settings and filters. It then
 * plays that export through the process instance's output writer, against either a document
 * database execution context or the relational connection details. The number of exported records
 * is stored in ExportCount, which is serialized under "eC". The summary and output files may then
 * be copied to the default SFTP location or external content provider. On any missing setting or
 * communication error the step falls back to the local server folder. Two InstanceAsset entries
 * finally record where the summary and the full file ended up.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Resonance.Process.General.ProcessBlock;

namespace PelneRex.Resonance.Process.General.ProcessInstance
{
    public class BlockInstanceDataExport : BlockInstanceBase
    {
        #region Constructors

        public BlockInstanceDataExport()
        { }

        /// <summary>
        /// Binds this instance to its data export block and to the owning general process instance
        /// through the base class.
        /// </summary>
        public BlockInstanceDataExport(BlockDataExport block, ProcessGeneralInstance processInstance)
            : base(block, processInstance)
        { }

        #endregion

        /// <summary>
        /// A new DataExport is created on every Execute call. After Play, its
        /// ExportSummaryFilePath, OutputFilePath and SummaryFileName are read to copy the files and
        /// name the assets.
        /// </summary>
        protected DataExport _dataExport;

        #region Persisted Properties

        private long _exportCount;

        /// <summary>
        /// The setter ignores a repeated value and raises a change notification only on a real
        /// change. Execute assigns the backing field directly, so the export run itself raises no
        /// notification.
        /// </summary>
        [SerializorProperty("eC")]
        public long ExportCount
        {
            get
            {
                return _exportCount;
            }
            set
            {
                if (_exportCount == value)
                {
                    return;
                }

                _exportCount = value;
                RaisePropertyChanged("ExportCount");
            }
        }

        #endregion

        #region BlockInstanceBase Members

        /// <summary>
        /// The command invoker context is taken from the process instance and released in finally
        /// on both success and failure. Any exception goes to HandleException and is then rethrown
        /// unchanged, so the step still fails.
        /// </summary>
        protected override void Execute()
        {
            CommandInvokerContext context = null;

            try
            {
                FileOutputWriter outputWriter = ProcessInstance.OutputWriter;
                BlockDataExport dataExportBlock = (BlockDataExport)ProcessBlock;

                // A null template and a template with no attributes are both rejected with a user
                // exception before any context is taken, so the finally block has nothing to
                // release.
                if (dataExportBlock.ExportTemplate == null || !dataExportBlock.ExportTemplate.Attributes.Any())
                {
                    throw MiscellaneousUserException.NoAttributesHaveBeenConfiguredInExportTemplate();
                }

                // since we are limiting the fields within the export template to a filter, since duplicate attributes may occur, we must ensure that this is allowed.
                dataExportBlock.ExportTemplate.AreDuplicateAttributesAllowed = true;

                // must use outer join 
                foreach (ExportAttribute exportAttribute in dataExportBlock.ExportTemplate.Attributes)
                {
                    // An attribute whose table name differs from the template's source table gets
                    // an outer join, so source rows without a match in that table stay in the
                    // export. Attributes with no table, or a template with no source table, are
                    // left unchanged.
                    DatabaseTable table = dataExportBlock.ExportTemplate.SourceTable;
                    if (table == null || exportAttribute.Attribute == null || exportAttribute.Attribute.DatabaseTable == null)
                    {
                        continue;
                    }

                    if (!exportAttribute.Attribute.DatabaseTable.TableName.Equals(table.TableName))
                    {
                        exportAttribute.ApplyWithOuterJoin = true;
                    }
                }

                context = ProcessInstance.GetCommandInvokerContext();

                _dataExport = new DataExport(
                    dataExportBlock.ExportTemplate,
                    dataExportBlock.FileName,
                    dataExportBlock.RelativeExportPath,
                    context)
                {
                    SamplingRule = dataExportBlock.SampleMode,
                    SamplingPriorityAttribute = dataExportBlock.SamplingPriorityAttribute
                };

                // Only the Percent and Volume modes add a sample definition. Percent takes
                // PercentSample cast to double and Volume takes TotalSample. With NoSampling, or
                // any other value of SamplePercentVolume, the definitions list stays empty.
                if (dataExportBlock.SampleMode != eSamplingRule.NoSampling)
                {
                    switch (dataExportBlock.SamplePercentVolume)
                    {
                        case ePercentVolume.Percent:

                            _dataExport.SampleDefinitions.Add(
                                new SampleDefinition
                                {
                                    SamplePercentVolume = ePercentVolume.Percent,
                                    Value = (double)dataExportBlock.PercentSample
                                });
                            break;

                        case ePercentVolume.Volume:

                            _dataExport.SampleDefinitions.Add(
                                new SampleDefinition
                                {
                                    SamplePercentVolume = ePercentVolume.Volume,
                                    Value = dataExportBlock.TotalSample
                                });
                            break;
                    }
                }

                LogCurrentActivity("About to extract data to location " + dataExportBlock.FileName);

                int diagCount = 0;

                // Document database templates receive their filters through the execution context,
                // and only filters that are DocumentDatabaseDecision objects are added. Relational
                // templates put every filter on the DataExport itself.
                if (dataExportBlock.ExportTemplate.IsDocumentDatabase)
                {
                    // document database connector

                    var docDbExecCtx = this.ProcessInstance.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(dataExportBlock.ExportTemplate.DocumentDefinition);

                    foreach (IDatabaseRule criteria in dataExportBlock.Filters)
                    {
                        DocumentDatabaseDecision decision = criteria as DocumentDatabaseDecision;
                        if (decision == null)
                        {
                            continue;
                        }

                        docDbExecCtx.AddFilterRule(decision);
                    }

                    // Both Play calls pass -1 and a null seed group list. The returned value is
                    // the exported record count, which is logged and kept as ExportCount.
                    _exportCount = _dataExport.Play(outputWriter,
                        docDbExecCtx,
                        this.ProcessInstance.OperationalDatabase.ConnectionString,
                        out diagCount,
                        default(long?),
                        -1,
                        default(List<SeedGroup>),
                        default(IExportAttributeProcessor));
                }
                else
                {

                    foreach (IDatabaseRule criteria in dataExportBlock.Filters)
                    {
                        _dataExport.Filters.Add(criteria);
                    }

                    // relational database connector
                    _exportCount = _dataExport.Play(this.ProcessInstance.OutputWriter,
                        this.ProcessInstance.ConnectionDetails,
                        new PelneRex.Resonance.Process.DocumentAudiences.DocumentAudienceDefinitionLoader(this.ProcessInstance.OperationalDatabase.ConnectionString),
                        -1,
                        default(List<SeedGroup>));
                }

                LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ExtractComplete);
                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ExportedRecordsWithFormat, _exportCount.ToString()));

                // ResonanceServer is both the starting choice and the fallback. When DisableCopy
                // is set, no remote copy is attempted and the files stay in the local export
                // folder.
                AssetLocation assetLocationType = AssetLocation.ResonanceServer;

                if (!dataExportBlock.DisableCopy)
                {
                    // The default location is read using the operational database connection
                    // string.
                    assetLocationType = CampaignOutputHelper.GetDefaultAssetLocation(this.ProcessInstance.OperationalDatabase.ConnectionString);
                }

                ContentManagementFileItem eCPFileItem = null;

                // folderPath starts as the local export folder and is replaced only after a remote
                // copy fully succeeds. Assets recorded after a fallback therefore still point at
                // the local files.
                string folderPath = outputWriter.CombineWithBase(dataExportBlock.RelativeExportPath);
                switch (assetLocationType)
                {
                    case AssetLocation.NuvemSecureFTP:
                    case AssetLocation.OtherSecureFTP:
                        // Both SFTP kinds share one path, using the default location from the
                        // operational database's FTPLocations collection.
                        FTPLocation defaultFTPLocation = CollectionPersistence.GetObjectCollection<FTPLocations>(this.ProcessInstance.OperationalDatabase.ConnectionString).DefaultFTPLocation;

                        // if we didn't see a default FTP location is set it and back down to the default option
                        if (defaultFTPLocation == null)
                        {
                            LogCurrentActivity("No default FTP location has been configured, the file will be exported to the default local folder path");
                            assetLocationType = AssetLocation.ResonanceServer;
                        }
                        else
                        {
                            // Backslashes become forward slashes for the remote path. For example,
                            // RelativeFilePath "Campaign\Run1" gives "/Export
                            // Files/Campaign/Run1".
                            string relativeBasePath = string.Format("/Export Files/{0}", dataExportBlock.RelativeFilePath.Replace("\\", "/"));

                            // full path on the sftp
                            CreatSFTPDirectoryCommand commmand = defaultFTPLocation.GetCreatSFTPDirectoryCommand(relativeBasePath, true);
                            Exception requestException;
                            // The remote directory must exist before any file is sent. If this
                            // request reports an exception, nothing is sent and the local files
                            // are kept.
                            this.ProcessInstance.RequestCommand(commmand, out requestException);

                            if (requestException != null)
                            {
                                // error export to default location and show warning...
                                requestException.HandleException();
                                LogCurrentActivity("An issue was encountered communicating with the sFTP service, files are available on the Pelnerex server");
                                assetLocationType = AssetLocation.ResonanceServer;
                            }
                            else
                            {
                                //move the files to the remote destination
                                var exportSummary = defaultFTPLocation.GetSendToSFTPCommand(outputWriter, outputWriter.GetFileName(_dataExport.ExportSummaryFilePath), relativeBasePath, _dataExport.ExportSummaryFilePath, false, true);
                                // The summary file is sent before the main output file, both into
                                // the directory created above.
                                this.ProcessInstance.RequestCommand(exportSummary, out requestException);

                                var fileOutput = defaultFTPLocation.GetSendToSFTPCommand(outputWriter, dataExportBlock.FileName, relativeBasePath, _dataExport.OutputFilePath, true, true);
                                this.ProcessInstance.RequestCommand(fileOutput, out requestException);

                                if (requestException != null)
                                {
                                    // error export to default location and show warning...
                                    requestException.HandleException();
                                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.AnIssueWasEncounteredCommunicatingWithTheFTPServiceFilesAreAvailableOnThePelneRexInteractionServer);
                                    assetLocationType = AssetLocation.ResonanceServer;
                                }
                                else
                                {
                                    // On success the asset folder becomes the remote path with the
                                    // FTP location's root folder added, and the local export
                                    // directory is deleted recursively. A failure to delete is
                                    // ignored, so the assets are still recorded.
                                    folderPath = defaultFTPLocation.AddRootFolder(relativeBasePath);
                                    LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.FilesAreAvailableOnTheFTPServerInTheFolderWithFormat, folderPath));

                                    try
                                    {
                                        outputWriter.DeleteRelativeDirectory(dataExportBlock.RelativeExportPath, true);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }

                        break;

                    case AssetLocation.ExternalContentLocation:
                        // The default export connector comes from the operational database's
                        // ContentManagementConnectors collection. With none configured, the files
                        // stay local.
                        IContentManagementConnector destination = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(this.ProcessInstance.OperationalDatabase.ConnectionString).DefaultExportLocation;

                        if (destination == null)
                        {
                            LogCurrentActivity(PelneRex.Shared.Globalization.Shared.NoDefaultExternalContentProviderHasBeenConfiguredTheFileWillBeExportedToTheDefaultLocalFolderPath);
                            assetLocationType = AssetLocation.ResonanceServer;
                        }
                        else
                        {
                            string relativeBasePath = string.Format("/Export Files/{0}", dataExportBlock.RelativeFilePath.Replace("\\", "/"));
                            LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.AboutToMoveExportedDataToContentProviderWithFormat, destination.Name));

                            /*
                             * default path for ECP to be exported to will be [root folder]/Export Files/[campaign name]
                             */
                            ContentManagementFolderItem basePath = destination.CreateFolderPath(destination.DefaultExportRootFolder, relativeBasePath);

                            // If either copy throws, the problem is logged and the assets are
                            // recorded as local with the local folder path. Only the main output
                            // file's content item is kept, for the full-file asset.
                            try
                            {
                                // The summary and the main output file are both copied to the
                                // content provider.
                                outputWriter.CopyFileToECP(destination, basePath, _dataExport.ExportSummaryFilePath, Path.GetFileName(_dataExport.ExportSummaryFilePath), false);
                                eCPFileItem = outputWriter.CopyFileToECP(destination, basePath, _dataExport.OutputFilePath, Path.GetFileName(_dataExport.OutputFilePath), false);

                                LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.FilesAreAvailableInTheECPFolderWithFormat, relativeBasePath));
                                folderPath = relativeBasePath;

                                try
                                {
                                    outputWriter.DeleteRelativeDirectory(dataExportBlock.RelativeExportPath, true);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.HandleException();
                                LogCurrentActivity("An issue was encountered communicating with the ECP service, files are available on the Pelnerex server");
                                assetLocationType = AssetLocation.ResonanceServer;
                            }
                        }
                        break;
                }

                // Once the switch is done, both assets are added: the summary under
                // SummaryFileName and the full file under the block's FileName. Both use the final
                // folder path and location type. Only the full file carries the content item,
                // which is null unless the external copy succeeded.
                Assets.Add(new InstanceAsset
                {
                    Name = "Export summary",
                    FolderPath = folderPath,
                    FileName = _dataExport.SummaryFileName,
                    LocationType = assetLocationType
                });

                Assets.Add(new InstanceAsset
                {
                    Name = "Full export file",
                    FolderPath = folderPath,
                    FileName = dataExportBlock.FileName,
                    LocationType = assetLocationType,
                    ECPFileItem = eCPFileItem
                });
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
            finally
            {
                if (context != null)
                {
                    ProcessInstance.ReleaseCommandInvokerContext(context);
                }
            }

        }

        /// <summary>
        /// This block produces no separate reports; its results are the log lines and assets
        /// recorded by Execute.
        /// </summary>
        protected override void GenerateReports()
        {
        }

        #endregion
    }
}
