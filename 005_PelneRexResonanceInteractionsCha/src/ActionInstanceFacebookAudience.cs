/*
 * Sends the contacts of a channel execution to a Facebook audience channel, either as members of a
 * custom audience or as offline conversion events. ExecuteFufillment checks that the channel and
 * the offer template agree, then runs named tasks in order: rows are turned into JSON batch files
 * in a per-execution outgoing folder, an upload.xml file records the target audience or event set,
 * and the upload step sends each file through the channel's connection and deletes it. The
 * operational path builds the same kind of files from trigger messages and uploads only the files
 * it has just written. OfferContentId, LastContactId, MinAge and MaxAge are serialized, so a
 * resumed run reuses the same folder, skips contacts already written and keeps the age range, and
 * TidyUp removes that folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Planning;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.SessionStorage;



namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Overrides hooks of ActionInstanceChannelExecutionBase: ExecuteFufillment for the batch run,
    /// ExecuteFufillment_OperationalActivity and StageOperationalActivity_CreateAssets for the
    /// operational run, and TidyUp and CleanUpAssets at the end. Each overridden method logs any
    /// exception under LogCategory.BusinessError and then rethrows it, so the caller still sees the
    /// failure.
    /// </summary>
    public class ActionInstanceFacebookAudience : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Filled lazily by TrySaveDataFiles from the ContentManagementConnectors collection the
        /// first time a data file is copied out. Later batches of this instance then reuse it
        /// instead of reloading the collection. It stays null while copying is turned off on the
        /// channel.
        /// </summary>
        private IContentManagementConnector _dataFileContentManagementConnector;
        /// <summary>
        /// The file lives in the same "o" folder as the batches, but the upload loops list only
        /// "*.json", so it is never sent as data. For custom audiences it holds "aid" and "isD";
        /// for offline events it holds "eid" and "ut", plus "st" once an operational upload has
        /// started. Its presence marks that the audience or event set already exists, so both
        /// create methods return early when they find it.
        /// </summary>
        private const string UploadConfigFileName = "upload.xml";

        #region Serializor Properties

        /// <summary>
        /// Backing field for OfferContentId, which names the per-execution subfolder under the
        /// upload root; GetOutgoingDirectory fills it from ExpectedActivityName when it is blank.
        /// </summary>
        private string _offerContentId;

        /// <summary>
        /// Serialized under "aID", so a resumed run, a later step and TidyUp all resolve the same
        /// folder that the build step wrote into. Like the other serialized properties, the setter
        /// raises a change notification only when the value really changes; assigning the current
        /// value does nothing.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("aID")]
        public string OfferContentId
        {
            get { return _offerContentId; }
            set
            {
                if (_offerContentId == value)
                    return;

                _offerContentId = value;
                RaisePropertyChanged("OfferContentId");
            }
        }

        /// <summary>
        /// Contact id of the last row that went into a written batch file. The build methods read
        /// rows in ascending RPContactID order and, on a resumed run, skip every row whose id is
        /// not greater than this value, so a restart after a progress-check stop does not write
        /// those contacts twice.
        /// </summary>
        private string _lastContactId;

        /// <summary>
        /// Serialized under "lCi". It is null on a first run, which makes the comparisons in the
        /// build methods skip nothing.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("lCi")]
        public string LastContactId
        {
            get { return _lastContactId; }
            set
            {
                if (_lastContactId == value)
                    return;

                _lastContactId = value;
                RaisePropertyChanged("LastContactId");
            }
        }

        /// <summary>
        /// Youngest age seen among DOBY values while building custom audience rows. A value of 0
        /// together with MaxAge 0 means that no age has been seen yet.
        /// </summary>
        private int _minAge;

        [global::PelneRex.Shared.Serialization.SerializorProperty("mnA")]
        public int MinAge
        {
            get { return _minAge; }
            set
            {
                if (_minAge == value)
                    return;

                _minAge = value;
                RaisePropertyChanged("MinAge");
            }
        }

        /// <summary>
        /// Oldest age seen among DOBY values. It is widened alongside MinAge and serialized, so a
        /// resumed run keeps the range built so far.
        /// </summary>
        private int _maxAge;

        [global::PelneRex.Shared.Serialization.SerializorProperty("mxA")]
        public int MaxAge
        {
            get { return _maxAge; }
            set
            {
                if (_maxAge == value)
                    return;

                _maxAge = value;
                RaisePropertyChanged("MaxAge");
            }
        }
        #endregion  Serializor Properties

        /// <summary>
        /// Text of the age span passed to CreateCustomAudienceConfigFile, which hands it to
        /// template.SetTextContext before the audience name is read. With MinAge 25 and MaxAge 60
        /// it is "25-60". If either value is 0, for example when no row had a usable DOBY, it is
        /// the empty string.
        /// </summary>
        private string AgeRange
        {
            get
            {
                if (MinAge > 0 && MaxAge > 0)
                {
                    return (MinAge + "-" + MaxAge);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Batch entry point. It returns false when the action is not a channel execution on a
        /// ChannelFacebookAudience with a FacebookAudienceTemplate. It throws when the channel does
        /// not enable the template's action type or the ad account has no business. Otherwise it
        /// runs the custom audience or offline event flow and returns that flow's result, which is
        /// false, among other cases, when a progress check stopped the run.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // Both fulfilment flows read ProcessAction in the same way. A null action or one
                // of a different type leads to the false return below.
                var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;

                if (customerFulfillmentArgs?.Channel is not ChannelFacebookAudience channel ||
                    customerFulfillmentArgs.OfferTemplate is not FacebookAudienceTemplate fAudienceTemplate)
                    return false;

                var offerAction = fAudienceTemplate.AudienceActionType;

                // The channel must enable the template's kind of action: a custom audience needs
                // IsCustomAudienceAction and an offline event needs IsOfflineEventAction. Any
                // other pairing, including a channel that enables neither, reaches the else branch
                // and throws.
                if ((channel.IsCustomAudienceAction && offerAction == FacebookAudienceActionType.CustomAudience) ||
                    (channel.IsOfflineEventAction && offerAction == FacebookAudienceActionType.OfflineEvent))
                {
                    // For every custom audience operation other than New, the target audience was
                    // chosen from a particular channel, recorded as SelectedChannelId. Running it
                    // through a different channel is rejected before anything is written.
                    if (offerAction == FacebookAudienceActionType.CustomAudience && fAudienceTemplate.CustomAudienceTemplate.CustomAudienceOperation != CustomAudienceMode.New)
                    {
                        if (!fAudienceTemplate.CustomAudienceTemplate.SelectedChannelId.Equals(channel.ID))
                        {
                            throw FacebookPelneRexException.FacebookAudienceOfferChannelDoesnTMatchWithTheOfferActivityChannel();
                        }
                    }
                }
                else
                {
                    throw FacebookPelneRexException.FacebookActionForChannelAndOfferDoesnTMatch();
                }

                bool isSuccess = false;

                // Checked for both action kinds and before any file is written; CreateOfflineEvent
                // later reads AdBusiness.BusinessId.
                if (channel.AdAccount.AdBusiness == null)
                {
                    throw FacebookPelneRexException.SelectedAdAccountMustBePartOfABusiness();
                }

                // An action type outside the two cases leaves isSuccess false.
                switch (fAudienceTemplate.AudienceActionType)
                {
                    case FacebookAudienceActionType.CustomAudience:
                        isSuccess = ExecuteCustomAudienceFulfillment();
                        break;

                    case FacebookAudienceActionType.OfflineEvent:
                        isSuccess = ExecuteOfflineEventFulfillment();
                        break;
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Always true for this action. Both fulfilment flows read SelectedCount and cancel the
        /// execution when it is 0.
        /// </summary>
        public override bool IsSelectedCountRequired
        {
            get { return true; }
        }

        /// <summary>
        /// Removes this execution's folder, named by OfferContentId, before the base tidy-up runs.
        /// CleanupFacebookAudiencePath logs and swallows its own errors, so a folder that cannot be
        /// deleted does not stop base.TidyUp from running.
        /// </summary>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                CleanupFacebookAudiencePath(OfferContentId);

                base.TidyUp(tidyUpCurrentInstancesOnly);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }


        /// <summary>
        /// Adds nothing to the base behaviour except logging a failure before rethrowing it.
        /// </summary>
        public override void CleanUpAssets(bool persistOfferAssets)
        {
            try
            {
                base.CleanUpAssets(persistOfferAssets);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Deletes root/executionId with everything under it: the "o" folder, upload.xml and any
        /// batch files not yet uploaded. A blank id falls back to ExpectedActivityName. When
        /// OfferTemplateInstanceID is not positive, that property yields a fresh GUID on each read,
        /// so the fallback then names a new folder on every call.
        /// </summary>
        private void CleanupFacebookAudiencePath(string executionId)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(executionId))
                {
                    if (string.IsNullOrEmpty(ExpectedActivityName))
                    {
                        return;
                    }
                    executionId = ExpectedActivityName;
                }

                // GetUploadQueueRootFolder throws if the output directory is not configured; that
                // exception is caught below, like any error from the delete.
                var path = Path.Combine(GetUploadQueueRootFolder(),
                  executionId);

                // If execution has been terminated but plugin may still be running threads, this will throw exception
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so TidyUp and the empty-list branches in
                // the build methods carry on.
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            }
        }

        /// <summary>
        /// Reads the FileOutputDirectory setting from the operational database and returns
        /// FileOutputDirectory\pluginfiles\FB\ followed by eight characters of the client id. Only
        /// the pluginfiles level is created here, after a length check; the FB and client levels
        /// are created by GetOutgoingDirectory. For example, a setting of D:\out gives
        /// D:\out\pluginfiles\FB plus an eight-character client folder, so each client's executions
        /// are kept apart.
        /// </summary>
        private string GetUploadQueueRootFolder()
        {
            try
            {
                string path;
                var exportPathConfiguration =
                    ConfigurationHelper.GetValue(base.ProcessInstance.OperationalDatabase.ConnectionString,
                        "FileOutputDirectory",
                        true).Value as string;

                // A missing setting, or one whose value is not a string (the as cast then gives
                // null), throws UnableToDetermineTheExportDirectory.
                if (exportPathConfiguration != null)
                {
                    exportPathConfiguration = Path.Combine(exportPathConfiguration, "pluginfiles");
                    var dInfo = new DirectoryInfo(exportPathConfiguration);
                    if (!dInfo.Exists)
                    {
                        LogCurrentActivity(PelneRex.Shared.Globalization.Shared.CreatingActionExportDirectory);

                        // The length check runs before Create, so an over-long path fails with the
                        // path-length exception instead of an IO error. A failed Create is wrapped
                        // in UnableToCreateExportDirectory.
                        ValidateExportDirectory(dInfo.FullName);

                        try
                        {
                            dInfo.Create();
                        }
                        catch (Exception ex)
                        {
                            throw FacebookPelneRexException.UnableToCreateExportDirectory(ex);
                        }
                    }
                    // The "N" format has no hyphens, so Substring(0, 8) takes the first eight hex
                    // digits of the client id.
                    path = Path.Combine(dInfo.FullName, "FB", GetCurrentClientId().ToString("N").Substring(0, 8));
                }
                else
                {
                    throw FacebookPelneRexException.UnableToDetermineTheExportDirectory();
                }
                return path;
            }
            catch (FacebookPelneRexException ex)
            {
                // Exceptions of type FacebookPelneRexException pass through unchanged. Any other
                // exception is logged and then wrapped in UploadQueueRootFolderCannotBeRetrieved.
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw FacebookPelneRexException.UploadQueueRootFolderCannotBeRetrieved(ex);
            }
        }

        /// <summary>
        /// Uses the client id of a dataflow process instance when it has one, and otherwise
        /// ClientDetails.ThreadClientID. The result picks the client folder under FB.
        /// </summary>
        private Guid GetCurrentClientId()
        {
            if (ProcessInstance is IProcessInstanceDataflow dp && dp.ClientID is not null)
            {
                return dp.ClientID.Value;
            }
            return PelneRex.Shared.ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// Writes the text to folderPath/fileName, logging the full path first. FileMode.CreateNew
        /// makes the write fail if the file already exists, instead of overwriting it; every caller
        /// passes a fresh GUID-based name. The writer is flushed and closed inside the using block,
        /// so the content is on disk before the caller lists or uploads the file.
        /// </summary>
        private void WriteContentToFile(string folderPath, string fileName, string content)
        {
            try
            {
                LogCurrentActivity(Plugins.Globalization.Shared.SavingNewFileAt + " " + Path.Combine(folderPath, fileName));

                using (var fs = new FileStream(Path.Combine(folderPath, fileName), FileMode.CreateNew))
                {
                    var streamWriter = new StreamWriter(fs);
                    streamWriter.Write(content);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Returns the whole file as text, or the empty string when the file does not exist. Of the
        /// upload methods, only UploadCustomAudienceUsersOperational tests for that empty result
        /// before sending.
        /// </summary>
        private static string ReadContentFromFile(string fileName)
        {
            try
            {
                if (!System.IO.File.Exists(fileName))
                    return string.Empty;

                using (var streamReader = new StreamReader(fileName))
                {
                    return streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Returns the "o" folder that holds the batch files and upload.xml. It creates the client
        /// folder, the OfferContentId folder and "o" as needed, so it can be called at any step and
        /// by either flow. When OfferContentId is blank it is set from ExpectedActivityName;
        /// because the property is serialized, this fixes the folder for the rest of the execution.
        /// Example: root ...\FB\&lt;client&gt; and OfferContentId 57_912_3f2 give
        /// ...\FB\&lt;client&gt;\57_912_3f2\o.
        /// </summary>
        private string GetOutgoingDirectory()
        {
            try
            {

                var fileDirectoryPath = GetUploadQueueRootFolder();

                ValidateExportDirectory(fileDirectoryPath);

                if (!Directory.Exists(fileDirectoryPath))
                {
                    Directory.CreateDirectory(fileDirectoryPath);
                }

                // Folder Type 3 Acceptance criteria 2
                if (string.IsNullOrWhiteSpace(OfferContentId))
                    OfferContentId = ExpectedActivityName;

                // OfferContentId is no longer blank here, since it was filled just above if it
                // was.
                var facebookExportFolderPath = Path.Combine(fileDirectoryPath, OfferContentId);

                ValidateExportDirectory(fileDirectoryPath);

                if (!Directory.Exists(facebookExportFolderPath))
                {
                    Directory.CreateDirectory(facebookExportFolderPath);
                }

                var exportPath = Path.Combine(facebookExportFolderPath, "o");

                if (!Directory.Exists(exportPath))
                {
                    Directory.CreateDirectory(exportPath);
                }

                // The finished path must leave room for a batch file name. With an "o" path of 230
                // characters, lenPath is 268; that is at least 260, so the call throws with an
                // excess of 8. A path of 221 characters gives 259 and passes.
                var lenPath = exportPath.Length + 38; // string"bb7da57895c748c7b716df5d2eb79ab5.json" exta=38
                if (lenPath >= 260)
                {
                    var excessFilePath = lenPath - 260;
                    throw FacebookPelneRexException.CannotSaveFileToPathMaximumFilePathExceedsCharacters(exportPath,
                        excessFilePath);
                }
                return exportPath;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }


        /// <summary>
        /// Returns the lowercase hex SHA-256 of the UTF-8 bytes of content. With isPrehashed true
        /// the value is returned untouched, which lets channels whose data is already hashed skip
        /// hashing. With normalize true the text first goes through string.Normalize, Unicode form
        /// C, so differently composed forms of the same characters give the same hash.
        /// </summary>
        public static string ToSha256(string content, bool normalize, bool isPrehashed)
        {
            try
            {
                if (isPrehashed)
                {
                    return content;
                }

                if (normalize)
                {
                    content = content.Normalize();
                }

                var sha256 = SHA256.Create();
                var builder = new StringBuilder(256);

                var hashvalue = sha256.ComputeHash(Encoding.UTF8.GetBytes(content));

                foreach (var t in hashvalue)
                {
                    // "x2" writes each of the 32 hash bytes as two lowercase hex digits, so the
                    // result is always 64 characters long.
                    builder.Append(t.ToString("x2"));
                }

                return builder.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }


        /// <summary>
        /// Operational entry point. It reads the template from ProcessAction and passes the trigger
        /// messages for this channel execution to the custom audience or offline event handler. A
        /// null template returns without doing anything, and any other action type falls through
        /// the switch with no effect.
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages,
            ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                // Retrieve the fulfillment offer object
                var template = (FacebookAudienceTemplate)((ActionChannelExecution)ProcessAction)?.OfferTemplate;
                if (template is null)
                {
                    return;
                }
                var offerAction = template.AudienceActionType;

                switch (offerAction)
                {
                    case FacebookAudienceActionType.CustomAudience:
                        ExecuteCustomAudienceOperationalActivity(triggerMessages, channelExecutionArgs, template.CustomAudienceTemplate);
                        break;

                    case FacebookAudienceActionType.OfflineEvent:
                        ExecuteFulfillmentOfflineEventOperationalActivity(triggerMessages, channelExecutionArgs, template.OfflineEventTemplate);
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Creates upload.xml for the template's action before operational messages arrive, so the
        /// operational upload finds the audience or event set ready. Both create methods return at
        /// once if the file already exists. The audience id from the custom audience branch is not
        /// used here, and no age range is passed, so template.SetTextContext receives an empty
        /// string.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                var template = ((ActionChannelExecution)this.ProcessAction).OfferTemplate as FacebookAudienceTemplate;
                var offerAction = template.AudienceActionType;

                switch (offerAction)
                {
                    case FacebookAudienceActionType.CustomAudience:
                        string outAudienceId;
                        CreateCustomAudienceConfigFile(template.CustomAudienceTemplate, out outAudienceId);
                        break;

                    case FacebookAudienceActionType.OfflineEvent:
                        CreateOfflineEventConfigFile(template.OfflineEventTemplate);
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        #region Fulfillment OperationalActivity

        /// <summary>
        /// Default folder name built from ids: OfferTemplateInstanceID, ChannelExecutionID and the
        /// first three characters of the channel ID's text, joined by underscores. For example, 57,
        /// 912 and a channel ID beginning 3f2 give 57_912_3f2, or 57_912 when there is no channel.
        /// When OfferTemplateInstanceID is 0 or less, each read returns a new GUID, so callers that
        /// need a stable name store the result, as GetOutgoingDirectory does through
        /// OfferContentId.
        /// </summary>
        private string ExpectedActivityName
        {
            get
            {
                if (OfferTemplateInstanceID > 0)
                {
                    var builder = new StringBuilder(128);
                    builder.Append($"{OfferTemplateInstanceID}_{ChannelExecutionID}");
                    var execution = (ActionChannelExecution)ProcessAction;
                    if (execution.Channel is not null)
                    {
                        builder.Append($"_{execution.Channel.ID.ToString().Substring(0, 3)}");
                    }
                    return builder.ToString();
                }
                else
                {
                    return Guid.NewGuid().ToString();
                }
            }
        }

        #region Fulfillment Offline Event

        /// <summary>
        /// Batch flow for offline events, run as the resumable tasks "bCau" (build batch files) and
        /// "uCau" (upload them). A task is registered complete only when its step finished, and
        /// IsTaskRequired skips finished tasks on a later run, so a resumed execution continues
        /// where it stopped. A failed progress check after either step returns false.
        /// </summary>
        private bool ExecuteOfflineEventFulfillment()
        {
            try
            {
                var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;
                var template = ((FacebookAudienceTemplate)customerFulfillmentArgs?.OfferTemplate)?.OfflineEventTemplate;

                // With no selected contacts, the execution is set to Cancelled and true is
                // returned, so an empty selection counts as a finished run rather than a failure.
                if (SelectedCount == 0)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.NoAvailableCampaignRecordsFoundExecutionWillBeTerminated);
                    UpdateChannelExecutionStatus(ChannelExecutionStatus.Cancelled);
                    return true;
                }

                if (customerFulfillmentArgs?.Channel is not ChannelFacebookAudience || template is null)
                    return false;

                // Counts only events built in this run. It stays 0 when "bCau" finished in an
                // earlier run, which is why the upload step also looks for leftover batch files.
                int validEventCount = 0;

                // Check to see if building the offline event data has been run...
                if (IsTaskRequired("bCau"))
                {
                    bool isCompleted;
                    BuildOfflineEventUsers(template, out isCompleted, out validEventCount);

                    if (isCompleted)
                    {
                        RegisterTaskComplete("bCau");
                    }

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("uCau"))
                {
                    bool isCompleted;
                    // On resume the build ran earlier, so its files still waiting in the folder count
                    if (validEventCount > 0 || Directory.EnumerateFiles(GetOutgoingDirectory(), "*.json").Any())
                    {
                        UploadOfflineEventData(out isCompleted, template.DatasetId);
                    }
                    else
                    {
                        // Completes "uCau" without calling UploadOfflineEventData, so no metrics
                        // are updated and no "aOe" tracking row is written.
                        LogCurrentActivity("No offline events data to upload");
                        isCompleted = true;
                    }

                    if (isCompleted)
                    {
                        RegisterTaskComplete("uCau");
                    }

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Operational flow for offline events. For every send argument of this channel execution
        /// it keeps one preview parameter per column, turns each send address into an event object,
        /// records rejected events in the invalid tracking table, and writes valid events to
        /// GUID-named batch files. At the end it uploads just the files written in this call to
        /// template.DatasetId. LastContactId is neither read nor updated here.
        /// </summary>
        private void ExecuteFulfillmentOfflineEventOperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs, 
            FacebookAudienceOfflineEventTemplate template)
        {
            try
            {
                var channel = (ProcessAction as ActionChannelExecution)?.Channel as ChannelFacebookAudience;
                // Called before the template check, so the folders are created and OfferContentId
                // is fixed even when the template is null.
                var offlineEventOutgoingDirectoryPath = GetOutgoingDirectory();
                int invalidEventCount = 0;

                // Is offline event template
                if (template is not null)
                {
                    var offlineEventFilesToUpload = new List<string>();
                    var offlineEvents = new List<JObject>();

                    // Process records
                    foreach (var sendArgs in triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                    {
                        // Build the user parameters collection
                        var emailDate = new List<PreviewParameter>();
                        // Keeps the first parameter for each column name, compared without case;
                        // later ones for the same column are dropped. A parameter whose Attribute
                        // is null never matches the predicate, so every such parameter is added.
                        foreach (var pp in sendArgs.PreviewParameters)
                        {
                            if (!emailDate.Where(previewParameter => pp.Attribute != null &&
                                    previewParameter.Attribute != null &&
                                    String.Equals(pp.Attribute.DatabaseColumnName,
                                        previewParameter.Attribute.DatabaseColumnName,
                                        StringComparison.InvariantCultureIgnoreCase)
                                ).Any())
                            {
                                emailDate.Add(pp);
                            }
                        }

                        // Build the message objects
                        // example: <728382, "John">
                        var invalidEvents = new Dictionary<string, string>();
                        // Each send address becomes one event, and the address itself is sent
                        // unhashed as extern_id.
                        foreach (var data in sendArgs.SendAddresses)
                        {
                            bool isIvalidEvent = false;
                            var offlineEventUserData = new JObject();
                            var userData = new JObject();
                            var customData = new JObject();

                            userData["extern_id"] = new JValue(data);
                            var isValueSpecified = false;
                            var isCurrencySpecified = false;
                            var isTimeSpecified = false;
                            string eventName = string.Empty;

                            // Fields are handled in template order, and the purchase fields test
                            // eventName as it stands at that moment. If a "value" field comes
                            // before "event_name", eventName is still empty and the value is
                            // dropped; a Purchase event then fails the value and currency check
                            // below.
                            foreach (var userData_def in template.CustomerData)
                            {
                                if (userData_def.FieldAttribute != null)
                                {
                                    // When no parameter matches, this gives null, and the ?. chain
                                    // then treats the field as empty and skips it.
                                    var value_def = emailDate.FirstOrDefault(rec => rec.Attribute.DatabaseColumnName.Equals(userData_def.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase));
                                    if (!string.IsNullOrEmpty(value_def?.PreviewValue?.ToString()))
                                    {
                                        var convertedValue = value_def.PreviewValue;
                                        if (userData_def.IsEventData)
                                        {
                                            if (convertedValue is not null)
                                            {
                                                // The name is matched against
                                                // FacebookHelper.ValidEventNames without case and
                                                // replaced by the list's own spelling, so "purchase"
                                                // is stored as the list entry. An unknown name marks
                                                // the event invalid, and break ends the field loop
                                                // for this address; continue moves on to the next
                                                // field.
                                                if (userData_def.FieldHeader.Equals("event_name"))
                                                {
                                                    eventName = convertedValue.ToString();
                                                    var validEventName = FacebookHelper.ValidEventNames.FirstOrDefault(rec => String.Equals(rec, eventName, StringComparison.InvariantCultureIgnoreCase));
                                                    if (validEventName is not null)
                                                    {
                                                        eventName = validEventName;
                                                        offlineEventUserData[userData_def.FieldHeader] = new JValue(eventName);
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        invalidEvents[data] = eventName;
                                                        isIvalidEvent = true;
                                                        break;
                                                    }
                                                }
                                                else if (userData_def.FieldHeader.Equals("event_time"))
                                                {
                                                    // DateTime.Parse throws on text it cannot read,
                                                    // which fails the whole activity. The time must lie
                                                    // within the last 90 days and not in the future: an
                                                    // event 91 days old, or one an hour ahead, is
                                                    // rejected. The value sent is Unix seconds from
                                                    // DateTimeOffset.Parse, which takes the local offset
                                                    // when the text carries none.
                                                    var extDate = DateTime.Parse(convertedValue.ToString());
                                                    if (extDate > DateTime.Now || extDate < DateTime.Now.AddDays(-90))
                                                    {
                                                        isIvalidEvent = true;
                                                        invalidEvents[data] = eventName;
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        isTimeSpecified = true;
                                                        offlineEventUserData[userData_def.FieldHeader] = new JValue(DateTimeOffset.Parse(convertedValue.ToString()).ToUnixTimeSeconds());
                                                    }
                                                }
                                                else
                                                {
                                                    // Any other event field, such as value or currency,
                                                    // is kept only when the event name so far contains
                                                    // "Purchase" in any case; otherwise it is left out
                                                    // without notice. Seeing value or currency sets the
                                                    // flags that the Purchase check reads.
                                                    var val = convertedValue.ToString();
                                                    if (eventName.IndexOf("Purchase", StringComparison.InvariantCultureIgnoreCase) > -1 &&
                                                        !string.IsNullOrEmpty(val))
                                                    {
                                                        if (userData_def.FieldHeader.Equals("value"))
                                                        {
                                                            isValueSpecified = true;
                                                        }
                                                        if (userData_def.FieldHeader.Equals("currency"))
                                                        {
                                                            isCurrencySpecified = true;
                                                        }
                                                        offlineEventUserData[userData_def.FieldHeader] = new JValue(val);
                                                    }
                                                    //else ignored
                                                }
                                            }
                                        }
                                        else if (userData_def.IsCustomData)
                                        {
                                            // Custom data goes into custom_data as the raw value,
                                            // not hashed.
                                            customData[userData_def.FieldHeader] = new JValue(convertedValue);
                                        }
                                        else if (userData_def.FieldHeader == "lead_id")
                                        {
                                            // lead_id is copied into user_data without hashing.
                                            userData[userData_def.FieldHeader] = new JValue(convertedValue);
                                        }
                                        else
                                        {
                                            // A DateTime value is reduced to the year, month or
                                            // day for doby, dobm or dobd before hashing. The cast
                                            // throws if the value is not a boxed DateTime.
                                            if (value_def.DataType == ColumnDataType.DateTime || value_def.DataType == ColumnDataType.DateTime)
                                            {
                                                var dateVal = string.Empty;
                                                if (convertedValue is not null)
                                                {
                                                    var dt = (DateTime)convertedValue;
                                                    if (String.Equals(userData_def.FieldHeader, "doby", StringComparison.InvariantCulture))
                                                    {
                                                        dateVal = dt.ToString("yyyy");
                                                    }
                                                    else if (String.Equals(userData_def.FieldHeader, "dobm", StringComparison.InvariantCulture))
                                                    {
                                                        dateVal = dt.ToString("MM");
                                                    }
                                                    else if (String.Equals(userData_def.FieldHeader, "dobd", StringComparison.InvariantCulture))
                                                    {
                                                        dateVal = dt.ToString("dd");
                                                    }
                                                }
                                                userData[userData_def.FieldHeader] = new JValue(FacebookHelper.ToSha256(dateVal, false));
                                            }
                                            else
                                            {
                                                // Every other user field is hashed through
                                                // FacebookHelper.ToSha256 with its second argument
                                                // true, whereas the date parts above pass false.
                                                userData[userData_def.FieldHeader] = new JValue(FacebookHelper.ToSha256(convertedValue?.ToString(), true));
                                            }
                                        }
                                    }
                                }
                            }

                            if (!isIvalidEvent)
                            {
                                // An event is accepted only if it has a name and a time and, for
                                // exactly "Purchase", both value and currency. For example, a
                                // Purchase with a value but no currency is recorded as invalid
                                // under its address, with the name Purchase.
                                if (string.IsNullOrEmpty(eventName) || (isTimeSpecified == false) ||
                                    (eventName.Equals("Purchase") && (isValueSpecified == false || isCurrencySpecified == false)))
                                {
                                    isIvalidEvent = true;
                                    invalidEvents[data] = eventName;
                                }
                            }

                            if (eventName.Equals("Purchase"))
                            {
                                if (isValueSpecified == false || isCurrencySpecified == false)
                                {
                                    isIvalidEvent = true;
                                    invalidEvents[data] = eventName;
                                }
                            }

                            // Accepted events get user_data and custom_data attached. The rest
                            // only raise invalidEventCount, which is logged once after all send
                            // arguments have been handled.
                            if (!isIvalidEvent)
                            {
                                offlineEventUserData["user_data"] = userData;
                                offlineEventUserData["custom_data"] = customData;
                                offlineEvents.Add(offlineEventUserData);
                            }
                            else
                            {
                                invalidEventCount++;
                            }

                            // When the list reaches OfflineEventBatchUploadLimit, it is written to
                            // a new file, listed for the upload at the end, optionally copied out
                            // through TrySaveDataFiles, and cleared. With a limit of 1000 and 2500
                            // valid events, two files of 1000 are written here and one file of 500
                            // after the loop.
                            if (offlineEvents.Count >= AppSettingsConfig.Plugins.Facebook.OfflineEventBatchUploadLimit)
                            {
                                var offlineEventJson = JsonConvert.SerializeObject(offlineEvents);
                                var offlineEventFileName = $"{Guid.NewGuid():N}.json";
                                WriteContentToFile(offlineEventOutgoingDirectoryPath, offlineEventFileName, offlineEventJson);
                                offlineEventFilesToUpload.Add(Path.Combine(offlineEventOutgoingDirectoryPath, offlineEventFileName));

                                // Copying out happens after the local file is written, and its
                                // failures never stop the batch.
                                TrySaveDataFiles(offlineEventJson, offlineEventFileName);
                                offlineEvents.Clear();
                            }
                        }

                        // Written per send argument. The dictionary is keyed by address, so an
                        // address that fails twice keeps only its last event name.
                        // CreateInvalidTrackingTable is called before the rows are added.
                        if (invalidEvents.Any())
                        {
                            FacebookHelper.CreateInvalidTrackingTable(ProcessInstance.DatabaseObjects);
                            foreach (var invalidEvent in invalidEvents)
                            {
                                FacebookHelper.AddOfflineInvalidEventToTrackingTable(
                                    ProcessInstance.DatabaseObjects, invalidEvent.Key, invalidEvent.Value,
                                    DateTime.Now, ChannelExecutionID, channel.ID);
                            }
                        }
                    }

                    if (offlineEvents.Any())
                    {
                        var offlineEventJson = JsonConvert.SerializeObject(offlineEvents);
                        var offlineEventFileName = $"{Guid.NewGuid():N}.json";
                        WriteContentToFile(
                            offlineEventOutgoingDirectoryPath,
                            offlineEventFileName, offlineEventJson);
                        offlineEventFilesToUpload.Add(Path.Combine(offlineEventOutgoingDirectoryPath,
                            offlineEventFileName));

                        TrySaveDataFiles(offlineEventJson, offlineEventFileName);
                        offlineEvents.Clear();
                    }

                    // Report invalid event names count if record exists
                    if (invalidEventCount > 0)
                    {
                        LogCurrentActivity(string.Format(Plugins.Globalization.Shared.InvalidEventNameCount0,
                                        invalidEventCount));
                    }

                    // Only the files listed in this call are uploaded, even if older batch files
                    // remain in the folder.
                    UploadOfflineEventDataOperational(offlineEventFilesToUpload, template.DatasetId);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Creates the offline event set once per folder: if upload.xml exists, it returns.
        /// Otherwise it saves an empty root element first, then asks the Facebook connection to
        /// create the event set for the ad account and its business, using the template's name and
        /// description. It saves the returned id as "eid" and the template's UploadTag as "ut".
        /// </summary>
        private void CreateOfflineEventConfigFile(FacebookAudienceOfflineEventTemplate template)
        {
            try
            {
                var configFilePath = Path.Combine(GetOutgoingDirectory(), UploadConfigFileName);
                if (System.IO.File.Exists(configFilePath))
                    return;
                var channel = (ChannelFacebookAudience)((ActionChannelExecution)ProcessAction).Channel;
                var facebookConnection = channel.GetNewFacebookConnection();
                var configFile = new XElement("r");
                configFile.Save(configFilePath);
                // The id stored as "eid" is read back by UploadOfflineEventDataOperational for
                // logging and for the tracking row; the uploads themselves go to the template's
                // DatasetId.
                var t = facebookConnection.CreateOfflineEvent(channel.AdAccount.AccountID, channel.AdAccount.AdBusiness.BusinessId, template.OfflineEventName, template.OfflineEventDescription);
                configFile.SetAttributeValue("eid", t);
                configFile.SetAttributeValue("ut", template.UploadTag);

                configFile.Save(configFilePath, SaveOptions.DisableFormatting);

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                // The file saved before the event set was made holds no event set id; it goes, so a
                // later run makes the event set again instead of uploading to none.
                System.IO.File.Delete(Path.Combine(GetOutgoingDirectory(), UploadConfigFileName));
                throw;
            }
        }

        /// <summary>
        /// Batch build for offline events. Rows come from the offer data sampler in ascending
        /// RPContactID order; rows already covered by LastContactId are skipped, and each remaining
        /// row is turned into an event or rejected. Valid events are written to GUID-named files in
        /// the outgoing folder, and after each full batch LastContactId advances; a failed progress
        /// check then stops the loop with isCompleted false. validEventCount reports how many
        /// events were accepted, and the reader is closed in finally whenever it was opened.
        /// </summary>
        private void BuildOfflineEventUsers(FacebookAudienceOfflineEventTemplate template, out bool isCompleted, out int validEventCount)
        {
            OfferDataSampler dsDataCollector = null;
            var openedReader = false;
            isCompleted = true;

            try
            {
                var channel =
                        (ProcessAction as ActionChannelExecution)?.Channel as ChannelFacebookAudience;
                var outgoingDirectory = GetOutgoingDirectory();
                int invalidEventCount = 0;
                validEventCount = 0;

                var contactId = string.Empty;

                if (HasDataflowTemplate)
                {
                    dsDataCollector = GetOfferDataSampler();
                    // Ascending order is what makes the LastContactId skip correct: every id not
                    // greater than the last one written was already in a file.
                    dsDataCollector.OrderByRPContactID = true;

                    // An empty list is logged and the folder deleted, but the method does not
                    // return here. openedReader is still set, so CloseReader runs in finally.
                    if (!dsDataCollector.OpenReader())
                    {
                        LogCurrentActivity(Plugins.Globalization.Shared.ContactListEmpty);
                        CleanupFacebookAudiencePath(OfferContentId);
                    }

                    openedReader = true;

                    LogCurrentActivity_FlushOnLargeOutput(Plugins.Globalization.Shared.AboutToBuildOfflineEventData,
                        1000);

                    // Read the first row
                    var readerRowDef = dsDataCollector.ReadNextRow();

                    // Build the user parameters collection
                    if (template is null)
                    {
                        return;
                    }

                    var offlineEvents = new List<JObject>();
                    // Process records
                    var invalidEvents = new Dictionary<string, string>();

                    while (readerRowDef != null)
                    {
                        bool isIvalidEvent = false;
                        var offlineEventUserData = new JObject();
                        double baselineMatching = 0;
                        bool ldu = false;
                        LimitedDataUseUsState usState = null;

                        //preserve RPContactID value
                        var rpContactIdValue = readerRowDef.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(RPContactID.DatabaseColumnName));
                        OfferDataSamplerAttribute instanceKeyColumn = null;
                        object instanceKeyValue = null;

                        // When an instance contact key is configured, its column is looked up by
                        // exact name, and its value later becomes extern_id.
                        if (InstanceContactKey is not null)
                        {
                            instanceKeyColumn = readerRowDef.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(InstanceContactKey.DatabaseColumnName));
                            instanceKeyValue = instanceKeyColumn.Value;
                        }

                        // A row with no RPContactID value keeps the previous row's contactId.
                        if (rpContactIdValue?.Value is not null) 
                        {
                            contactId = rpContactIdValue.Value.ToString();
                        }

                        bool isContinue = false;
                        // non document db then check if contact should be included to send based on instance details
                        if (!base.ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
                        {
                            // Resume skip. Outside document mode, ids are compared as numbers:
                            // with LastContactId 1500, contact 1499 is skipped and 1501 is kept,
                            // and nothing is skipped when either side is not a whole number. In
                            // document mode the ordinal string order is used instead; a null
                            // LastContactId sorts before any id, so a first run skips nothing.
                            if (long.TryParse(LastContactId, out var lastContactIdLongVal) && long.TryParse(contactId, out var contactIdLongVal))
                            {
                                if (lastContactIdLongVal >= contactIdLongVal)
                                {
                                    isContinue = true;
                                }
                            }
                        }
                        else if (string.Compare(LastContactId, contactId, StringComparison.Ordinal) >= 0) // doc db
                        {
                            isContinue = true;
                        }

                        if (isContinue)
                        {
                            readerRowDef = dsDataCollector.ReadNextRow();
                            continue;
                        }

                        var userData = new JObject();
                        var customData = new JObject();

                        // A usable instance key value on its own sets baselineMatching to 1, which
                        // is enough to pass the match check.
                        if ((InstanceContactKey is not null && instanceKeyColumn is not null) && instanceKeyValue != null &&
                            instanceKeyValue is not DBNull &&
                            !string.IsNullOrWhiteSpace(instanceKeyValue.ToString()))
                        {
                            userData["extern_id"] = new JValue(instanceKeyValue);
                            baselineMatching = 1;
                        }

                        bool isValueSpecified = false;
                        bool isCurrencySpecified = false;
                        bool isTimeSpecified = false;
                        string eventName = string.Empty;
                        // Run through each field definition to build this person's user details
                        foreach (var userData_def in template.CustomerData)
                        {
                            if (userData_def.FieldAttribute != null)
                            {
                                // The field's column is found by name, ignoring case, and its
                                // position is used to read the value.
                                var value_def_index = readerRowDef.IndexOf(readerRowDef.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(userData_def.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                                var value_def = readerRowDef[value_def_index];

                                // Null and DBNull values are skipped, so that field adds nothing
                                // to the event or to the match weight.
                                if (value_def.Value is not DBNull && value_def.Value is not null)
                                {
                                    if (userData_def.IsEventData)
                                    {
                                        var valStr = value_def.Value.ToString();
                                        if (userData_def.FieldHeader.Equals("event_name"))
                                        {
                                            eventName = valStr;
                                            var validEventName = FacebookHelper.ValidEventNames.FirstOrDefault(rec => String.Equals(rec, eventName, StringComparison.InvariantCultureIgnoreCase));
                                            if (validEventName is not null)
                                            {
                                                eventName = validEventName;
                                                offlineEventUserData[userData_def.FieldHeader] =
                                                    new JValue(eventName);
                                                continue;
                                            }
                                            else
                                            {
                                                // A rejected event name is tracked only when an
                                                // instance contact key is configured, while the time
                                                // and completeness checks below always track under
                                                // contactId.
                                                if (InstanceContactKey is not null && instanceKeyColumn is not null && eventName is not null)
                                                {
                                                    invalidEvents[contactId] = eventName;
                                                }
                                                isIvalidEvent = true;
                                                break;
                                            }
                                        }
                                        else if (userData_def.FieldHeader.Equals("event_time"))
                                        {
                                            // Uses the same 90-day window and Unix-seconds
                                            // conversion as the operational flow.
                                            var extDate = DateTime.Parse(valStr);
                                            if (extDate > DateTime.Now || extDate < DateTime.Now.AddDays(-90))
                                            {
                                                isIvalidEvent = true;
                                                invalidEvents[contactId] = eventName;
                                                break;
                                            }
                                            else
                                            {
                                                isTimeSpecified = true;
                                                offlineEventUserData[userData_def.FieldHeader] =
                                                    new JValue(DateTimeOffset.Parse(valStr).ToUnixTimeSeconds());
                                            }
                                        }
                                        else
                                        {
                                            if (eventName.IndexOf("Purchase", StringComparison.InvariantCultureIgnoreCase) > -1 &&
                                                !string.IsNullOrEmpty(valStr))
                                            {
                                                if (userData_def.FieldHeader.Equals("value"))
                                                {
                                                    isValueSpecified = true;
                                                }
                                                if (userData_def.FieldHeader.Equals("currency"))
                                                {
                                                    isCurrencySpecified = true;
                                                }
                                                offlineEventUserData[userData_def.FieldHeader] =
                                                    new JValue(valStr);
                                            }
                                            //else ignored
                                        }
                                    }
                                    else if (userData_def.IsCustomData)
                                    {
                                        customData[userData_def.FieldHeader] =
                                            new JValue(value_def.Value);
                                    }
                                    else if (userData_def.FieldHeader == "lead_id")
                                    {
                                        // Blank lead ids are ignored. A present one adds
                                        // GetBaselineMatching's default weight of 1, which is
                                        // enough on its own.
                                        if (!string.IsNullOrWhiteSpace(value_def.Value.ToString()))
                                        {
                                            userData[userData_def.FieldHeader] = new JValue(value_def.Value);
                                            baselineMatching += GetBaselineMatching(userData_def.FieldHeader);
                                        }
                                    }
                                    else if (userData_def.FieldHeader == "ldu")
                                    {
                                        // The "ldu" column sets the flag only when its value is a
                                        // bool; it is not sent as user data.
                                        if (value_def.Value is bool b)
                                        {
                                            ldu = b;
                                        }
                                    }
                                    else
                                    {
                                        if (userData_def.FieldHeader == "st")
                                        {
                                            // The "st" value is looked up among the channel's
                                            // LimitedDataUseUsStates by name, ignoring case. The
                                            // state value is still hashed below like any other
                                            // field.
                                            usState = channel.LimitedDataUseUsStates.FirstOrDefault(rec => rec.UsState.Equals(value_def.Value.ToString(), StringComparison.InvariantCultureIgnoreCase));
                                        }
                                        var dateVal = string.Empty;
                                        // For date columns, only doby, dobm and dobd produce a
                                        // value. Any other date header leaves dateVal blank and is
                                        // left out of user_data and of the weight.
                                        if (value_def.DataType == ColumnDataType.DateTime || value_def.DataType == ColumnDataType.DateTime)
                                        {
                                            var dt = (DateTime)value_def.Value;
                                            if (String.Equals(userData_def.FieldHeader, "doby", StringComparison.InvariantCulture))
                                            {
                                                dateVal = dt.ToString("yyyy");
                                            }
                                            else if (String.Equals(userData_def.FieldHeader, "dobm", StringComparison.InvariantCulture))
                                            {
                                                dateVal = dt.ToString("MM");
                                            }
                                            else if (String.Equals(userData_def.FieldHeader, "dobd", StringComparison.InvariantCulture))
                                            {
                                                dateVal = dt.ToString("dd");
                                            }
                                            if (!string.IsNullOrWhiteSpace(dateVal))
                                            {
                                                userData[userData_def.FieldHeader] =
                                                  new JValue(FacebookHelper.ToSha256(dateVal, false));
                                                baselineMatching += GetBaselineMatching(userData_def.FieldHeader);
                                            }
                                        }
                                        else
                                        {
                                            // Non-date values are hashed with normalization and
                                            // add their header's weight. For example, fn 0.5 plus
                                            // ln 0.5 reaches 1 and passes, while fn 0.5 plus doby
                                            // 0.2 gives 0.7 and the event is rejected below as
                                            // Insufficient customer info.
                                            dateVal = value_def.Value.ToString();
                                            if (!string.IsNullOrWhiteSpace(dateVal))
                                            {
                                                userData[userData_def.FieldHeader] =
                                                new JValue(FacebookHelper.ToSha256(dateVal, true));
                                                baselineMatching += GetBaselineMatching(userData_def.FieldHeader);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (!isIvalidEvent)
                        {
                            if (string.IsNullOrEmpty(eventName) || (isTimeSpecified == false) ||
                                    (eventName.Equals("Purchase") && (isValueSpecified == false || isCurrencySpecified == false)))
                            {
                                isIvalidEvent = true;
                                invalidEvents[contactId] = eventName;
                            }
                        }

                        // The match weight is checked only for events that passed the event
                        // checks, and it must be at least 1.
                        if (!isIvalidEvent && baselineMatching < 1)
                        {
                            isIvalidEvent = true;
                            invalidEvents[contactId] = "Insufficient customer info";
                        }

                        if (!isIvalidEvent)
                        {
                            validEventCount++;
                            offlineEventUserData["user_data"] = userData;
                            offlineEventUserData["custom_data"] = customData;
                            // Limited data use options are added only when the flag is true and
                            // the state was found: "LDU", country 1 and the state's
                            // DataProcessingCode.
                            if (ldu && usState is not null)
                            {
                                offlineEventUserData["data_processing_options"] = new JArray("LDU");
                                offlineEventUserData["data_processing_options_country"] = 1;
                                offlineEventUserData["data_processing_options_state"] = usState.DataProcessingCode;
                            }
                            // Every accepted event from this batch flow is marked as a physical
                            // store action.
                            offlineEventUserData["action_source"] = new JValue("physical_store");

                            offlineEvents.Add(offlineEventUserData);
                        }
                        else
                        {
                            invalidEventCount++;
                        }
                        // Each full batch writes a file, optionally copies it out, and records
                        // contactId as LastContactId, so a resumed run starts after the last
                        // contact written. The progress check comes right after the list is
                        // cleared, so a stop leaves no built event unwritten behind LastContactId.
                        if (offlineEvents.Count >= AppSettingsConfig.Plugins.Facebook.OfflineEventBatchUploadLimit)
                        {
                            var json = JsonConvert.SerializeObject(offlineEvents);
                            var fileName = $"{Guid.NewGuid():N}.json";

                            // Write the file to the folder
                            WriteContentToFile(outgoingDirectory, fileName, json);

                            TrySaveDataFiles(json, fileName);

                            //keep track of the lastcontactId processed
                            LastContactId = contactId;

                            offlineEvents.Clear();

                            if (!PerformProgressCheck())
                            {
                                isCompleted = false;
                                break;
                            }
                        }
                        readerRowDef = dsDataCollector.ReadNextRow();
                    }
                    
                    // Write the remaining events
                    if (offlineEvents.Any())
                    {
                        var json = JsonConvert.SerializeObject(offlineEvents);
                        var fileName = $"{Guid.NewGuid():N}.json";

                        // Write the file to the folder
                        WriteContentToFile(outgoingDirectory, fileName, json);

                        TrySaveDataFiles(json, fileName);

                        // The last partial batch also moves LastContactId on, to the contact of
                        // the last row read.
                        LastContactId = contactId;
                        offlineEvents.Clear();
                    }

                    // Report invalid event names count if record exists
                    if (invalidEventCount > 0)
                    {
                        LogCurrentActivity(string.Format(Plugins.Globalization.Shared.InvalidEventNameCount0,
                                        invalidEventCount));
                    }

                    // Invalid events are written to the tracking table only at the end of the
                    // build. Entries with a blank key, such as those read before any RPContactID
                    // was seen, are skipped.
                    if (!invalidEvents.Any())
                        return;

                    // Track Event Names with Invalid Contact Key value
                    FacebookHelper.CreateInvalidTrackingTable(ProcessInstance.DatabaseObjects);
                    foreach (var invalidEvent in invalidEvents)
                    {
                        if (!string.IsNullOrWhiteSpace(invalidEvent.Key))
                        {
                            FacebookHelper.AddOfflineInvalidEventToTrackingTable(
                                ProcessInstance.DatabaseObjects, invalidEvent.Key, invalidEvent.Value,
                                DateTime.Now, ChannelExecutionID, channel.ID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
            finally
            {
                if (openedReader)
                {
                    dsDataCollector.CloseReader();
                }
            }
        }

        /// <summary>
        /// Copies a batch's JSON to the channel's external data file folder when
        /// SaveDataFilesEnabled is on. Every failure, including missing configuration, is logged
        /// and swallowed, so copying never stops the build or upload. The stored name is fbov_,
        /// then the execution id, up to five characters of the reformatted channel name, and the
        /// batch file name. With execution 912 and a reformatted name of SpringSale, it becomes
        /// fbov_912_Sprin_ followed by the batch file name.
        /// </summary>
        private void TrySaveDataFiles(string content, string offlineEventFileName)
        {
            try
            {
                var channel = (ChannelFacebookAudience)((ActionChannelExecution)ProcessAction).Channel;
                if (!channel.SaveDataFilesEnabled)
                    return;

                if (channel.DataFileExternalFolder == null)
                    throw new FacebookPelneRexException("Unable to save data files content. Data files external folder is not configured");

                // get external content management connector
                if (_dataFileContentManagementConnector == null)
                {
                    // The collection is read from the operation database. A missing collection
                    // throws, and the catch below logs and swallows that.
                    var connectors = CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(ProcessInstance.ConnectionStrings.OperationDatabase, false);
                    if (connectors == null)
                        throw new FacebookPelneRexException("Unable to save data files content. External content provider is not configured");
                    _dataFileContentManagementConnector = connectors.GetObject(channel.DataFileExternalFolder.ConnectorID);
                }
                if (_dataFileContentManagementConnector == null)
                    throw new FacebookPelneRexException("Unable to save data files content. External content provider not found");

                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(content)))
                {
                    var folder = channel.DataFileExternalFolder.GetFolderItem();

                    var channelNamePrefix = FacebookHelper.ReformatAttributeName(channel.Name);
                    // Names longer than five characters are cut to their first five.
                    if (channelNamePrefix.Length > 5)
                    {
                        channelNamePrefix = channelNamePrefix.Substring(0, 5);
                    }

                    var fileName = $"fbov_{ChannelExecutionID}_{channelNamePrefix}_{offlineEventFileName}";

                    _dataFileContentManagementConnector.UploadFileStream(folder, fileName, ms, false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            }
        }

        /// <summary>
        /// Batch upload for offline events. It lists up to BatchLimit "*.json" files in the
        /// outgoing folder, sends each to datasetId through the conversions API, deletes it, and
        /// checks progress after each file. It lists again until the folder is empty or a check
        /// fails, which sets isCompleted false. Because each file is deleted right after it is
        /// sent, a resumed run does not send it again. The total EventsReceived goes to the
        /// metrics, and the "aOe" task records the dataset id in the tracking table once.
        /// </summary>
        private void UploadOfflineEventData(out bool isCompleted, string datasetId = null)
        {
            var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;
            isCompleted = true;

            try
            {
                // Upload the customer recs
                if (customerFulfillmentArgs?.Channel is not ChannelFacebookAudience channel)
                    return;

                // The connection is created once per call and shared by every file sent.
                var facebookConnection = channel.GetNewFacebookConnection();

                // Folder Type 3 Acceptance criteria 2
                if (String.IsNullOrWhiteSpace(OfferContentId))
                    throw FacebookPelneRexException.OfferContentIDIsMissing();

                // Stick to convention and use the ContentID to determine outgoing folder
                var offlineEventOutgoingDirectoryPath = GetOutgoingDirectory();

                if (!Directory.Exists(offlineEventOutgoingDirectoryPath))
                    throw FacebookPelneRexException.UploadingCouldExecutedOutgoingListPath0DoesExists(offlineEventOutgoingDirectoryPath);

                // Build full collection of files that need uploading
                var offlineEventFilesToUpload = Directory.EnumerateFiles(offlineEventOutgoingDirectoryPath, "*.json").Take(AppSettingsConfig.Plugins.Facebook.BatchLimit).ToArray()
                                   .ToList();

                // An empty folder returns at once, before the metrics update and the "aOe"
                // tracking.
                if (!offlineEventFilesToUpload.Any())
                    return;

                long totalEventsReceived = 0;

                // Each pass handles at most BatchLimit files: with BatchLimit 50 and 120 files,
                // the passes take 50, 50 and 20, then the listing finds none and the loop ends.
                while (offlineEventFilesToUpload.Any())
                {
                    // Loop round the files until there are none
                    foreach (var file in offlineEventFilesToUpload)
                    {
                        LogCurrentActivity(Plugins.Globalization.Shared.UploadingFile + ' ' + file);

                        var fileContent = ReadContentFromFile(file);

                        // 2. Submit api request of complete audience
                        OfflineEventUploadResult res = facebookConnection.UploadOfflineEventDataViaConversionApi(datasetId, fileContent);
                        if (res is not null)
                            totalEventsReceived += res.EventsReceived;

                        try
                        {
                            // 3. Delete file
                            System.IO.File.Delete(file);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                            // A file that was sent but could not be deleted stops the upload with
                            // FailedToDeleteFile.
                            throw FacebookPelneRexException.FailedToDeleteFile(file);
                        }

                        //progress check to see whether user requested cancellation
                        if (!PerformProgressCheck())
                        {
                            isCompleted = false;
                            break;
                        }
                    }

                    if (!isCompleted)
                    {
                        break;
                    }

                    //in the event new ones were created, retry
                    offlineEventFilesToUpload = Directory.EnumerateFiles(offlineEventOutgoingDirectoryPath, "*.json")
                        .Take(AppSettingsConfig.Plugins.Facebook.BatchLimit).ToArray()
                        .ToList();
                }

                // update the metrics by number of events sent
                UpdateMetricProcessedEntries(totalEventsReceived);

                // Runs once per execution, because later runs see the task as complete after
                // RegisterTaskComplete.
                if (IsTaskRequired("aOe"))
                {
                    var datasetId1 = datasetId;
                    // Identity the fb custom id in the contact history table
                    FacebookHelper.CreateTrackingTable(ProcessInstance.DatabaseObjects);
                    FacebookHelper.AddOfflineEventIdToTrackingTable(ProcessInstance.DatabaseObjects, datasetId1, DateTime.Now, ChannelExecutionID, channel.ID);

                    RegisterTaskComplete("aOe");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Operational upload for offline events. It makes sure upload.xml exists, creating the
        /// event set if not, then sends each given file to datasetId, deletes it, and adds up
        /// ProcessedEntries for the metrics. The "st" attribute marks that an upload into this
        /// folder has begun. When it is missing, it is set to "0" and saved, and the event set id
        /// is written to the tracking table once after the files are sent.
        /// </summary>
        private void UploadOfflineEventDataOperational(IEnumerable<string> filesToUpload, string datasetId = null)
        {
            var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;

            try
            {
                // Upload the customer recs
                if (customerFulfillmentArgs?.Channel is not ChannelFacebookAudience channel)
                    return;

                var facebookConnection = channel.GetNewFacebookConnection();

                // Folder Type 3 Acceptance criteria 2
                if (string.IsNullOrWhiteSpace(OfferContentId))
                    throw FacebookPelneRexException.OfferContentIDIsMissing();

                // Stick to convention and use the ContentID to determine outgoing folder
                var offlineEventOutgoingDirectoryPath = GetOutgoingDirectory();

                if (!Directory.Exists(offlineEventOutgoingDirectoryPath))
                   throw FacebookPelneRexException.UploadingCouldExecutedOutgoingListPath0DoesExists(offlineEventOutgoingDirectoryPath);

                var configFile = Path.Combine(offlineEventOutgoingDirectoryPath, UploadConfigFileName);

                if (!System.IO.File.Exists(configFile))
                {
                    var template = (FacebookAudienceTemplate)customerFulfillmentArgs.OfferTemplate;
                    CreateOfflineEventConfigFile(template.OfflineEventTemplate);
                }

                var configFileXml = XElement.Load(configFile);
                var offlineEventId = configFileXml.Attribute("eid")?.Value;
                var uploadStatus = configFileXml.Attribute("st")?.Value;

                // True only on the first operational upload for this folder, when "st" was not yet
                // present.
                bool isCreatedInMetrics = false;
                if (uploadStatus == null)
                {
                    isCreatedInMetrics = true;
                    // Saved straight away, so a later call on the same folder sees "st" and does
                    // not write the tracking row again.
                    configFileXml.SetAttributeValue("st", "0");
                    configFileXml.Save(configFile);
                }

                LogCurrentActivity(Plugins.Globalization.Shared.UploadingToOfflineEventWithID + " " + offlineEventId);

                long totalReceivedEntries = 0;

                // Build full collection of files that need uploading
                foreach (var file in filesToUpload)
                {
                    // Loop round the files until there are none
                    LogCurrentActivity(Plugins.Globalization.Shared.UploadingFile + ' ' + file);

                    var fileContent = ReadContentFromFile(file);

                    // 2. Submit api request of complete audience
                    OfflineEventUploadResult res = facebookConnection.UploadOfflineEventDataViaConversionApi(datasetId, fileContent);
                    if (res is not null)
                        totalReceivedEntries += res.ProcessedEntries;

                    try
                    {
                        // 3. Delete file
                        if (System.IO.File.Exists(file))
                            System.IO.File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                        throw FacebookPelneRexException.FailedToDeleteFile(file);
                    }
                }

                // update the metrics by the total number of events received
                UpdateMetricProcessedEntries(totalReceivedEntries);

                if (isCreatedInMetrics)
                {
                    // Identity the fb custom id in the contact history table
                    FacebookHelper.CreateTrackingTable(ProcessInstance.DatabaseObjects);
                    FacebookHelper.AddOfflineEventIdToTrackingTable(ProcessInstance.DatabaseObjects, offlineEventId, DateTime.Now, ChannelExecutionID, channel.ID);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Opens a fresh data context on the operational database, loads this channel execution's
        /// record, records the count under the ProcessedEntries label for the channel, and submits.
        /// Nothing is stored when the action's channel is not a ChannelFacebookAudience.
        /// </summary>
        private void UpdateMetricProcessedEntries(long processedEntries)
        {
            try
            {
                var operationsDbConnectionString = ProcessInstance.OperationalDatabase.ConnectionString;
                var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;
                // Each call uses a new data context, and its changes are submitted before the
                // method returns.
                var dataContext = new InteractionWorkflowDataContext(operationsDbConnectionString, false);
                var recChannelExecution = base.GetChannelExecutionObject(dataContext);

                if (customerFulfillmentArgs?.Channel is ChannelFacebookAudience channel)
                {
                    // Update Metrics
                    PlanFulfillmentHelper.UpdateStateResults(dataContext,
                        recChannelExecution,
                        channel.ID,
                        Plugins.Globalization.Shared.ProcessedEntries,
                        channel.Name,
                        processedEntries,
                        DateTime.Now, true, true, null);

                    dataContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Weight of one user data field toward the match check in BuildOfflineEventUsers, where an
        /// event needs a total of at least 1. Headers fn, fi and ln give 0.5; ct, st, gen, zip and
        /// country give 0.25; doby, dobm and dobd give 0.2; any other header, lead_id included,
        /// gives 1. Headers match case-sensitively. For example, ln, zip and country give exactly 1
        /// and pass, while doby, dobm and dobd give about 0.6 and fail.
        /// </summary>
        private static double GetBaselineMatching(string fieldHeader)
        {
            double weight = 0;
            try
            {
                double result;
                switch (fieldHeader)
                {
                    case "fn":
                    case "fi":
                    case "ln":
                        result = 0.5;
                        break;

                    case "ct":
                    case "st":
                    case "gen":
                    case "zip":
                    case "country":
                        result = 0.25;
                        break;

                    case "doby":
                    case "dobm":
                    case "dobd":
                        result = 0.2;
                        break;

                    default:
                        result = 1;
                        break;
                }

                weight = result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
            }
            return weight;
        }

        #endregion

        #region Fulfillment Custom Audience

        /// <summary>
        /// Batch flow for custom audiences, run as three resumable tasks: "bCau" writes the batch
        /// files, "cCa" creates or finds the audience and writes upload.xml, and "uCau" uploads the
        /// files. "cCa" runs after the build because the build sets MinAge and MaxAge, and the
        /// AgeRange built from them is handed to the template before the audience name is used. A
        /// zero selection cancels the execution and returns true; a failed progress check returns
        /// false.
        /// </summary>
        private bool ExecuteCustomAudienceFulfillment()
        {
            try
            {
                var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;
                var template = ((FacebookAudienceTemplate)customerFulfillmentArgs?.OfferTemplate)?.CustomAudienceTemplate;

                // Content_Creation_1
                if (SelectedCount == 0)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.NoAvailableCampaignRecordsFoundExecutionWillBeTerminated);
                    UpdateChannelExecutionStatus(ChannelExecutionStatus.Cancelled);
                    return true;
                }

                // Upload the customer recs
                if (customerFulfillmentArgs?.Channel is not ChannelFacebookAudience || template is null)
                    return false;

                // Check to see if Building Customdata has been run...
                if (IsTaskRequired("bCau"))
                {
                    // Generate the customerrec file for the current execution
                    bool isCompleted;
                    // The action's DisableOfferHistory decides whether rows are skipped by
                    // LastContactId and whether contact ids are read at all.
                    BuildCustomAudienceUsers(template, customerFulfillmentArgs.DisableOfferHistory, out isCompleted);

                    if (isCompleted)
                    {
                        RegisterTaskComplete("bCau");
                    }

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("cCa"))
                {
                    // Get the first CA ID from the content file
                    string audienceId;
                    // If upload.xml already exists, for example from staging, the method returns
                    // at once and audienceId stays empty, so the logged id is blank.
                    CreateCustomAudienceConfigFile(template, out audienceId, AgeRange);

                    LogCurrentActivity(Plugins.Globalization.Shared.CustomAudienceIDWithColon + audienceId);

                    RegisterTaskComplete("cCa");
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("uCau"))
                {
                    bool isCompleted;
                    UploadCustomAudienceUsers(out isCompleted);

                    if (isCompleted)
                    {
                        RegisterTaskComplete("uCau");
                    }

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Operational flow for custom audiences. The column layout is fixed from the first send
        /// address: EXTERN_ID, then each mapped template header, with each header mapped to its
        /// position in that record's deduplicated parameter list. Those positions are reused for
        /// every later record, so all records must list their parameters in the same order. Each
        /// address becomes one row of the address plus values, a file is written each time
        /// BatchFileLimit rows are gathered, and the files written here are uploaded at the end.
        /// </summary>
        private void ExecuteCustomAudienceOperationalActivity(OperationalTriggerMessages triggerMessages,
            ListenerChannelExecution channelExecutionArgs, FacebookAudienceCustomAudienceTemplate template)
        {
            try
            {
                var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;

                if (customerFulfillmentArgs?.Channel is not ChannelFacebookAudience channel)
                {
                    throw FacebookPelneRexException.InvalidChannelFailedToBuildAudienceUsers();
                }

                // Called before the template check, so the folders exist and OfferContentId is
                // fixed even when no rows are written.
                var outgoingDirectoryPath = GetOutgoingDirectory();
                // Are there any fields to write to file?
                if (template is null)
                {
                    return;
                }

                var filesToUpload = new List<string>();

                // Build the pii data details to use
                var newCustomerData = GetNewCustomerData(template);
                // Maps each schema header to the index of its value in a record's parameter list;
                // it is filled once, on the first address.
                var userDataDefinitionFieldCollection =
                    new Dictionary<string, int>();
                bool isFirstInstance = true;

                // Process records
                var sendArg = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);
                foreach (var sendArgProcessRecord in sendArg)
                {
                    // Build the user parameters collection
                    var emailData = new List<PreviewParameter>();
                    // Uses the same deduplication as the offline flow: the first parameter for
                    // each column name wins, and all parameters without an Attribute are kept.
                    foreach (var pp in sendArgProcessRecord.PreviewParameters)
                    {
                        if (!emailData.Where(previewParameter =>
                                pp.Attribute != null &&
                                previewParameter.Attribute != null &&
                                String.Equals(pp.Attribute.DatabaseColumnName,
                                    previewParameter.Attribute.DatabaseColumnName,
                                    StringComparison.InvariantCultureIgnoreCase)
                            ).Any())
                        {
                            emailData.Add(pp);
                        }
                    }

                    // Build the message objects
                    // example: <728382, "John">
                    foreach (var data in sendArgProcessRecord.SendAddresses)
                    {
                        if (isFirstInstance)
                        {
                            // Extern ID is always added to begining of CSV
                            newCustomerData.Schema.Add("EXTERN_ID");
                            foreach (var userDataDef in template.CustomerData)
                            {
                                if (userDataDef.FieldAttribute != null)
                                {
                                    var value_def_index = emailData.IndexOf(emailData.FirstOrDefault(rec => rec.Attribute.DatabaseColumnName.Equals(userDataDef.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                                    newCustomerData.Schema.Add(userDataDef.FieldHeader);
                                    userDataDefinitionFieldCollection[userDataDef.FieldHeader] = value_def_index;
                                }
                            }
                            isFirstInstance = false;
                        }

                        // The send address is the first value of the row, unhashed, under
                        // EXTERN_ID.
                        var thisCustomer = new List<string>() { data };

                        foreach (var userDataDef in userDataDefinitionFieldCollection)
                        {
                            var fieldHeader = userDataDef.Key; // field name
                            var previewParameter = emailData[userDataDef.Value]; // field/column to process
                            var valStr = String.Empty;

                            if (previewParameter.PreviewValue is not null)
                            {
                                // Values are parsed from their text. If the text reads as a date,
                                // the headers DOBY, DOBM and DOBD (upper case only) take the year,
                                // month or day; for 1985-04-12 and DOBM the value is 04. Any other
                                // value, date or not, is kept as lowercased text.
                                var isDate = DateTime.TryParse(previewParameter.PreviewValue.ToString(), out var extDate); // entry value is a date?
                                if (isDate)
                                {
                                    // this is required for CustomAudience attributes i.e. Dobd, DobM, DobY
                                    if (String.Equals(fieldHeader, "DOBY", StringComparison.InvariantCulture))
                                    {
                                        valStr = extDate.ToString("yyyy");
                                    }
                                    else if (String.Equals(fieldHeader, "DOBM", StringComparison.InvariantCulture))
                                    {
                                        valStr = extDate.ToString("MM");
                                    }
                                    else if (String.Equals(fieldHeader, "DOBD", StringComparison.InvariantCulture))
                                    {
                                        valStr = extDate.ToString("dd");
                                    }
                                }
                                if (string.IsNullOrEmpty(valStr)) {
                                    valStr = previewParameter.PreviewValue + string.Empty;
                                    valStr = valStr.ToLower();
                                }
                            }

                            // Widens the age span using each birth year earlier than the current
                            // year. A year 40 below the current year gives age 40. If the ages
                            // seen are 40, 25 and 60, MinAge ends at 25 and MaxAge at 60, which
                            // AgeRange turns into 25-60.
                            if (String.Equals(fieldHeader, "DOBY", StringComparison.InvariantCultureIgnoreCase) && int.TryParse(valStr, out int yearDateVal))
                            {
                                if (yearDateVal < DateTime.Now.Year) //the age has to be 13 to 98 therefore year of birth should be between 1922 to 2009, check year less than current year
                                {
                                    int currentAge = DateTime.Now.Year - yearDateVal;

                                    if (MinAge == 0 && MaxAge == 0)
                                    {
                                        MinAge = currentAge;
                                        MaxAge = currentAge;
                                    }

                                    if (currentAge < MinAge)
                                    {
                                        MinAge = currentAge;                             
                                    }

                                    if (currentAge > MaxAge)
                                    {
                                        MaxAge = currentAge;
                                    }
                                }
                            }

                            // APPUID and PAGEUID are sent as they are. Every other value goes
                            // through ToSha256 with normalization, unless the channel marks its
                            // data as already hashed.
                            if (String.Equals(fieldHeader, "APPUID", StringComparison.InvariantCulture) || String.Equals(fieldHeader, "PAGEUID", StringComparison.InvariantCulture))
                            {
                                // Insert the value as-is
                                thisCustomer.Add(valStr);
                            }
                            else
                            {
                                // hash the value if mobile id or value field or app users
                                thisCustomer.Add(ToSha256(valStr, true, channel.IsPreHashedData));
                            }
                        }

                        newCustomerData.Data.Add(thisCustomer);

                        // Max recs reached so send file...
                        if (newCustomerData.Data.Count >= AppSettingsConfig.Plugins.Facebook.BatchFileLimit)
                        {
                            // These files use BatchFileLimit rather than the offline event limit,
                            // and they are not copied out through TrySaveDataFiles. Each path is
                            // kept, so the final upload sends exactly these files.
                            var jsonText = JsonConvert.SerializeObject(newCustomerData);
                            var fileName = $"{Guid.NewGuid():N}.json";

                            // Write the file to the folder
                            WriteContentToFile(outgoingDirectoryPath, fileName,
                                jsonText);

                            filesToUpload.Add(Path.Combine(outgoingDirectoryPath, fileName));
                            newCustomerData.Data.Clear();
                        }
                    }
                }

                if (newCustomerData.Data.Any())
                {
                    var jsonText = JsonConvert.SerializeObject(newCustomerData);
                    var fileName = $"{Guid.NewGuid():N}.json";

                    // Write the file to the folder
                    WriteContentToFile(outgoingDirectoryPath, fileName, jsonText);

                    filesToUpload.Add(Path.Combine(outgoingDirectoryPath, fileName));
                    newCustomerData.Data.Clear();
                }

                // The upload creates upload.xml if needed, using AgeRange from the ages gathered
                // above.
                UploadCustomAudienceUsersOperational(filesToUpload);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Writes upload.xml with the audience to upload into, unless the file already exists, in
        /// which case audienceId stays empty. An empty root element is saved first, and the
        /// template is given ageRange through SetTextContext. A New operation then creates an
        /// audience through the connection, using the formatted name and the channel's file source;
        /// any other operation looks up CustomAudienceText among the template's existing audiences
        /// by exact name. The id, which is null when no audience matches, is stored as "aid", and
        /// "isD" is true only for the Delete operation.
        /// </summary>
        private void CreateCustomAudienceConfigFile(FacebookAudienceCustomAudienceTemplate template, out string audienceId, string ageRange = "")
        {
            try
            {
                audienceId = string.Empty;
                var configFilePath = Path.Combine(GetOutgoingDirectory(), UploadConfigFileName);
                // An existing file means an earlier step already set up the audience, and its
                // stored id is kept.
                if (System.IO.File.Exists(configFilePath))
                    return;

                var channel = (ChannelFacebookAudience)((ActionChannelExecution)ProcessAction).Channel;
                var facebookConnection = channel.GetNewFacebookConnection();

                var configFile = new XElement("r");
                configFile.Save(configFilePath);
                template.SetTextContext(ageRange);
                if (template.CustomAudienceOperation == CustomAudienceMode.New)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.CreatingCustomAudienceWithColon + template.CustomAudienceFormattedName);
                    audienceId = facebookConnection.CreateCustomAudience(channel.AdAccountId, template.CustomAudienceFormattedName, channel.CustomAudienceFileSource);
                }
                else
                {
                    var customAudience = template.CustomAudiences?.FirstOrDefault(rec => rec.AudienceName.Equals(template.CustomAudienceText));
                    audienceId = customAudience?.AudienceID;
                }
                configFile.SetAttributeValue("aid", audienceId);
                // Both upload methods pass this flag on to AddUserToCustomAudience.
                configFile.SetAttributeValue("isD", template.CustomAudienceOperation == CustomAudienceMode.Delete);

                configFile.Save(configFilePath, SaveOptions.DisableFormatting);

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                // The file saved before the audience was made holds no audience id; it goes, so a
                // later run makes the audience again instead of uploading to none.
                System.IO.File.Delete(Path.Combine(GetOutgoingDirectory(), UploadConfigFileName));
                throw;
            }
        }

        /// <summary>
        /// Batch build for custom audiences. It reads sampler rows in ascending RPContactID order,
        /// fixes the column layout from the first row, skips rows already covered by LastContactId,
        /// and writes a file each time BatchFileLimit rows are gathered, moving LastContactId on
        /// after each file. With disableOfferHistory set, no contact id is read, so no row is
        /// skipped and LastContactId is written as the empty string. A failed progress check after
        /// a batch stops the loop with isCompleted false.
        /// </summary>
        private void BuildCustomAudienceUsers(FacebookAudienceCustomAudienceTemplate template, bool disableOfferHistory, out bool isCompleted)
        {
            OfferDataSampler dsDataCollector = null;
            var openedReader = false;
            isCompleted = true;

            try
            {
                var outgoingDirectory = GetOutgoingDirectory();

                // Upload the customer recs
                if ((ProcessAction as ActionChannelExecution)?.Channel is not ChannelFacebookAudience channel)
                {
                    throw FacebookPelneRexException.InvalidChannelFailedToBuildAudienceUsers();
                }

                var contactId = string.Empty;

                if (HasDataflowTemplate)
                {
                    dsDataCollector = GetOfferDataSampler();
                    dsDataCollector.OrderByRPContactID = true;
    
                    // An empty list is logged and the folder removed, but execution continues;
                    // openedReader is still set, so the reader is closed in finally.
                    if (!dsDataCollector.OpenReader())
                    {
                        LogCurrentActivity(Plugins.Globalization.Shared.ContactListEmpty);
                        CleanupFacebookAudiencePath(OfferContentId);
                    }

                    openedReader = true;

                    LogCurrentActivity_FlushOnLargeOutput(Plugins.Globalization.Shared.AboutToBuildCustomAudienceUsers, 1000);

                    // Read the first row
                    var readerRowDef = dsDataCollector.ReadNextRow();

                    bool isFirstInstance = true;

                    // Build the user parameters collection
                    if (template is null)
                    {
                        return;
                    }

                    // Build the pii data details to use
                    var newCustomerData = GetNewCustomerData(template);
                    var userDataDefinitionFieldCollection =
                    new Dictionary<string, int>();

                    // Process records
                    while (readerRowDef != null)
                    {
                        // The layout is fixed once from the first row: EXTERN_ID only when an
                        // instance contact key is configured, then every mapped template header,
                        // each mapped to its column position in the row.
                        if (isFirstInstance)
                        {
                            // Extern ID is always added to beginning of CSV
                            if (InstanceContactKey is not null) {
                                newCustomerData.Schema.Add("EXTERN_ID");
                            }
                            foreach (var userDataDef in template.CustomerData)
                            {
                                if (userDataDef.FieldAttribute != null)
                                {
                                    var value_def_index = readerRowDef.IndexOf(readerRowDef.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(userDataDef.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                                    newCustomerData.Schema.Add(userDataDef.FieldHeader);
                                    userDataDefinitionFieldCollection[userDataDef.FieldHeader] = value_def_index;
                                }
                            }
                            isFirstInstance = false;
                        }

                        var thisCustomer = new List<string>() ;
                        //preserve contact details
                        var rowContact = disableOfferHistory ? null : readerRowDef.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(RPContactID.DatabaseColumnName));
                        var instanceContactValue = string.Empty;

                        // The instance key value comes first in every row and is added even when
                        // empty, so each row has as many values as the schema has headers. An "&"
                        // in it is written as %26.
                        if (InstanceContactKey is not null)
                        {
                            var occurrenceOfInstanceContactKey = readerRowDef.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(InstanceContactKey.DatabaseColumnName));
                            if (occurrenceOfInstanceContactKey?.Value is not null)
                            {
                                instanceContactValue = occurrenceOfInstanceContactKey.Value.ToString();

                                //escape "&" html entity value
                                instanceContactValue = instanceContactValue.Replace("&", "%26");
                            }

                            //also add to content file
                            thisCustomer.Add(instanceContactValue);
                        }

                        if (rowContact?.Value is not null)
                        {
                            contactId = rowContact.Value.ToString();
                        }

                        // Applies the same resume skip as the offline build, numeric outside
                        // document mode and ordinal in it, and only while offer history is on.
                        bool isContinue = false;

                        if (!disableOfferHistory)
                        {
                            // non document db then check if contact should be included to send based on instance details
                            if (!base.ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
                            {
                                if (long.TryParse(LastContactId, out var lastContactIdLongVal) && long.TryParse(contactId, out var contactIdLongVal))
                                {
                                    if (lastContactIdLongVal >= contactIdLongVal)
                                    {
                                        isContinue = true;
                                    }
                                }
                            }
                            else if (string.Compare(LastContactId, contactId, StringComparison.Ordinal) >= 0) // doc db
                            {
                                isContinue = true;
                            }

                            if (isContinue)
                            {
                                readerRowDef = dsDataCollector.ReadNextRow();
                                continue;
                            }
                        }

                        foreach (var userDataDef in userDataDefinitionFieldCollection)
                        {
                            var fieldHeader = userDataDef.Key; // field name
                            var row = readerRowDef[userDataDef.Value]; // field/column to process
                            var valStr = string.Empty;

                            if (row.Value is not DBNull && row.Value is not null)
                            {
                                // DateTime columns give a value only for DOBY, DOBM and DOBD;
                                // other columns become lowercased text. Null and DBNull leave the
                                // value empty.
                                if (row.DataType == ColumnDataType.DateTime || row.DataType == ColumnDataType.DateTime)
                                {
                                    var dt = (DateTime)row.Value;

                                    // this is required for CustomAudience attributes i.e. Dobd, DobM, DobY
                                    if (String.Equals(fieldHeader, "DOBY", StringComparison.InvariantCulture))
                                    {
                                        valStr = dt.ToString("yyyy");
                                    }
                                    else if (String.Equals(fieldHeader, "DOBM", StringComparison.InvariantCulture))
                                    {
                                        valStr = dt.ToString("MM");
                                    }
                                    else if (String.Equals(fieldHeader, "DOBD", StringComparison.InvariantCulture))
                                    {
                                        valStr = dt.ToString("dd");
                                    }
                                }
                                else
                                {
                                    valStr = row.Value.ToString().ToLower();
                                }
                            }

                            if (String.Equals(fieldHeader, "DOBY", StringComparison.InvariantCultureIgnoreCase) && int.TryParse(valStr, out int yearDateVal))
                            {
                                if (yearDateVal < DateTime.Now.Year) //the age has to be 13 to 98 therefore year of birth should be between 1922 to 2009, check year less than current year
                                {
                                    int currentAge = DateTime.Now.Year - yearDateVal;

                                    if (MinAge == 0 && MaxAge == 0)
                                    {
                                        MinAge = currentAge;
                                        MaxAge = currentAge;
                                    }

                                    if (currentAge < MinAge)
                                    {
                                        MinAge = currentAge;
                                    }

                                    if (currentAge > MaxAge)
                                    {
                                        MaxAge = currentAge;
                                    }
                                }
                            }

                            if (String.Equals(fieldHeader, "APPUID", StringComparison.InvariantCulture) || String.Equals(fieldHeader, "PAGEUID", StringComparison.InvariantCulture))
                            {
                                // Insert the value as-is
                                thisCustomer.Add(valStr);
                            }
                            else
                            {
                                // hash the value if mobile id or value field or app users
                                thisCustomer.Add(ToSha256(valStr, true, channel.IsPreHashedData));
                            }
                        }

                        newCustomerData.Data.Add(thisCustomer);

                        // Max recs reached so send file...
                        if (newCustomerData.Data.Count >= AppSettingsConfig.Plugins.Facebook.BatchFileLimit)
                        {
                            // Each full batch is written, and LastContactId moves to the current
                            // contact. A failed progress check then ends the loop with the list
                            // already cleared, so rows after LastContactId are read again on
                            // resume.
                            var jsonText = JsonConvert.SerializeObject(newCustomerData);
                            var fileName = $"{Guid.NewGuid():N}.json";

                            // Write the file to the folder
                            WriteContentToFile(outgoingDirectory, fileName, jsonText);

                            //keep track of the lastcontactId processed
                            LastContactId = contactId;

                            newCustomerData.Data.Clear();

                            if (!PerformProgressCheck())
                            {
                                isCompleted = false;

                                // Abort immediately
                                break;
                            }
                        }

                        // Read the next row
                        readerRowDef = dsDataCollector.ReadNextRow();
                    }

                    // Write the remaining customers
                    if (newCustomerData.Data.Any())
                    {
                        var jsonText = JsonConvert.SerializeObject(newCustomerData);
                        var fileName = $"{Guid.NewGuid():N}.json";

                        // Write the file to the folder
                        WriteContentToFile(outgoingDirectory, fileName, jsonText);

                        //keep track of the lastcontactId processed
                        LastContactId = contactId;

                        newCustomerData.Data.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
            finally
            {
                if (openedReader)
                {
                    dsDataCollector.CloseReader();
                }
            }
        }

        /// <summary>
        /// Creates the payload wrapper used by both custom audience builds. When the template
        /// requires app or page ids and has them, the whole AppIds or PageIds string goes in as a
        /// single list entry, without being split.
        /// </summary>
        private static CustomerData GetNewCustomerData(FacebookAudienceCustomAudienceTemplate template)
        {
            try
            {
                var newCustomerData = new CustomerData();
                if (template.IsAppIdRequired && !string.IsNullOrWhiteSpace(template.AppIds))
                {
                    //add app ids
                    newCustomerData.AppIds = new List<string>()
                    {
                        template.AppIds
                    };
                }

                if (template.IsPageIdRequired && !string.IsNullOrWhiteSpace(template.PageIds))
                {
                    //add page ids
                    newCustomerData.PageIds = new List<string>()
                    {
                        template.PageIds
                    };
                }

                return newCustomerData;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Batch upload for custom audiences. It needs upload.xml and throws when the file is
        /// missing. It reads the audience id from "aid" and the delete flag from "isD", then sends
        /// up to BatchLimit "*.json" files per pass through AddUserToCustomAudience, deleting each
        /// one and checking progress after each file. This repeats until the folder is empty, or
        /// until a check fails and isCompleted is set false. Received and invalid counts go to the
        /// metrics only while offer history is enabled.
        /// </summary>
        private void UploadCustomAudienceUsers(out bool isCompleted)
        {
            var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;
            var channel = customerFulfillmentArgs?.Channel as ChannelFacebookAudience;
            System.Diagnostics.Stopwatch stopWatch = null;
            try
            {
                isCompleted = true;

                // Upload the customer recs
                if (channel is null)
                    return;

                stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                var facebookConnection = channel.GetNewFacebookConnection();

                // Folder Type 3 Acceptance criteria 2
                if (String.IsNullOrWhiteSpace(OfferContentId))
                    throw FacebookPelneRexException.OfferContentIDIsMissing();

                // Stick to convention and use the ContentID to determine outgoing folder
                var outgoingDirectory = GetOutgoingDirectory();

                if (!Directory.Exists(outgoingDirectory))
                    throw FacebookPelneRexException.UploadingCouldExecutedOutgoingListPath0DoesExists(outgoingDirectory);

                var configFile = Path.Combine(outgoingDirectory, UploadConfigFileName);
                if (!System.IO.File.Exists(configFile))
                    throw FacebookPelneRexException.UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists(configFile);
                
                var configFileXml = XElement.Load(configFile);
                var averageEventTimes = configFileXml.Attribute("aid")?.Value;
                // A missing "isD" means false; otherwise Convert.ToBoolean reads the "true" or
                // "false" text that SetAttributeValue wrote for the bool.
                var averageEventTimeds = configFileXml.Attribute("isD")?.Value != null ? Convert.ToBoolean(configFileXml.Attribute("isD")?.Value) : false;

                LogCurrentActivity(Plugins.Globalization.Shared.UploadingToCustomAudienceWithIDWithColon + " " + averageEventTimes);
                var take = AppSettingsConfig.Plugins.Facebook.BatchLimit;

                var outgoingCustomAudienceFilesToUpload = Directory.EnumerateFiles(outgoingDirectory, "*.json").Take(take).ToArray()
                                   .ToList();

                if (!outgoingCustomAudienceFilesToUpload.Any())
                    return;

                // Build full collection of files that need uploading
                while (outgoingCustomAudienceFilesToUpload.Any())
                {
                    foreach (var file in outgoingCustomAudienceFilesToUpload)
                    {
                        // Loop round the files until there are none
                        LogCurrentActivity(Plugins.Globalization.Shared.UploadingFile + ' ' + file);

                        var fileContent = ReadContentFromFile(file);

                        // 2. Submit api request of complete audience

                        AddUserToCustomAudienceResult res = facebookConnection.AddUserToCustomAudience(averageEventTimes, fileContent, this, averageEventTimeds);
                        if (res is not null)
                        {
                            LogCurrentActivity(string.Format(Plugins.Globalization.Shared.UploadResultForFileInvalidEntriesNumberReceived,
                                                                            file, res.InvalidEntries, res.NumberReceived));

                            if (!customerFulfillmentArgs.DisableOfferHistory)
                            { 
                                UpdateMetrics(res.NumberReceived, res.InvalidEntries);
                            }
                        }
                        try
                        {
                            // 3. Delete file
                            if (System.IO.File.Exists(file))
                                System.IO.File.Delete(file);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                            throw FacebookPelneRexException.FailedToDeleteFile(file);
                        }
                        //progress check to see whether user requested cancellation
                        if (!PerformProgressCheck())
                        {
                            isCompleted = false;
                            break;
                        }
                    }

                    if (!isCompleted)
                    {
                        break;
                    }

                    //in the event new ones were created, retry
                    outgoingCustomAudienceFilesToUpload = Directory.EnumerateFiles(outgoingDirectory, "*.json")
                                                                   .Take(take).ToArray()
                                                                   .ToList();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
            finally
            {
                if (stopWatch is not null)
                {
                    stopWatch.Stop();
                    TimeSpan ts = stopWatch.Elapsed;
                    string elapsedTime = string.Format("{3:d}:{0:00}:{1:00}:{2:00}",
                        ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                }
            }
        }

        /// <summary>
        /// Operational upload for custom audiences. It creates upload.xml when missing, using the
        /// current AgeRange, then sends each given file to the audience in "aid" with the "isD"
        /// flag and deletes it. A file that reads as empty is not sent but is still deleted. Unlike
        /// the batch upload, it updates the metrics for every result, whatever DisableOfferHistory
        /// says.
        /// </summary>
        private void UploadCustomAudienceUsersOperational(IEnumerable<string> filesToUpload)
        {
            var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;

            try
            {
                // Upload the customer recs
                if (customerFulfillmentArgs?.Channel is not ChannelFacebookAudience channel)
                    return;

                var facebookConnection = channel.GetNewFacebookConnection();
                // Folder Type 3 Acceptance criteria 2
                if (String.IsNullOrWhiteSpace(OfferContentId))
                    throw FacebookPelneRexException.OfferContentIDIsMissing();

                // Stick to convention and use the ContentID to determine outgoing folder
                var outgoingDirectory = GetOutgoingDirectory();

                if (!Directory.Exists(outgoingDirectory))
                    throw FacebookPelneRexException.UploadingCouldExecutedOutgoingListPath0DoesExists(outgoingDirectory);

                var configFile = Path.Combine(outgoingDirectory, UploadConfigFileName);

                if (!System.IO.File.Exists(configFile))
                {
                    var template = (FacebookAudienceTemplate)customerFulfillmentArgs.OfferTemplate;
                    // AgeRange here reflects the MinAge and MaxAge gathered while this instance
                    // built its rows.
                    CreateCustomAudienceConfigFile(template.CustomAudienceTemplate, out var customAudienceId, AgeRange);
                }

                var configFileXml = XElement.Load(configFile);
                var averageEventTimes = configFileXml.Attribute("aid")?.Value;
                var averageEventTimeds = configFileXml.Attribute("isD")?.Value != null ? Convert.ToBoolean(configFileXml.Attribute("isD")?.Value) : false;

                LogCurrentActivity(Plugins.Globalization.Shared.UploadingToCustomAudienceWithIDWithColon + " " + averageEventTimes);

                // Build full collection of files that need uploading
                foreach (var file in filesToUpload)
                {
                    // Loop round the files until there are none
                    LogCurrentActivity(Plugins.Globalization.Shared.UploadingFile + ' ' + file);

                    var fileContent = ReadContentFromFile(file);
                    // Empty text means the file was missing or blank, so nothing is sent for it.
                    if (!string.IsNullOrEmpty(fileContent))
                    {
                        // 2. Submit api request of complete audience
                        AddUserToCustomAudienceResult res = facebookConnection.AddUserToCustomAudience(averageEventTimes, fileContent, this, averageEventTimeds);
                        if (res is not null)
                        {
                            UpdateMetrics(res.NumberReceived, res.InvalidEntries);
                        }
                    }

                    try
                    {
                        // 3. Delete file
                        if (System.IO.File.Exists(file))
                            System.IO.File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                        throw FacebookPelneRexException.FailedToDeleteFile(file);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Records both counts for the channel against this channel execution, under the Received
        /// and InvalidEntries labels, and submits them together in one SubmitChanges. Nothing is
        /// stored when the channel is not a ChannelFacebookAudience.
        /// </summary>
        private void UpdateMetrics(int received, int invalid)
        {
            try
            {
                var operationsDbConnectionString = ProcessInstance.OperationalDatabase.ConnectionString;
                var customerFulfillmentArgs = ProcessAction as ActionChannelExecution;
                var dataContext = new InteractionWorkflowDataContext(operationsDbConnectionString, false);
                var recChannelExecution = base.GetChannelExecutionObject(dataContext);

                if (customerFulfillmentArgs?.Channel is ChannelFacebookAudience channel)
                {
                    // Update Metrics
                    PlanFulfillmentHelper.UpdateStateResults(dataContext,
                            recChannelExecution,
                            channel.ID,
                            Plugins.Globalization.Shared.Received,
                            channel.Name,
                            received,
                            DateTime.Now, true, true, null);

                    PlanFulfillmentHelper.UpdateStateResults(dataContext,
                                      recChannelExecution,
                                      channel.ID,
                                      Plugins.Globalization.Shared.InvalidEntries,
                                      channel.Name,
                                      invalid,
                                      DateTime.Now, true, true, null);

                    dataContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }

        /// <summary>
        /// Rejects a folder too long to hold a batch file name, using the same sum as
        /// GetOutgoingDirectory. A path of 221 characters gives 259 and passes, while 222
        /// characters give 260 and throw with an excess of 0. A null path is accepted without a
        /// check.
        /// </summary>
        private static void ValidateExportDirectory(string filePath)
        {
            try
            {
                if (filePath is null)
                {
                    return;
                }
                var lenPath = filePath.Length + 38; // string"bb7da57895c748c7b716df5d2eb79ab5.json" exta=38
                if (lenPath >= 260)
                {
                    var excessFilePath = lenPath - 260;
                    throw FacebookPelneRexException.CannotSaveFileToPathMaximumFilePathExceedsCharacters(filePath,
                        excessFilePath);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, LogCategory.BusinessError);
                throw;
            }
        }
        #endregion
        #endregion
    }
}
