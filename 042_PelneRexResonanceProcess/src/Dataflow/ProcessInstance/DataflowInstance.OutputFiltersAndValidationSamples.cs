/*
 * Builds selection rules that narrow this dataflow instance's stored output to chosen samples and
 * metadata values, clears history when a stopping instance is tidied up, keeps an index in the
 * instance's XML properties, and exports one validation file per process output. Both filter
 * builders start from a criterion matching this instance's ID, then add a list of resolved sample
 * names and one list per known metadata item. The export picks a destination, writes each file
 * through a command context, falls back to the local server when a transfer fails, and records
 * every file as an instance asset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TextBuilder;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public partial class DataflowInstance : AudienceInstanceBase
    {
        /// <summary>
        /// Builds the output filter over the contact table, grouped at the output attribute group's
        /// resolution level. With no samples and no metadata inputs, the rule holds only the
        /// instance ID criterion. Any exception is logged and rethrown.
        /// </summary>
        public override IDatabaseRule GetOutputFilter(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta)
        {
            try
            {
                // Process is cast to DataflowTemplate here, so an instance whose process is of
                // another type fails at this line.
                var dataflow = (DataflowTemplate)Process;
                var contactTable = ContactTable;
                var group = contactTable.GetAsAttributeGroup(dataflow.OutputDefinition.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);

                var campaignFilter = new SelectionRule("Campaign Filter", @group.ResolutionLevel);
                // Matches rows whose process ID field equals this instance's ID. The ID is
                // compared as a string constant.
                var criterion1 = new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(group.Item(dataflow.OutputDefinition.ProcessIDField),
                   new AttributeConstant(string.Empty, InstanceID.ToString(), ColumnDataType.String), CriterionOperator.EqualTo);

                // AddCriterion with no group returns the new criterion, and its ID is the group
                // that the sample-name criterion below is added under.
                var andGroupGuid = campaignFilter.AddCriterion(criterion1).ID;

                if (inputSamples.Count > 0)
                {
                    // Collects every resolved sample name into one in-list criterion. This
                    // criterion is added after the loop even when no name was resolved.
                    var criterion2 = new Resonance.SelectionRules.Criterion.CriterionAttributeInList(group.Item(dataflow.OutputDefinition.SampleNameField));

                    var oPuts = dataflow.ProcessOutputs;
                    foreach (var sample in inputSamples)
                    {
                        var sampleName = string.Empty;
                        var sampleID = Guid.Empty;
                        // When outputs are inherited from another dataflow instance, the input's
                        // own name and ID are used as they are. They are not looked up in this
                        // template's outputs.
                        if (InheritDataflowOutputs && InheritedDataflowOutputInstanceID != null)
                        {
                            sampleName = sample.InputName;
                            sampleID = sample.InputID;
                        }
                        else
                        {
                            // Takes the first template output whose sample name equals the input
                            // name, or whose non-empty output ID equals the input ID. With no
                            // match, the name stays empty and the ID stays Guid.Empty.
                            var srcOPut = oPuts
                                .Where(oPut => oPut.SampleName == sample.InputName || (oPut.OutputID != Guid.Empty && oPut.OutputID == sample.InputID)
                                ).FirstOrDefault();

                            if (srcOPut != null)
                            {
                                sampleName = srcOPut.SampleName;
                                sampleID = srcOPut.OutputID;
                            }
                        }

                        // The "Output counts" result set is read again for every sample. A row
                        // whose "Block ID" parses to the sample's ID replaces the name with the
                        // row label. For example, ID g1 and a row with Block ID g1 and label
                        // "Group A" give the constant "Group A".
                        var resultSet = Results.GetResultSet("Output counts");
                        if (resultSet != null)
                        {
                            foreach (var row in resultSet.Rows)
                            {
                                var blockID = resultSet.GetAdditionalRowValue(row, "Block ID");
                                var id = Guid.Empty;
                                // Rows with an empty or unparsable Block ID are skipped. The first
                                // matching row wins because of the break.
                                if (!string.IsNullOrEmpty(blockID) && Guid.TryParse(blockID, out id))
                                {
                                    if (id == sampleID)
                                    {
                                        sampleName = row.Label;
                                        break;
                                    }
                                }

                            }
                        }

                        // A sample with no resolved name adds no constant, so it cannot widen the
                        // list with an empty value.
                        if (!string.IsNullOrEmpty(sampleName))
                        {
                            criterion2.AddConstant(sampleName);
                        }
                    }

                    campaignFilter.AddCriterion(criterion2, andGroupGuid);
                }

                if (inputMeta.Count > 0)
                {
                    // Metadata values are matched against columns of the virtual meta table. They
                    // are not matched against the contact table.
                    var virtualMetaTable = GetVirtualMetaTable();
                    var virtualMetaGroup = virtualMetaTable.GetAsAttributeGroup(string.Empty);

                    // Join the audience table to it's history table
                    CampaignOutputHelper.AddContactHistoryJoins(dataflow.OutputDefinition, contactTable, QueryGenerator.JoinList);

                    // The first metadata criterion found opens a new top-level group. Every later
                    // criterion joins that group, separate from the instance and sample group
                    // above.
                    var andFirst = true;

                    foreach (var meta in inputMeta)
                    {
                        // Metadata names that the template does not define are skipped. If none
                        // are defined, no metadata criterion is added, but the history joins above
                        // have still been added to QueryGenerator.JoinList.
                        var metaItem = dataflow.MetaData.Item(meta.MetaName);
                        if (metaItem != null)
                        {
                            // One in-list criterion per metadata item, holding every value
                            // supplied for it. For example, Region with values North and South
                            // becomes Region in (North, South).
                            var criterion2 = new Resonance.SelectionRules.Criterion.CriterionAttributeInList(virtualMetaGroup.Item(metaItem.DBFieldName));
                            foreach (var value in meta.Values)
                            {
                                criterion2.AddConstant(value);
                            }

                            if (andFirst)
                            {
                                andGroupGuid = campaignFilter.AddCriterion(criterion2).ID;
                                andFirst = false;
                            }
                            else
                            {
                                campaignFilter.AddCriterion(criterion2, andGroupGuid);
                            }
                        }
                    }
                }

                return campaignFilter;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }


        /// <summary>
        /// Builds the same kind of filter as GetOutputFilter, but over the output definition's meta
        /// table keyed by the sample ID field. The contact history joins are always added here,
        /// even when no metadata is supplied. Any exception is logged and rethrown.
        /// </summary>
        public override IDatabaseRule GetMetadataOutputFilter(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta)
        {
            try
            {
                var definition = DataflowTemplate.OutputDefinition;

                var metaTable = CampaignOutputHelper.GetMetaTable(definition.MetaTableName, definition, QueryGenerator.WriteSchema, QueryGenerator);
                // The primary key is set before the attribute group and the empty selection are
                // taken from the table.
                metaTable.PrimaryKey = definition.SampleIDField;

                var metaGroup = metaTable.GetAsAttributeGroup(definition.SampleIDField);

                // The selection starts empty and receives the instance ID criterion first, whose
                // ID then groups the sample-name criterion.
                var metadataOutputFilter = metaTable.GetAsEmptySelection("Campaign Filter");

                // Join the audience table to it's history table
                CampaignOutputHelper.AddContactHistoryJoins(definition, ContactTable, QueryGenerator.JoinList);

                var criterion1 = new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(metaGroup.Item(DataflowTemplate.OutputDefinition.ProcessIDField),
                   new AttributeConstant(string.Empty, InstanceID.ToString(), ColumnDataType.String), CriterionOperator.EqualTo);
                var andGroupGuid = metadataOutputFilter.AddCriterion(criterion1).ID;

                if (inputSamples.Any())
                {
                    var criterion2 = new Resonance.SelectionRules.Criterion.CriterionAttributeInList(metaGroup.Item(definition.SampleNameField));

                    var oPuts = DataflowTemplate.ProcessOutputs;
                    foreach (var sample in inputSamples)
                    {
                        var sampleName = string.Empty;
                        var sampleID = Guid.Empty;

                        // Sample resolution here matches GetOutputFilter: the inherited input, or
                        // else the first matching template output, and then the "Output counts"
                        // row label if its Block ID equals the sample ID.
                        if (InheritDataflowOutputs && InheritedDataflowOutputInstanceID != null)
                        {
                            sampleName = sample.InputName;
                            sampleID = sample.InputID;
                        }
                        else
                        {
                            var srcOPut = oPuts
                                .Where(oPut => oPut.SampleName == sample.InputName || (oPut.OutputID != Guid.Empty && oPut.OutputID == sample.InputID)
                                ).FirstOrDefault();

                            if (srcOPut != null)
                            {
                                sampleName = srcOPut.SampleName;
                                sampleID = srcOPut.OutputID;
                            }
                        }

                        var resultSet = Results.GetResultSet("Output counts");
                        if (resultSet != null)
                        {
                            foreach (var row in resultSet.Rows)
                            {
                                var blockID = resultSet.GetAdditionalRowValue(row, "Block ID");
                                var id = Guid.Empty;
                                if (!string.IsNullOrEmpty(blockID) && Guid.TryParse(blockID, out id))
                                {
                                    if (id == sampleID)
                                    {
                                        sampleName = row.Label;
                                        break;
                                    }
                                }

                            }
                        }

                        if (!string.IsNullOrEmpty(sampleName))
                        {
                            criterion2.AddConstant(sampleName);
                        }

                    }

                    // Added even if no sample name resolved, in which case the list holds no
                    // constants.
                    metadataOutputFilter.AddCriterion(criterion2, andGroupGuid);
                }

                if (inputMeta.Any())
                {
                    var andFirst = true;

                    foreach (var meta in inputMeta)
                    {
                        var metaItem = DataflowTemplate.MetaData.Item(meta.MetaName);
                        if (metaItem != null)
                        {
                            // The metadata column is looked up in the meta table's group, not in a
                            // virtual meta table.
                            var attributeIsMetaItem = metaGroup.Item(metaItem.DBFieldName);
                            // A cast of a null item gives null and is skipped below. A non-null
                            // item of another type makes the cast throw, and the method rethrows
                            // after logging.
                            var metaAttribute = (AttributeColumn)attributeIsMetaItem;

                            if (metaAttribute is not null)
                            {
                                var criterion2 = new Resonance.SelectionRules.Criterion.CriterionAttributeInList(metaAttribute);

                                foreach (var value in meta.Values)
                                {
                                    criterion2.AddConstant(value);
                                }

                                // As in GetOutputFilter, the first metadata criterion opens its
                                // own group and later ones join it.
                                if (andFirst)
                                {
                                    andGroupGuid = metadataOutputFilter.AddCriterion(criterion2).ID;
                                    andFirst = false;
                                }
                                else
                                {
                                    metadataOutputFilter.AddCriterion(criterion2, andGroupGuid);
                                }
                            }
                        }
                    }
                }

                return metadataOutputFilter;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Removes temporary tables through the base tidy-up, then deletes this process's history
        /// rows only when the instance is stopping. Errors are logged and rethrown.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                LogCurrentActivity("Deleting temporary tables");
                base.TidyUp(tidyUpCurrentInstancesOnly);

                // In any state other than Stopping, history data is left in place.
                if (CurrentState == ProcessState.Stopping)
                {
                    LogCurrentActivity("Deleting history data");
                    // ClearContactHistory fills the list with SQL statements, and they are run
                    // together in a single Execute call on the main database.
                    var statements = new List<string>();
                    this.ClearContactHistory(statements, tidyUpCurrentInstancesOnly);
                    MainDatabase.Execute(statements, false);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Adds the "tIx" attribute to the base properties XML so that _index survives a save and
        /// reload.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                var xElement = base.PropertiesXML;
                xElement.SetAttributeValue("tIx", _index);
                return xElement;
            }
            set
            {
                // The base setter runs first, and DataflowTemplate is then set from whatever
                // Process holds afterwards.
                base.PropertiesXML = value;

                DataflowTemplate = (DataflowTemplate)Process;

                // A missing "tIx" attribute leaves _index unchanged. A non-numeric value makes
                // Convert.ToInt32 throw.
                if (value.Attribute("tIx") != null)
                {
                    _index = Convert.ToInt32(value.Attribute("tIx").Value);
                }
            }
        }

        /// <summary>
        /// Runs the base reports, then the waterfall report, then the widgets, in that order. A
        /// failure in any step stops the later ones, and the exception is logged and rethrown.
        /// </summary>
        protected override void GenerateReports()
        {
            try
            {
                base.GenerateReports();
                BuildWaterfallReport();
                ExecuteWidgets();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
                throw;
            }
        }

        /// <summary>
        /// Writes one validation file per process output and records each as an asset. Unlike the
        /// other methods here, exceptions are logged and not rethrown, so a failed export does not
        /// fail the caller. The finally block resets the SQL logging context on every exit,
        /// including the early returns.
        /// </summary>
        public void ExportValidationSamples()
        {
            // This is declared outside the try so that the finally block can release the last
            // context taken. A new context is taken for every output, the previous one is
            // released first, and only the final one is released here.
            CommandInvokerContext? contextdb = null;

            try
            {
                SetSQLLoggingContext("Export validation files");
                // Nothing is exported unless the export is required and a template exists. The
                // return still runs the finally block.
                if (!DataflowTemplate.OutputDefinition.IsValidationExportRequired || DataflowTemplate.OutputDefinition.ValidationExportTemplate == null)
                {
                    return;
                }
                LogCurrentActivity("Generating audience validation files");
                var exportTemplate = DataflowTemplate.OutputDefinition.ValidationExportTemplate;
                var group = ContactTable.GetAsAttributeGroup(DataflowTemplate.OutputDefinition.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);
                // The process ID criterion is built once and shared by every output's selection in
                // the loop below.
                var isFieldAttribute = (AttributeColumn)group.Item(DataflowTemplate.OutputDefinition.ProcessIDField);

                var isIDField = new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(isFieldAttribute,
                    new AttributeConstant(string.Empty, InstanceID.ToString(), ColumnDataType.String), CriterionOperator.EqualTo);

                var nameColumn = (AttributeColumn)group.Item(DataflowTemplate.OutputDefinition.SampleNameField);

                ValidateProcessOwnerDirectory();
                // Files are first written under "Audience Validation/AudienceTest_{InstanceID}"
                // relative to the output writer's base. For instance ID 42 this is
                // AudienceTest_42.
                var dataFolder = OutputWriter.Combine("Audience Validation", string.Format("AudienceTest_{0}", InstanceID));
                OutputWriter.CreateRelativeDirectory(dataFolder);

                AssetLocation assetLocation = AssetLocation.ResonanceServer;
                FTPLocation? ftpLocation = null;
                string? folderPath = null;
                IContentManagementConnector? contentConnector = null;

                ContentManagementFolderItem? contentProviderFolder = null;

                // The row count for each sample is read from configuration and passed to every
                // export below.
                var contentProviderSize = ConfigurationHelper.GetValue<int>(OperationalDatabase.ConnectionString, "AudienceOutputValidationSize");

                var folderBuilder = string.Empty;

                // A custom folder text is built only when a location other than the default is
                // chosen and a path text builder is set. Otherwise folderBuilder stays empty.
                if (DataflowTemplate.OutputDefinition.ValidationExtractLocation != eExtractLocation.UseDefault
                    && DataflowTemplate.OutputDefinition.ExportPathTextBuilder != null)
                {
                    var exportPathFolderBuilder = DataflowTemplate.OutputDefinition.ExportPathTextBuilder.CopySerializorObject<TextBuilder>();
                    // The text context fills the path with cleaned interaction, association,
                    // activity and process names, the workflow association and instance IDs, and
                    // "TEST" for sandbox runs, or empty otherwise.
                    exportPathFolderBuilder.SetContext(
                        DataflowTemplateDefinition.GetValidatationExportTextContext(
                            CleanFolderName(InteractionName),
                            CleanFolderName(AssociationName),
                            CleanFolderName(ActivityName),
                            CleanFolderName(Process.Name),
                            WorkflowAssociationInstanceID.ToString(),
                            InstanceID.ToString(),
                            IsSandBox ? "TEST" : string.Empty));

                    folderBuilder = exportPathFolderBuilder.Text?.Trim();
                }

                // NetworkPath maps to the local server, and the custom folder is handled further
                // down. Any value not listed takes the configured default location, which may be
                // an sFTP or content-provider location.
                switch (DataflowTemplate.OutputDefinition.ValidationExtractLocation)
                {
                    case eExtractLocation.NetworkPath:
                        assetLocation = AssetLocation.ResonanceServer;
                        break;

                    case eExtractLocation.FTPServer:
                        assetLocation = AssetLocation.OtherSecureFTP;
                        break;

                    case eExtractLocation.ExternalContentProvider:
                        assetLocation = AssetLocation.ExternalContentLocation;
                        break;

                    default:
                        assetLocation = CampaignOutputHelper.GetDefaultAssetLocation(OperationalDatabase.ConnectionString);
                        break;

                }

                var customNetworkAssetLocation = string.Empty;

                // Both sFTP kinds use the template's FTP location only when FTPServer was chosen
                // explicitly. Otherwise they use the stored default.
                if (assetLocation == AssetLocation.NuvemSecureFTP || assetLocation == AssetLocation.OtherSecureFTP)
                {
                    var ftpLocations = CollectionPersistence.GetObjectCollection<FTPLocations>(OperationalDatabase.ConnectionString, false);

                    @ftpLocation = DataflowTemplate.OutputDefinition.ValidationExtractLocation == eExtractLocation.FTPServer
                        ? DataflowTemplate.OutputDefinition.ValidationExtractFTPLocation
                        : ftpLocations.DefaultFTPLocation;

                    // Without an FTP location the method ends here, and no files are written at
                    // all.
                    if (@ftpLocation == null)
                    {
                        LogCurrentActivity("No FTP location has been configured, validation files have not been produced");
                        return;
                    }

                    // An explicit FTP choice uses the built folder text. The default uses a fixed
                    // path; for workflow association 7 and instance 42 this is "Export
                    // Files/WFAI7/Audience Validation/AudienceTest_42".
                    folderPath = DataflowTemplate.OutputDefinition.ValidationExtractLocation == eExtractLocation.FTPServer
                        ? folderBuilder
                        : string.Format("Export Files/WFAI{0}/{1}", WorkflowAssociationInstanceID, string.Format("Audience Validation/AudienceTest_{0}", InstanceID));

                    var createSftpDir = ftpLocation.GetCreatSFTPDirectoryCommand(folderPath, true);
                    // If the directory cannot be created, every file falls back to the local
                    // server. ftpLocation stays set, but the asset step checks assetLocation as
                    // well.
                    RequestCommand(createSftpDir, out var exc);

                    if (exc != null)
                    {
                        LoggerHelper.HandleException(exc);
                        LogCurrentActivity("An issue was encountered communicating with the sFTP service, files are available on the Pelnerex server");
                        assetLocation = AssetLocation.ResonanceServer;
                    }
                }
                else if (assetLocation == AssetLocation.ExternalContentLocation)
                {
                    var ecpLocations = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(OperationalDatabase.ConnectionString, false);

                    contentConnector = DataflowTemplate.OutputDefinition.ValidationExtractLocation == eExtractLocation.ExternalContentProvider ? DataflowTemplate.OutputDefinition.ValidationExtractContentProvider : ecpLocations.DefaultExportLocation;

                    // An explicit content-provider folder is given a leading slash, so an empty
                    // folder text becomes "/". The default path already starts with one.
                    if (DataflowTemplate.OutputDefinition.ValidationExtractLocation == eExtractLocation.ExternalContentProvider)
                    {
                        if (!folderBuilder.StartsWith('/'))
                        {
                            folderBuilder = folderBuilder.Insert(0, "/");
                        }
                    }
                    folderPath = DataflowTemplate.OutputDefinition.ValidationExtractLocation == eExtractLocation.ExternalContentProvider
                        ? folderBuilder
                        : string.Format("/Export Files/WFAI{0}/{1}", WorkflowAssociationInstanceID, string.Format("Audience Validation/AudienceTest_{0}", InstanceID));

                    // With no connector, or if the folder cannot be created, files stay on the
                    // local server. contentProviderFolder stays null in those cases.
                    if (contentConnector == null)
                    {
                        LogCurrentActivity("No content location has been configured, validation files are available on the Pelnerex server");
                        assetLocation = AssetLocation.ResonanceServer;
                    }
                    else
                    {
                        try
                        {
                            contentProviderFolder = contentConnector.CreateFolderPath(contentConnector.DefaultExportRootFolder, folderPath);
                        }
                        catch (Exception e1)
                        {
                            LoggerHelper.HandleException(e1);
                            LogCurrentActivity("An issue was encountered communicating with the ECP service, files are available on the Pelnerex server");
                            assetLocation = AssetLocation.ResonanceServer;
                        }
                    }
                }
                else if (DataflowTemplate.OutputDefinition.ValidationExtractLocation == eExtractLocation.NetworkPath)
                {
                    // The custom network folder is created only if the writer requires directory
                    // creation and the folder is missing.
                    customNetworkAssetLocation = folderBuilder;
                    try
                    {
                        if (OutputWriter.IsDirectoryCreationRequired
                            && !OutputWriter.DirectoryExists(customNetworkAssetLocation))
                        {
                            OutputWriter.CreateDirectory(customNetworkAssetLocation);
                        }
                    }
                    catch (Exception e)
                    {
                        // Clearing the custom location sends the files down the plain local-server
                        // path in the switch below.
                        customNetworkAssetLocation = null;
                        LoggerHelper.HandleException(e);
                        LogCurrentActivity("An issue was encountered creating the custom folder for the validation file export, files are available on the Pelnerex server");
                    }
                }

                // Becomes false once any file has to stay in the local data folder, and then stays
                // false for the rest of the loop.
                var deleteDataFolderOnComplete = true;
                foreach (var oPut in DataflowTemplate.ProcessOutputs)
                {
                    ContentManagementFileItem? contentFileItem = null;

                    // Each output gets its own selection: process ID equals this instance AND
                    // sample name equals this output's sample name.
                    var mainSelection = ContactTable.GetAsEmptySelection("Campaign Filter");

                    var andGroupGuid = mainSelection.AddCriterion(isIDField).ID;

                    var criterion2 = new Resonance.SelectionRules.Criterion.CriterionAttributeComparison(nameColumn,
                        new AttributeConstant(oPut.SampleName, oPut.SampleName), CriterionOperator.EqualTo);

                    mainSelection.AddCriterion(criterion2, andGroupGuid);

                    // The file name is the cleaned sample name plus ".txt". Two outputs whose
                    // cleaned names match would share one file name.
                    var fileName = CleanFolderName(oPut.SampleName) + ".txt";
                    var filePath = OutputWriter.CombineWithBase(dataFolder, fileName);
                    var relativeFolderPath = OutputWriter.CombineWithBase(dataFolder);

                    // Releases the previous output's context before taking a fresh one, so at most
                    // one context is held at a time.
                    if (contextdb != null)
                        ReleaseCommandInvokerContext(contextdb);
                    contextdb = GetCommandInvokerContext();

                    // Exports the top rows of the filtered contacts using the validation template.
                    // The configured size is given as a volume, not a percentage.
                    new Shared.DataExport(exportTemplate, fileName, dataFolder, contextdb)
                    {
                        SamplingRule = DataSampler.eSamplingRule.Top,
                        SampleDefinitions = { new DataSampler.SampleDefinition { SamplePercentVolume = DataSampler.ePercentVolume.Volume, Value = contentProviderSize } },
                        Filters = { mainSelection }
                    }.Play(OutputWriter, ConnectionDetails, new DocumentAudiences.DocumentAudienceDefinitionLoader(OperationalDatabase.ConnectionString));

                    // assetLocation carries over between outputs. After one sFTP failure, every
                    // later output takes the local-server case.
                    switch (assetLocation)
                    {
                        case AssetLocation.ResonanceServer:
                            // With a custom network folder, the file is moved there and the local
                            // data folder can still be deleted. The break inside try exits the
                            // switch.
                            if (!string.IsNullOrWhiteSpace(customNetworkAssetLocation))
                            {
                                try
                                {
                                    OutputWriter.MoveFile(filePath, Path.Combine(customNetworkAssetLocation, fileName));
                                    folderPath = customNetworkAssetLocation;
                                    break;
                                }
                                catch (Exception e)
                                {
                                    LoggerHelper.HandleException(e);
                                    LogCurrentActivity("An issue was encountered moving validation files, files are available on the Pelnerex server");
                                    assetLocation = AssetLocation.ResonanceServer; // Just in case its changed
                                    folderPath = relativeFolderPath;
                                    deleteDataFolderOnComplete = false;
                                    break;
                                }
                            }
                            // With no custom folder, the file stays in the local data folder, so
                            // that folder must be kept.
                            folderPath = relativeFolderPath;
                            deleteDataFolderOnComplete = false;
                            break;

                        case AssetLocation.OtherSecureFTP:
                        case AssetLocation.NuvemSecureFTP:
                            LogCurrentActivity("Copying files to the FTP server");
                            // Sends the local file to the FTP folder prepared above. A failure
                            // keeps this file local and switches the later outputs to the local
                            // server too.
                            var command = ftpLocation.GetSendToSFTPCommand(OutputWriter, OutputWriter.GetFileName(filePath), folderPath, filePath, true, true);
                            RequestCommand(command, out var exc);
                            if (exc != null)
                            {
                                LoggerHelper.HandleException(exc);
                                LogCurrentActivity("An issue was encountered communicating with the sFTP service, files are available on the Pelnerex server");
                                assetLocation = AssetLocation.ResonanceServer; // Just in case its changed
                                folderPath = relativeFolderPath;
                                deleteDataFolderOnComplete = false;
                            }
                            break;

                        case AssetLocation.ExternalContentLocation:
                            LogCurrentActivity("Copying files to the ECP server");
                            // The returned content item is stored on the asset. This case has no
                            // local-server fallback.
                            contentFileItem = OutputWriter.CopyFileToECP(contentConnector, contentProviderFolder, filePath, OutputWriter.GetFileName(filePath));
                            break;
                    }

                    #region Record Assets

                    var assetFolderPath = folderPath;
                    var ftpHost = string.Empty;
                    var ftpUserName = string.Empty;
                    PasswordEncryptor? ftpPassword = null;
                    var ftpUseBasicProtocol = false;
                    int? ftpPort = null;
                    FtpProtocolType ftpProtocol = default(FtpProtocolType);
                    FtpEncryption ftpEncryption = default(FtpEncryption);

                    // FTP details are recorded only while the asset is still on sFTP. After a
                    // fallback they stay empty, even though ftpLocation is set.
                    if (ftpLocation != null)
                    {
                        if (assetLocation == AssetLocation.NuvemSecureFTP || assetLocation == AssetLocation.OtherSecureFTP)
                        {
                            ftpHost = ftpLocation.Host;
                            ftpUserName = ftpLocation.UserName;
                            ftpPassword = ftpLocation.Password;
                            ftpUseBasicProtocol = ftpLocation.UseBasicFTP;
                            // The stored port is converted to int when present, and left null
                            // otherwise.
                            ftpPort = ftpLocation.PortNumber.HasValue ? Convert.ToInt32(ftpLocation.PortNumber.Value) : null;
                            // The asset's folder path includes the FTP location's root folder, not
                            // only the relative folder path.
                            assetFolderPath = ftpLocation.AddRootFolder(folderPath);
                            ftpProtocol = ftpLocation.FTPProtocol;
                            ftpEncryption = ftpLocation.EncryptionType;
                        }
                    }

                    // One asset is added per output, named after its sample, with the location in
                    // effect after any fallback.
                    Assets.Add(new InstanceAsset()
                    {
                        Name = string.Format("{0} Audience Validation", oPut.SampleName),
                        FolderPath = assetFolderPath,
                        FileName = OutputWriter.GetFileName(filePath),
                        LocationType = assetLocation,
                        FTPHost = ftpHost,
                        FTPPassword = ftpPassword,
                        FTPUserName = ftpUserName,
                        FTPPortNumber = ftpPort,
                        UseBasicFTP = ftpUseBasicProtocol,
                        ECPFileItem = contentFileItem,
                        FTPProtocol = ftpProtocol,
                        EncryptionType = ftpEncryption
                    });
                    #endregion
                }

                // The local data folder is removed only if no file had to stay in it. With no
                // process outputs, the folder is created and then removed.
                if (deleteDataFolderOnComplete)
                {
                    OutputWriter.DeleteRelativeDirectory(dataFolder, true);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e);
            }
            finally
            {
                SetSQLLoggingContext(string.Empty);

                // Releases the context taken for the last output. Earlier contexts were already
                // released inside the loop.
                if (contextdb != null)
                    ReleaseCommandInvokerContext(contextdb);
            }
        }

        /// <summary>
        /// The name with the characters a folder name cannot hold taken out, as the campaign output
        /// folders are named.
        /// </summary>
        private static string CleanFolderName(string folder)
        {
            return CampaignOutputHelper.CleanFolderName(folder);
        }
    }
}
