/*
 * Runs one LiveRamp Identity Link subscription group. StartSubscriptionGroupActivation stores the
 * group. ExportData then writes the filtered audience to a local file, adding a segment flag
 * column and an execution id column. FulfillExport creates the remote folder and sends that file
 * over FTP or SFTP. For distribute-segment groups, a JSON record of the selected destination
 * accounts goes into a tracking table. The group, file name, segment name, execution id and row
 * count live in instance fields, and each step fills them for the next, so the steps must run in
 * this order.
 */
using Newtonsoft.Json;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LiveRamp.Api;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// A LiveRamp Identity Link channel instance represents the code that actually does something during
    /// interaction execution.
    /// </summary>
    public class ChannelLiveRampIdentityLinkInstance : ChannelSubscriptionInstanceBase
    {
        /// <summary>
        /// Rows returned by the last DataExport.Play. It feeds the progress log, the zero-row check
        /// and the count attribute of the result element.
        /// </summary>
        private long _rowCount = 0;
        /// <summary>
        /// Cached export file name. While it is null or empty, ExportFileName rebuilds the name
        /// from a mask on every read, so SetExportFileName pins one name for both the export and
        /// the upload.
        /// </summary>
        private string _setExportFileName;
        /// <summary>
        /// Built in ExportData from the client id, the channel execution id and a 14-digit local
        /// timestamp, joined by underscores. It is exported as the RPIEXECUTIONID column, keys the
        /// tracking row and is written into the result element.
        /// </summary>
        private string _liveRampNortaliaExecutionId;
        /// <summary>
        /// The group's segment name, upper-cased with spaces turned into underscores. It names the
        /// constant column flagged 1 on every exported row.
        /// </summary>
        private string _segmentName;
        /// <summary>
        /// Set at the start of StartSubscriptionGroupActivation. ExportFileName and ExportData
        /// dereference it, so they must not run before it is set.
        /// </summary>
        private LiveRampIdentityLinkSubscriptionGroup _liveRampSubscriptionGroup;

        /// <summary>
        /// This constructor must match the base.
        /// </summary>
        public ChannelLiveRampIdentityLinkInstance(ChannelLiveRampIdentityLink channel)
            : base(channel)
        {
        }

        /// <summary>
        /// Uses as, so it is null when the channel is of another type.
        /// </summary>
        private ChannelLiveRampIdentityLink IdentityLinkChannel => Channel as ChannelLiveRampIdentityLink;

        private string ExportFilePath
        {
            get
            {
                // Full local path: the file output folder, then RelativeExportFilePath, then the
                // file name, e.g. output\WFAI15\activity\sub\name.
                return Path.Combine(Path.Combine(GetProcessDirectory(), this.RelativeExportFilePath), this.ExportFileName);
            }
        }

        private string ExportFileName
        {
            get
            {
                try
                {                   
                    if (string.IsNullOrEmpty(_setExportFileName))
                    {
                        TextBuilder builder = null;
                        var ch = (ChannelLiveRampIdentityLink)this.Channel;

                        //This means that we should ignore the filename in the Outbound activity and use the filename from the Subscription group
                        if (this._liveRampSubscriptionGroup.IsDefaultFileNameMaskOverridden)
                        {
                            // The group's mask wins outright in this case, whatever the channel's
                            // target file configuration requires.
                            builder = this._liveRampSubscriptionGroup.FileNameTextBuilder;
                            var lfn = this.TranslateMask(builder);
                            return ch.CleanFileNameForChannel(lfn);
                        }
                        // A channel that requires a mask always uses its own builder and never
                        // falls back to the group's builder.
                        if (ch.TargetFileConfiguration.IsFileNameMaskRequired)
                        {
                            builder = ch.TargetFileConfiguration.FileNameTextBuilder;
                        }
                        else
                        {
                            builder = ch.TargetFileConfiguration.FileNameTextBuilder ?? this._liveRampSubscriptionGroup.FileNameTextBuilder;
                        }
                        // If the channel does not require a mask, the channel's builder is used
                        // when set, otherwise the subscription group's builder.
                        var fn = this.TranslateMask(builder);
                        return ch.CleanFileNameForChannel(fn);
                    }
                    else
                    {
                        return _setExportFileName;
                    }
                }
                catch (Exception connectivityTesterException)
                {
                    // HandleException logs the error and throw rethrows it with its original
                    // stack. Most methods in this class use the same pattern.
                    connectivityTesterException.HandleException();
                    throw;
                }
            }
        }

        private string RelativeExportFilePath
        {
            get
            {
                // Per-run subfolder, e.g. WorkflowAssociationInstanceID 15 gives WFAI15, then the
                // activity name, then the offer channel sub name, each cleaned by
                // CampaignOutputHelper. FulfillExport deletes this leaf folder after a successful
                // upload.
                return Path.Combine(
                    CleanFolderName($"WFAI{WorkflowAssociationInstanceID}"),
                    CleanFolderName(this.ActivityName),
                    CleanFolderName(this.OfferChannelSubName));
            }
        }

        /// <summary>
        /// Only calls GetAllSegments and discards the result, so it throws only when that call
        /// throws.
        /// </summary>
        public void Connect()
        {
            try
            {
                this.GetAllSegments();
            }
            catch (Exception connectException)
            {
                connectException.HandleException();
                throw;
            }
        }

        public List<string> GetAllSegments()
        {
            try
            {
                // Returns a new empty list on every call.
                return new List<string>();
            }
            catch (Exception getSegments)
            {
                getSegments.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Entry point for a subscription group: it checks the group type, runs the export and then
        /// the upload, records distribution details, and updates the plan fulfillment state. Any
        /// exception is logged and rethrown before SubmitChanges runs.
        /// </summary>
        protected override System.Xml.Linq.XElement StartSubscriptionGroupActivation(
            ISubscriptionGroup subscriptionGroup)
        {
            try
            {
                var liveRampSubGroup = subscriptionGroup as LiveRampIdentityLinkSubscriptionGroup;
                // A null or differently typed group fails here, before any field is changed.
                if (liveRampSubGroup == null)
                {
                    throw LiveRampPelneRexException.NoLiveRampSubscriptionGroupHasBeenProvided();
                }
                // Must be stored before ExportData runs, because ExportData reads the group's file
                // name mask, segment name and target audience through this field.
                _liveRampSubscriptionGroup = liveRampSubGroup;

                if (this.Channel is ChannelLiveRampIdentityLink)
                {
                    if (liveRampSubGroup.IsDistributeSegment)
                    {
                        // For distribution, the group's selected channel must be this channel. A
                        // mismatch is logged with its invariant message and thrown before any file
                        // is written.
                        if (liveRampSubGroup.SelectedChannelId != this.IdentityLinkChannel.ID)
                        {
                            var notTheSame = LiveRampPelneRexException.TheConfiguredLiveRampIdentityLinkSubscriptionGroupChannelNotMatchToTheCurrentExecutingChannel();
                            this.AddLogMessage(notTheSame.InvariantMessage);
                            throw notTheSame;
                        }
                    }

                    // Order matters: ExportData fixes the file name, segment name and execution id
                    // that FulfillExport and the tracking row below rely on.
                    this.ExportData();
                    this.FulfillExport();

                    if (liveRampSubGroup.IsDistributeSegment)
                    {
                        var databaseLink = DatabaseAdapterFactory.CreateDatabaseObjects(this.ConnectionStrings);
                        var distributeSegmentDetails = new DistributeSegmentDetail
                        {
                            IsDistributeSegment = liveRampSubGroup.IsDistributeSegment,
                            ChannelId = liveRampSubGroup.SelectedChannelId.ToString(),
                            SegmentName = this._segmentName
                        };
                        // Only destination accounts marked IsSelected go into the record. With
                        // none selected, the record is still written, with no accounts.
                        foreach (var d in liveRampSubGroup.DestinationAccounts)
                        {
                            if (d.IsSelected)
                            {
                                distributeSegmentDetails.DestinationAccounts.Add(d.DestinationAccountId);
                            }
                        }
                        var newDbObject = JsonConvert.SerializeObject(distributeSegmentDetails);
                        // Creates the tracking table before the insert. The row stores the
                        // execution id, the serialized details, the local time, the channel
                        // execution id and the channel id.
                        LiveRampHelper.CreateTrackingTable(databaseLink);
                        LiveRampHelper.AddUploadToTrackingTable(
                            databaseLink,
                            this._liveRampNortaliaExecutionId,
                            newDbObject,
                            System.DateTime.Now,
                            this.ChannelExecutionID,
                            this.Channel.ID);
                    }
                }
                // The result element carries the execution id, the segment name and the exported
                // row count as attributes.
                var retn = new System.Xml.Linq.XElement("LiveRamp");
                retn.SetAttributeValue("rpiexecutionid", this._liveRampNortaliaExecutionId);
                retn.SetAttributeValue("segmentname", this._segmentName);
                retn.SetAttributeValue("count", this._rowCount);
                this.AddLogMessage(string.Format(PelneRex.Plugins.Globalization.Shared.ActivityCompletedWithSegmentNameAndRPIEXECUTIONID, _segmentName, _liveRampNortaliaExecutionId));

                var query = new InteractionWorkflowDataContext(this.OperationsConnectionString);

                var execution = WorkflowHelper.GetChannelExecution(
                    query.Context,
                    this.ChannelExecutionID);
                // Updates this execution's state results under the channel's subscribers metric,
                // with the literal 0 as the value and UTC time. Nothing is persisted until
                // SubmitChanges below.
                PlanFulfillmentHelper.UpdateStateResults(
                    query,
                    execution,
                    IdentityLinkChannel.ID,
                    IdentityLinkChannel.SubscribersMetricName,
                    IdentityLinkChannel.Name,
                    0,
                    DateTime.UtcNow,
                    false,
                    true);

                query.SubmitChanges();
                return retn;
            }
            catch (Exception storeExport)
            {
                storeExport.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Outside subscription groups nothing is exported; the result is an empty LiveRamp
        /// element.
        /// </summary>
        protected override XElement Broadcast()
        {
            return new XElement("LiveRamp");
        }

        /// <summary>
        /// Writes the target audience to the local export file and leaves the row count in
        /// _rowCount. Zero rows, or an error from LiveRampHelper.ValidateRecordCount, ends the
        /// export; the failure message is logged before the exception is rethrown.
        /// </summary>
        private void ExportData()
        {
            try
            {
                var liveRampChannel = (ChannelLiveRampIdentityLink)this.Channel;
                this.AddLogMessage(PelneRex.Plugins.Globalization.Shared.PreparingToExtractData);

                var template = liveRampChannel.ExportTemplate;
                // Pins the file name before ExportFilePath is read, so the mask is translated once
                // and the same file is uploaded later.
                this.SetExportFileName();
                var exportedFile = new FileInfo(this.ExportFilePath);

                // Creates the run's folder chain when it is missing.
                if (!string.IsNullOrEmpty(exportedFile.DirectoryName)
                    && !Directory.Exists(exportedFile.DirectoryName))
                {
                    Directory.CreateDirectory(exportedFile.DirectoryName);
                }
                // Sets space replacement in headers and excludes already-seen contacts on the
                // template object returned by ExportTemplate.
                template.ReplaceSpacesInHeader = true;
                template.DeduplicationRule = eDeduplicationRule.ExcludeAlreadySeenContacts;
                // E.g. the segment name "Spring buyers" becomes SPRING_BUYERS. Client 42 with
                // channel execution 7 gives an execution id of 42_7_ followed by a 14-digit local
                // timestamp.
                this._segmentName = _liveRampSubscriptionGroup.SegmentName.ToUpper().Replace(' ', '_');
                this._liveRampNortaliaExecutionId = $"{ClientID}_{ChannelExecutionID}_{DateTime.Now.ToString("yyyyMMddhhmmss")}";
                // Appends two constant columns: one named after the segment with value 1, and
                // RPIEXECUTIONID holding the run's execution id.
                template.Attributes.Add(new ExportAttribute {
                    Attribute = new AttributeConstant { Name = _segmentName, Value = 1 }
                });
                template.Attributes.Add(new ExportAttribute
                {
                    Attribute = new AttributeConstant { Name = "RPIEXECUTIONID", Value = _liveRampNortaliaExecutionId }
                });
                this.AddLogMessage(string.Format(PelneRex.Plugins.Globalization.Shared.AddedSegmentAndExecutionIDToExportedTemplateTotalAttributesExported0, template.Attributes.Count));
                // Upper-cases every exported column name, including those already on the template.
                foreach (var att in template.Attributes)
                {
                    att.ExportedAttributeName = att.ExportedAttributeName.ToUpper();
                }
                // The writer gets the file's bare name and its folder as separate arguments.
                var dataExport = new DataExport(
                    template,
                    exportedFile.Name,
                    exportedFile.Directory?.FullName);

                // Only the data file is produced: the sample and summary files are suppressed and
                // the temporary table is not kept.
                dataExport.Template.ExportSettings.SuppressSampleFile = true;
                dataExport.Template.ExportSettings.SuppressSummaryFile = true;
                dataExport.IsPersistTempTableEnabled = false;
                // Progress events are logged through _dataExport_ExportUpdate while Play runs.
                dataExport.ExportUpdate += this._dataExport_ExportUpdate;
                this.AddLogMessage(string.Format(PelneRex.Plugins.Globalization.Shared.AboutExtractDataLocation, ExportFilePath));

                var databaseConnectionObject = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                    this.ClientID,
                    template.DatabaseID);

                var connexionClient = this.ConnectionStrings.GetFileOutputWriter();
                if (template.IsDocumentDatabase)
                {
                    // For document database, we can't use the output table method, we need to stream
                    // the data into an export.
                    var devContext = databaseConnectionObject.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector().GetNewExecutionContext(template.DocumentDefinition);
                    // A DocumentDatabaseDecision audience becomes the context's filter. Any other
                    // audience type adds no filter in this branch.
                    var documentDatabaseDecision = _liveRampSubscriptionGroup.TargetAudience as DocumentDatabaseDecision;
                    if (documentDatabaseDecision != null)
                    {
                        devContext.AddFilterRule(documentDatabaseDecision);
                    }
                    _rowCount = dataExport.Play(
                        connexionClient,
                        devContext,
                        this.OperationsConnectionString,
                        out int dontCare);
                }
                else
                {
                    // Relational path: a SelectionRule audience is added as a filter. Other
                    // audience types add none here.
                    var selectionRule = this._liveRampSubscriptionGroup.TargetAudience as SelectionRule;
                    if (selectionRule != null)
                    {
                        dataExport.Filters.Add(selectionRule);
                    }
                    _rowCount = dataExport.Play(
                        connexionClient,
                        databaseConnectionObject,
                        new DocumentAudienceDefinitionLoader(this.OperationsConnectionString),
                        out int dontCare);
                }
                // Zero rows is a user error. The outer catch logs it and rethrows, which stops the
                // run before any upload.
                if (_rowCount == 0)
                {
                    _rowCount = 0;
                    throw OutboundDeliveryUserException.AttributesUsedPartChannelActivityConfigurationResultedZeroRowsBeingExported();
                }
                // LiveRampHelper.ValidateRecordCount then checks the count, and an exception from
                // it also ends the export.
                LiveRampHelper.ValidateRecordCount(_rowCount);
                this.AddLogMessage(string.Format(PelneRex.Plugins.Globalization.Shared.Exported0Records, _rowCount.ToString()));
            }
            catch (Exception exportException)
            {
                exportException.HandleException();
                this.AddLogMessage(PelneRex.Plugins.Globalization.Shared.ExportFailed + exportException.Message);
                throw;
            }
        }

        /// <summary>
        /// Uploads the exported file. It checks the FTP settings, creates the remote folder with
        /// retries, sends the file under the name returned by LiveRampHelper.GetUniqueFTPFileName,
        /// and deletes the local run folder on success. Copy failures throw only when
        /// FailOnCopyFailure is set; otherwise the file stays in the local output folder.
        /// </summary>
        private void FulfillExport()
        {
            try
            {
                var fileName = new FileInfo(this.ExportFilePath).Name;
                var location = this.IdentityLinkChannel.TargetFileConfiguration.FTPLocation;
                // Backslashes become forward slashes so the channel's directory path can serve as
                // a remote path, e.g. exports\lr becomes exports/lr.
                var directoryFolder = this.IdentityLinkChannel.DirectoryPath.Replace('\\', '/');

                // Settings are checked in this order: location, host, then, for non-basic FTP, the
                // user name and encrypted password. The first missing setting throws.
                if (location == null)
                {
                    throw PelneRex.Shared.Exceptions.DataflowUserException.FTPSettingsHaveNotBeenSet();
                }
                if (string.IsNullOrEmpty(location.Host))
                {
                    throw PelneRex.Shared.Exceptions.DataflowUserException.NoSFTPHostHasBeenConfigured();
                }

                this.AddLogMessage(string.Format(PelneRex.Shared.Globalization.Shared.AboutToMoveExportedDataToFTPServerAtWithFormat, location.Host));

                if (!location.UseBasicFTP)
                {
                    if (string.IsNullOrEmpty(location.UserName))
                    {
                        throw PelneRex.Shared.Exceptions.DataflowUserException.NoSFTPUserNameHasBeenConfigured();
                    }
                    if (string.IsNullOrEmpty(location.Password.EncryptedPassword))
                    {
                        throw PelneRex.Shared.Exceptions.DataflowUserException.NoSFTPPasswordHasBeenConfigured();
                    }
                }

                //create the target folder
                var commandDir = location.GetCreatSFTPDirectoryCommand(
                    directoryFolder,
                    true);

                //try 5 times to go over FTP firewall
                var counter = 0;
                var hasCreatFTPDirectoryCommandFailed = true;
                Exception exceptionCreatDirectory = null;

                // Makes up to five attempts, pausing one second after each failure, the last
                // included. E.g. failures on attempts 1 and 2 with success on 3 leave counter at 3
                // and no exception, while five failures take about five seconds and keep the last
                // exception.
                while (counter < 5 && hasCreatFTPDirectoryCommandFailed)
                {
                    counter += 1;
                    this.RequestCommand(commandDir, out exceptionCreatDirectory);

                    hasCreatFTPDirectoryCommandFailed = exceptionCreatDirectory != null;

                    if (hasCreatFTPDirectoryCommandFailed)
                    {
                        //This is needed to wait for the directory to successfully be created before sending the file over or the file sending to sftp will fail
                        Thread.Sleep(1000);
                    }
                }

                // A folder failure is logged, and thrown only when FailOnCopyFailure is set;
                // otherwise the upload is still attempted.
                if (exceptionCreatDirectory != null)
                {
                    exceptionCreatDirectory.HandleException();
                    this.AddLogMessage("An issue was encountered communicating with the sFTP service, files are available in the default file output folder");
                    if (this.IdentityLinkChannel.TargetFileConfiguration.FailOnCopyFailure)
                    {
                        throw exceptionCreatDirectory;
                    }
                }

                // From here on, fileName is the remote name; the local file is still read from
                // ExportFilePath.
                fileName = LiveRampHelper.GetUniqueFTPFileName(this, location, directoryFolder, fileName);

                //Sending the file to the folder
                var connexionServer = this.ConnectionStrings.GetFileOutputWriter();

                SendToSFTPCommand command = location.GetSendToSFTPCommand(
                    connexionServer,
                    fileName,
                    directoryFolder,
                    this.ExportFilePath,
                    true,
                    true);


                this.RequestCommand(command, out Exception exception);
                this.AddLogMessage(string.Format(PelneRex.Shared.Globalization.Shared.MovedToPathWithFormat, fileName, location.AddRootFolder(directoryFolder)));

                // A send failure is handled like a folder failure: it is logged, and thrown only
                // with FailOnCopyFailure, while the local file is kept.
                if (exception != null)
                {
                    exception.HandleException();
                    this.AddLogMessage(PelneRex.Shared.Globalization.Shared.AnIssueWasEncounteredCommunicatingWithTheFTPServerFilesAreAvailableInTheDefaultFileOutputFolder);
                    if (this.IdentityLinkChannel.TargetFileConfiguration.FailOnCopyFailure)
                    {
                        throw exception;
                    }
                }
                else
                {
                    this.AddLogMessage(string.Format(PelneRex.Shared.Globalization.Shared.FilesAreAvailableOnTheFTPServerInTheFolderWithFormat, location.AddRootFolder(directoryFolder)));
                    try
                    {
                        // After a successful send, the local file's whole folder is deleted
                        // recursively. A missing file returns early, and deletion errors are only
                        // logged, so the upload still counts as done.
                        var exportedFile = new FileInfo(this.ExportFilePath);
                        if (!exportedFile.Exists)
                        {
                            return;
                        }
                        exportedFile.Directory?.Delete(true);
                    }
                    catch (Exception eExportData)
                    {
                        eExportData.HandleException();
                    }
                }
            }
            catch (Exception fulfillExportException)
            {
                fulfillExportException.HandleException();
                throw;
            }
        }

        private void SetExportFileName()
        {
            // Reads ExportFileName while the cache is empty, so the mask is translated here and
            // later reads return the stored name.
            this._setExportFileName = this.ExportFileName;
        }

        private String GetProcessDirectory()
        {
            // Base folder for local exports, taken from the file output writer.
            return this.ConnectionStrings.GetFileOutputWriter().FileOutputPath;
        }

        private String TranslateMask(TextBuilder textBuilder)
        {
            try
            {
                // Uses the first interaction workflow record for this interaction; First throws if
                // there is none.
                var workflow = ContextHelper.GetClientOpsContext(this.OperationsConnectionString, false, false).InteractionWorkflows.First(
                    rec => rec.InteractionID == this.InteractionID);
                // Names are folder-cleaned before they are inserted. The offerchannel, dataflowid
                // and testmode parameters are set to empty strings.
                textBuilder.SetContext(
                    GetTextContext(
                        CleanFolderName(workflow.InteractionName),
                        CleanFolderName(workflow.AssociationName),
                        CleanFolderName(this.ActivityName),
                        CleanFolderName(this.OfferName),
                        CleanFolderName(this.Channel.Name),
                        String.Empty,
                        this.ChannelExecutionID.ToString(),
                        this.WorkflowAssociationInstanceID.ToString(),
                        String.Empty,
                        String.Empty));

                // Returns null when the builder yields no text; otherwise the text trimmed of
                // surrounding whitespace.
                return textBuilder.Text?.Trim();
            }
            catch (Exception translateMaskException)
            {
                translateMaskException.HandleException();
                throw;
            }
        }

        /// <summary>
        /// Arguments are positional. TranslateMask passes the association name as triggerName, the
        /// channel execution id as executionID and the workflow association instance id as
        /// workflowID.
        /// </summary>
        private static TextContext GetTextContext(
            String interactionName,
            String triggerName,
            String activityName,
            String offerName,
            String channelName,
            String offerChannelName,
            string executionID,
            string workflowID,
            string dataflowID,
            string isTest)
        {
            var context = new TextContext();
            context.SetParameter("interaction", interactionName);
            context.SetParameter("trigger", triggerName);
            context.SetParameter("activity", activityName);
            context.SetParameter("offer", offerName);
            context.SetParameter("channel", channelName);
            context.SetParameter("offerchannel", offerChannelName);
            context.SetParameter("id", executionID);
            context.SetParameter("workflowid", workflowID);
            context.SetParameter("dataflowid", dataflowID);
            context.SetParameter("testmode", isTest);
            return context;
        }

        private static string CleanFolderName(String folder)
        {
            return CampaignOutputHelper.CleanFolderName(folder);
        }

        /// <summary>
        /// Logs each progress event as the rows exported so far against _rowCount, which is
        /// assigned from Play's return value only after the export ends.
        /// </summary>
        private void _dataExport_ExportUpdate(object source, ExportEventArgs args)
        {
            this.AddLogMessage(string.Format(PelneRex.Plugins.Globalization.Shared.Exported0RecordsOf1, args.ExportedRows.ToString(), _rowCount.ToString()));
        }

    }
}
