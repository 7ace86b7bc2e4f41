/*
 * Uploads contact records to a Facebook Custom Audience by first staging them as JSON files on
 * disk and then sending those files through the channel's connection. Batch fulfillment in
 * ExecuteFufillment runs three guarded tasks in order. The first gets or creates the audience and
 * writes its ID to upload.xml, the second turns sampler rows into hashed JSON batch files, and the
 * third posts each file and deletes it. The operational path splits the same work:
 * StageOperationalActivity_CreateAssets writes upload.xml, and
 * ExecuteFufillment_OperationalActivity builds files from trigger messages and uploads them. Every
 * stage shares the folder resolved by GetOutgoingDirectory, keyed by OfferContentId, and
 * LastContactId lets a later run skip contacts already written to files.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels.Facebook;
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
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Defines behavior for a Facebook CA control process action with a ChannelExecution action
    /// </summary>
    /// <requirements>
    /// <requirement id="resonance.plugins.facebook.customaudience.upload">
    /// A <see cref="ProcessAction"/> control action with a <see cref="ChannelExecution"/>
    /// <see cref="ActionArgument"/> SHALL execute an upload to a Facebook Custom Audience
    /// as defined on the <see cref="ChannelFacebookCustomAudience"/> the control is attached to
    /// </requirement>
    /// </requirements>
    public class ActionInstanceFacebookCustomAudience : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Child folder under the instance output directory; GetUploadQueueRootFolder combines the
        /// output directory, this name and the client GUID into the root that holds one subfolder
        /// per OfferContentId.
        /// </summary>
        public const string FacebookCustomAudienceQueueFolderName = "FacebookCustomAudienceQueue";
        /// <summary>
        /// Backing field for OfferContentId, the name of this execution's subfolder under the queue
        /// root. GetOutgoingDirectory fills it once when blank, and the same value is then reused
        /// by the build, upload and cleanup steps.
        /// </summary>
        private string _offerContentId;
        /// <summary>
        /// Holds the contact ID of the last row written into a batch file, as a string. It is
        /// compared numerically in non-document mode and ordinally in document mode.
        /// </summary>
        private string _lastContactId; /// max RP_ContactID processed

        /// <summary>
        /// Get or set the Offer Content ID for the Content object. This is the name of the Offer Record Folder
        /// </summary>
        [SerializorProperty("aID")]
        public string OfferContentId
        {
            get
            {
                return _offerContentId;
            }
            set
            {
                // Assigning an equal value returns early, so no change notification is raised for
                // a no-op set.
                if (_offerContentId == value)
                    return;
                _offerContentId = value;
                RaisePropertyChanged(nameof(OfferContentId));
            }
        }

        /// <summary>
        /// Updated only right after a batch file has been written, so it never points past rows
        /// that are already on disk; BuildCustomAudienceUsers skips rows at or below it.
        /// </summary>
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
                // Stored before the notification, so handlers of the change event read the new
                // value.
                _lastContactId = value;
                RaisePropertyChanged(nameof(LastContactId));
            }
        }

        /// <summary>
        /// Implements the Fulfillment step of a ProcessContentDelivery. Performs the end-to-end logic for creating and uploading to a Custom Audience
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // The "as" cast yields null when ProcessAction is not an ActionChannelExecution,
                // and channel and offer then become null through the null-conditional chain.
                var actionChannelExecution = ProcessAction as PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution;
                var channel = actionChannelExecution?.Channel as ChannelFacebookCustomAudience;
                var offer = (FacebookCustomAudienceTemplate?)actionChannelExecution?.OfferTemplate;

                // With no selected records the run ends as a success with status NoContacts,
                // before the channel is even checked.
                if (SelectedCount == 0)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.NoAvailableCampaignRecordsFoundExecutionWillBeTerminated);
                    UpdateChannelExecutionStatus(Process.WorkflowInteraction.ChannelExecutionStatus.NoContacts);
                    return true;
                }

                // A missing or wrong-typed channel reports failure without throwing.
                if (channel == null)
                {
                    return false;
                }
                var connection = channel.GetNewFacebookConnection();

                // The three task blocks must run in this order. Files built under "bCau" land in
                // the folder that holds upload.xml, and the upload under "uCau" reads the audience
                // ID back from that upload.xml, throwing when it is absent.
                if (IsTaskRequired("cCa"))
                {
                    string customAudienceId;

                    // UseExisting takes the audience ID from the template; otherwise a new
                    // audience is created under the channel's ad account, and the returned ID is
                    // used.
                    if (offer.UseExisting)
                    {
                        customAudienceId = offer.CustomAudience.AudienceID;
                    }
                    else
                    {
                        customAudienceId = connection.CreateCustomAudience(channel.AdAccountId, offer.CustomAudienceName, channel.CustomAudienceFileSource);
                    }

                    // Resolving the outgoing folder here also fixes OfferContentId for the later
                    // stages when it is still blank.
                    var outgoingFolder = GetOutgoingDirectory();
                    var uploadFile = "upload.xml";

                    // upload.xml is a single root element "r" with an "aid" attribute.
                    // UploadCustomAudienceUsers reads back exactly that attribute, so both names
                    // must stay in step.
                    var uploadXml = new XElement("r");
                    uploadXml.SetAttributeValue("aid", customAudienceId);

                    // Saving to the same path replaces any earlier upload.xml, so a rerun of this
                    // task overwrites the stored audience ID.
                    uploadXml.Save(Path.Combine(outgoingFolder, uploadFile), SaveOptions.DisableFormatting);

                    this.RegisterTaskComplete("cCa");

                    // A false progress check stops before the next task and reports failure; the
                    // task just registered stays registered.
                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("bCau"))
                {
                    // When the sampler opens empty, BuildCustomAudienceUsers deletes the queue
                    // folder and registers "uCau" itself, so the upload block below is then
                    // skipped.
                    BuildCustomAudienceUsers();
                    this.RegisterTaskComplete("bCau");

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                if (IsTaskRequired("uCau"))
                {
                    UploadCustomAudienceUsers();
                    this.RegisterTaskComplete("uCau");

                    if (!PerformProgressCheck())
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Explicitly conifgure this ProcessBase class to require enforce a top level ProcessFulfillmentStatus/Metrics.SelectedRecords check (This is the default behavior for ProcessActionChannelExecution)
        /// </summary>
        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// Defines the behavior of the process where some or all objects may have been created. This function performs a cleanup removing all Process extension points.
        /// </summary>
        /// <param name="tidyUpCurrentInstancesOnly">When true, indicates the cleanup is only to remove a single instance rather than all extension points</param>
        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
            try
            {
                // The queue folder for this OfferContentId is removed whatever the flag says. The
                // cleanup swallows its own errors, so a failed delete does not prevent base.TidyUp
                // from running.
                CleanupFacebookCustomAudiencePath(OfferContentId);
                base.TidyUp(tidyUpCurrentInstancesOnly);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Defines the behavior of the process fulfill instance for asset clean up. This function performs a cleanup removing all Process extension points.
        /// </summary>
        /// <param name="persistOfferAssets">When True, skips calls to remove file assets.</param>
        public override void CleanUpAssets(bool persistOfferAssets)
        {
            try
            {
                // Only delegates to the base class; the upload queue folder is not touched here,
                // whatever the value of persistOfferAssets.
                base.CleanUpAssets(persistOfferAssets);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the sampler's rows in RP contact ID order. Each row not yet exported becomes a
        /// list holding the instance contact key followed by one value per mapped template field.
        /// The rows are written as JSON files of at most BatchFileLimit rows into the outgoing
        /// folder. Because rows arrive in ascending ID order, setting LastContactId after each file
        /// marks everything below it as already on disk.
        /// </summary>
        private void BuildCustomAudienceUsers()
        {
            try
            {
                var actionChannelExecution = ProcessAction as PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution;
                var offer = (FacebookCustomAudienceTemplate?)actionChannelExecution?.OfferTemplate;
                var outgoingFolder = GetOutgoingDirectory();

                // Tracks the ID of the most recently read row, including rows that are then
                // excluded; it is only stored into LastContactId when a file is written.
                string exportContactId = string.Empty;

                // Without a dataflow template the method only logs and returns. No files are
                // written, yet the caller still registers this task as complete.
                if (!HasDataflowTemplate)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.CreatePrintCampaignRequiresDataflowTemplate);
                    return;
                }

                var dataFlowSampler = GetOfferDataSampler();
                // Ordering by contact ID is what makes the single high-water mark in LastContactId
                // valid for skipping already exported rows.
                dataFlowSampler.OrderByRPContactID = true;
                // An empty reader is treated as an empty contact list, and the whole queue folder
                // for this execution, including upload.xml, is deleted.
                if (dataFlowSampler.OpenReader() == false)
                {
                    LogCurrentActivity(Plugins.Globalization.Shared.ContactListEmpty);
                    CleanupFacebookCustomAudiencePath(OfferContentId);
                    // Nothing is left to upload once the queue folder is removed.
                    this.RegisterTaskComplete("uCau");
                    return;
                }

                LogCurrentActivity_FlushOnLargeOutput(Plugins.Globalization.Shared.AboutToBuildCustomAudienceUsers, 1000);

                // The first row is read before the loop because the header schema and the column
                // positions are taken from it.
                var currentRecord = dataFlowSampler.ReadNextRow();
                var writeHeader = true;

                // With no template, nothing is written and LastContactId is left unchanged.
                if (offer == null)
                {
                    return;
                }
                var customer = GetNewCustomerData(offer);
                var dictionaryFieldHeaderAndColumnOrdinal = new Dictionary<string, int>();

                while (currentRecord != null)
                {
                    // The schema is built only once, from the first row. It starts with EXTERN_ID,
                    // followed by each mapped field header in template order. For example, fields
                    // EMAIL at column 3 and FN at column 5 give schema [EXTERN_ID, EMAIL, FN] and
                    // the map {EMAIL: 3, FN: 5}.
                    if (writeHeader)
                    {
                        customer.Schema.Add("EXTERN_ID");

                        //Generate the Header schema
                        foreach (var userData in offer.CustomerData)
                        {
                            if (userData.FieldAttribute != null)
                            {
                                // The column is matched by database column name, ignoring case.
                                // The position found is reused for every later row, so all rows
                                // must share the first row's column order.
                                var recordIndex = currentRecord.IndexOf(currentRecord.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(userData.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                                customer.Schema.Add(userData.FieldHeader);
                                dictionaryFieldHeaderAndColumnOrdinal[userData.FieldHeader] = recordIndex;
                            }
                        }
                        writeHeader = false;
                    }

                    var rowData = new List<string>();
                    // This lookup, unlike the header matching, compares column names
                    // case-sensitively.
                    var contactId = currentRecord.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(RPContactID.DatabaseColumnName));
                    var instanceContactKey = currentRecord.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(InstanceContactKey.DatabaseColumnName));

                    // When the row has no contact ID value, exportContactId keeps the previous
                    // row's ID.
                    if (contactId != null && contactId.Value != null)
                    {
                        exportContactId = contactId.Value.ToString();
                    }

                    var excludedContact = false;

                    // Example: LastContactId "100" and current ID "99" exclude the row, because
                    // 100 >= 99. Compared as strings, "100" would sort before "99". If either
                    // value fails to parse, the row is kept.
                    if (!ProcessInstance.DatabaseObjects.IsDocumentDatabaseMode)
                    {
                        // sql cannot do a shallow comparison so we need to do long comparison here
                        if (long.TryParse(LastContactId, out long lastProcessedContactId) && long.TryParse(exportContactId, out long currentContactId))
                        {
                            if (lastProcessedContactId >= currentContactId)
                            {
                                excludedContact = true;
                            }
                        }
                    }
                    else // mongo will do a shallow comparison of PelneRexContactID alphabetically 
                    {
                        // A null LastContactId sorts before any non-null ID, so on a first run no
                        // row is excluded here.
                        if (string.CompareOrdinal(LastContactId, exportContactId) >= 0)
                        {
                            excludedContact = true;
                        }
                    }

                    if (excludedContact)
                    {
                        currentRecord = dataFlowSampler.ReadNextRow();
                        continue;
                    }

                    // The first column is the instance contact key, sent unhashed; it is null when
                    // the row lacks that column.
                    rowData.Add(instanceContactKey?.Value?.ToString());

                    foreach (var keyValuePair in dictionaryFieldHeaderAndColumnOrdinal)
                    {
                        var fieldHeader = keyValuePair.Key;
                        // Takes this row's field at the position recorded from the first row. A
                        // null value leaves the field as an empty string, which is still hashed
                        // below.
                        var recordIndex = currentRecord[keyValuePair.Value];
                        var fieldValue = string.Empty;

                        if (recordIndex.Value != null)
                        {
                            // special value formatting
                            if (recordIndex.DataType == ColumnDataType.Date || recordIndex.DataType == ColumnDataType.DateTime)
                            {
                                var datePart = (DateTime)recordIndex.Value;

                                if (string.Equals(fieldHeader, "DOBY", StringComparison.InvariantCulture))
                                {
                                    fieldValue = datePart.ToString("yyyy");
                                }
                                else if (string.Equals(fieldHeader, "DOBM", StringComparison.InvariantCulture))
                                {
                                    fieldValue = datePart.ToString("MM");
                                }
                                else if (string.Equals(fieldHeader, "DOBD", StringComparison.InvariantCulture))
                                {
                                    fieldValue = datePart.ToString("dd");
                                }
                            }
                            else
                            {
                                // Values that are not dates are lowercased with the current
                                // culture before hashing.
                                fieldValue = recordIndex.Value.ToString().ToLower();
                            }
                        }

                        // APPUID and PAGEUID values are sent as plain text; every other field is
                        // normalized and SHA-256 hashed.
                        if (string.Equals(fieldHeader, "APPUID", StringComparison.InvariantCulture) || string.Equals(fieldHeader, "PAGEUID", StringComparison.InvariantCulture))
                        {
                            rowData.Add(fieldValue);
                        }
                        else
                        {
                            rowData.Add(ToSha256(fieldValue, true));
                        }
                    }

                    customer.Data.Add(rowData);

                    // Example: with a BatchFileLimit of 10000 and 25000 new rows, two full files
                    // are written inside the loop and a 5000-row file after it. LastContactId
                    // advances only after each file is on disk.
                    if (customer.Data.Count >= AppSettingsConfig.Plugins.Facebook.BatchFileLimit)
                    {
                        var fileContent = JsonConvert.SerializeObject(customer);
                        // A random GUID file name avoids collisions, because WriteContentToFile
                        // opens with CreateNew and fails if the file already exists.
                        var fileName = $"{Guid.NewGuid():N}.json";

                        WriteContentToFile(outgoingFolder, fileName, fileContent);
                        this.LastContactId = exportContactId;

                        customer.Data.Clear();
                    }

                    currentRecord = dataFlowSampler.ReadNextRow();
                }

                // Flushes the last partial batch and moves LastContactId to the final row read.
                if (customer.Data.Any())
                {
                    var fileContent = JsonConvert.SerializeObject(customer);
                    var fileName = $"{Guid.NewGuid():N}.json";

                    WriteContentToFile(outgoingFolder, fileName, fileContent);

                    this.LastContactId = exportContactId;

                    customer.Data.Clear();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private CustomerData GetNewCustomerData(FacebookCustomAudienceTemplate template)
        {
            // AppIds and PageIds are filled only when the template both requires them and lists
            // them; otherwise they are left as CustomerData constructs them.
            var customer = new CustomerData();

            if (template.IsAppIdRequired && !string.IsNullOrWhiteSpace(template.AppIds))
            {
                //  Split listed appids
                var appIds = template.AppIds.Split(',');
                customer.AppIds = new List<string>();

                foreach (var appId in appIds)
                {
                    customer.AppIds.Add(appId.Trim());
                }
            }

            if (template.IsPageIdRequired && !string.IsNullOrWhiteSpace(template.PageIds))
            {
                //  Split listed pageids
                var pageIds = template.PageIds.Split(',');
                customer.PageIds = new List<string>();

                foreach (var pageId in pageIds)
                {
                    customer.PageIds.Add(pageId.Trim());
                }
            }

            return customer;
        }

        /// <summary>
        /// Cleans up the Offer Content Export directories corresponding to the specified Offer Content ID.
        /// </summary>
        /// <param name="executionId"></param>
        private void CleanupFacebookCustomAudiencePath(string executionId)
        {
            try
            {
                // A blank ID returns early, so the method never targets the queue root itself and
                // cannot delete other executions' folders.
                if (string.IsNullOrWhiteSpace(executionId))
                {
                    return;
                }

                var offerContentPath = Path.Combine(GetUploadQueueRootFolder(), executionId);

                if (Directory.Exists(offerContentPath))
                {
                    // The recursive delete removes upload.xml together with any JSON files not yet
                    // sent.
                    Directory.Delete(offerContentPath, true);
                }
            }
            catch(Exception ex)
            {
                // Errors are logged and not rethrown, so callers such as TidyUp continue after a
                // failed delete.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Retrieves the Upload Queue root folder. This is also the Instance Output Data directory path appended with child directory "FacebookCustomAudienceQueue"
        /// </summary>
        /// <returns></returns>
        private string GetUploadQueueRootFolder()
        {
            try
            {
                // The resulting path has the form output directory / FacebookCustomAudienceQueue /
                // client GUID, which keeps each client's queues apart.
                var basePath = FileOutputHelper.GetFileOutputDirectory(ProcessInstance.OperationalDatabase.ConnectionString);

                if (string.IsNullOrWhiteSpace(basePath))
                {
                    throw FacebookPelneRexException.UnableToDetermineTheExportDirectory();
                }

                string facebookCustomAudiencePath = FacebookCustomAudienceQueueFolderName;
                var clientId = GetCurrentClientId();

                return Path.Combine(basePath, facebookCustomAudiencePath, clientId.ToString());
            }
            catch (FacebookPelneRexException ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw FacebookPelneRexException.UploadQueueRootFolderCannotBeRetrieved(ex);
            }
        }

        private Guid GetCurrentClientId()
        {
            // Falls back to the thread's client ID when the process instance is not an
            // IProcessInstanceDataflow.
            return (ProcessInstance as IProcessInstanceDataflow)?.ClientID ?? PelneRex.Shared.ClientDetails.ThreadClientID;
        }

        /// <summary>
        /// Writes the contents (batch limit data) to a new json file
        /// </summary>
        /// <param name="folderPath">Parent folder for the new file</param>
        /// <param name="fileName"></param>
        /// <param name="content"></param>
        private void WriteContentToFile(string folderPath, string fileName, string content)
        {
            try
            {
                LogCurrentActivity(Plugins.Globalization.Shared.SavingNewFileAt + " " + Path.Combine(folderPath, fileName));

                // CreateNew makes the open fail if the file already exists, so an existing batch
                // file is never overwritten.
                using (var legacyFileStream = new FileStream(Path.Combine(folderPath, fileName), FileMode.CreateNew))
                {
                    var streamWriter = new StreamWriter(legacyFileStream);
                    streamWriter.Write(content);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Read content from the file specified in the param
        /// </summary>
        /// <param name="fileName">File to read from</param>
        /// <returns>File content as string</returns>
        private string ReadContentFromFile(string fileName)
        {
            try
            {
                // A missing file yields an empty string instead of an exception.
                if (!System.IO.File.Exists(fileName))
                {
                    return string.Empty;
                }

                using (var streamReader = new StreamReader(fileName))
                {
                    return streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the outgoing directory containing the upload.xml and the json files to be uploaded, creating it when missing
        /// </summary>
        /// <returns></returns>
        private string GetOutgoingDirectory()
        {
            // Builds root / OfferContentId / outgoing, creating each level that is missing, and
            // returns the innermost path.
            try
            {
                if (!Directory.Exists(GetUploadQueueRootFolder()))
                {
                    Directory.CreateDirectory(GetUploadQueueRootFolder());
                }

                // This is the only place OfferContentId gets filled. Because the fallback name can
                // be a fresh random GUID, keeping the assigned value is what lets later calls, the
                // upload and TidyUp find the same folder.
                if (string.IsNullOrWhiteSpace(OfferContentId))
                {
                    OfferContentId = ExpectedActivityName;
                }

                var offerContentPath = Path.Combine(GetUploadQueueRootFolder(), OfferContentId);

                if (!Directory.Exists(offerContentPath))
                {
                    Directory.CreateDirectory(offerContentPath);
                }

                var outgoingDataDirPath = Path.Combine(offerContentPath, "outgoing");

                if (!Directory.Exists(outgoingDataDirPath))
                {
                    Directory.CreateDirectory(outgoingDataDirPath);
                }

                return outgoingDataDirPath;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Converts string to SHA256 normalised string.
        /// </summary>
        /// <param name="content">String content to be converted</param>
        /// <param name="normalize">BOOLEAN if content will be normalized</param>
        /// <returns>SHA256 representation of the string content</returns>
        public static string ToSha256(string content, bool normalize)
        {
            try
            {
                if (normalize)
                {
                    // Normalize() with no argument applies Unicode form C, so composed and
                    // decomposed spellings of the same text hash alike.
                    content = content.Normalize();
                }

                var sha = SHA256.Create();
                var converted = new StringBuilder(256);

                // The text is hashed as UTF-8 and each of the 32 digest bytes is written as two
                // lowercase hex digits, giving a 64-character string.
                foreach (var bytes in sha.ComputeHash(Encoding.UTF8.GetBytes(content)))
                {
                    converted.Append(bytes.ToString("x2"));
                }
                return converted.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Takes the json files in the outgoing folder and sends them to Facebook
        /// </summary>
        private void UploadCustomAudienceUsers()
        {
            // With no usable channel the upload returns silently.
            var channel = (ProcessAction as PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution)?.Channel as ChannelFacebookCustomAudience;
            Stopwatch stopwatch = null;

            try
            {
                if (channel == null)
                {
                    return;
                }

                stopwatch = new Stopwatch();
                stopwatch.Start();

                var connection = channel.GetNewFacebookConnection();

                // The ID is checked before GetOutgoingDirectory runs, so the upload refuses to
                // work for an execution whose folder was never set up by an earlier stage.
                if (string.IsNullOrWhiteSpace(OfferContentId))
                {
                    throw FacebookPelneRexException.OfferContentIDIsMissing();
                }

                var outgoingDataDirPath = GetOutgoingDirectory();

                if (!Directory.Exists(outgoingDataDirPath))
                {
                    throw FacebookPelneRexException.UploadingCouldExecutedOutgoingListPath0DoesExists(outgoingDataDirPath);
                }

                var configFilePath = Path.Combine(outgoingDataDirPath, "upload.xml");

                // upload.xml is written by the audience task or by
                // StageOperationalActivity_CreateAssets, which must therefore run before any
                // upload.
                if (!System.IO.File.Exists(configFilePath))
                {
                    throw FacebookPelneRexException.UploadingCouldExecutedInformationAboutCustomAudienceFile0DoesExists(configFilePath);
                }

                var xmlDocument = XElement.Load(configFilePath);
                // The audience ID is null when the "aid" attribute is missing.
                var customAudienceId = xmlDocument.Attribute("aid")?.Value;

                LogCurrentActivity(Plugins.Globalization.Shared.UploadingToCustomAudienceWithIDWithColon + " " + customAudienceId);

                var batchedLimit = AppSettingsConfig.Plugins.Facebook.BatchLimit;
                // Example: with a BatchLimit of 50 and 120 files, the passes handle 50, 50 and
                // then 20 files. Processed files are deleted, so each new enumeration sees only
                // what is left, and the loop ends when no JSON files remain.
                var files = System.IO.Directory.EnumerateFiles(outgoingDataDirPath, "*.json").Take(batchedLimit).ToArray();

                while (files.Any())
                {
                    foreach (var file in files)
                    {
                        LogCurrentActivity(Plugins.Globalization.Shared.UploadingFile + ' ' + file);

                        string fileData = ReadContentFromFile(file);

                        // Each file is sent as one request to the audience named in upload.xml.
                        var response = connection.AddUserToCustomAudience(customAudienceId, fileData, this, false);

                        if(response != null)
                        {
                            // Received and invalid counts are recorded per file, through a
                            // separate database update for each response.
                            UpdateMetrics(response.NumberReceived, response.InvalidEntries);
                        }

                        try
                        {
                            // A file is deleted only after it has been sent, so an interrupted run
                            // resends only the files not yet uploaded.
                            System.IO.File.Delete(file);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                            // A failed delete stops the whole upload; otherwise the next
                            // enumeration would pick the same file up and send it again.
                            throw FacebookPelneRexException.FailedToDeleteFile(file);
                        }
                    }
                    files = System.IO.Directory.EnumerateFiles(outgoingDataDirPath, "*.json").Take(batchedLimit).ToArray();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                if (stopwatch != null)
                {
                    stopwatch.Stop();
                    var ts = stopwatch.Elapsed;
                    var _ = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                }
            }
        }

        /// <summary>
        /// Updates the metric summary for fulfillment
        /// </summary>
        /// <param name="received"></param>
        /// <param name="invalid"></param>
        private void UpdateMetrics(int received, int invalid)
        {
            try
            {
                var connectionString = ProcessInstance.OperationalDatabase.ConnectionString;
                var actionChannelExecution = ProcessAction as PelneRex.Resonance.Process.Dataflow.ProcessAction.ActionChannelExecution;
                // Each call opens its own data context, and both state results are submitted
                // together by one SubmitChanges.
                var dc = new InteractionWorkflowDataContext(connectionString, false);
                var channelExecution = GetChannelExecutionObject(dc);
                var channel = actionChannelExecution?.Channel as ChannelFacebookCustomAudience;

                // Nothing is recorded when the action's channel is not a Facebook Custom Audience
                // channel.
                if (channel != null)
                {
                    //Update State Results Received
                    var resultMetricReceived = Plugins.Globalization.Shared.Received;
                    var channelReceived = channel.ID;
                    var channelReceivedName = channel.Name;

                    // The received count is stored against the channel's ID and name under the
                    // Received metric.
                    var stateResultReceived = PelneRex.Resonance.Planning.PlanFulfillmentHelper.UpdateStateResults
                    (
                            connection: dc,
                            channelExecution: channelExecution,
                            deliveryMessageId: channelReceived,
                            metricName: resultMetricReceived,
                            deliveryMessage: channelReceivedName,
                            messageValue: received,
                            updateDateTime: DateTime.Now,
                            notApplicable: true,
                            create: true
                    );

                    //Update State Results Invalid
                    var resultMetricInvalid = Plugins.Globalization.Shared.InvalidEntries;
                    var channelInvalid = channel.ID;
                    var channelInvalidName = channel.Name;

                    // The invalid count is stored the same way under the InvalidEntries metric.
                    PelneRex.Resonance.Planning.PlanFulfillmentHelper.UpdateStateResults
                    (
                        connection: dc,
                        channelExecution: channelExecution,
                        deliveryMessageId: channelInvalid,
                        metricName: resultMetricInvalid,
                        deliveryMessage: channelInvalidName,
                        messageValue: invalid,
                        updateDateTime: DateTime.Now,
                        notApplicable: true,
                        create: true
                    );

                    dc.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Implements the Fulfillment step of a Triggered Operational Workflow by processing the records in an operational trigger message
        /// </summary>
        protected override void ExecuteFufillment_OperationalActivity(OperationalTriggerMessages triggerMessages, ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                var offer = (FacebookCustomAudienceTemplate?)((ActionChannelExecution?)this.ProcessAction)?.OfferTemplate;
                // The outgoing folder is resolved before the template check, so it exists even
                // when the method returns early.
                var outgoingFolder = GetOutgoingDirectory();

                if (offer == null)
                {
                    return;
                }

                // Handles only the send arguments addressed to this channel execution.
                foreach (var sendArg in triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID))
                {
                    var attributeList = new List<PreviewParameter>();
                    foreach (var pp in sendArg.PreviewParameters)
                    {
                        // Parameters are deduplicated by column name, ignoring case, and the first
                        // occurrence is kept. A parameter without an attribute never matches, so
                        // it is always added.
                        if (attributeList.Any(previewParameter => pp.Attribute != null && previewParameter.Attribute != null && string.Equals(pp.Attribute.DatabaseColumnName, previewParameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)) == false)
                        {
                            attributeList.Add(pp);
                        }
                    }

                    // The schema, the column map and the batch restart for each send argument, so
                    // each argument produces its own files.
                    var writeHeader = true;
                    var customer = GetNewCustomerData(offer);
                    var dictionaryFieldHeaderAndColumnOrdinal = new Dictionary<string, int>();

                    // Each send address becomes one row. The field values come from the send
                    // argument's shared preview parameters, so every address within one argument
                    // carries the same hashed fields.
                    foreach (var sendAddress in sendArg.SendAddresses)
                    {
                        if (writeHeader)
                        {
                            customer.Schema.Add("EXTERN_ID");

                            //Generate the Header schema
                            foreach (var userData in offer.CustomerData)
                            {
                                if (userData.FieldAttribute != null)
                                {
                                    // The position is an index into the deduplicated parameter
                                    // list, matched by column name while ignoring case.
                                    var recordIndex = attributeList.IndexOf(attributeList.FirstOrDefault(rec => rec.Attribute != null && rec.Attribute.DatabaseColumnName.Equals(userData.FieldAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)));
                                    customer.Schema.Add(userData.FieldHeader);
                                    dictionaryFieldHeaderAndColumnOrdinal[userData.FieldHeader] = recordIndex;
                                }
                            }
                            writeHeader = false;
                        }

                        // The send address fills the EXTERN_ID column unhashed, where the batch
                        // path uses the instance contact key.
                        var rowData = new List<string?>()
                        {
                            sendAddress
                        };

                        foreach (var keyValuePair in dictionaryFieldHeaderAndColumnOrdinal)
                        {
                            var fieldHeader = keyValuePair.Key;
                            var recordIndex = attributeList[keyValuePair.Value];
                            var fieldValue = string.Empty;

                            if (recordIndex.PreviewValue != null)
                            {
                                // special value formatting
                                if (recordIndex.DataType == ColumnDataType.Date || recordIndex.DataType == ColumnDataType.DateTime)
                                {
                                    var datePart = (DateTime)recordIndex.PreviewValue;

                                    if (string.Equals(fieldHeader, "DOBY", StringComparison.InvariantCulture))
                                    {
                                        fieldValue = datePart.ToString("yyyy");
                                    }
                                    else if (string.Equals(fieldHeader, "DOBM", StringComparison.InvariantCulture))
                                    {
                                        fieldValue = datePart.ToString("MM");
                                    }
                                    else if (string.Equals(fieldHeader, "DOBD", StringComparison.InvariantCulture))
                                    {
                                        fieldValue = datePart.ToString("dd");
                                    }
                                }
                                else
                                {
                                    // Preview values that are not dates are lowercased with the
                                    // current culture, as in the batch path.
                                    fieldValue = recordIndex.PreviewValue?.ToString()?.ToLower();
                                }
                            }

                            if (string.Equals(fieldHeader, "APPUID", StringComparison.InvariantCulture) || string.Equals(fieldHeader, "PAGEUID", StringComparison.InvariantCulture))
                            {
                                rowData.Add(fieldValue);
                            }
                            else
                            {
                                rowData.Add(ToSha256(fieldValue, true));
                            }
                        }

                        customer.Data.Add(rowData);

                        // The same BatchFileLimit split applies here, but LastContactId is not
                        // tracked on this path.
                        if (customer.Data.Count >= AppSettingsConfig.Plugins.Facebook.BatchFileLimit)
                        {
                            var fileContent = JsonConvert.SerializeObject(customer);
                            var fileName = $"{Guid.NewGuid():N}.json";

                            WriteContentToFile(outgoingFolder, fileName, fileContent);
                            customer.Data.Clear();
                        }
                    }

                    if (customer.Data.Any())
                    {
                        var fileContent = JsonConvert.SerializeObject(customer);
                        var fileName = $"{Guid.NewGuid():N}.json";

                        WriteContentToFile(outgoingFolder, fileName, fileContent);
                        customer.Data.Clear();
                    }
                }

                // Uploads every JSON file in the outgoing folder, including any files left there
                // by earlier calls.
                UploadCustomAudienceUsers();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Used by Operational Workflows. Creates or reuses the Custom Audience and records its ID in the outgoing directory
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                // Direct casts throw InvalidCastException for a wrong action, template or channel
                // type; the exception is logged and rethrown.
                var actionChannelExecution = (ActionChannelExecution)this.ProcessAction;
                var offer = (FacebookCustomAudienceTemplate)actionChannelExecution.OfferTemplate;
                var channel = (ChannelFacebookCustomAudience)actionChannelExecution.Channel;
                var connection = channel.GetNewFacebookConnection();

                // Create the audience
                string customAudienceId;

                // Same rule as the "cCa" task: either reuse the template's audience or create a
                // new one under the channel's ad account.
                if (offer.UseExisting)
                {
                    customAudienceId = offer.CustomAudience.AudienceID;
                }
                else
                {
                    customAudienceId = connection.CreateCustomAudience(channel.AdAccountId, offer.CustomAudienceName, channel.CustomAudienceFileSource);
                }

                var outgoingFolder = GetOutgoingDirectory();
                var uploadFile = "upload.xml";

                var uploadXml = new XElement("r");
                uploadXml.SetAttributeValue("aid", customAudienceId);

                // Overwrites any existing upload.xml, so a rerun with UseExisting off creates a
                // new audience and points later uploads at it.
                uploadXml.Save(Path.Combine(outgoingFolder, uploadFile), SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Supplies the folder name that GetOutgoingDirectory stores in OfferContentId when it is
        /// blank. It is only read through that path, so its value is fixed once per execution.
        /// </summary>
        private string ExpectedActivityName
        {
            get
            {
                // With template instance 12 and channel execution 34, the name starts "NORTALIA_12_34".
                // The first three characters of the channel ID and of the client ID are appended
                // when they exist. Without a template instance the name is a new random GUID, so
                // it can only be recovered through the stored OfferContentId.
                if (OfferTemplateInstanceID > 0)
                {
                    var activityName = new StringBuilder(128);
                    // Both IDs come from the base class; the channel and client parts below are
                    // appended only when available.
                    activityName.Append($"NORTALIA_{this.OfferTemplateInstanceID}_{this.ChannelExecutionID}");

                    var action = (ActionChannelExecution)ProcessAction;

                    if (action.Channel != null)
                    {
                        activityName.Append($"_{action.Channel.ID.ToString().Substring(0, 3)}");
                    }

                    var clientId = GetCurrentClientId();
                    if (clientId != Guid.Empty)
                    {
                        activityName.Append($"_{clientId.ToString().Substring(0, 3)}");
                    }

                    return activityName.ToString();
                }
                else
                {
                    // Each read returns a new random GUID, so this value must be stored right away
                    // to be found again.
                    return Guid.NewGuid().ToString();
                }
            }
        }
    }
}
