/*
 * Exports a dataflow channel's selected records to a file for the LiveRamp channel, on top of the
 * shared export base. Before execution it reloads the offer template and puts the channel's export
 * template and directory path onto the extract. If the template exists in operational storage, the
 * stored copy is loaded. SetExportSettings adds a segment column and an execution-id column,
 * upper-cases the column names, and decides append, sample and summary behaviour. The execution id
 * it stores is later written to the tracking table by ExecuteFufillment, so SetExportSettings has
 * to run first. After the base export, the temp table name can be logged to the audit database
 * with an expiry, and distribute-segment uploads are recorded with their details as JSON.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.TextBuilder;
using System;
using System.IO;
using System.Linq;
using Globalization = PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp
{
    /// <summary>
    /// An instance of the Live Ramp Channel
    /// </summary>
    public class ActionInstanceLiveRamp : ActionInstanceExportBase
    {
        /// <summary>
        /// Number of days the export's temp table is kept; zero, the value both constructors set,
        /// means no audit lookup row is written after the export.
        /// </summary>
        private int _tempTablePersisted;
        /// <summary>
        /// Assigned in SetExportSettings and read when the distribute-segment upload is recorded,
        /// so it holds null until export settings have been applied.
        /// </summary>
        private string _liveRampNortaliaExecutionId;

#nullable disable
        /// <summary>
        /// Creates a new LiveRampInstance
        /// </summary>
        public ActionInstanceLiveRamp()
        {
            _tempTablePersisted = 0;
        }

        /// <summary>
        /// Creates a new LiveRampInstance
        /// </summary>
        public ActionInstanceLiveRamp(Process.Base.IAction action, Process.Base.ProcessInstance.IProcessInstance processInst) 
            : base(action, processInst)
        {
            _tempTablePersisted = 0;
        }

        /// <summary>
        /// Number of days to temporarily store the temp table, required for when data is in 3rd party platform like Oracle, and the user wants to rerun the channel/process
        /// </summary>
        [SerializorProperty("ttPs")]
        public int TempTablePersisted
        {
            get
            {
                return _tempTablePersisted;
            }

            set
            {
                // Returning early on an equal value means no change notification is raised when
                // nothing changed; setting 7 twice notifies only once.
                if (_tempTablePersisted == value)
                {
                    return;
                }
                _tempTablePersisted = value;
                RaisePropertyChanged("TempTablePersisted");
            }
        }

        /// <summary>
        /// Gets or Sets value of Live Ramp NORTALIA execution Id
        /// </summary>
        [SerializorProperty("lRpe")]
        public string LiveRampNortaliaExecutionId
        {
            get
            {
                return _liveRampNortaliaExecutionId;
            }
            set
            {
                if (_liveRampNortaliaExecutionId == value)
                {
                    return;
                }
                _liveRampNortaliaExecutionId = value;
                RaisePropertyChanged("LiveRampNortaliaExecutionId");
            }
        }
#nullable restore

        /// <summary>
        /// Indicates that this channel plugin is capable of reporting the number of records after execution has completed.
        /// </summary>
        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// perform actions before executing the main channel execution
        /// </summary>
        protected override void PerformPreExecutionInitialisation()
        {
            // Base initialisation runs before the LiveRamp-specific template handling below.
            base.PerformPreExecutionInitialisation();

            // reload the offer template to pick up anything that the designer may have changed in between the designer
            // saving the workflow and the workflow running
            ReLoadOfferTemplate();

            // Check the process to see if the export template is specified
            IChannelDataflow channel = ((ActionChannelExecution)ProcessAction).Channel;
            // Channels that are not data extracts skip all template handling, so only the base
            // initialisation and the offer reload apply to them.
            if (channel is IChannelDataExtract channelDataExtract)
            {
                try
                {
                    // The cast assumes every data extract channel reaching this point is a
                    // ChannelLiveRamp; any other type throws here, and the catch below wraps that
                    // as a LiveRamp initialisation failure.
                    ChannelLiveRamp channelLiveRamp = (ChannelLiveRamp)channelDataExtract;
                    channelDataExtract.IsExportTemplateRequired = true;
                    // Only when the LiveRamp channel has its own template is it copied onto the
                    // extract and the export path reset.
                    if (channelLiveRamp.ExportTemplate != null)
                    {
                        // EuPii logs the EU template message and every other file type logs the US
                        // one; the choice affects only the log.
                        if (channelLiveRamp.FileType == FileTypeEnum.EuPii)
                        {
                            LogCurrentActivity(Plugins.Globalization.Shared.ExportingDataUsingEUPIITemplate);
                        }
                        else
                        {
                            LogCurrentActivity(Plugins.Globalization.Shared.ExportingDataUsingUSPIITemplate);
                        }
                        channelDataExtract.ExportTemplate = channelLiveRamp.ExportTemplate;
                        // Clearing first leaves the path built from exactly one text part:
                        // DirectoryPath, or "/pelnerex_onboarding_pii_us" when that is null or
                        // empty.
                        channelDataExtract.TargetFileConfiguration.ExportPathTextBuilder.TextParts.Clear();
                        channelDataExtract.TargetFileConfiguration.ExportPathTextBuilder.TextParts.Add(new TextPartString { StringValue = string.IsNullOrEmpty(channelLiveRamp.DirectoryPath) ? "/pelnerex_onboarding_pii_us" : channelLiveRamp.DirectoryPath });
                    }

                    // Export Template.
                    if (channelDataExtract.ExportTemplate != null)
                    {
                        // Looks the template up by ID among the operational database's files and
                        // reloads the stored copy in place of the in-memory one.
                        StorageDataContext dbContext = new StorageDataContext(ProcessInstance.OperationalDatabase.ConnectionString);
                        // If no stored file has the template's ID, the in-memory template is kept
                        // unchanged.
                        if (dbContext.Files.Where(file => file.ID == channelDataExtract.ExportTemplate.ID).Any())
                        {
                            ISerializor expTemplate = dbContext.GetSerializationObject(channelDataExtract.ExportTemplate.ID, true, null, false, null);
                            // The assignment happens only when the loaded object is an
                            // ExportTemplate.
                            if (expTemplate is ExportTemplate exportTemplate)
                            {
                                channelDataExtract.ExportTemplate = exportTemplate;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in this block is logged and then rethrown wrapped as a LiveRamp
                    // pre-execution failure, so the run stops before any export.
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw LiveRampPelneRexException.FailedToPerformLiveRampPreExecutionInitialization(ex);
                }
            }
        }

        /// <summary>
        /// Sets the export settings.
        /// </summary>
        /// <param name="exportTemplate">Export template.</param>
        protected override void SetExportSettings(ExportTemplate exportTemplate)
        {
            ActionChannelExecution actionChannelExecution = (ActionChannelExecution)ProcessAction;
            ChannelLiveRamp channelLiveRamp = (ChannelLiveRamp)actionChannelExecution.Channel;
            LiveRampOffer? offer = (LiveRampOffer?)actionChannelExecution.OfferTemplate;
            // For distribute-segment offers the offer must name this same channel; a mismatch
            // throws a user exception before any export columns are added.
            if (offer.IsDistributeSegment)
            {
                var channelId = offer.SelectedChannelId;
                if (!channelId.Equals(channelLiveRamp.ID))
                {
                    throw LiveRampUserException.OfferActivityIsConfiguredWithAMismatchedChannel();
                }
            }
            exportTemplate.ReplaceSpacesInHeader = true;
            // Segment names become upper case with spaces turned into underscores, e.g. "Gold
            // buyers" becomes "GOLD_BUYERS"; GetDistributeSegmentDetails applies the same rule, so
            // the column name and the tracking details match.
            string segmentName = offer.SegmentName.ToUpper().Replace(' ', '_');
            // Joins the client id, the channel execution id and a 14-digit timestamp with
            // underscores; it is kept in the serialized property so the tracking row written after
            // the export carries the same value as the exported column.
            LiveRampNortaliaExecutionId = $"{GetCurrentClientId()}_{ChannelExecutionID}_{DateTime.Now.ToString("yyyyMMddhhmmss")}";
            // Adds a constant column named after the segment, with the value 1 on every exported
            // row.
            exportTemplate.Attributes.Add(new ExportAttribute
            {
                Attribute = new AttributeConstant
                {
                    Name = segmentName, 
                    Value = 1
                }
            });
            // A second constant column writes the execution id into every row of the file.
            exportTemplate.Attributes.Add(new ExportAttribute
            {
                Attribute = new AttributeConstant
                {
                    Name = "RPIEXECUTIONID",
                    Value = LiveRampNortaliaExecutionId
                }
            });
            // Runs after both constant columns are added, so they are upper-cased along with every
            // existing column.
            foreach (var attribute in exportTemplate.Attributes)
            {
                attribute.ExportedAttributeName = attribute.ExportedAttributeName.ToUpper();
            }
            // The base settings are applied before the append and sample decisions below, so those
            // assignments come last.
            base.SetExportSettings(exportTemplate);
            // Dataflow instances append when either the iteration or the wave is past the first:
            // IterationNumber 1 with Wave 2 gives Append true, and 1 with 1 gives false; other
            // instances decide by wave alone.
            if (ProcessInstance is DataflowInstance instance)
            {
                // append all exports when we're on subsequent iteration or wave
                if (instance.IterationNumber > 1 || instance.Wave > 1)
                {
                    exportTemplate.ExportSettings.Append = true;
                }
                else
                {
                    exportTemplate.ExportSettings.Append = false;
                }
            }
            // for 3rd party platform, the wave iteration is mapped to wave number of RPE
            else if (ProcessInstance.Wave > 1)
            {
                exportTemplate.ExportSettings.Append = true;
            }
            else
            {
                exportTemplate.ExportSettings.Append = false;
            }

            // Always create sample file for the data extract channel, and store it for the activity.
            SampleFile sampleFileOptions = exportTemplate.ExportSettings.SampleFileOptions;
            // Sample creation starts on and is turned off further down only if sample suppression
            // ends up true.
            sampleFileOptions.CreateSampleFile = true;
            // Offer-level suppression flags are copied first; the channel's flags below can only
            // switch suppression on, never off.
            if (actionChannelExecution.OfferTemplate is DataExtractTemplate dataExtractTemplate)
            {
                exportTemplate.ExportSettings.SuppressSampleFile = dataExtractTemplate.SuppressSampleFile;
                exportTemplate.ExportSettings.SuppressSummaryFile = dataExtractTemplate.SuppressSummaryFile;
            }
            if (channelLiveRamp.TargetFileConfiguration.SuppressSampleFile)
            {
                exportTemplate.ExportSettings.SuppressSampleFile = true;
            }
            if (channelLiveRamp.TargetFileConfiguration.SuppressSummaryFile)
            {
                exportTemplate.ExportSettings.SuppressSummaryFile = true;
            }

            // When the extract location is not an external content provider and the channel's
            // append-to-existing-network-files option is set, Append is forced true whatever the
            // wave and iteration gave.
            if (channelLiveRamp.TargetFileConfiguration.ExtractLocationType != eExtractLocation.ExternalContentProvider &&
                channelLiveRamp.TargetFileConfiguration.ExtractLocationType != eExtractLocation.ExternalContentProvider &&
                channelLiveRamp.TargetFileConfiguration.AppendToExistingNetworkFiles)
            {
                exportTemplate.ExportSettings.Append = true;
            }

            if (exportTemplate.ExportSettings.SuppressSampleFile)
            {
                sampleFileOptions.CreateSampleFile = false;
            }

            // A sample size of zero or less falls back to 20 rows.
            if (sampleFileOptions.SampleSize <= 0)
            {
                sampleFileOptions.SampleSize = 20;
            }
        }

        /// <summary>
        /// Executes the fufillment.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                ActionChannelExecution actionChannelExecution = (ActionChannelExecution)ProcessAction;
                LiveRampOffer offer = (LiveRampOffer)actionChannelExecution.OfferTemplate;
                // The record count is checked before the base export runs, so if the helper
                // throws, nothing is exported.
                LiveRampHelper.ValidateRecordCount(_SelectedCount);
                bool returnValue = base.ExecuteFufillment();
                // An audit lookup is written only when a retention period is set and the export
                // produced a persisted temp table name.
                if (_tempTablePersisted > 0)
                {
                    if (!string.IsNullOrWhiteSpace(DataExport?.PersistedTempTableName))
                    {
                        // record temp table name to audit database
                        try
                        {
                            using (ClientAuditContext dbContext = ContextHelper.GetClientAuditContext(ProcessInstance.ConnectionStrings.AuditDatabase))
                            {
                                // The lookup row expires TempTablePersisted days after now; 7
                                // gives an ExpiryDate one week after ExecutionDate.
                                dbContext.ExportTempTableLookups.Add(new ExportTempTableLookup
                                {
                                    ActivityName = actionChannelExecution.ActivityName,
                                    InteractionName = ((IProcessInstanceDataflow)ProcessInstance).InteractionName,
                                    ChannelExecutionID = ChannelExecutionID,
                                    ExecutionDate = DateTime.Now,
                                    ExpiryDate = DateTime.Now.AddDays(_tempTablePersisted),
                                    TempTableName = DataExport.PersistedTempTableName,
                                    WorkflowAssociationID = ProcessInstance.WorkflowAssociationInstanceID
                                });
                                dbContext.SaveChanges();
                                LogCurrentActivity(string.Format(Globalization.Shared.ExportDataHasBeenPersistedForAuditingInTableWithFormat, this.DataExport.PersistedTempTableName));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Audit write failures are logged and swallowed, so a completed export
                            // still returns the base result.
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
                // For distribute-segment offers, makes sure the tracking table exists, then
                // records this upload with the execution id from SetExportSettings and the JSON
                // segment details.
                if (offer.IsDistributeSegment)
                {
                    LiveRampHelper.CreateTrackingTable(ProcessInstance.DatabaseObjects);
                    LiveRampHelper.AddUploadToTrackingTable(
                        ProcessInstance.DatabaseObjects,
                        LiveRampNortaliaExecutionId,
                        GetDistributeSegmentDetails(),
                        DateTime.Now,
                        ChannelExecutionID,
                        actionChannelExecution.Channel.ID);
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the the message that is reported when execution of the channel is completed.
        /// </summary>
        protected override string GetPulseMessage()
        {
            // Without a channel execution action there is nothing to describe, so an empty message
            // is returned.
            var actionChannelExecution = this.ProcessAction as ActionChannelExecution;
            if (actionChannelExecution == null)
            {
                return string.Empty;
            }
            var dataflowInstance = (IProcessInstanceDataflow)ProcessInstance;
            // A count of exactly one picks the singular wording; every other count, zero included,
            // uses the plural messages below.
            if (_rowCount == 1)
            {
                // With an offer the message names the channel, offer and activity; without one it
                // names the export file and the original activity name.
                if (actionChannelExecution.OfferID.HasValue)
                {
                    return string.Format(
                        Plugins.Globalization.Shared.RowHasBeenExportedViaChannelAsPartOfOfferByActivityIn,
                        (object)_rowCount.ToString(),
                        actionChannelExecution.Channel.Name,
                        actionChannelExecution.OfferName,
                        actionChannelExecution.ActivityName,
                        dataflowInstance.InteractionName,
                        dataflowInstance.WorkflowType.ToLower());
                }
                else
                {
                    // FileInfo.Name reduces ExportFilePath to just its file name for the message.
                    return string.Format(
                        Plugins.Globalization.Shared.RowHasBeenExportedToFileByActivityIn,
                        (object) _rowCount.ToString(), (object) new FileInfo(ExportFilePath).Name, (object) actionChannelExecution.OriginalActivityName, (object) dataflowInstance.InteractionName, (object) dataflowInstance.WorkflowType.ToLower());
                }
            }
            if (actionChannelExecution.OfferID.HasValue)
            {
                return string.Format(
                    Plugins.Globalization.Shared.RowsHaveBeenExportedViaChannelAsPartOfOfferByActivityIn,
                    (object) _rowCount.ToString(),
                    (object)actionChannelExecution.Channel.Name,
                    (object)actionChannelExecution.OfferName,
                    (object)actionChannelExecution.ActivityName,
                    (object) dataflowInstance.InteractionName,
                    (object)dataflowInstance.WorkflowType.ToLower());
            }
            else
            {
                return string.Format(
                    Plugins.Globalization.Shared.RowsHaveBeenExportedToFileByActivityIn,
                    (object) _rowCount.ToString(), (object) new FileInfo(ExportFilePath).Name, (object) actionChannelExecution.OriginalActivityName, (object) dataflowInstance.InteractionName, (object) dataflowInstance.WorkflowType.ToLower());
            }
        }

        /// <summary>
        /// Gets a value indicating whether this action requires export even when executed in test mode.
        /// </summary>
        protected override bool IsExportRequiredInTestMode
        {
            get
            {
                // Export in test mode is required only when the channel is a ChannelDataExtract
                // with its own flag set; any other action or channel yields false.
                IChannelDataflow channelDataflow = (ProcessAction as ActionChannelExecution)?.Channel;
                if (channelDataflow == null)
                {
                    return false;
                }
                ChannelDataExtract channelDataExtract = channelDataflow as ChannelDataExtract;
                return channelDataExtract != null && channelDataExtract.IsExportRequiredInTestMode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether ExecuteFufillment is required even when executed in test mode.
        /// </summary>
        protected override bool IsExecuteFulfillmentRequiredInTestMode => IsExportRequiredInTestMode;

        private Guid GetCurrentClientId()
        {
            // Uses the dataflow instance's client id, and falls back to the thread's client id
            // when the instance is not a dataflow instance or has no client id.
            return ((ProcessInstance as IProcessInstanceDataflow)?.ClientID) ?? ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// Builds the JSON stored with the tracking upload: the channel id, the normalised segment
        /// name and the selected destination accounts. Non-distribute offers get an empty string.
        /// </summary>
        private string GetDistributeSegmentDetails()
        {
            try
            {
                ActionChannelExecution actionChannelExecution = (ActionChannelExecution)ProcessAction;
                LiveRampOffer offer = (LiveRampOffer)actionChannelExecution.OfferTemplate;
                if (!offer.IsDistributeSegment)
                {
                    return string.Empty;
                }
                DistributeSegmentDetail distributeSegmentDetail = new DistributeSegmentDetail()
                {
                    IsDistributeSegment = offer.IsDistributeSegment,
                    ChannelId = offer.SelectedChannelId.ToString(),
                    SegmentName = offer.SegmentName.ToUpper().Replace(' ', '_'),
                };
                // Only selected accounts are kept; three accounts with two selected give a list of
                // two ids.
                foreach (var destinationAccount in offer.DestinationAccounts)
                {
                    if (destinationAccount.IsSelected)
                    {
                        distributeSegmentDetail.DestinationAccounts.Add(destinationAccount.DestinationAccountId);
                    }
                }
                return JsonConvert.SerializeObject(distributeSegmentDetail);
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown to ExecuteFufillment, whose own handler logs them
                // again before rethrowing.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
