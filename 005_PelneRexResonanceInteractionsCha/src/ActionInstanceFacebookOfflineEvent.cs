/*
 * Builds and sends offline conversion events to Facebook in three steps. Step one obtains an
 * offline event ID, either creating one or reusing the template's, and stores it with the upload
 * tag in upload.xml. Step two turns campaign contact rows into JSON batch files whose match fields
 * are SHA-256 hashed. Step three uploads each file, deletes it, and records the processed count
 * and the event ID. The files sit in a queue folder under the export directory, a client-ID folder
 * and OfferContentId, which GetOutgoingDirectory fills in on first use so that the steps and
 * TidyUp resolve the same path. The operational path stages upload.xml in
 * StageOperationalActivity_CreateAssets, then builds files from trigger messages and uploads them
 * the same way, and rejected events from both paths go to an invalid-event tracking table.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Each step of ExecuteFufillment runs only when IsTaskRequired reports its key ("cCa", "bCau",
    /// "uCau"), and RegisterTaskComplete is called for that key once the step's work has finished.
    /// </summary>
    public class ActionInstanceFacebookOfflineEvent : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Folder directly under the export directory; beneath it sits one folder per client ID,
        /// and beneath that one folder per execution named by OfferContentId.
        /// </summary>
        public const string FacebookOfflineEventQueueFolderName = "FacebookOfflineEventQueue";

        #region Properties
        /// <summary>
        /// Name of this execution's queue folder. GetOutgoingDirectory sets it from
        /// ExpectedActivityName when blank, and TidyUp and the empty-contact-list path use it to
        /// delete the folder.
        /// </summary>
        private string _offerContentId;
        [SerializorProperty("aID")]
        public string OfferContentId
        {
            get
            {
                return _offerContentId;
            }

            set
            {
                // Setting the same value returns early, so no change notification is raised.
                if (_offerContentId == value)
                    return;
                _offerContentId = value;
                RaisePropertyChanged(nameof(OfferContentId));
            }
        }

        /// <summary>
        /// Contact ID of the row being read when the last batch file was written.
        /// BuildOfflineEventUsers skips rows whose contact ID is at or below it, so rows already
        /// queued are not written again.
        /// </summary>
        private string _lastContactId;
        [SerializorProperty("lCi")]
        public string LastContactId
        {
            get
            {
                return _lastContactId;
            }

            set
            {
                if (_lastContactId == value)
                    return;
                _lastContactId = value;
                RaisePropertyChanged(nameof(LastContactId));
            }
        }
        #endregion

        #region New execution
        /// <summary>
        /// Runs the steps in order. After each step it calls PerformProgressCheck and returns false
        /// as soon as that fails, leaving later steps for a later run. Any exception is logged as a
        /// business exception and rethrown.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // The as casts and ?. mean that another action or channel type gives null instead
                // of throwing; the null channel is handled below.
                var channelExecution = ProcessAction as ActionChannelExecution;
                var channel = channelExecution?.Channel as ChannelFacebookOfflineEvent;
                var template = (FacebookOfflineEventTemplate?)channelExecution?.OfferTemplate;

                // When selected count is zero, skip all services include creating offline event
                if (SelectedCount == 0)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.NoAvailableCampaignRecordsFoundExecutionWillBeTerminated);
                    // Marking the execution Completed and returning true means no offline event is
                    // created and nothing is built or uploaded.
                    UpdateChannelExecutionStatus(ChannelExecutionStatus.Completed);
                    return true;
                }

                // Without a Facebook offline event channel the execution reports failure and none
                // of the steps run.
                if (channel is null)
                {
                    return false;
                }

                var connection = channel.GetNewFacebookConnection();
                if (IsTaskRequired("cCa"))
                {
                    // This step needs the template to be present. When UseExisting is false, a new
                    // offline event is created under the channel's ad account and business using
                    // the template's name and description; otherwise the template's stored event
                    // ID is used.
                    var offlineEventId = !template!.UseExisting ?
                        connection.CreateOfflineEvent(channel.AdAccount.AccountID, channel.AdAccount.AdBusiness.BusinessId, template.OfflineEventName, template.OfflineEventDescription) :
                        template.OfflineEvent.OfflineEventID;

                    // A permission failure is logged with its message and rethrown, so upload.xml
                    // is not written and "cCa" is not registered; the next run repeats this step.
                    if (template.AssignToAdAccount)
                    {
                        try
                        {
                            connection.AssignAdAccountPermission(channel.AdAccount.AccountID, channel.AdAccount.AdBusiness.BusinessId, offlineEventId);
                        }
                        catch (Exception ex)
                        {
                            LogCurrentActivity($"{Plugins.Globalization.Shared.FailedToAssignAdAccountAndSetOfflineEventsForAutoTracking}{ex.Message}");
                            throw;
                        }
                    }

                    // Resolving the outgoing folder can set OfferContentId, and that is the value
                    // later steps and TidyUp use.
                    var outgoingDirectory = GetOutgoingDirectory();
                    var fileName = "upload.xml";

                    // upload.xml is one element r with attribute eid holding the event ID and ut
                    // holding the upload tag. UploadOfflineEventData reads these two attribute
                    // names back, so they must stay in step.
                    var exportPath = new XElement("r");
                    exportPath.SetAttributeValue("eid", offlineEventId);
                    exportPath.SetAttributeValue("ut", template.UploadTag);

                    // XElement.Save overwrites an existing upload.xml, so rerunning this step
                    // replaces the stored event ID.
                    exportPath.Save(Path.Combine(outgoingDirectory, fileName), SaveOptions.DisableFormatting);

                    // Registered only after upload.xml exists, so a failure earlier in the block
                    // repeats the whole step.
                    RegisterTaskComplete("cCa");

                    if (!PerformProgressCheck())
                        return false;
                }

                if (IsTaskRequired("bCau"))
                {
                    // Build the Offline Event User
                    BuildOfflineEventUsers();

                    RegisterTaskComplete("bCau");

                    if (!PerformProgressCheck())
                        return false;
                }

                if (IsTaskRequired("uCau"))
                {
                    // Upload Offline Event Data
                    UploadOfflineEventData();

                    RegisterTaskComplete("uCau");

                    if (!PerformProgressCheck())
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }

        /// <summary>
        /// Declares that this action uses a selected count, which ExecuteFufillment tests for zero
        /// before doing any work.
        /// </summary>
        public override bool IsSelectedCountRequired => true;
        #endregion

        #region Tidy up
        /// <summary>
        /// Deletes this execution's queue folder before the base tidy-up runs.
        /// CleanupFacebookOfflineEventPath logs its own errors without rethrowing, so a failed
        /// delete does not stop the base call.
        /// </summary>
        public override void TidyUp(
            bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                CleanupFacebookOfflineEventPath(
                    OfferContentId);

                base.TidyUp(
                    tidyUpCurrentInstancesOnly);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }
        #endregion

        #region Per-instance assets
        /// <summary>
        /// Only wraps the base call with logging; the queue folder is removed by TidyUp, not here.
        /// </summary>
        public override void CleanUpAssets(
            bool persistOfferAssets)
        {
            try
            {
                base.CleanUpAssets(
                    persistOfferAssets);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Reads contact rows ordered by contact ID and turns each valid row into one JSON event. A
        /// file is written whenever the list reaches OfflineEventBatchUploadLimit, plus one more
        /// for the remainder, and LastContactId is advanced after each file. Rows are only read
        /// when HasDataflowTemplate is true.
        /// </summary>
        private void BuildOfflineEventUsers()
        {
            var channelExecution = ProcessAction as ActionChannelExecution;
            var template = (FacebookOfflineEventTemplate?)channelExecution?.OfferTemplate;
            var channel = channelExecution?.Channel as ChannelFacebookOfflineEvent;

            var outgoingDirectory = GetOutgoingDirectory();

            // Counts rows rejected for their event data; rows skipped by the contact-ID or key
            // checks are not counted.
            var invalidCount = 0;
            // Updated on every row that has a contact ID, whether or not the row turns out valid.
            // Invalid events are tracked under it, and LastContactId is copied from it.
            var lastSuccessfullContactId = string.Empty;

            if (HasDataflowTemplate)
            {
                var dataSampler = GetOfferDataSampler();
                // Ordering by contact ID lets the skip test below work: on a rerun, every row at
                // or below the stored LastContactId comes first and is passed over.
                dataSampler.OrderByRPContactID = true;
                // A reader that fails to open is treated as an empty contact list.
                if (!dataSampler.OpenReader())
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.ContactListEmpty);
                    // This also deletes upload.xml, and UploadOfflineEventData throws when that
                    // file is missing.
                    CleanupFacebookOfflineEventPath(OfferContentId);
                    // Nothing is left to upload once the queue folder is removed.
                    RegisterTaskComplete("uCau");
                    return;
                }

                LogCurrentActivity_FlushOnLargeOutput(
                    Plugins.Globalization.Shared.AboutToBuildOfflineEventData,
                    flushThreshold: 1000);

                var row = dataSampler.ReadNextRow();
                // Without a template, the method returns before any row is converted or any file
                // is written.
                if (template is null) { return; }

                var jsonList = new List<JObject>();
                // Keyed by contact ID, so a contact with several invalid rows keeps only the last
                // event name recorded.
                var invalidEventTracking = new Dictionary<string, string>();
                while (row != null)
                {
                    string eventName;

                    var user = new JObject();
                    var invalidUser = false;

                    var contactRow = row.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(RPContactID.DatabaseColumnName));
                    OfferDataSamplerAttribute? instanceContactKeyRecord = null;
                    object? instanceContactKeyValue = null;

                    // When an instance contact key is configured, its value becomes extern_id in
                    // user_data.
                    if (InstanceContactKey is not null)
                    {
                        instanceContactKeyRecord = row.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(InstanceContactKey.DatabaseColumnName));
                        instanceContactKeyValue = instanceContactKeyRecord!.Value;
                    }

                    if (contactRow?.Value != null)
                    {
                        lastSuccessfullContactId = contactRow.Value.ToString();
                    }

                    // Relational example: with LastContactId "120", rows with contact IDs 118 and
                    // 120 are skipped and 121 is built.
                    var shouldSkip = false;
                    if (!ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
                    {
                        // When either ID does not parse as a long, including a null LastContactId
                        // on a first run, the row is not skipped by this test.
                        if (long.TryParse(LastContactId, out var lastContactId) && long.TryParse(lastSuccessfullContactId, out var contactId))
                        {
                            if (lastContactId >= contactId)
                            {
                                shouldSkip = true;
                            }
                        }
                    }
                    else
                    {
                        // Document mode compares the IDs as ordinal strings. A null LastContactId
                        // sorts below every string, so nothing is skipped on a first run.
                        if (string.Compare(LastContactId, lastSuccessfullContactId, StringComparison.Ordinal) >= 0)
                        {
                            shouldSkip = true;
                        }
                    }

                    // Rows with no instance contact key value are skipped without being counted.
                    // When no key is configured the value stays null, so every row is skipped.
                    if (instanceContactKeyValue == null || instanceContactKeyValue is DBNull)
                    {
                        shouldSkip = true;
                    }

                    if (shouldSkip)
                    {
                        row = dataSampler.ReadNextRow();
                        continue;
                    }

                    // match becomes user_data and customData becomes custom_data on the event; the
                    // remaining event fields sit at the top level of the event object.
                    var match = new JObject();
                    var customData = new JObject();

                    if (InstanceContactKey != null && instanceContactKeyRecord != null)
                    {
                        match["extern_id"] = new JValue(instanceContactKeyValue);
                    }
                    
                    // Inputs to the final validity test: an event needs a name and an event_time,
                    // and an event named Purchase also needs both value and currency.
                    var hasRequiredPurchaseValue = false;
                    var hasRequiredPurchaseCurrency = false;
                    var hasCustomEventTime = false;
                    eventName = string.Empty;
                    // Each mapping names a source column and an output field. Event fields go on
                    // the event itself, custom data goes under custom_data unhashed, lead_id goes
                    // under user_data unhashed, and every other field is hashed into user_data.
                    foreach (var userData in template.CustomerData)
                    {
                        if (userData.FieldAttribute != null)
                        {
                            // The mapped column must be present in the row; the name match ignores
                            // case.
                            var index = row.IndexOf(row.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(userData.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                            var attributeValue = row[index];

                            // A null or DBNull value leaves the field unset, which can still fail
                            // the name or time test below.
                            if (attributeValue.Value is not DBNull && attributeValue.Value != null)
                            {
                                if (userData.IsEventData)
                                {
                                    // The name is checked against FacebookHelper.ValidEventNames
                                    // ignoring case and replaced by the list's own spelling. An
                                    // unknown name rejects the row and ends the mapping loop for
                                    // it.
                                    if (userData.FieldHeader.Equals("event_name"))
                                    {
                                        eventName = attributeValue.Value.ToString();

                                        var validEventName = FacebookHelper.ValidEventNames.FirstOrDefault(rec => string.Equals(rec, eventName, StringComparison.InvariantCultureIgnoreCase));
                                        if (validEventName != null)
                                        {
                                            eventName = validEventName;
                                            user[userData.FieldHeader] = new JValue(eventName);
                                        }
                                        else
                                        {
                                            if (InstanceContactKey != null && instanceContactKeyRecord != null && eventName is not null)
                                            {
                                                invalidEventTracking[lastSuccessfullContactId] = eventName;
                                            }

                                            invalidUser = true;
                                            break;
                                        }
                                    }
                                    else if (userData.FieldHeader.Equals("event_time"))
                                    {
                                        // A time in the future or more than 90 days old rejects
                                        // the row: 91 days ago fails, 89 days ago passes and is
                                        // sent as Unix seconds. If event_time is mapped before
                                        // event_name, the name tracked for a rejected row is still
                                        // empty. DateTime.Parse throws on text it cannot read.
                                        var eventTime = DateTime.Parse(attributeValue.Value.ToString());
                                        if (eventTime > DateTime.Now || eventTime < DateTime.Now.AddDays(-90))
                                        {
                                            invalidUser = true;
                                            invalidEventTracking[lastSuccessfullContactId] = eventName;
                                            break;
                                        }
                                        else
                                        {
                                            hasCustomEventTime = true;
                                            user[userData.FieldHeader] = new JValue(DateTimeOffset.Parse(attributeValue.Value.ToString()).ToUnixTimeSeconds());
                                        }
                                    }
                                    else
                                    {
                                        // Other event fields are kept only when the current event
                                        // name contains "Purchase" in any case and the value is
                                        // non-empty. This means event_name must come earlier in
                                        // CustomerData; otherwise these fields are dropped and the
                                        // flags stay false.
                                        var value = attributeValue.Value.ToString();

                                        if (eventName.IndexOf("Purchase", StringComparison.InvariantCultureIgnoreCase) > -1 && !string.IsNullOrEmpty(value))
                                        {
                                            if (userData.FieldHeader.Equals("value"))
                                            {
                                                hasRequiredPurchaseValue = true;
                                            }

                                            if (userData.FieldHeader.Equals("currency"))
                                            {
                                                hasRequiredPurchaseCurrency = true;
                                            }

                                            user[userData.FieldHeader] = new JValue(value);
                                        }
                                    }
                                }
                                else if (userData.IsCustomData)
                                {
                                    // Custom data keeps the raw column value without hashing.
                                    customData[userData.FieldHeader] = new JValue(attributeValue.Value);
                                }
                                else if (userData.FieldHeader == "lead_id")
                                {
                                    // lead_id is matched on its raw value without hashing.
                                    match[userData.FieldHeader] = new JValue(attributeValue.Value);
                                }
                                else
                                {
                                    // For a date or time column, doby, dobm and dobd keep only the
                                    // year, month or day before hashing; any other header leaves
                                    // customDate empty. The value must be a DateTime for this cast
                                    // to succeed.
                                    if (attributeValue.DataType == ColumnDataType.Date ||
                                        attributeValue.DataType == ColumnDataType.Time)
                                    {
                                        var customDate = string.Empty;
                                        var tDate = (DateTime)attributeValue.Value;
                                        if (string.Equals(userData.FieldHeader, "doby", StringComparison.InvariantCulture))
                                        {
                                            // Example: a value of 1984-07-03 gives "1984" for
                                            // doby, "07" for dobm and "03" for dobd.
                                            customDate = tDate.ToString("yyyy");
                                        }
                                        else if (string.Equals(userData.FieldHeader, "dobm", StringComparison.InvariantCulture))
                                        {
                                            customDate = tDate.ToString("MM");
                                        }
                                        else if (string.Equals(userData.FieldHeader, "dobd", StringComparison.InvariantCulture))
                                        {
                                            customDate = tDate.ToString("dd");
                                        }

                                        // Date parts are hashed with ToSha256(false), while other
                                        // values below use ToSha256(true).
                                        match[userData.FieldHeader] = new JValue((customDate.ToSha256(false)));
                                    }
                                    else
                                    {
                                        match[userData.FieldHeader] = new JValue((attributeValue.Value.ToString().ToSha256(true)));
                                    }
                                }
                            }
                        }
                    }
                    if (!invalidUser)
                    {
                        // Example: a Purchase row with a valid time and a value but no currency is
                        // rejected here. The Purchase test is case-sensitive, but by this point
                        // the name already has the valid list's spelling.
                        if (string.IsNullOrEmpty(eventName) ||
                            !hasCustomEventTime ||
                            (eventName.Equals("Purchase") && (!hasRequiredPurchaseValue || !hasRequiredPurchaseCurrency)))
                        {
                            invalidUser = true;
                            invalidEventTracking[lastSuccessfullContactId] = eventName;
                        }
                    }

                    if (!invalidUser)
                    {
                        user["user_data"] = match;
                        user["custom_data"] = customData;
                        jsonList.Add(user);
                    }
                    else
                    {
                        invalidCount++;
                    }

                    // When the list reaches the upload limit it is serialized to a new GUID-named
                    // file and optionally copied. LastContactId is set only after the file is
                    // written, and then the list is cleared.
                    if (jsonList.Count >= AppSettingsConfig.Plugins.Facebook.OfflineEventBatchUploadLimit)
                    {
                        string jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(jsonList);
                        // The N format gives 32 hex digits without dashes. A unique name matters
                        // because WriteContentToFile opens files with CreateNew, which fails if
                        // the file already exists.
                        string offlineEventFileName = $"{Guid.NewGuid():N}.json";
                        WriteContentToFile(outgoingDirectory, offlineEventFileName, jsonContent);
                        SaveDataFiles(channel!, offlineEventFileName, outgoingDirectory);
                        LastContactId = lastSuccessfullContactId;

                        jsonList.Clear();
                    }

                    row = dataSampler.ReadNextRow();
                }

                // Writes the rows left below the limit and moves LastContactId to the last row
                // read.
                if (jsonList.Any())
                {
                    string jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(jsonList);
                    string offlineEventFileName = $"{Guid.NewGuid():N}.json";
                    WriteContentToFile(outgoingDirectory, offlineEventFileName, jsonContent);
                    SaveDataFiles(channel!, offlineEventFileName, outgoingDirectory);
                    LastContactId = lastSuccessfullContactId;

                    jsonList.Clear();
                }

                dataSampler.CloseReader();

                // The count covers both invalid event names and failed time or Purchase checks,
                // even though the message is about event names.
                if (invalidCount > 0)
                {
                    LogCurrentActivity(string.Format(Plugins.Globalization.Shared.InvalidEventNameCount0, invalidCount));
                }

                if (!invalidEventTracking.Any())
                {
                    return;
                }

                // CreateInvalidTrackingTable is called before the inserts. Each tracked contact is
                // stored with its event name, the current time, the channel execution ID and the
                // channel ID.
                FacebookHelper.CreateInvalidTrackingTable(ProcessInstance.DatabaseObjects);

                foreach (var tracking in invalidEventTracking)
                {
                    FacebookHelper.AddOfflineInvalidEventToTrackingTable(
                        ProcessInstance.DatabaseObjects,
                        tracking.Key,
                        tracking.Value,
                        DateTime.Now,
                        ChannelExecutionID,
                        channel!.ID);
                }
            }
        }

        private void SaveDataFiles(
            ChannelFacebookOfflineEvent channel,
            string offlineEventFileName,
            string outgoingDirectoryPath)
        {
            if (!channel.SaveDataFilesEnabled)
            {
                return;
            }
            var offlineEventFilePath = Path.Combine(outgoingDirectoryPath, offlineEventFileName);

            var dataFileDirectoryPath =
                Path.Combine(AppSettingsConfig.Plugins.Facebook.FacebookDataFileFolderPath,
                    GetCurrentClientId().ToString(),
                    "Processed",
                    ChannelExecutionID.ToString());
            // Creates the archive folder, including any missing parent folders, the first time a
            // file is saved for this execution.
            if (!Directory.Exists(dataFileDirectoryPath))
            {
                Directory.CreateDirectory(dataFileDirectoryPath);
            }

            var destinationDataFilePath = Path.Combine(dataFileDirectoryPath, offlineEventFileName);
            if (!System.IO.File.Exists(destinationDataFilePath))
            {
                System.IO.File.Copy(offlineEventFilePath, destinationDataFilePath);
            }
        }

        /// <summary>
        /// Recursively deletes &lt;queue root&gt;/&lt;executionId&gt;, including upload.xml and any
        /// JSON files not yet uploaded. A blank ID returns before the root is resolved. Errors,
        /// including failure to resolve the root, are logged and not rethrown.
        /// </summary>
        private void CleanupFacebookOfflineEventPath(
            string executionId)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(executionId))
                {
                    return;
                }

                var path = Path.Combine(
                    GetUploadQueueRootFolder(),
                    executionId);

                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
            }
        }

        /// <summary>
        /// Builds &lt;export directory&gt;/FacebookOfflineEventQueue/&lt;client ID&gt;, where the
        /// export directory comes from the operational database connection. A blank export
        /// directory raises UnableToDetermineTheExportDirectory, which is rethrown as is; any other
        /// error is wrapped in UploadQueueRootFolderCannotBeRetrieved.
        /// </summary>
        private string GetUploadQueueRootFolder()
        {
            try
            {
                var exportDirectory = FileOutputHelper.GetFileOutputDirectory(
                    ProcessInstance.OperationalDatabase.ConnectionString);
                if (string.IsNullOrWhiteSpace(exportDirectory))
                {
                    throw FacebookPelneRexException.UnableToDetermineTheExportDirectory();
                }

                var facebookFileOutputPath = Path.Combine(
                    exportDirectory,
                    FacebookOfflineEventQueueFolderName);
                return Path.Combine(facebookFileOutputPath, GetCurrentClientId().ToString());
            }
            catch (FacebookPelneRexException ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, LoggerHelper.HandleLoggerType.Business);
                throw FacebookPelneRexException.UploadQueueRootFolderCannotBeRetrieved(exc);
            }
        }

        /// <summary>
        /// Uses the dataflow instance's ClientID when the process instance is a dataflow one and
        /// the ID has a value; otherwise it uses the thread's client ID. The result feeds the queue
        /// path, the archive path and ExpectedActivityName.
        /// </summary>
        private Guid GetCurrentClientId()
        {
            if (ProcessInstance is not IProcessInstanceDataflow dataflowInstance)
            {
                return PelneRex.Shared.ClientDetails.ThreadClientID;
            }
            return dataflowInstance.ClientID ?? PelneRex.Shared.ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// Logs the target path, then writes the content to a file that must not exist yet, because
        /// CreateNew throws on an existing name. Failures are logged and rethrown.
        /// </summary>
        private void WriteContentToFile(
            string folderPath,
            string fileName,
            string content
        )
        {
            try
            {
                LogCurrentActivity(Plugins.Globalization.Shared.SavingNewFileAt + " " + Path.Combine(folderPath, fileName));
                using (FileStream fileStream = new FileStream(Path.Combine(folderPath, fileName), FileMode.CreateNew))
                {
                    StreamWriter writer = new StreamWriter(fileStream);
                    writer.Write(content);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }

        /// <summary>
        /// A missing file reads as an empty string, which is then uploaded as that file's content.
        /// Otherwise the whole file is read into memory.
        /// </summary>
        private string ReadContentFromFile(
            string fileName
        )
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return string.Empty;
                }
                using (StreamReader reader = new StreamReader(fileName))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }

        /// <summary>
        /// Makes sure &lt;queue root&gt;/&lt;OfferContentId&gt;/outgoing exists and returns its
        /// path. A blank OfferContentId is first set from ExpectedActivityName, which raises a
        /// change notification; because that name can be a new GUID on each read, the stored value
        /// is what keeps later calls on the same folder.
        /// </summary>
        private string GetOutgoingDirectory()
        {
            try
            {
                if (!Directory.Exists(GetUploadQueueRootFolder()))
                {
                    Directory.CreateDirectory(GetUploadQueueRootFolder());
                }

                if (string.IsNullOrWhiteSpace(OfferContentId))
                {
                    OfferContentId = ExpectedActivityName;
                }
                var folderPath = Path.Combine(
                    GetUploadQueueRootFolder(),
                    OfferContentId);

                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                var outputDirectory = Path.Combine(folderPath, "outgoing");
                if (!Directory.Exists(outputDirectory))
                {
                    Directory.CreateDirectory(outputDirectory);
                }

                return outputDirectory;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }

        /// <summary>
        /// Reads the event ID and tag from upload.xml, then takes up to BatchLimit JSON files at a
        /// time, uploads each one and deletes it, listing the folder again until none are left.
        /// Processed counts are summed into the state metric, and the event ID is added to the
        /// tracking table.
        /// </summary>
        private void UploadOfflineEventData()
        {
            var channel = (ProcessAction as ActionChannelExecution)?.Channel as ChannelFacebookOfflineEvent;

            Stopwatch? stopwatch = null;
            try
            {
                // A missing or mismatched channel returns without uploading, recording metrics or
                // raising an error.
                if (channel is null)
                {
                    return;
                }

                stopwatch = new Stopwatch();
                stopwatch.Start();

                var connection = channel.GetNewFacebookConnection();
                // Checked before GetOutgoingDirectory, because that call would otherwise make up a
                // new folder name and look in an empty folder.
                if (string.IsNullOrWhiteSpace(OfferContentId))
                {
                    throw FacebookPelneRexException.OfferContentIDIsMissing();
                }

                var outgoingDirectory = GetOutgoingDirectory();

                if (!Directory.Exists(outgoingDirectory))
                {
                    throw FacebookPelneRexException.UploadingCouldExecutedOutgoingListPath0DoesExists(outgoingDirectory);
                }

                var uploadFilePath = Path.Combine(outgoingDirectory, "upload.xml");

                // upload.xml must already have been written, by step one or by
                // StageOperationalActivity_CreateAssets, for the same OfferContentId.
                if (!System.IO.File.Exists(uploadFilePath))
                {
                    throw FacebookPelneRexException.UploadingCouldNotBeExecutedInformationAboutTheOfflineEventIDInFile0DoesNotExistsUploadingWillBeTerminated(uploadFilePath);
                }
                var uploadXml = XElement.Load(uploadFilePath);

                // A missing attribute gives null, which is passed to the upload call as is.
                var offlineEventId = uploadXml.Attribute("eid")?.Value;
                var tag = uploadXml.Attribute("ut")?.Value;
                LogCurrentActivity(Plugins.Globalization.Shared.UploadingToOfflineEventWithID + " " + offlineEventId);

                var batchLimit = AppSettingsConfig.Plugins.Facebook.BatchLimit;
                // Example: with BatchLimit 50 and 120 files, the passes handle 50, 50 and then 20
                // files, listing the folder again after each pass.
                var dataFiles = Directory.EnumerateFiles(outgoingDirectory, "*.json").Take(batchLimit).ToArray();
                // An empty queue returns here, so neither the processed count nor the tracking row
                // is written.
                if (!dataFiles.Any())
                {
                    return;
                }

                var processedEntriesCount = 0L;

                while (dataFiles.Any())
                {
                    foreach (var file in dataFiles)
                    {
                        LogCurrentActivity(Plugins.Globalization.Shared.UploadingFile + ' ' + file);

                        var content = ReadContentFromFile(file);

                        var result = connection.UploadOfflineEventData(
                            offlineEventId,
                            tag,
                            content);

                        // A null result adds nothing to the total, but the file is still deleted.
                        if (result != null)
                        {
                            processedEntriesCount += result.ProcessedEntries;
                        }

                        try
                        {
                            // Deleting each file after upload is what empties the folder and ends
                            // the outer loop. A file that cannot be deleted raises
                            // FailedToDeleteFile and stops the upload.
                            System.IO.File.Delete(file);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                            throw FacebookPelneRexException.FailedToDeleteFile(file);
                        }
                    }

                    dataFiles = Directory.EnumerateFiles(outgoingDirectory, "*.json").Take(batchLimit).ToArray();
                }

                // update state progress counter
                UpdateMetricProcessedEntries(processedEntriesCount);

                // CreateTrackingTable is called before the event ID is stored with the current
                // time, the channel execution ID and the channel ID.
                FacebookHelper.CreateTrackingTable(ProcessInstance.DatabaseObjects);

                FacebookHelper.AddOfflineEventIdToTrackingTable(
                    ProcessInstance.DatabaseObjects,
                    offlineEventId,
                    DateTime.Now,
                    ChannelExecutionID,
                    channel.ID);
                return;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
            finally
            {
                if (stopwatch != null)
                {
                    stopwatch.Stop();

                    TimeSpan ts = stopwatch.Elapsed;
                    // Formats as days:hours:minutes:seconds, so 1 day 2 hours 3 minutes 4 seconds
                    // gives "1:02:03:04".
                    string elapsedTime = String.Format("{3:d}:{0:00}:{1:00}:{2:00}",
                        ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                }
            }
        }

        /// <summary>
        /// Stores the processed-entry total in the state results of this channel execution's queue
        /// item, under the ProcessedEntries label and the channel's name, then submits the change.
        /// Nothing is saved when the action's channel is not a Facebook offline event channel.
        /// </summary>
        private void UpdateMetricProcessedEntries(
            long processedEntries)
        {
            try
            {
                var connectionString = ProcessInstance.OperationalDatabase.ConnectionString;
                var channelExecution = ProcessAction as ActionChannelExecution;
                var dataContext = new InteractionWorkflowDataContext(connectionString);

                var channelExecutionQueueItem = GetChannelExecutionObject(dataContext);
                if (channelExecution?.Channel is ChannelFacebookOfflineEvent channel)
                {
                    PlanFulfillmentHelper.UpdateStateResults(
                        dataContext,
                        channelExecutionQueueItem,
                        channel.ID,
                        Plugins.Globalization.Shared.ProcessedEntries,
                        channel.Name,
                        processedEntries,
                        DateTime.Now,
                        true,
                        true);

                    dataContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }

        /// <summary>
        /// Builds events from trigger messages rather than a data sampler. For each send aimed at
        /// this channel execution, every send address becomes extern_id and the send's preview
        /// parameters supply the mapped fields, with the same validation and hashing as
        /// BuildOfflineEventUsers. Files and invalid tracking are handled per send, and
        /// UploadOfflineEventData runs once at the end.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                // A direct cast, so another action type throws here instead of giving null.
                var channelExecution = (ActionChannelExecution)ProcessAction;
                var channel = channelExecution?.Channel as ChannelFacebookOfflineEvent;
                var template = (FacebookOfflineEventTemplate?)channelExecution?.OfferTemplate;
                // The outgoing folder is resolved, and created if missing, before the template
                // check.
                var outgoingDirectory = GetOutgoingDirectory();
                var invalidCount = 0;

                if (template is null)
                    return;

                foreach (var send in triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                {
                    // Keeps the first preview parameter for each column name, ignoring case; for
                    // example, of EMAIL and Email only the first is used. A parameter with a null
                    // Attribute never matches an earlier one, so it is always kept.
                    var processedPreviewParameters = new List<PreviewParameter>();
                    foreach (var parameter in send.PreviewParameters)
                    {
                        if (!processedPreviewParameters.Where(previewParameter =>
                            parameter.Attribute != null && previewParameter.Attribute != null && string.Equals(parameter.Attribute.DatabaseColumnName, previewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            processedPreviewParameters.Add(parameter);
                        }
                    }

                    var jsonList = new List<JObject>();
                    var invalidEventTracking = new Dictionary<string, string>();
                    foreach (var address in send.SendAddresses)
                    {
                        string? eventName;
                        var invalidUser = false;

                        var user = new JObject();
                        var match = new JObject();
                        var customData = new JObject();

                        // The same preview values apply to every address in this send, so events
                        // in one send differ only in extern_id and in the invalid tracking keyed
                        // by address.
                        match["extern_id"] = new JValue(address);

                        var hasRequiredPurchaseValue = false;
                        var hasRequiredPurchaseCurrency = false;
                        var hasCustomEventTime = false;
                        eventName = string.Empty;
                        if (template != null)
                        {
                            foreach (var userData in template.CustomerData)
                            {
                                if (userData.FieldAttribute != null)
                                {
                                    var attributeValue = processedPreviewParameters.FirstOrDefault(rec => rec.Attribute.DatabaseColumnName.Equals(userData.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase));

                                    // A missing parameter, or one with a null or empty preview
                                    // value, leaves the field unset.
                                    if (!string.IsNullOrEmpty(attributeValue?.PreviewValue?.ToString()))
                                    {
                                        var value = attributeValue?.PreviewValue;

                                        if (userData.IsEventData)
                                        {
                                            if (value != null)
                                            {
                                                if (userData.FieldHeader.Equals("event_name"))
                                                {
                                                    // Same rule as the data-sampler path: a valid name
                                                    // takes the valid list's spelling, and an unknown
                                                    // one rejects this address.
                                                    eventName = value.ToString();
                                                    var validEventName = FacebookHelper.ValidEventNames.FirstOrDefault(rec => string.Equals(rec, eventName, StringComparison.InvariantCultureIgnoreCase));
                                                    if (validEventName != null)
                                                    {
                                                        eventName = validEventName;
                                                        user[userData.FieldHeader] = new JValue(eventName);
                                                    }
                                                    else
                                                    {
                                                        invalidUser = true;
                                                        invalidEventTracking[address] = eventName!;
                                                        break;
                                                    }
                                                }
                                                else if (userData.FieldHeader.Equals("event_time"))
                                                {
                                                    // The same 90-day window applies: times in the
                                                    // future or older than 90 days reject the address,
                                                    // and accepted times are sent as Unix seconds.
                                                    var eventTime = DateTime.Parse(value.ToString()!);
                                                    if (eventTime > DateTime.Now || eventTime < DateTime.Now.AddDays(-90))
                                                    {
                                                        invalidUser = true;
                                                        invalidEventTracking[address] = eventName!;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        hasCustomEventTime = true;
                                                        user[userData.FieldHeader] = new JValue(DateTimeOffset.Parse(value.ToString()!).ToUnixTimeSeconds());
                                                    }
                                                }
                                                else
                                                {
                                                    var eventValue = value.ToString();

                                                    // As in BuildOfflineEventUsers, these fields are
                                                    // kept only after an event_name containing
                                                    // "Purchase" has been mapped.
                                                    if (eventName.IndexOf("Purchase", StringComparison.InvariantCultureIgnoreCase) > -1 && !string.IsNullOrEmpty(eventValue))
                                                    {
                                                        if (userData.FieldHeader.Equals("value"))
                                                        {
                                                            hasRequiredPurchaseValue = true;
                                                        }

                                                        if (userData.FieldHeader.Equals("currency"))
                                                        {
                                                            hasRequiredPurchaseCurrency = true;
                                                        }

                                                        user[userData.FieldHeader] = new JValue(eventValue);
                                                    }
                                                }
                                            }
                                        }
                                        else if (userData.IsCustomData)
                                        {
                                            customData[userData.FieldHeader] = new JValue(value);
                                        }
                                        else if (userData.FieldHeader == "lead_id")
                                        {
                                            match[userData.FieldHeader] = new JValue(value);
                                        }
                                        else
                                        {
                                            if (attributeValue?.DataType == ColumnDataType.Date ||
                                                attributeValue?.DataType == ColumnDataType.Time)
                                            {
                                                var customDate = string.Empty;
                                                if (value != null)
                                                {
                                                    // The preview value must be a DateTime for this cast
                                                    // to succeed.
                                                    var tDate = (DateTime)value;
                                                    if (string.Equals(userData.FieldHeader, "doby", StringComparison.InvariantCulture))
                                                    {
                                                        customDate = tDate.ToString("yyyy");
                                                    }
                                                    else if (string.Equals(userData.FieldHeader, "dobm", StringComparison.InvariantCulture))
                                                    {
                                                        customDate = tDate.ToString("MM");
                                                    }
                                                    else if (string.Equals(userData.FieldHeader, "dobd", StringComparison.InvariantCulture))
                                                    {
                                                        customDate = tDate.ToString("dd");
                                                    }
                                                }

                                                match[userData.FieldHeader] = new JValue((customDate.ToSha256(false)));
                                            }
                                            else
                                            {
                                                match[userData.FieldHeader] = new JValue((value?.ToString().ToSha256(true)));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (!invalidUser)
                        {
                            // The same final validity test as the data-sampler path; rejected
                            // addresses are recorded with their event name.
                            if (string.IsNullOrEmpty(eventName) ||
                                !hasCustomEventTime ||
                                (eventName.Equals("Purchase") && (!hasRequiredPurchaseValue || !hasRequiredPurchaseCurrency)))
                            {
                                invalidUser = true;
                                invalidEventTracking[address] = eventName!;
                            }
                        }

                        if (eventName.Equals("Purchase"))
                        {
                            if (!hasRequiredPurchaseValue || !hasRequiredPurchaseCurrency)
                            {
                                invalidUser = true;
                                invalidEventTracking[address] = eventName;
                            }
                        }

                        if (!invalidUser)
                        {
                            user["user_data"] = match;
                            user["custom_data"] = customData;
                            jsonList.Add(user);
                        }
                        else
                        {
                            invalidCount++;
                        }

                        // Writes a batch file once the upload limit is reached, using the same
                        // naming and optional archive copy as the data-sampler path; no contact ID
                        // is stored here.
                        if (jsonList.Count >= AppSettingsConfig.Plugins.Facebook.OfflineEventBatchUploadLimit)
                        {
                            string jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(jsonList);
                            string? offlineEventFileName = $"{Guid.NewGuid():N}.json";
                            WriteContentToFile(outgoingDirectory, offlineEventFileName, jsonContent);
                            SaveDataFiles(channel!, offlineEventFileName, outgoingDirectory);

                            jsonList.Clear();
                        }
                    }

                    if (jsonList.Any())
                    {
                        string jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(jsonList);
                        string? offlinEventFileName = $"{Guid.NewGuid():N}.json";
                        WriteContentToFile(outgoingDirectory, offlinEventFileName, jsonContent);
                        SaveDataFiles(channel!, offlinEventFileName, outgoingDirectory);

                        jsonList.Clear();
                    }

                    // The tracking table is written once per send, keyed by send address.
                    if (invalidEventTracking.Any())
                    {
                        FacebookHelper.CreateInvalidTrackingTable(ProcessInstance.DatabaseObjects);

                        foreach (var tracking in invalidEventTracking)
                        {
                            FacebookHelper.AddOfflineInvalidEventToTrackingTable(
                                ProcessInstance.DatabaseObjects,
                                tracking.Key,
                                tracking.Value,
                                DateTime.Now,
                                ChannelExecutionID,
                                channel!.ID);
                        }
                    }
                }

                if (invalidCount > 0)
                {
                    LogCurrentActivity(string.Format(Plugins.Globalization.Shared.InvalidEventNameCount0, invalidCount), true);
                }

                // Uploads every JSON file in the outgoing folder, including any left there
                // earlier. It needs the upload.xml written by
                // StageOperationalActivity_CreateAssets.
                UploadOfflineEventData();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }

        /// <summary>
        /// Does the same work as step one of ExecuteFufillment, but with direct casts, so a
        /// mismatched or missing template or channel throws. A permission failure is logged only by
        /// the outer handler.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                var channelExecution = (ActionChannelExecution)ProcessAction;
                var template = (FacebookOfflineEventTemplate)channelExecution.OfferTemplate;
                var channel = (ChannelFacebookOfflineEvent)channelExecution.Channel;

                var connection = channel.GetNewFacebookConnection();
                var offlineEventId = !template.UseExisting ?
                    connection.CreateOfflineEvent(channel.AdAccount.AccountID, channel.AdAccount.AdBusiness.BusinessId, template.OfflineEventName, template.OfflineEventDescription) :
                    template.OfflineEvent.OfflineEventID;

                if (template.AssignToAdAccount)
                {
                    connection.AssignAdAccountPermission(channel.AdAccount.AccountID, channel.AdAccount.AdBusiness.BusinessId, offlineEventId);
                }

                var outgoingDirectory = GetOutgoingDirectory();
                var fileName = "upload.xml";

                var exportPath = new XElement("r");
                exportPath.SetAttributeValue("eid", offlineEventId);
                exportPath.SetAttributeValue("ut", template.UploadTag);

                exportPath.Save(Path.Combine(outgoingDirectory, fileName), SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LoggerHelper.HandleLoggerType.Business);
                throw;
            }
        }
        /// <summary>
        /// Queue folder name when none is stored. For example, template instance 5 and channel
        /// execution 12 give "NORTALIA_5_12", followed by "_" plus the first three characters of the
        /// channel ID and of the client ID when present. Without a template instance, a new GUID is
        /// used each time it is read.
        /// </summary>
        private string ExpectedActivityName
        {
            get
            {
                if (OfferTemplateInstanceID > 0)
                {
                    var expectedActivityName = new StringBuilder(128);
                    expectedActivityName.Append($"NORTALIA_{OfferTemplateInstanceID}_{ChannelExecutionID}");
                    var channelExecution = (ActionChannelExecution)ProcessAction;
                    if (channelExecution.Channel != null)
                    {
                        expectedActivityName.Append($"_{channelExecution.Channel.ID.ToString().Substring(0, 3)}");
                    }
                    var clientID = GetCurrentClientId();
                    if (clientID != Guid.Empty)
                    {
                        expectedActivityName.Append($"_{clientID.ToString().Substring(0, 3)}");
                    }
                    return expectedActivityName.ToString();
                }
                // Because each read returns a different GUID, the name must be stored in
                // OfferContentId, as GetOutgoingDirectory does, or each caller would resolve a
                // different folder.
                return Guid.NewGuid().ToString();
            }
        }
    }
}
