/*
 * Holds the export, persistence, connectivity-testing and offer history parts of a channel
 * execution action instance. Exports go to a folder named from the cleaned activity and action
 * names, through the process instance's output writer. The DataExport that ExportSeedsOnly builds
 * is kept in _dataExport and later supplies the exported attribute list; before any export exists,
 * that list is rebuilt from the channel's file export template. The action timestamp is saved to
 * and read from XML beside the base action data. The offer history helpers add joins, apply
 * metadata overrides and insert realtime control rows through the process's query generator and
 * main database.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Transactions;
using System.Xml.Linq;
using System.Xml.Serialization;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

public abstract partial class ActionInstanceChannelExecutionBase : ActionInstanceDataflowBase, IActionInstanceChannelExecution
{
    #region Properties

    /// <summary>
    /// Lists the attributes of the file export. Once an export has run, ExportDetails holds its
    /// DataExport, and the template attributes are returned as they were exported. Before that, the
    /// channel template is built again on every get, which reads the channel and offer template
    /// each time.
    /// </summary>
    protected List<IAttribute> ExportedAttributes
    {
        get
        {
            if (this.ExportDetails != null)
            {
                return this.ExportDetails.Template.Attributes.Select(attr => attr.Attribute).ToList();
            }
            else
            {
                // These are the inputs to GetFileExportTemplate. joins stays null for document
                // databases and whenever there is no dataflow template, so no table joins are
                // passed in those cases.
                IAudienceDefinition audienceDefinition = null;
                IDatabaseResolution templateResolutionLevel = null;
                TableJoinList joins = null;

                // With a dataflow template, the process instance's audience supplies the
                // definition and resolution level. The casts expect a DocumentAudience for
                // document databases and a DataflowTemplate otherwise.
                if (HasDataflowTemplate)
                {
                    audienceDefinition = (this.ProcessInstance as IProcessInstanceDataflow).Audience.AudienceDefinition;
                    if (this.IsDocumentDatabase)
                    {
                        templateResolutionLevel = ((this.ProcessInstance as IProcessInstanceDataflow).Audience as DocumentAudience).OfferHistoryDefinition.DocumentDefinition;
                    }
                    else
                    {
                        templateResolutionLevel = ((this.ProcessInstance as IProcessInstanceDataflow).Audience as DataflowTemplate).DefaultResolutionLevel;
                        joins = this.ProcessInstance.QueryGenerator.JoinList;
                    }
                }
                else
                {
                    if (this.IsDocumentDatabase)
                    {
                        // Without a template, the default document definition of the operational
                        // database is used, or the first one when none is marked default. A new
                        // offer history definition wraps it for template building.
                        var ddl = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(this.ProcessInstance.OperationalDatabase.ConnectionString);
                        templateResolutionLevel = ddl.GetDefault();
                        if (templateResolutionLevel == null)
                        {
                            templateResolutionLevel = ddl.FirstOrDefault();
                        }
                        audienceDefinition = new DocumentOfferHistoryDefinition() { DocumentDefinition = (DocumentDatabaseDefinition)templateResolutionLevel };
                    }
                    else
                    {
                        // This is the relational counterpart: the default resolution level of the
                        // operational database is used, or the first one when none is marked
                        // default.
                        var rll = CollectionPersistence.GetObjectCollection<ResolutionLevels>(this.ProcessInstance.OperationalDatabase.ConnectionString);
                        templateResolutionLevel = rll.GetDefault();
                        if (templateResolutionLevel == null)
                        {
                            templateResolutionLevel = rll.FirstOrDefault();
                        }
                        // This definition is built here only to feed GetFileExportTemplate below,
                        // together with the chosen resolution level.
                        audienceDefinition = new DataflowTemplateDefinition("temp") { ResolutionLevel = (ResolutionLevel)templateResolutionLevel };
                    }

                }


                // With no offer template, an empty content list is passed, so the channel template
                // holds only what the channel itself adds. The final false is passed the same way
                // in ExportSeedsOnly.
                var action = (ActionChannelExecution)this.ProcessAction;
                return action.Channel.GetFileExportTemplate(this.ProcessInstance.OperationalDatabase.ConnectionString, audienceDefinition, joins,
                    action.OfferTemplate == null ? new OrderedCollection<ExportAttribute>() :
                    action.OfferTemplate.GetContentAttributeList(templateResolutionLevel,
                        audienceDefinition, this.ProcessInstance.QueryGenerator),
                        this._attrRPContactID,
                        action.ExecutionContext,
                        this.InstanceContactKey,
                        false).Attributes.Select(attr => attr.Attribute).ToList();
            }
        }
    }

    /// <summary>
    /// Prepares the export folder before a file is written, after validating the owner directory.
    /// If the writer needs folders created and the export folder is missing, the folder is created,
    /// and a failure is wrapped as a DataflowException. Otherwise, if a file of the same name
    /// already exists and the template does not append, the old file is moved into a new
    /// timestamped Backup subfolder so the new export does not overwrite it.
    /// </summary>
    protected void CreateExportFilePath(ExportTemplate exportTemplate)
    {
        this.ProcessInstance.ValidateProcessOwnerDirectory();

        if (this.ProcessInstance.OutputWriter.IsDirectoryCreationRequired &&
            !this.ProcessInstance.OutputWriter.RelativeDirectoryExists(this.RelativeExportFilePath))
        {
            this.LogCurrentActivity(PelneRex.Shared.Globalization.Shared.CreatingActionExportDirectory);
            try
            {
                this.ProcessInstance.OutputWriter.CreateRelativeDirectory(this.RelativeExportFilePath);
            }
            catch (Exception ex)
            {
                throw DataflowException.UnableToCreateActionExportDirectory(ex);
            }
        }
        else if (this.ProcessInstance.OutputWriter.FileExists(this.RelativeExportFilePath, this.ExportFileName) && !exportTemplate.ExportSettings.Append)
        {
            // create folder to move data to.
            try
            {
                DateTime now = DateTime.Now;
                // The date and time parts are not zero-padded: a time of 9:05:07 makes the folder
                // name end in "9 5 7".
                string backupFileDirectoryPath = this.ProcessInstance.OutputWriter.Combine(this.RelativeExportFilePath,
                    string.Format("Backup {0} {1} {2} {3} {4} {5}",
                        now.Year.ToString(), now.Month.ToString(), now.Day.ToString(), now.Hour.ToString(), now.Minute.ToString(), now.Second.ToString()));

                // The backup folder is created only when the writer requires folders to exist
                // before files are moved into them.
                if (this.ProcessInstance.OutputWriter.IsDirectoryCreationRequired && !this.ProcessInstance.OutputWriter.RelativeDirectoryExists(backupFileDirectoryPath))
                {
                    this.ProcessInstance.OutputWriter.CreateRelativeDirectory(backupFileDirectoryPath);
                }

                LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.BackingUpPreviousExportFileToPathWithFormat, this.ExportFileName, backupFileDirectoryPath));
                // ExportFilePath is the current file on the base location. The target joins the
                // backup folder with the same file name.
                this.ProcessInstance.OutputWriter.MoveFile(this.ExportFilePath,
                    this.ProcessInstance.OutputWriter.CombineWithBase(backupFileDirectoryPath, this.ExportFileName));
            }
            catch (Exception ex)
            {
                // A failed backup is logged and not rethrown, so the export goes on after it.
                LoggerHelper.Log("Error backing up previous export data", TraceEventType.Information);
                LoggerHelper.HandleException(ex);
            }
        }
    }

    /// <summary>
    /// Writes only the given seed records to the export file. It returns -1 without exporting when
    /// the channel needs no file export, or when the execution overrides that setting to off.
    /// Otherwise it returns the number of rows written, which is also kept in _rowCount. The
    /// DataExport built here is kept in _dataExport, so ExportDetails and ExportedAttributes use it
    /// afterwards. Any failure marks progress as failed before being logged and rethrown.
    /// </summary>
    private Int64 ExportSeedsOnly(ResolutionLevel resolutionLevel, List<Seed> seeds)
    {
        try
        {
            var action = this.ProcessAction as ActionChannelExecution;
            var channel = action.Channel;

            if (!channel.IsFileExportRequired)
            {
                // Channel doesn't support file export, skip.
                return -1;
            }

            // The override flag is read only when channel export settings may be overridden. With
            // overrides enabled and the flag true, the export goes ahead.
            if (this.IsOverrideChannelExportSettingsEnabled && !this.IsFileExportRequired_ChannelOverride)
            {
                // Channel execution override this option to false, skip file export
                return -1;
            }

            UpdateProgress("Export contact list", ProgressStatus.InProgress, "Preparing to extract the data", 0m);
            ExportTemplate exportTemplate = null;

            // The two branches differ only in the content attribute list: it is empty without an
            // offer template, or holds the offer template's attributes for this resolution level.
            if (action.OfferTemplate == null)
            {
                exportTemplate = channel.GetFileExportTemplate(this.ProcessInstance.OperationalDatabase.ConnectionString,
                    new DataflowTemplateDefinition("temp") { ResolutionLevel = resolutionLevel }, null,
                    new OrderedCollection<ExportAttribute>(),
                    this._attrRPContactID,
                    action.ExecutionContext,
                    this.InstanceContactKey,
                    false);
            }
            else
            {
                exportTemplate = channel.GetFileExportTemplate(this.ProcessInstance.OperationalDatabase.ConnectionString,
                    new DataflowTemplateDefinition("temp") { ResolutionLevel = resolutionLevel }, null,
                    action.OfferTemplate.GetContentAttributeList(resolutionLevel,
                            new DataflowTemplateDefinition("temp") { ResolutionLevel = resolutionLevel }, this.ProcessInstance.QueryGenerator),
                    this._attrRPContactID,
                    action.ExecutionContext,
                    this.InstanceContactKey,
                    false);
            }

            // Unlike CreateExportFilePath, no earlier file is backed up here; the folder is only
            // created when it is missing.
            this.ProcessInstance.ValidateProcessOwnerDirectory();

            if (this.ProcessInstance.OutputWriter.IsDirectoryCreationRequired &&
                !this.ProcessInstance.OutputWriter.RelativeDirectoryExists(this.RelativeExportFilePath))
            {
                this.LogCurrentActivity("Creating action export directory");
                try
                {
                    this.ProcessInstance.OutputWriter.CreateRelativeDirectory(this.RelativeExportFilePath);
                }
                catch (Exception ex)
                {
                    throw DataflowException.UnableToCreateActionExportDirectory(ex);
                }
            }

            _dataExport = new DataExport(exportTemplate, ExportFileName, this.RelativeExportFilePath, null);

            // Seeds are written through the process's output writer into ExportFileName under
            // RelativeExportFilePath. The returned count is what the method reports.
            this._rowCount = _dataExport.ExportSeedsOnly(this.ProcessInstance.OutputWriter, seeds);

            LogCurrentActivity(string.Format(PelneRex.Shared.Globalization.Shared.ExportCompleteExportedRecordsWithFormat, this._rowCount.ToString()));

            return this._rowCount;
        }
        catch (Exception ex)
        {
            UpdateProgress("Export contact list", ProgressStatus.Failed, $"Export failed: {ex.Message}", 0m);
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Does nothing here; derived channel executions may override it to adjust the export
    /// template's settings.
    /// </summary>
    protected virtual void SetExportSettings(ExportTemplate exportTemplate)
    {

    }

    /// <summary>
    /// This is the full path of the export file. An action with ID 42 gives the writer's base
    /// combined with the cleaned activity folder, the cleaned action folder and 42.txt.
    /// </summary>
    public string ExportFilePath => this.ProcessInstance.OutputWriter.CombineWithBase(this.RelativeExportFilePath, this.ExportFileName);

    protected DataExport ExportDetails => this._dataExport;

    /// <summary>
    /// The cleaned action name is nested under the cleaned activity name, so each action of an
    /// activity gets its own export folder.
    /// </summary>
    protected virtual string RelativeExportFilePath
    {
        get
        {
            var action = this.ProcessAction as ActionChannelExecution;
            return this.ProcessInstance.OutputWriter.Combine(CleanFolderName(action.ActivityName), CleanFolderName(action.Name));
        }
    }

    /// <summary>
    /// The name comes from the instance ID, so ID 42 gives "42.txt"; derived types may replace it.
    /// </summary>
    protected virtual string ExportFileName => $"{base.ID.ToString()}.txt";

    protected virtual void SetExportFileName()
    {

    }

    #endregion

    #region Persistence Logic

    /// <summary>
    /// Writes the new status for ChannelExecutionID through WorkflowHelper, using a new client ops
    /// context. The iteration number sent is the dataflow instance's IterationNumber, or 1 for
    /// other instance types, replaced by the wave when it is 1 and the wave is above 1. For
    /// example, iteration 1 in wave 3 sends 3, iteration 2 in wave 3 sends 2, and a non-dataflow
    /// instance in wave 1 sends 1.
    /// </summary>
    protected void UpdateChannelExecutionStatus(ChannelExecutionStatus status)
    {
        using (ClientOpsContext ctx = ContextHelper.GetClientOpsContext(this.ProcessInstance.OperationalDatabase.ConnectionString))
        {
            int iterationNum = 1;
            if (this.ProcessInstance is DataflowInstance)
            {
                iterationNum = (this.ProcessInstance as DataflowInstance).IterationNumber;
            }
            if (iterationNum == 1 && this.ProcessInstance.Wave > 1)
            {
                iterationNum = this.ProcessInstance.Wave;
            }

            var channelExecutionAction = this.ProcessAction as ActionChannelExecution;
            WorkflowHelper.UpdateExecutionStatus(ctx, channelExecutionAction.Channel, this.ChannelExecutionID, status, this.ExecutionRecordDetails, iterationNum);
        }
    }

    /// <summary>
    /// Adds the action timestamp to the base action XML as attribute "aTs" in round-trip ("o")
    /// format. When GetBaseXML reports that the root holds no type, the element stands for a shared
    /// object and is returned without the timestamp.
    /// </summary>
    public override XElement GetXML(Dictionary<string, Object> param, SharedSerializedObjectList SharedObjects)
    {
        Boolean blnRootContainsType = true;
        try
        {
            // Serialize the Base Action stuff first.
            XElement elemRoot = this.GetBaseXML(param, SharedObjects, out blnRootContainsType);

            // If we encountered a shared element, we're done
            if (blnRootContainsType == false) return elemRoot;

            // Serialize our base object properties if there are any.
            elemRoot.SetAttributeValue("aTs", this.ActionTimestamp.ToString("o"));

            return (elemRoot);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Reads the base action data first, then reads "aTs" back into ActionTimestamp when it is
    /// present. An element without it leaves the timestamp as it was.
    /// </summary>
    public override void LoadXML(XElement elemRoot, Dictionary<string, Object> param, SharedSerializedObjectList SharedObjects)
    {
        try
        {
            // Base class deserializaiton
            base.LoadXML(elemRoot, param, SharedObjects);

            // Properties for this object.
            if (elemRoot.Attribute("aTs") != null)
            {
                // Convert.ToDateTime parses the round-trip string that GetXML wrote.
                this.ActionTimestamp = Convert.ToDateTime(elemRoot.Attribute("aTs").Value);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    #endregion

    #region Validation Handling

    /// <summary>
    /// Checks that the channel can be reached before execution; channels that do not support a test
    /// return true at once. Otherwise up to ten attempts run. Success or Warning ends the loop and
    /// returns true. Error waits 60 seconds and tries again, or stops after one attempt when
    /// disableRetries is set. The method returns false if a progress check fails between attempts
    /// or a queue message lock is lost. When the attempts end in error, a DataflowUserException is
    /// thrown.
    /// </summary>
    protected virtual Boolean TestChannelConnectivity(OperationalTriggerMessages queueMessage, Boolean disableRetries = false)
    {
        try
        {
            IChannelDataflow channel = (this.ProcessAction as ActionChannelExecution).Channel;
            if (channel.IsConnectivityTestSupported)
            {
                int retries = 1;
                // retry turns true only when a test passes with Success or Warning. It ends the
                // loop, and if it is still false afterwards, the exception below is thrown.
                bool retry = false;
                while (retries <= 10 && retry == false)
                {
                    // From the second attempt on, the action's progress is checked first, so a
                    // canceled or ended process stops waiting on the channel.
                    if (retries > 1)
                    {
                        // This isn't the first time through. Check the progress of the action
                        // instance before retrying the channel connectivity check.
                        if (!PerformProgressCheck())
                        {
                            // Process is no longer active, or user canceled the process. Stop checking
                            // channel availability.
                            return false;
                        }
                    }

                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.TestingChannelAvailabilityAttemptWithFormat, retries.ToString()));
                    IConnectivityTester tester = channel.GetConnectivityTester();
                    // The tester is told whether it runs under a queue listener, which is true
                    // whenever a queue message was passed in.
                    tester.IsListenerActivity = (queueMessage != null);

                    // Commands the tester raises are run on the process instance through
                    // tester_OnCommandRequest.
                    tester.OnCommandRequest += tester_OnCommandRequest;

                    // The overall result drives the switch below; every per-item result is logged
                    // whatever the overall outcome.
                    List<ConnectivityTestItem> connectivityTestItems = tester.PerformConnectivityTest(this.ProcessInstance.ConnectionDetails.ConnectionStrings, out eConnectivityResult result);

                    LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ChannelAvailabilityTestReturnedTheFollowingResultsWithColon);
                    foreach (ConnectivityTestItem item in connectivityTestItems)
                    {
                        LogCurrentActivity(String.Format("{0}:{1} - {2}", item.Name, item.Message, item.Result.ToString()));
                    }

                    switch (result)
                    {
                        case eConnectivityResult.Error:
                            foreach (ConnectivityTestItem item in connectivityTestItems)
                            {
                                if (item.Result == eConnectivityResult.Error)
                                {
                                    LoggerHelper.Log(String.Format("{0} {1} {2}, {3}", PelneRex.Shared.Globalization.Shared.Channel, channel.Name, PelneRex.Shared.Globalization.Shared.AvailabilityError, item.Message), TraceEventType.Error);
                                    LogCurrentActivity(String.Format("{0} {1} {2}, {3}", PelneRex.Shared.Globalization.Shared.Channel, channel.Name, PelneRex.Shared.Globalization.Shared.AvailabilityError, item.Message));
                                }
                            }
                            // For queue-driven runs, the message locks are renewed before waiting.
                            // If any lock is lost, the method returns false instead of retrying,
                            // leaving the batch to another processor.
                            if (queueMessage != null)
                            {
                                if (!queueMessage.RefreshMessageLocks())
                                {
                                    LoggerHelper.Log("Aborting connectivity-test retries: one or more message locks were lost", TraceEventType.Warning);
                                    LogCurrentActivity("Aborting connectivity-test retries: one or more message locks were lost; another processor will handle this batch");
                                    return false;
                                }
                            }
                            if (!disableRetries)
                            {
                                // For example, when attempt 1 fails, retries becomes 2, the thread
                                // sleeps 60 seconds and attempt 2 runs. After attempt 10 fails,
                                // retries is 11 and the loop ends.
                                retries++;
                                LogCurrentActivity($"{PelneRex.Shared.Globalization.Shared.ChannelConnectivityTestWillBeReExecutedAfterDelayForAttempt} {retries}", true);
                                System.Threading.Thread.Sleep(60 * 1000);
                            }
                            else
                            {
                                // Setting retries past 10 ends the loop after this single failed
                                // attempt, so retry stays false and the exception below is thrown.
                                retries = 11;
                            }
                            break;

                        case eConnectivityResult.Success:
                            LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ChannelAvailabilityTestCompletedSuccessfully, true);
                            retry = true;
                            break;

                        // Warnings are logged per item but count as a pass, the same as Success.
                        case eConnectivityResult.Warning:
                            foreach (ConnectivityTestItem item in connectivityTestItems)
                            {
                                if (item.Result == eConnectivityResult.Warning)
                                {
                                    LogCurrentActivity(String.Format(PelneRex.Shared.Globalization.Shared.ChannelAvailabilityWarningWithFormat, channel.Name, item.Message));
                                    LoggerHelper.Log(String.Format(PelneRex.Shared.Globalization.Shared.ChannelAvailabilityWarningWithFormat, channel.Name, item.Message), TraceEventType.Warning);
                                }
                            }

                            LogCurrentActivity(PelneRex.Shared.Globalization.Shared.ChannelAvailabilityTestCompletedWithWarnings, true);
                            retry = true;
                            break;
                    }
                }

                // This is reached with retry false only when the last allowed attempt returned
                // Error; the other ways out of the loop return earlier or set retry.
                if (!retry)
                {
                    throw DataflowUserException.ChannelAvailabilityTestDetectedAnIssuePleaseResolveBeforeReExecuting();
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Runs a command requested by the connectivity tester on the process instance. Both the result
    /// and any error are placed on the event args, where the tester reads them after raising the
    /// event.
    /// </summary>
    private void tester_OnCommandRequest(object source, WorkflowCommandArgs args)
    {
        object result = base.ProcessInstance.RequestCommand(args.Command, out Exception ex);
        args.Result = result;
        args.Error = ex;
    }

    /// <summary>
    /// Does nothing here; derived channels may override it to send a test fulfillment to the given
    /// addresses.
    /// </summary>
    protected virtual void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<String> contactAddresses, String opsConnection)
    {

    }

    #endregion

    #region Contact History

    /// <summary>
    /// Adds the joins that link the dataflow's temp table to contact history into the query
    /// generator's join list, so later queries built from that list can reach history columns.
    /// Document databases need no joins and return at once. An audience that is not a
    /// DataflowTemplate, or one with no offer table, logs a message and returns.
    /// </summary>
    private void AddContactHistoryJoins()
    {
        try
        {
            if (this.IsDocumentDatabase)
            {
                // Offer History contact related information is provided as document
                // where no table joins are required
                return;
            }

            IProcessInstanceDataflow processInstance = (IProcessInstanceDataflow)this.ProcessInstance;

            // Need to add in the sample to offer history
            var template = processInstance.Audience as DataflowTemplate;
            var offerDefinition = template?.OutputDefinition;

            if (offerDefinition?.OfferTable == null)
            {
                this.LogCurrentActivity("Offer history table is not available for this audience; skipping contact history join registration");
                return;
            }

            // The temp table name is derived from the process instance ID, so the history table is
            // built against this instance's dataflow table.
            string tempTableName = CampaignOutputHelper.GetDataflowTableName(processInstance.InstanceID);
            // The action's DisableOfferHistory is read only for data connector audiences. Other
            // audiences always pass false, as does a missing action.
            DatabaseTable contactHistoryTable = CampaignOutputHelper.GetContactHistoryTable(tempTableName, offerDefinition, processInstance.QueryGenerator.WriteSchema, processInstance.QueryGenerator, processInstance.IsDataConnectorAudience ? (this.ProcessAction as ActionChannelExecution)?.DisableOfferHistory ?? false : false);

            CampaignOutputHelper.AddContactHistoryJoins(offerDefinition, contactHistoryTable, processInstance.QueryGenerator.JoinList);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    #endregion


    #region Metadata Overrides

    /// <summary>
    /// Writes the action's metadata overrides as constant values into the audience meta table, for
    /// the rows picked by the metadata output filter over the action's input samples. Nothing
    /// happens when there are no overrides, no audience or definition, or when the definition is
    /// not a DataflowTemplateDefinition. The SQL logging context is set for the whole run and
    /// cleared in the finally block, even on failure.
    /// </summary>
    private void ApplyMetadataOverrides()
    {
        try
        {
            this.SetSQLLoggingContext("Overriding metadata at fulfillment");
            IProcessInstanceDataflow processInstance = this.ProcessInstance as IProcessInstanceDataflow;
            var action = this.ProcessAction as ActionChannelExecution;

            if (action.MetadataOverides == null || action.MetadataOverides.Any() == false)
            {
                return;
            }

            var audience = processInstance.Audience;
            if (audience == null)
            {
                return;
            }

            var audienceDef = audience.AudienceDefinition;
            if (audienceDef == null)
            {
                return;
            }

            var audienceTemplate = audienceDef as DataflowTemplateDefinition;
            if (audienceTemplate == null)
            {
                // We are not able to override the meta-data
                return;
            }

            SelectionRule filter = (SelectionRule)processInstance.GetMetadataOutputFilter(action.InputSamples, action.InputMeta);
            List<String> UpdateFields = new List<string>();
            List<IAttribute> ValueList = new List<IAttribute>();
            List<String> queries = new List<String>();
            DatabaseTable tblMetaData = CampaignOutputHelper.GetMetaTable(audienceTemplate.MetaTableName, audienceTemplate, processInstance.QueryGenerator.WriteSchema, processInstance.QueryGenerator);
            // The sample ID field is set as the table's primary key before the update queries are
            // generated from it.
            tblMetaData.PrimaryKey = audienceTemplate.SampleIDField;

            // Overrides whose DBFieldName is not a column of the meta table are skipped. For
            // example, overrides for Region and Missing, where only Region exists, give one update
            // field whose value is typed as Region's column type.
            foreach (IMetaItem item in action.MetadataOverides)
            {
                DatabaseColumn col = tblMetaData.GetColumn(item.DBFieldName);
                if (col != null)
                {
                    UpdateFields.Add(col.ColumnName);
                    ValueList.Add(new AttributeConstant(item.Value, col.DataType));
                }
            }

            // UpdateFields and ValueList stay aligned by position, because each matched item adds
            // to both lists.
            if (UpdateFields.Any())
            {
                this.LogCurrentActivity(PelneRex.Shared.Globalization.Shared.UpdatingMetadataFields);
                // The query generator fills queries with update statements limited by the filter,
                // and the whole list is run on the main database.
                processInstance.QueryGenerator.GetQueryStrings_UpdateColumns(queries, tblMetaData, UpdateFields, ValueList, filter);
                processInstance.MainDatabase.Execute(queries);
            }
            else
            {
                this.LogCurrentActivity(PelneRex.Shared.Globalization.Shared.UnableToUpdateMetadataFieldsNoMatchingColumnsFound);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
        finally
        {
            this.SetSQLLoggingContext("");
        }
    }

    #endregion


    #region Realtime Offer

    /// <summary>
    /// Populate the control table for realtime offer processing
    /// </summary>
    private void UpdateRealtimeProcessControl()
    {
        try
        {
            // Only non-sandbox dataflow instances whose audience is a DataflowTemplate with
            // realtime output enabled get a control row; all other cases do nothing.
            if (this.ProcessInstance is IProcessInstanceDataflow processInstance && !processInstance.IsSandBox)
            {
                var audience = this.ProcessInstance as IProcessInstanceDataflow;

                if (audience.Audience is DataflowTemplate template)
                {
                    if (template.OutputDefinition?.IsRealtimeOutputEnabled ?? false)
                    {
                        // Each call inserts one row with a new GUID as ProcessID, the channel
                        // execution ID, the action timestamp, the history schema, the history and
                        // meta table names and the key column. The row starts in status NEW with
                        // the processed and rollback flags at 0. Table names fall back to the
                        // stored names when the table objects are not loaded, and the key falls
                        // back to the resolution key column when no realtime key is set.
                        List<AttributeConstant> values = new List<AttributeConstant>
                        {
                            // Create RealtimeControl records
                            new AttributeConstant("ProcessID", Guid.NewGuid().ToString(), ColumnDataType.String),
                            new AttributeConstant(template.OutputDefinition.ChannelExecutionIDField, this._ChannelExecutionID, ColumnDataType.Integer),
                            new AttributeConstant(template.OutputDefinition.WorkflowIDField, this._ChannelExecutionID, ColumnDataType.Integer),
                            new AttributeConstant(template.OutputDefinition.TimestampField, this.ActionTimestamp, ColumnDataType.DateTime),
                            new AttributeConstant("OfferHistorySchema", processInstance.QueryGenerator.WriteSchema, ColumnDataType.String),
                            new AttributeConstant("OfferHistoryTable", template.OutputDefinition.OfferTable == null ? template.OutputDefinition.OfferTableName : template.OutputDefinition.OfferTable.TableName, ColumnDataType.String),
                            new AttributeConstant("MetaTable", template.OutputDefinition.MetaDataTable == null ? template.OutputDefinition.MetaTableName : template.OutputDefinition.MetaDataTable.TableName, ColumnDataType.String),
                            new AttributeConstant("KeyField", template.OutputDefinition.RealtimeKey == null ? template.OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName : template.OutputDefinition.RealtimeKey.DatabaseColumnName, ColumnDataType.String),
                            new AttributeConstant("Status", "NEW", ColumnDataType.String),
                            new AttributeConstant("IsProcessed", 0, ColumnDataType.Bool),
                            new AttributeConstant("RollbackRequested", 0, ColumnDataType.Bool),
                            new AttributeConstant("RollbackProcessed", 0, ColumnDataType.Bool)
                        };

                        List<string> queries = new List<string>();
                        var tblRealTimeOutput = CampaignOutputHelper.GetOfferHistoryRealtimeControlTable(template.OutputDefinition, processInstance.QueryGenerator);
                        processInstance.QueryGenerator.GetQueryStrings_InsertValueRow(queries, tblRealTimeOutput, values, string.Empty, null);
                        processInstance.MainDatabase.Execute(queries);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are logged but not rethrown, so the method returns normally after a failed
            // control insert.
            LoggerHelper.HandleException(ex);
        }
    }
    #endregion

    #region Offer History Deduplication
    /// <summary>
    /// Indicates whether the offer history deduplication is required using Contact versus Audience Resolution Key.
    /// This indicator is required when these two values a different (Contact).
    /// </summary>
    /// <param name="channel">Execution Channel</param>
    /// <returns>Whether the deuplication is required.</returns>
    protected Boolean IsAddressKeyDeduplicationRequired(IChannelDataflow channel, ResolutionLevel resolutionLevel)
    {
        // A channel that disables contact key dedupe never needs it. Otherwise dedupe is needed
        // only when a contact key is set and its column differs from the resolution key column.
        // CustomerID against EmailID gives true; equal names or a null contact key give false.
        if (channel.DisableContactKeyDedupe)
        {
            return false;
        }
        return InstanceContactKey != null && resolutionLevel.ResolutionKey.ColumnName != InstanceContactKey.DatabaseColumnName;
    }

    /// <summary>
    /// Determines if the customer deduplication against the Offer History table is required.
    /// This flag is implemented for audience movement scenario where the dynamic channel (custom) requires these variables.
    /// </summary>
    /// <param name="resolutionColumnName">Audience Resolution Column name.</param>
    /// <returns></returns>
    protected virtual Boolean IsCustomPreOHInsertDedupeRequired(string resolutionColumnName)
    {
        // Returns false here; derived custom channels may override it to ask for dedupe before the
        // offer history insert.
        return false;
    }

    /// <summary>
    /// Returns an attribute instance for the deduplication to perform against the Offer History table.
    /// This attribute is implemnted for audience movement (custom channel) scenario.
    /// </summary>
    /// <param name="tblTempOfferHistory">Temp Offer History table.</param>
    /// <returns>Attribute Column for deduplication</returns>
    protected virtual AttributeColumn GetCustomPreOHInsertDedupeAttribute(DatabaseTable tblTempOfferHistory)
    {
        // Returns null here, meaning no custom dedupe attribute; derived custom channels may
        // supply one.
        return null;
    }
    #endregion

    #region Data Sampler

    /// <summary>
    /// Implements the data sampler rules for custom channels
    /// </summary>
    /// <param name="dst">Data Sampler Task</param>
    protected virtual void SetCustomPreOHInsertDedupeRules(DataSamplerTable dst)
    {

    }
    #endregion

    /// <summary>
    /// The name with the characters a folder name cannot hold taken out, as the campaign output
    /// folders are named.
    /// </summary>
    protected static string CleanFolderName(string folder)
    {
        return CampaignOutputHelper.CleanFolderName(folder);
    }
}
