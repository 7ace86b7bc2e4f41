/*
 * Uploads a selected audience to a Google Ads Customer Match user list in three stages that can
 * resume. ExecuteFufillment first resolves the user list resource name. It then reads audience
 * rows into JSON batch files under a queue folder for this execution. Finally it hands those files
 * to a CustomerMatchUploadRun, which calls StageCustomerMatchDescriptor once per file to add
 * identifiers to an offline user data job and, when the channel enables it, record each sent value
 * in a tracking store. The queue folder id, the list resource name and the uploaded count carry
 * serializer keys so later stages can read them. Folder paths come from configuration, the client
 * id and OfferContentId, which GetOutgoingDirectory fixes on first use; TidyUp deletes that
 * folder.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// Channel-execution action for Customer Match audiences. The task keys "gAl", "bUi" and "uCm"
    /// are registered in order once each stage finishes, so a stage that is already registered is
    /// skipped when the execution runs again.
    /// </summary>
    public class ActionInstanceGoogleAdsCustomerMatch : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Folder segment that GetUploadQueueRootFolder places between the upload queue root and
        /// the client id. Batch files therefore live at
        /// &lt;root&gt;/GoogleAdsCustomerMatchQueue/&lt;clientId&gt;/&lt;OfferContentId&gt;/o.
        /// </summary>
        public const string QueueFolderName = "GoogleAdsCustomerMatchQueue";
        /// <summary>
        /// Folder name used when OfferContentId is blank. With template instance id 42 and channel
        /// execution id 7 it yields "42_7". When a channel is set, it adds "_" and the first three
        /// characters of the channel ID's string form, for example "42_7_3f9".
        /// </summary>
        private string ExpectedActivityName
        {
            get
            {
                if (OfferTemplateInstanceID > 0)
                {
                    StringBuilder activityName = new StringBuilder(128);
                    activityName.Append($"{OfferTemplateInstanceID}_{ChannelExecutionID}");
                    ActionChannelExecution processAction = (ActionChannelExecution)ProcessAction;
                    if (processAction.Channel != null)
                    {
                        activityName.Append($"_{processAction.Channel.ID.ToString().Substring(0, 3)}");
                    }
                    return activityName.ToString();
                }
                else
                {
                    // Without a positive template instance id, each read returns a new GUID. A
                    // caller must keep the first result rather than read the property again, which
                    // is why GetOutgoingDirectory copies it into OfferContentId.
                    return Guid.NewGuid().ToString();
                }
            }
        }

        /// <summary>
        /// Name of this execution's queue folder under the upload queue root, kept under the
        /// serializer key "oCId". The upload stage and TidyUp both build their paths from it, so
        /// they reach the files the build stage wrote.
        /// </summary>
        private string _offerContentId;
        [SerializorProperty("oCId")]
        public string OfferContentId
        {
            get
            {
                return this._offerContentId;
            }
            set
            {
                // The equality guard makes RaisePropertyChanged fire only on a real change;
                // assigning the current value again does nothing. The two properties below follow
                // the same pattern.
                if (this._offerContentId == value) return;
                this._offerContentId = value;
                RaisePropertyChanged(nameof(OfferContentId));
            }
        }

        /// <summary>
        /// Running total of identifiers submitted. Each upload run's SubmittedCount is added to it
        /// even when the run pauses or gives up, so across repeated runs it sums every batch that
        /// was sent.
        /// </summary>
        private int _uploadedCount = 0;
        [SerializorProperty("uC")]
        public int UploadedCount
        {
            get
            {
                return this._uploadedCount;
            }
            set
            {
                if (this._uploadedCount == value) return;
                this._uploadedCount = value;
                RaisePropertyChanged(nameof(UploadedCount));
            }
        }

        /// <summary>
        /// Resource name of the target user list. The "gAl" stage sets it and the "uCm" stage reads
        /// it, possibly in a later run, so it is kept under the serializer key "aLRN".
        /// </summary>
        private string _audienceListResourceName;
        [SerializorProperty("aLRN")]
        public string AudienceListResourceName
        {
            get
            {
                return this._audienceListResourceName;
            }
            set
            {
                if (this._audienceListResourceName == value) return;
                this._audienceListResourceName = value;
                RaisePropertyChanged(nameof(AudienceListResourceName));
            }
        }

        /// <summary>
        /// Built lazily from the action's channel on first use and then cached for the life of this
        /// instance, so list lookup, list creation, the job session and every staging call share
        /// one connection object.
        /// </summary>
        private IGoogleAdsConnection? _googleAdsConnectionInstance = null;
        protected IGoogleAdsConnection GoogleAdsConnectionInstance
        {
            get
            {
                if (this._googleAdsConnectionInstance != null) return this._googleAdsConnectionInstance;
                // The casts assume the process action is an ActionChannelExecution whose channel
                // is a ChannelGoogleAdsCustomerMatch; any other type throws InvalidCastException
                // on first access.
                ChannelGoogleAdsCustomerMatch googleAdsChannel = (ChannelGoogleAdsCustomerMatch)((ActionChannelExecution)this.ProcessAction).Channel;
                this._googleAdsConnectionInstance = GoogleAdsHelper.GetGoogleAdsConnection(googleAdsChannel);
                return this._googleAdsConnectionInstance;
            }
        }

        /// <summary>
        /// Returning true here means the fulfilment step reads SelectedCount and ends early with
        /// NoContacts when it is zero.
        /// </summary>
        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// Resolves the audience list, queues the audience as JSON batch files, then uploads the
        /// files through one offline user data job with retries. Each step registers completion,
        /// so a resumed execution skips the steps already done.
        /// </summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                var processAction = (ActionChannelExecution)this.ProcessAction;
                var channel = (ChannelGoogleAdsCustomerMatch)processAction.Channel;
                var template = (GoogleAdsCustomerMatchTemplate)processAction.OfferTemplate;

                // An empty selection counts as a finished execution, not a failure. The status is
                // set to NoContacts and true is returned without calling Google Ads or touching
                // the queue folder.
                if (SelectedCount == 0)
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.NoAvailableCampaignRecordsFoundExecutionWillBeTerminated);
                    UpdateChannelExecutionStatus(PelneRex.Resonance.Process.WorkflowInteraction.ChannelExecutionStatus.NoContacts);
                    return true;
                }

                if (IsTaskRequired("gAl"))
                {
                    // New creates the list under the built name, unless a list of that name already
                    // exists from an earlier, interrupted run. Append and Delete use the selected list.
                    if (template.CustomerMatchOperation == CustomerMatchCommand.New)
                    {
                        // The ?? falls through to creating a list only when FindAudienceListByName
                        // returns null or a list whose ResourceName is null. Otherwise the
                        // existing list's resource name is reused.
                        AudienceListResourceName = GoogleAdsConnectionInstance.FindAudienceListByName(template.CustomerMatchFormattedName)?.ResourceName
                            ?? GoogleAdsConnectionInstance.CreateCustomerMatchUserList(template.CustomerMatchFormattedName, template.AppId, template.CustomerMatchType);
                    }
                    else
                    {
                        AudienceListResourceName = template.SelectedUserListResourceName;
                    }
                    RegisterTaskComplete("gAl");
                    // A false progress check ends this run with false. The stage has already been
                    // registered, so list resolution is not repeated when the execution continues.
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("bUi"))
                {
                    // invalidRows counts skipped fields, not skipped rows: one row missing both an
                    // email and a phone number adds 2.
                    BuildUserIdentifiersInfo(out bool isCompleted, out int invalidRows);
                    if (invalidRows > 0)
                    {
                        LogCurrentActivity($"{invalidRows} empty customer match field(s) were left out of the upload.");
                    }
                    // The stage is registered only after a complete build. An incomplete build
                    // returns false and leaves "bUi" required, so it runs again.
                    if (!isCompleted)
                    {
                        return false;
                    }
                    RegisterTaskComplete("bUi");
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("uCm"))
                {
                    // The numeric list id is used only in tracking rows. When no list returned for
                    // this resource name matches it exactly (ordinal comparison), 0 is recorded
                    // instead.
                    long listId = GoogleAdsConnectionInstance.GetAudienceLists(AudienceListResourceName)?
                        .FirstOrDefault(list => string.Equals(list.ResourceName, AudienceListResourceName, StringComparison.Ordinal))?.ListId ?? 0;
                    // Only Delete sets isDelete, which every staging call passes on to
                    // AddOfflineUserDataJobOperations. New and Append stage their files the same
                    // way, with isDelete false.
                    bool isDelete = template.CustomerMatchOperation == CustomerMatchCommand.Delete;
                    var session = OpenCustomerMatchJobSession(AudienceListResourceName, template.CustomerMatchType);
                    // The channel's retry delays are configured in seconds and converted to
                    // milliseconds here. Sleeping, logging, the progress check and the jitter
                    // source are passed in as delegates, so the run waits, reports and pauses
                    // through the same hooks the rest of the action uses.
                    var run = new CustomerMatchUploadRun(
                        session,
                        channel.MaxApiCallRetryAttempts,
                        CustomerMatchRetryBackoff.SecondsToMilliseconds(channel.MinApiCallRetryDelay),
                        CustomerMatchRetryBackoff.SecondsToMilliseconds(channel.MaxApiCallRetryDelay),
                        Thread.Sleep,
                        message => LogCurrentActivity(message),
                        PerformProgressCheck,
                        Random.Shared.NextDouble);
                    // The run calls this lambda once per queued file, passing the job's resource
                    // name, the file path, its position and the total file count. The lambda
                    // returns how many identifiers that file contributed, which feeds
                    // outcome.SubmittedCount.
                    var outcome = run.Execute((jobResourceName, file, position, batchSize) =>
                        StageCustomerMatchDescriptor(jobResourceName, file, position, batchSize, isDelete, template.CustomerMatchType, listId));
                    // Added before the pause and failure checks, so identifiers already sent are
                    // counted even when this stage does not complete in this run.
                    UploadedCount += outcome.SubmittedCount;
                    if (outcome.Paused)
                    {
                        return false;
                    }
                    // Exhausted retries fail the whole execution with the unsent count, the number
                    // of attempts and the last error, and "uCm" stays unregistered.
                    if (outcome.RetriesExhausted)
                    {
                        throw new GoogleAdsPelneRexException($"{outcome.UnsentCount} customer match member(s) could not be uploaded after {outcome.Attempts} attempt(s): {outcome.LastError}");
                    }
                    RegisterTaskComplete("uCm");
                }

                return true;
            }
            catch (Exception exception)
            {
                // Every failure is logged as a business error and then rethrown unchanged with
                // throw;, so callers still receive the original exception and stack trace.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                // CleanupGoogleAdsCustomerMatchPath logs and swallows its own errors, so a failed
                // folder delete does not prevent base.TidyUp from running.
                CleanupGoogleAdsCustomerMatchPath(OfferContentId);
                base.TidyUp(tidyUpCurrentInstancesOnly);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the audience in contact order and writes it into the outgoing folder as JSON batch
        /// files. Each file is an array of objects shaped {"customer_data": {FIELDHEADER: value,
        /// ...}}. isCompleted tells the caller whether the "bUi" stage may be registered.
        /// </summary>
        private void BuildUserIdentifiersInfo(out bool isCompleted, out int invalidRows)
        {
            ActionChannelExecution? processAction = this.ProcessAction as ActionChannelExecution;
            ChannelGoogleAdsCustomerMatch? channel = processAction?.Channel as ChannelGoogleAdsCustomerMatch;
            // The soft casts leave the channel or the template null instead of throwing. A null
            // template ends the build after the reader opens, with isCompleted still false.
            GoogleAdsCustomerMatchTemplate? template = (GoogleAdsCustomerMatchTemplate?)processAction?.OfferTemplate;
            isCompleted = false;
            invalidRows = 0;
            var directory = GetOutgoingDirectory();
            // Any file already in the outgoing folder is taken as a finished build from an earlier
            // run, so the audience is not read or written again.
            if (Directory.EnumerateFiles(directory).Count() > 0)
            {
                isCompleted = true;
                return;
            }
            // Without a dataflow template no rows are read and isCompleted stays false, so
            // ExecuteFufillment returns false.
            if (HasDataflowTemplate)
            {
                var offerDataSampler = GetOfferDataSampler();
                // Ordering by RPContactID gives the rows a fixed order by contact, which decides
                // which rows land together in each batch file.
                offerDataSampler.OrderByRPContactID = true;
                // When the reader does not open, the empty contact list is logged and the queue
                // folder named by OfferContentId is deleted.
                if (!offerDataSampler.OpenReader())
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ContactListEmpty);
                    CleanupGoogleAdsCustomerMatchPath(OfferContentId);
                }
                LogCurrentActivity_FlushOnLargeOutput(PelneRex.Plugins.Globalization.Shared.AboutToBuildCustomerMatchData, 1000);
                var good2 = offerDataSampler.ReadNextRow();
                if (template == null) return;
                List<JObject> objToUpload = new List<JObject>();
                while (good2 != null)
                {
                    JObject mainObj = new JObject();
                    JObject nodeObj = new JObject();
                    foreach (var userData in template.CustomerMatchData)
                    {
                        if (userData.FieldAttribute != null)
                        {
                            // Columns are matched by database column name, ignoring case, and the
                            // position is looked up again for every row and field.
                            int indexPos = good2.IndexOf(good2.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(userData.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                            var dataItem = good2[indexPos];
                            // A null or DBNull field is left out of this row's customer_data and
                            // counted in invalidRows. The row is still queued with its other
                            // fields.
                            if (dataItem.Value is DBNull || dataItem.Value == null)
                            {
                                invalidRows++;
                                continue;
                            }
                            // These four headers hold identifying values. They are normalised and
                            // hashed by GoogleAdsHelper.NormalizeAndHash unless the channel says
                            // the data is pre-hashed, in which case the text is written as it is.
                            // Every other header, such as COUNTRYCODE or MOBILEDEVICEID, keeps its
                            // raw value.
                            if (string.Equals(userData.FieldHeader, "EMAIL") || string.Equals(userData.FieldHeader, "FIRSTNAME")
                                || string.Equals(userData.FieldHeader, "LASTNAME") || string.Equals(userData.FieldHeader, "PHONENUMBER"))
                            {
                                if (channel != null && channel.IsPreHashedData)
                                {
                                    nodeObj[userData.FieldHeader] = new JValue(dataItem.Value.ToString());
                                }
                                else
                                {
                                    nodeObj[userData.FieldHeader] = new JValue(GoogleAdsHelper.NormalizeAndHash(dataItem.Value.ToString()));
                                }
                            }
                            else
                            {
                                nodeObj[userData.FieldHeader] = new JValue(dataItem.Value);
                            }
                        }
                    }
                    // Each row becomes one array element that wraps its fields under
                    // "customer_data", the shape StageCustomerMatchDescriptor unpacks.
                    mainObj["customer_data"] = nodeObj;
                    objToUpload.Add(mainObj);
                    // Files are cut at the configured batch limit. With a limit of 500 and 1,200
                    // rows, two files of 500 are written here and the remaining 200 after the
                    // loop.
                    if (objToUpload.Count >= AppSettingsConfig.Plugins.Google.GoogleAds.CustomerMatchBatchUploadLimit)
                    {
                        string mainCustomerData = JsonConvert.SerializeObject(objToUpload);
                        // The "N" format gives 32 hex digits without hyphens, so each batch file
                        // gets its own name for the CreateNew open in WriteContentToFile.
                        string fileName = $"{Guid.NewGuid():N}.json";
                        WriteContentToFile(directory, fileName, mainCustomerData);
                        // When the channel enables it, the file just written is also copied to the
                        // data file archive.
                        SaveDataFiles(channel, fileName, directory);
                        objToUpload.Clear();
                    }
                    good2 = offerDataSampler.ReadNextRow();
                }
                // Writes the last partial batch. When the row count is an exact multiple of the
                // limit, the list is empty here and no extra file is written.
                if (objToUpload.Any())
                {
                    string mainCustomerData = JsonConvert.SerializeObject(objToUpload);
                    string fileName = $"{Guid.NewGuid():N}.json";
                    WriteContentToFile(directory, fileName, mainCustomerData);
                    SaveDataFiles(channel, fileName, directory);
                    objToUpload.Clear();
                }
                offerDataSampler.CloseReader();
                // isCompleted is set only after every row has been written and the reader closed.
                isCompleted = true;
            }
        }
        /// <summary>
        /// Builds the job session for the upload stage from the cached connection, the channel, a
        /// descriptor folder over the outgoing directory for the given match type, and the target
        /// list. OfferContentId must already be set, normally by GetOutgoingDirectory during the
        /// build stage. The check runs before this method calls GetOutgoingDirectory, so it cannot
        /// fill in the id here.
        /// </summary>
        private CustomerMatchJobSession OpenCustomerMatchJobSession(string userListResourceName, CustomerMatchType customerMatchType)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(OfferContentId))
                {
                    throw FacebookPelneRexException.OfferContentIDIsMissing();
                }

                // Resolves the same <root>/<OfferContentId>/o folder the build stage wrote its
                // batch files into.
                string path = this.GetOutgoingDirectory();
                if (!Directory.Exists(path))
                {
                    throw FacebookPelneRexException.UploadingCouldExecutedOutgoingListPath0DoesExists(path);
                }

                var googleAdsChannel = (ChannelGoogleAdsCustomerMatch)((ActionChannelExecution)this.ProcessAction).Channel;

                return new CustomerMatchJobSession(
                    this.GoogleAdsConnectionInstance,
                    googleAdsChannel,
                    new CustomerMatchDescriptorFolder(path, customerMatchType),
                    userListResourceName);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Per-file callback of the upload run. It parses one batch file, gathers the values for
        /// the chosen match type, adds them to the offline user data job and returns how many were
        /// sent. listId and the channel only shape the tracking rows written after a successful
        /// send.
        /// </summary>
        private int StageCustomerMatchDescriptor(string jobResourceName, string file, int position, int batchSize, bool isDelete, CustomerMatchType customerMatchType, long listId)
        {
            try
            {
                var googleAdsChannel = (ChannelGoogleAdsCustomerMatch)((ActionChannelExecution)this.ProcessAction).Channel;
                // Only a dataflow process instance supplies the main database and query generator
                // used for relational tracking, so any other instance type fails the file with an
                // exception.
                if (!(this.ProcessInstance is IProcessInstanceDataflow dataflow))
                {
                    throw new GoogleAdsPelneRexException("Customer match data can only be uploaded from an audience-based activity.");
                }

                var db = dataflow.MainDatabase;
                var qg = dataflow.QueryGenerator;
                int batchUploadedCount = 0;
                List<string> emailsOrMobileDeviceOrPhoneNumberorThirdPartyList = new List<string>();
                List<PhysicalAddress> physicalAddressList = new();
                List<DocumentElementList> docHistoryAddressData = new List<DocumentElementList>();
                // Column layout for relational tracking rows. The table and the document list are
                // created fresh on every call, so each insert carries only this file's rows.
                DataTable? tblHistoryAddressData = new DataTable();
                tblHistoryAddressData.Columns.Add("AudienceListID", typeof(string));
                tblHistoryAddressData.Columns.Add("ChannelExecutionID", typeof(long));
                tblHistoryAddressData.Columns.Add("DateSent", typeof(DateTime));
                tblHistoryAddressData.Columns.Add("ChannelID", typeof(string));
                tblHistoryAddressData.Columns.Add("ContactInfo", typeof(string));
                tblHistoryAddressData.Columns.Add("FirstName", typeof(string));
                tblHistoryAddressData.Columns.Add("LastName", typeof(string));
                tblHistoryAddressData.Columns.Add("CountryCode", typeof(string));
                tblHistoryAddressData.Columns.Add("PostalCode", typeof(string));
                tblHistoryAddressData.Columns.Add("City", typeof(string));
                tblHistoryAddressData.Columns.Add("State", typeof(string));
                LogCurrentActivity(string.Concat(PelneRex.Plugins.Globalization.Shared.UploadingFile, ' ', file, $": {position} out of {batchSize}(s) files"));
                // The text is the JSON array BuildUserIdentifiersInfo wrote, so each element holds
                // a single "customer_data" object.
                JArray inputJsonArray = JArray.Parse(this.ReadContentFromFile(file));

                // Each case walks element, then "customer_data" object, then fields, and keeps
                // only the key for its match type. Keys are compared case-sensitively against the
                // upper-case headers. Example: for EmailAddress, a three-row file where one row
                // lacks EMAIL yields a list of two values.
                switch (customerMatchType)
                {
                    case CustomerMatchType.EmailAddress:
                        foreach (var item in inputJsonArray)
                        {
                            foreach (var itemData in JObject.Parse(item.ToString()))
                            {
                                if (itemData.Value != null)
                                {
                                    foreach (var subItemData in JObject.Parse(itemData.Value.ToString()))
                                    {
                                        if (string.Equals(subItemData.Key, "EMAIL") && subItemData.Value != null)
                                        {
                                            emailsOrMobileDeviceOrPhoneNumberorThirdPartyList.Add(subItemData.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CustomerMatchType.MobileDeviceId:
                        foreach (var item in inputJsonArray)
                        {
                            foreach (var itemData in JObject.Parse(item.ToString()))
                            {
                                if (itemData.Value != null)
                                {
                                    foreach (var subItemData in JObject.Parse(itemData.Value.ToString()))
                                    {
                                        if (string.Equals(subItemData.Key, "MOBILEDEVICEID") && subItemData.Value != null)
                                        {
                                            emailsOrMobileDeviceOrPhoneNumberorThirdPartyList.Add(subItemData.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case CustomerMatchType.PhoneNumber:
                        foreach (var item in inputJsonArray)
                        {
                            foreach (var itemData in JObject.Parse(item.ToString()))
                            {
                                if (itemData.Value != null)
                                {
                                    foreach (var subItemData in JObject.Parse(itemData.Value.ToString()))
                                    {
                                        if (string.Equals(subItemData.Key, "PHONENUMBER") && subItemData.Value != null)
                                        {
                                            emailsOrMobileDeviceOrPhoneNumberorThirdPartyList.Add(subItemData.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    // Addresses are collected whole: one PhysicalAddress per customer_data object,
                    // with any unmatched parts left at their defaults. A row holding only a postal
                    // code still becomes an address.
                    case CustomerMatchType.PhysicalAddress:
                        foreach (var item in inputJsonArray)
                        {
                            foreach (var itemData in JObject.Parse(item.ToString()))
                            {
                                PhysicalAddress physicalAddress = new PhysicalAddress();
                                if (itemData.Value != null)
                                {
                                    foreach (var subItemData in JObject.Parse(itemData.Value.ToString()))
                                    {
                                        if (string.Equals(subItemData.Key, "FIRSTNAME") && subItemData.Value != null)
                                        {
                                            physicalAddress.FirstName = subItemData.Value.ToString();
                                        }
                                        if (string.Equals(subItemData.Key, "LASTNAME") && subItemData.Value != null)
                                        {
                                            physicalAddress.LastName = subItemData.Value.ToString();
                                        }
                                        if (string.Equals(subItemData.Key, "COUNTRYCODE") && subItemData.Value != null)
                                        {
                                            physicalAddress.CountryCode = subItemData.Value.ToString();
                                        }
                                        if (string.Equals(subItemData.Key, "POSTALCODE") && subItemData.Value != null)
                                        {
                                            physicalAddress.PostalCode = subItemData.Value.ToString();
                                        }
                                        if (string.Equals(subItemData.Key, "CITY") && subItemData.Value != null)
                                        {
                                            physicalAddress.City = subItemData.Value.ToString();
                                        }
                                        if (string.Equals(subItemData.Key, "STATE") && subItemData.Value != null)
                                        {
                                            physicalAddress.State = subItemData.Value.ToString();
                                        }
                                    }
                                }
                                physicalAddressList.Add(physicalAddress);
                            }
                        }
                        break;

                    case CustomerMatchType.ThirdPartyId:
                        foreach (var item in inputJsonArray)
                        {
                            foreach (var itemData in JObject.Parse(item.ToString()))
                            {
                                if (itemData.Value != null)
                                {
                                    foreach (var subItemData in JObject.Parse(itemData.Value.ToString()))
                                    {
                                        if (string.Equals(subItemData.Key, "THIRDPARTYID") && subItemData.Value != null)
                                        {
                                            emailsOrMobileDeviceOrPhoneNumberorThirdPartyList.Add(subItemData.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
                // Both lists are empty for a file with no matching fields. In that case no job
                // operations are added, nothing is tracked and 0 is returned.
                if (emailsOrMobileDeviceOrPhoneNumberorThirdPartyList.Count > 0 || physicalAddressList.Count > 0)
                {
                    GoogleAdsConnectionInstance.AddOfflineUserDataJobOperations(jobResourceName, isDelete, emailsOrMobileDeviceOrPhoneNumberorThirdPartyList, physicalAddressList, customerMatchType, googleAdsChannel, out string? statusFileName);
                    // One timestamp is taken after the API call and shared by every tracking row
                    // from this file.
                    var currentDateTime = DateTime.Now;
                    if (!string.IsNullOrWhiteSpace(statusFileName))
                    {
                        this.LogCurrentActivity(statusFileName);
                    }
                    // The returned count is the size of the list that was sent: addresses for
                    // PhysicalAddress, single identifiers for every other type.
                    if (customerMatchType == CustomerMatchType.PhysicalAddress)
                    {
                        batchUploadedCount = batchUploadedCount + physicalAddressList.Count;
                        // Tracking is best effort. Once Google Ads has accepted the file, a
                        // logging error is reported but not rethrown, so the accepted upload still
                        // counts toward the returned total.
                        try
                        {
                            if (googleAdsChannel.IsCustomerMatchLoggingEnabled)
                            {
                                // Document databases receive one element per address in the
                                // PelneRexGoogleAdsCustomerMatch collection. Relational databases
                                // receive rows bulk-inserted into
                                // OfferHistory_GoogleAdsCustomerMatchTracking in the write schema,
                                // after GoogleAdsHelper.CreateTrackingTable is called.
                                if (IsDocumentDatabase)
                                {
                                    foreach (var addressData in physicalAddressList)
                                    {
                                        var docQuery = new DocumentElementList
                                {
                                    { "AudienceListID",listId },
                                    { "ChannelExecutionID", ChannelExecutionID },
                                    { "DateSent",currentDateTime },
                                    { "ChannelID", googleAdsChannel.ID.ToString() },
                                    { "FirstName",addressData.FirstName },
                                    { "LastName",addressData.LastName },
                                    { "CountryCode",addressData.CountryCode },
                                    { "PostalCode",addressData.PostalCode },
                                    { "City",addressData.City },
                                    { "State",addressData.State }
                                };
                                        docHistoryAddressData.Add(docQuery);
                                    }
                                    ProcessInstance.DatabaseObjects.DocumentDatabaseFactory!.GetDatabaseConnector()!.GetNewExecutionContextNoDefinition()!.InsertIntoCollection("PelneRexGoogleAdsCustomerMatch", docHistoryAddressData);
                                }
                                else
                                {
                                    foreach (var addressData in physicalAddressList)
                                    {
                                        DataRow row = tblHistoryAddressData.NewRow();
                                        row["AudienceListID"] = listId;
                                        row["ChannelExecutionID"] = ChannelExecutionID;
                                        row["DateSent"] = currentDateTime;
                                        row["ChannelID"] = googleAdsChannel.ID.ToString();
                                        // Address rows leave ContactInfo empty, while identifier
                                        // rows below fill only ContactInfo. This lets one table
                                        // hold both kinds of row.
                                        row["ContactInfo"] = string.Empty;
                                        row["FirstName"] = addressData.FirstName;
                                        row["LastName"] = addressData.LastName;
                                        row["CountryCode"] = addressData.CountryCode;
                                        row["PostalCode"] = addressData.PostalCode;
                                        row["City"] = addressData.City;
                                        row["State"] = addressData.State;
                                        tblHistoryAddressData.Rows.Add(row);
                                    }
                                    var sqlStatements = new List<string>();
                                    GoogleAdsHelper.CreateTrackingTable(ProcessInstance.DatabaseObjects);
                                    db.Execute(sqlStatements);
                                    db.PerformBulkInsert(qg.WriteSchema, $"OfferHistory_GoogleAdsCustomerMatchTracking", tblHistoryAddressData);
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            LoggerHelper.HandleException(exception, "Business Error");
                            this.LogCurrentActivity("Google Ads accepted the customer match data in " + Path.GetFileName(file) + ", but it could not be logged to the tracking table, so the table will be incomplete. " + exception.Message);
                        }
                    }
                    else
                    {
                        batchUploadedCount = batchUploadedCount + emailsOrMobileDeviceOrPhoneNumberorThirdPartyList.Count;
                        try
                        {
                            if (googleAdsChannel.IsCustomerMatchLoggingEnabled)
                            {
                                if (IsDocumentDatabase)
                                {
                                    foreach (var contactData in emailsOrMobileDeviceOrPhoneNumberorThirdPartyList)
                                    {
                                        // ContactInfo is the value exactly as stored in the batch
                                        // file: hashed for email and phone unless the channel
                                        // supplies pre-hashed data, raw for device and third-party
                                        // ids.
                                        var docQuery = new DocumentElementList
                                {
                                    { "AudienceListID",listId },
                                    { "ChannelExecutionID", ChannelExecutionID },
                                    { "DateSent",currentDateTime },
                                    { "ChannelID",googleAdsChannel.ID.ToString() },
                                    { "ContactInfo",contactData }
                                };
                                        docHistoryAddressData.Add(docQuery);
                                    }
                                    ProcessInstance.DatabaseObjects.DocumentDatabaseFactory!.GetDatabaseConnector()!.GetNewExecutionContextNoDefinition()!.InsertIntoCollection("PelneRexGoogleAdsCustomerMatch", docHistoryAddressData);
                                }
                                else
                                {
                                    foreach (var contactData in emailsOrMobileDeviceOrPhoneNumberorThirdPartyList)
                                    {
                                        DataRow row = tblHistoryAddressData.NewRow();
                                        row["AudienceListID"] = listId;
                                        row["ChannelExecutionID"] = ChannelExecutionID;
                                        row["DateSent"] = currentDateTime;
                                        row["ChannelID"] = googleAdsChannel.ID.ToString();
                                        row["ContactInfo"] = contactData;
                                        row["FirstName"] = string.Empty;
                                        row["LastName"] = string.Empty;
                                        row["CountryCode"] = string.Empty;
                                        row["PostalCode"] = string.Empty;
                                        row["City"] = string.Empty;
                                        row["State"] = string.Empty;
                                        tblHistoryAddressData.Rows.Add(row);
                                    }
                                    var sqlStatements = new List<string>();
                                    GoogleAdsHelper.CreateTrackingTable(ProcessInstance.DatabaseObjects);
                                    db.Execute(sqlStatements);
                                    db.PerformBulkInsert(qg.WriteSchema, $"OfferHistory_GoogleAdsCustomerMatchTracking", tblHistoryAddressData);
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            LoggerHelper.HandleException(exception, "Business Error");
                            this.LogCurrentActivity("Google Ads accepted the customer match data in " + Path.GetFileName(file) + ", but it could not be logged to the tracking table, so the table will be incomplete. " + exception.Message);
                        }
                    }
                }
                return batchUploadedCount;
            }
            catch (Exception exception)
            {
                // Failures outside the tracking blocks, including the API call itself, are logged
                // and propagate to the upload run, and that file's count is not returned.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Recursively deletes &lt;upload queue root&gt;/&lt;executionId&gt;. A blank id falls back
        /// to ExpectedActivityName. Errors are logged but never rethrown, so this step cannot fail
        /// a tidy-up.
        /// </summary>
        private void CleanupGoogleAdsCustomerMatchPath(string? executionId)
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

                var path = Path.Combine(this.GetUploadQueueRootFolder(), executionId);
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
            }
        }

        private string? GetUploadQueueRootFolder()
        {
            try
            {
                string path = AppSettingsConfig.Plugins.Google.GoogleAds.UploadQueueRootFolder;

                // An empty setting falls back to the file output directory of the operation
                // database.
                if (string.IsNullOrEmpty(path))
                {
                    path = FileOutputHelper.GetFileOutputDirectory(
                        this.ProcessInstance.ConnectionStrings.OperationDatabase);
                }

                return Path.Combine(path, QueueFolderName, this.GetCurrentClientId().ToString());
            }
            catch (FacebookPelneRexException exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw FacebookPelneRexException.UploadQueueRootFolderCannotBeRetrieved(exception);
            }
        }

        /// <summary>
        /// Rejects a folder whose length plus the configured file-name allowance reaches the
        /// maximum path length. Example: path 230, FileNameLength 40, MaxFilePathLength 260 gives
        /// 270, which throws with 10 characters over. A total exactly equal to the maximum also
        /// throws, reporting 0. A null path passes without a check.
        /// </summary>
        private static void ValidateExportDirectory(string? filePath)
        {
            try
            {
                if (filePath == null)
                {
                    return;
                }

                PelneRex.Shared.Configuration.Plugins.GoogleAds config = AppSettingsConfig.Plugins.Google.GoogleAds;
                var totalPathLength = filePath.Length + config.FileNameLength;
                if (totalPathLength >= config.MaxFilePathLength)
                {
                    var exceededCharacters = totalPathLength - config.MaxFilePathLength;
                    throw FacebookPelneRexException.CannotSaveFileToPathMaximumFilePathExceedsCharacters(filePath, exceededCharacters);
                }
            }
            catch (Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// A missing file yields an empty string rather than an exception. Otherwise the whole file
        /// is read as text, with StreamReader decoding UTF-8 unless a byte-order mark says
        /// otherwise.
        /// </summary>
        private string ReadContentFromFile(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return string.Empty;
                }
                else
                {
                    string fileContent;
                    using (StreamReader sr = new StreamReader(fileName))
                    {
                        fileContent = sr.ReadToEnd();
                    }
                    return fileContent;
                }
            }
            catch (Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Builds and creates &lt;root&gt;/&lt;OfferContentId&gt;/o. On first use it fixes
        /// OfferContentId from ExpectedActivityName, so later calls, the upload stage and TidyUp
        /// all resolve the same folder.
        /// </summary>
        private string GetOutgoingDirectory()
        {
            try
            {
                string directoryPath = this.GetUploadQueueRootFolder();
                if (string.IsNullOrEmpty(directoryPath))
                {
                    throw new GoogleAdsPelneRexException("Upload queue root folder is empty");
                }
                // The length check measures the root folder path plus the configured file-name
                // allowance, not the full queue path.
                ValidateExportDirectory(directoryPath);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                if (string.IsNullOrWhiteSpace(this.OfferContentId))
                {
                    this.OfferContentId = this.ExpectedActivityName;
                }
                string queuePath = Path.Combine(directoryPath, OfferContentId);
                ValidateExportDirectory(directoryPath);
                if (!Directory.Exists(queuePath))
                {
                    Directory.CreateDirectory(queuePath);
                }
                string outgoing = Path.Combine(queuePath, "o");
                if (!Directory.Exists(outgoing))
                {
                    Directory.CreateDirectory(outgoing);
                }
                return outgoing;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Logs the target path and writes the content with a StreamWriter in UTF-8, the encoding
        /// ReadContentFromFile reads back.
        /// </summary>
        private void WriteContentToFile(string folderPath, string fileName, string content)
        {
            try
            {
                this.LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.SavingNewFileAt + " " + Path.Combine(folderPath, fileName));
                // FileMode.CreateNew throws IOException if the file already exists, so an existing
                // batch file is never overwritten.
                using (var fs = new FileStream(Path.Combine(folderPath, fileName), FileMode.CreateNew))
                using (var sw = new StreamWriter(fs))
                {
                    sw.Write(content);
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception exception)
            {
                PelneRex.Shared.LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A dataflow instance supplies its own client id; any other instance falls back to the
        /// thread's client id. The result keys both the queue folder and the data file archive.
        /// </summary>
        private Guid GetCurrentClientId()
        {
            return (this.ProcessInstance as PelneRex.Resonance.Process.Dataflow.ProcessInstance.IProcessInstanceDataflow)?.ClientID
                ?? PelneRex.Shared.ClientDetails.ThreadClientID;
        }

        private void SaveDataFiles(ChannelGoogleAdsCustomerMatch channel, string offlineEventFileName, string outgoingDirectoryPath)
        {
            if (!channel.SaveDataFilesEnabled)
            {
                return;
            }

            string rootFolderPath = AppSettingsConfig.Plugins.Google.GoogleAds.CustomerMatchDataFileFolderPath;

            var outgoingFilePath = Path.Combine(outgoingDirectoryPath, offlineEventFileName);
            var savedProcessedPath = Path.Combine(rootFolderPath, this.GetCurrentClientId().ToString(), "Processed", this.ChannelExecutionID.ToString());
            if (!Directory.Exists(savedProcessedPath))
            {
                Directory.CreateDirectory(savedProcessedPath);
            }
            var destinationFilePath = Path.Combine(savedProcessedPath, offlineEventFileName);
            if (!File.Exists(destinationFilePath))
            {
                File.Copy(outgoingFilePath, destinationFilePath);
            }
        }

        /// <summary>
        /// Blocks the calling thread for the backoff that CustomerMatchRetryBackoff computes from
        /// the attempt number, the minimum and maximum delays in milliseconds, the optional
        /// retryAfter interval and a fresh jitter sample in [0, 1).
        /// </summary>
        private static void DelayApiCallRetry(
            int attempt,
            int minimumDelay,
            int maximumDelay,
            TimeSpan? retryAfter)
        {
            Thread.Sleep(CustomerMatchRetryBackoff.ComputeDelayMilliseconds(
                attempt,
                minimumDelay,
                maximumDelay,
                retryAfter,
                Random.Shared.NextDouble()));
        }
    }
}
