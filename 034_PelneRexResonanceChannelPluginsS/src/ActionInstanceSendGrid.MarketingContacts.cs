/*
 * Moves contacts from the process database into a SendGrid Marketing Contacts list, and sends test
 * emails. ExportMarketingContacts reads offer rows through a sampler and drops rows whose contact
 * key is not a valid email. It writes the remaining rows into CSV files under a folder keyed by
 * client id and a fresh MailMergeId, and while building the CSV header it queues one field
 * definition per column in _fieldToMap. CreateFieldMapping turns those definitions into SendGrid
 * field ids in _customFieldMapping, and ImportMarketingContacts uploads the CSV files from that
 * same folder to ListId with that mapping. SendTestEmail builds one personalized email per test
 * address from preview values and sends it directly.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.ChannelPlugins.SendGrid.Csv;
    using PelneRex.Resonance.ChannelPlugins.SendGrid.MailingList;
    using PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;
    using PelneRex.Resonance.ChannelPlugins.SendGrid.Web;
    using PelneRex.Resonance.ChannelPlugins.SendGrid.Web.DataContracts;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Planning;
    using PelneRex.Resonance.Process;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.Web.Shared;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// This class represents an instance of one particular action.
    /// </summary>
    public partial class ActionInstanceSendGrid : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Names the send-queue subfolder that holds this run's CSV files. ExportMarketingContacts
        /// assigns a new value and ImportMarketingContacts reads from the folder it names, so both
        /// must see the same value. It is serialized under the key "mID".
        /// </summary>
        [SerializorProperty("mID")]
        public string MailMergeId
        {
            get => _mailMergeId;
            set
            {
                // Assigning the current value returns early, so the change notification is raised
                // only when the value really changes.
                if (this._mailMergeId == value)
                {
                    return;
                }
                this._mailMergeId = value;

                this.RaisePropertyChanged("MailMergeId");
            }
        }

        // This is public so it can serialize to JSON
        [SerializorProperty("lId")]
        public string ListId
        {
            get => _listId;
            set
            {
                // Same change check as MailMergeId. This id is the target list passed with every
                // CSV upload.
                if (this._listId == value)
                {
                    return;
                }
                this._listId = value;

                this.RaisePropertyChanged("ListId");
            }
        }

        #region Step A. Import CSV into Marketing Contacts

        /// <summary>
        /// Uploads the queued CSV files for the current client and MailMergeId, holding MutexLock
        /// for the whole run so only one holder of that mutex uploads at a time. Throws if the
        /// queue folder is missing and returns without logging if it has no CSV files.
        /// </summary>
        private void ImportMarketingContacts()
        {
            try
            {
                MutexLock.WaitOne();
                // Both casts throw unless the process action is a channel execution whose channel
                // is a SendGrid channel.
                var channelSendGrid = (ChannelSendGrid)((ActionChannelExecution)ProcessAction).Channel;

                var currentClientId = GetCurrentClientId().ToString();
                var sendGridAccess = new SendGridWebAccessVersion3(channelSendGrid, false);

                // Must match the folder ExportMarketingContacts wrote to: working folder, queue
                // folder name, client id, then MailMergeId.
                var mailMergeSendQueue = Path.Combine(Path.Combine(GetWorkingFolder(), MailMergeSendQueueFolderName), currentClientId, MailMergeId);
                if (!Directory.Exists(mailMergeSendQueue))
                {
                    throw Plugins.Exceptions.SendGridPelneRexException.AttemptedToAccessPathThatIsNotOnTheDisk(mailMergeSendQueue);
                }

                //SendGrid has limitation for import job
                //Currently we can only convert maximum 4 csv at the same time, a big number can cause 'timeout' error
                var currentNumberOfCsvOutputs = 4;
                // Example: with 10 CSV files queued, the outer loop uploads them in batches of 4,
                // 4 and 2, listing the folder again after each batch.
                var allFiles = Directory.EnumerateFiles(mailMergeSendQueue, "*.csv").Take(currentNumberOfCsvOutputs).ToList();
                if (!allFiles.Any())
                {
                    return;
                }

                this.LogCurrentActivity_FlushOnLargeOutput(PelneRex.Plugins.Globalization.Shared.AboutToUploadContactS, 1000);

                // Ends only once the folder holds no more CSV files, which relies on each
                // completed upload deleting its file.
                while (allFiles.Any())
                {
                    foreach (var csvFilePath in allFiles)
                    {
                        var fileName = Path.GetFileName(csvFilePath);

                        // Each upload passes the field ids from _customFieldMapping, so
                        // CreateFieldMapping has to fill it before this runs. The returned import
                        // id is then polled for status.
                        var importId = sendGridAccess.UploadMarketingContacts(ListId, fileName, csvFilePath, this._customFieldMapping);
                        var result = sendGridAccess.GetMarketingImportStatus(importId);
                        // Polls until the status leaves pending; any other status, whether success
                        // or failure, ends the wait.
                        while (string.Equals(result.Status, "pending", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // SendGrid expects to check back every 10 seconds new;
                            Thread.Sleep(10000);
                            result = sendGridAccess.GetMarketingImportStatus(importId);
                        }

                        LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.CSVFileHasUploadedImportStatus, fileName, result.Status));
                        // A status other than completed stops the whole import. The failing file
                        // and any files not yet uploaded stay in the folder, and ContactsUploaded
                        // is not logged.
                        if (!string.Equals("completed", result.Status, StringComparison.InvariantCultureIgnoreCase))
                        {
                            LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.UploadingCSVFileHasFailedImportIdAndImportStatusFile, importId, result.Status, fileName));
                            return;
                        }

                        // Deleting the uploaded file keeps the next directory listing from picking
                        // it up again.
                        if (File.Exists(csvFilePath))
                        {
                            File.Delete(csvFilePath);
                        }
                    }
                    allFiles = Directory.EnumerateFiles(mailMergeSendQueue, "*.csv").Take(currentNumberOfCsvOutputs).ToList();
                }

                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.ContactsUploaded);
            }
            catch (System.AggregateException ex)
            {
                // Flattening collapses nested aggregates so the first inner exception can be
                // rethrown to the caller instead of the wrapper. With no inner exception, the
                // aggregate itself is rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
                var flattenedEx = ex.Flatten();
                var innnerEx = flattenedEx.InnerException;
                if (innnerEx != null)
                {
                    throw innnerEx;
                }
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the mutex taken at the
                // start is given back.
                MutexLock.ReleaseMutex();
            }
        }

        #endregion Step A. Import CSV into Marketing Contacts

        #region Step B. Export Marketing Contacts from database

        /// <summary>
        /// Streams the offer data into CSV files under a new MailMergeId folder and records how
        /// many rows were skipped for invalid addresses. Leaves the folder empty when there is no
        /// dataflow template or the reader opens empty, and deletes the folder if the run is
        /// cancelled.
        /// </summary>
        private void ExportMarketingContacts()
        {
            /////
            ///// What is MailMergeSendQueue Folder?
            ///// It is a folder where we place all csv files generated from our database.
            ///// Each csv can have up to 900,000 rows;
            /////
            ///// $rootFolder/SendGridSendQueue/$clientId/$mailMergeId/<csv files>
            /////
            OfferDataSampler sampler = null;
            CsvFileGenerator csvGenerator = null;
            try
            {
                var channelSendGrid = (ChannelSendGrid)((ActionChannelExecution)ProcessAction).Channel;

                // currentRecords counts only rows written to CSV; skipped rows go to
                // totalRecordsSkipped instead. currentCsvCounter numbers the exported files
                // starting at 1.
                var currentRecords = 0;
                var totalRecordsSkipped = 0;
                var currentCsvCounter = 1;

                /////
                ///// Check if the folder exist (also the client folder)
                ///// We want to create a folder that represent the client
                /////     as we can have many clients connected to the same sendgrid api
                /////
                var currentClientId = GetCurrentClientId().ToString();
                // A new GUID plus a 14-digit local timestamp, so every export gets its own folder
                // and a later import reads only this run's files.
                MailMergeId = $"{Guid.NewGuid()}-{DateTime.Now.ToString("yyyyMMddHHmmss")}";

                var rootMailMergeSendQueueFolder = Path.Combine(GetWorkingFolder(), MailMergeSendQueueFolderName);
                if (!Directory.Exists(rootMailMergeSendQueueFolder))
                {
                    Directory.CreateDirectory(rootMailMergeSendQueueFolder);
                }

                // CreateDirectory also creates any missing parent folders, so the client level
                // needs no separate check.
                var clientPath = Path.Combine(rootMailMergeSendQueueFolder, currentClientId, MailMergeId);
                if (!Directory.Exists(clientPath))
                {
                    Directory.CreateDirectory(clientPath);
                }

                // Without a dataflow template nothing is read and the folder stays empty, so a
                // later import finds no CSV files and returns.
                if (this.HasDataflowTemplate)
                {
                    sampler = GetOfferDataSampler();

                    // An empty reader ends the export after logging, leaving the newly created
                    // folder empty.
                    if (!sampler.OpenReader())
                    {
                        LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.EmailListIsEmpty);

                        return;
                    }
                    this.LogCurrentActivity_FlushOnLargeOutput(PelneRex.Plugins.Globalization.Shared.AboutToExportContactsIntoCSVFiles, 1000);

                    // The first row builds the header and the field definitions, and the loop
                    // below then also writes it as data like every later row.
                    var eachRow = sampler.ReadNextRow();
                    if (eachRow != null)
                    {
                        csvGenerator = CreateCsvFileGenerator(eachRow, InstanceContactKey?.DatabaseColumnName);
                    }

                    while (eachRow != null)
                    {
                        // Values are added to this row as columns are read. The row reaches the
                        // generator only after every column passed the contact key check.
                        var row = csvGenerator.CreateCsvRow();

                        var isSkipped = false;
                        foreach (var column in eachRow)
                        {
                            if (column == null)
                            {
                                continue;
                            }

                            //this will check, does the offer have contact key specified, if so, if empty or null is will check the contact key for valid email
                            //if invalid it will set the skipped record to true
                            if (string.Equals(column.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A row is dropped when its contact key value is null or fails
                                // either email check. Columns already added are discarded with it,
                                // because the row is never added to the generator. Example: a row
                                // with "not-an-email" in the contact key column increments
                                // totalRecordsSkipped and is not counted in currentRecords.
                                if (column.Value == null
                                    || !SendGridHelper.IsValidEmailAddress(column.Value.ToString())
                                    || !ChannelEmailBase.IsEmailAddressValid(column.Value.ToString()))
                                {
                                    isSkipped = true;
                                    totalRecordsSkipped++;
                                    break;
                                }
                            }

                            var colName = column.DatabaseColumnName;
                            // Spaces become underscores, so "First Name" is written as
                            // "First_Name".
                            if (colName?.Contains(' ') == true)
                            {
                                colName = colName.Replace(' ', '_');
                            }

                            var val = column.Value;
                            // A null value falls back to the default given for a personalized link
                            // parameter of the same name, if there is one; otherwise it stays
                            // null.
                            if (val == null)
                            {
                                val = SendGridHelper.TryGetLinkParameterDefaultValue(this._personalizeLinkParameters, colName, val)?.ToString();
                            }

                            var colData = new EmailData(colName, column.DataType, val);
                            // Formatting depends on both the runtime type and the declared column
                            // type. A Double in a Double or Money column is written with two
                            // decimals, so 1234.5 becomes "1234.50"; a Decimal gets four.
                            if (column.Value is DateTime && column.DataType == ColumnDataType.Date)
                                colData.SetDefaultFormatting("HH:mm:ss");
                            else if (column.Value is Double && (column.DataType == ColumnDataType.Double || column.DataType == ColumnDataType.Money))
                                colData.SetDefaultFormatting("#.00");
                            else if (column.Value is Decimal && (column.DataType == ColumnDataType.Double || column.DataType == ColumnDataType.Money))
                                colData.SetDefaultFormatting("#.0000");

                            // Each value goes in as text, together with the SendGrid field type
                            // derived from the column's data type.
                            row.AddDataFieldValue(colName, colData.FieldValueAsText, SendGridHelper.GetSendGridDataFieldType(column.DataType));
                        }

                        //if skipped to true, we will read the next row;
                        if (isSkipped)
                        {
                            // Skipped rows neither count toward currentRecords nor trigger the
                            // progress check.
                            eachRow = sampler.ReadNextRow();
                            continue;
                        }
                        csvGenerator.AddCsvRow(row);
                        // Once the generator holds more than MaximumBatch rows, it writes them out
                        // as file number currentCsvCounter, and the next file gets the next
                        // number.
                        if (csvGenerator.Rows.Length > MaximumBatch)
                        {
                            csvGenerator.Export(clientPath, currentCsvCounter);
                            currentCsvCounter++;
                        }
                        eachRow = sampler.ReadNextRow();

                        currentRecords++;
                        // A false progress check cancels the export. The reader is closed and the
                        // whole MailMergeId folder, with any CSV already written, is deleted, so
                        // nothing partial is left to import.
                        if (!PerformProgressCheck())
                        {
                            sampler.CloseReader();
                            sampler = null;
                            if (Directory.Exists(clientPath))
                                SendGridHelper.DeleteDirectory(clientPath);
                            return;
                        }
                    }

                    //need to process last row
                    if (csvGenerator != null && csvGenerator.Rows.Any())
                    {
                        // Writes the rows left over after the last full batch. With no more than
                        // MaximumBatch rows in total, this produces the only file.
                        csvGenerator.Export(clientPath, currentCsvCounter);
                    }

                    sampler.CloseReader(); // Dispose of in normal flow.
                    // Clearing the reference keeps the catch block from closing the reader a
                    // second time.
                    sampler = null;

                    if (totalRecordsSkipped > 0)
                    {
                        LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.SkippedInvalidEmailAddress, totalRecordsSkipped));
                        // A failure to store the skipped count is only traced, so it never fails
                        // an export whose files are already written.
                        try
                        {
                            using (var modelDataContext = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString, false))
                            {
                                var channelExecution           = this.GetChannelExecutionObject(modelDataContext);
                                if (channelExecution != null)
                                {
                                    // Records the skipped count under the "Invalid Addresses"
                                    // result for this channel execution. Nothing is written when
                                    // no channel execution record is found.
                                    PlanFulfillmentHelper.UpdateStateResults(modelDataContext, channelExecution, new Guid("D4B23D73-3B36-4E78-87C8-FC8916EC9FF6"), "Invalid Addresses", channelSendGrid.Name, totalRecordsSkipped);
                                    modelDataContext.SubmitChanges();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.TraceError($"{typeof(ActionInstanceSendGrid).FullName}{Environment.NewLine}{ex}");
                        }
                    }

                    // Logs the exported row count, or a no-valid-addresses message when every row
                    // was skipped.
                    LogCurrentActivity(currentRecords > 0
                        ? string.Format(PelneRex.Plugins.Globalization.Shared.Exporting0RecordsIntoCSVFiles, currentRecords)
                        : PelneRex.Plugins.Globalization.Shared.NoValidEmailAddressesFoundToExportIntoCSVFiles);
                }
            }
            catch (Exception ex)
            {
                // Closes the reader on failure before logging and rethrowing. An error while
                // closing is traced so it does not replace the original exception.
                try { sampler?.CloseReader(); } catch(Exception) { Trace.TraceError($"{typeof(ActionInstanceSendGrid).FullName}{Environment.NewLine}{ex}"); }
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the CSV header from the first row's columns and, in the same order, appends one
        /// field definition per column to _fieldToMap. Because this method is static, that
        /// collection is not tied to a single instance. Returns null for a null column set.
        /// </summary>
        private static CsvFileGenerator CreateCsvFileGenerator(IReadOnlyCollection<OfferDataSamplerAttribute> attributes, string contactKey)
        {
            try
            {
                if (attributes == null)
                {
                    return null;
                }

                var fileGenerator = CsvFileGenerator.Create();
                foreach (var a in attributes)
                {
                    //NOTES:
                    // - No need to map system field to custom field;
                    var newAttributeName = SendGridHelper.ReformatAttributeName(a.DatabaseColumnName);
                    fileGenerator.AddHeader(newAttributeName);
                    // The contact key column maps to the reserved "email" field. Every other
                    // column becomes a custom field typed as String, whatever its database type.
                    if (string.Equals(a.DatabaseColumnName, contactKey, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _fieldToMap.Add(new CustomFieldDefinition() { Name = "email", FieldType = ColumnDataType.String.ToString() });
                    }
                    else
                    {
                        _fieldToMap.Add(new CustomFieldDefinition() { Name = newAttributeName, FieldType = SendGridHelper.GetSendGridDataFieldType(ColumnDataType.String).ToString() });
                    }
                }

                return fileGenerator;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Resolves each entry of _fieldToMap to a SendGrid field id and appends one id per entry
        /// to _customFieldMapping in the same order, so the ids line up with the CSV header
        /// columns. Does nothing when no definitions were queued.
        /// </summary>
        private void CreateFieldMapping()
        {
            try
            {
                if (!_fieldToMap.Any())
                {
                    return;
                }

                var sendGridAccess = new SendGridWebAccessVersion3((ChannelSendGrid)((ActionChannelExecution)ProcessAction).Channel, false);
                var fields = sendGridAccess.GetMarketingFieldDefinitions();

                foreach (var dataField in _fieldToMap)
                {
                    // Matching is by name, ignoring case, against reserved fields first and then
                    // custom fields. When CustomFields is null, only reserved fields can match.
                    var field = fields.ReservedFields.FirstOrDefault(p => string.Equals(p.Name, dataField.Name, StringComparison.CurrentCultureIgnoreCase)) ??
                                fields.CustomFields?.FirstOrDefault(p => string.Equals(p.Name, dataField.Name, StringComparison.CurrentCultureIgnoreCase));

                    if (field != null)
                    {
                        this._customFieldMapping.Add(field.Id);
                        continue;
                    }

                    // A name with no existing field gets a new custom field, and that field's id
                    // is used.
                    var newCustomField = sendGridAccess.CreateMarketingCustomField(dataField.Name, dataField.FieldType);
                    this._customFieldMapping.Add(newCustomField?.Id);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion Step B. Export Marketing Contacts from database

        #region Step C. Send Email

        /// <summary>
        /// Sends a personalized email to each test address, filling template fields from preview
        /// values rather than database rows; one DataSourceRow is built per address.
        /// </summary>
        private void SendTestEmail(IEnumerable<PreviewParameter> previewParameters, IEnumerable<string> testEmailAddresses)
        {
            try
            {
                var channelAction = (EmailTemplate)((ActionChannelExecution)ProcessAction).OfferTemplate;
                var personalizedTemplates = this.GeneratePersonalizeContentTemplates();

                var mailMergeParameters = (MailMergeParameters)GetPersonalizeContentConfigurationOptions(personalizedTemplates);
                var correctedPreviewParameters = new List<PreviewParameter>();
                // Keeps one preview parameter per database column name. The first parameter for a
                // column is kept, with its attribute replaced by the exported attribute of the
                // same ID when one exists. A later duplicate is kept only if the attribute switch
                // tracker supplies a new name and it is a column attribute, in which case that
                // column is renamed; other duplicates are dropped.
                foreach (var pp in previewParameters)
                {
                    var exportAttribute = ExportedAttributes.FirstOrDefault(rec => rec.ID.Equals(pp.Attribute.ID)) ?? pp.Attribute;

                    //exportAttribute can be null if the column is deleted
                    if (!correctedPreviewParameters.Any(dPp => exportAttribute != null && dPp.Attribute != null && string.Equals(exportAttribute.DatabaseColumnName, dPp.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        pp.Attribute = exportAttribute;
                        correctedPreviewParameters.Add(pp);
                        continue;
                    }

                    //Not all attribute needs to be replaced
                    var newName = _attributeSwitchUniqueNameTracker.GetAttributeSwitchName(exportAttribute);
                    if (!string.IsNullOrWhiteSpace(newName))
                    {
                        if (exportAttribute is AttributeColumn ac && ac.Column != null)
                        {
                            ac.Column.ColumnName = newName;
                            pp.Attribute = exportAttribute;
                            correctedPreviewParameters.Add(pp);
                        }
                    }
                }

                var testData = new List<DataSourceRow>();
                foreach (var testEmailAddress in testEmailAddresses)
                {
                    // When a preview parameter already yields an "EmailAddress" column, the
                    // recipient goes into "EmailAddress_1" so the test address does not overwrite
                    // the preview value. Otherwise the contact key's name is used, with
                    // "EmailAddress" as the last fallback.
                    var email = correctedPreviewParameters.Where(pp => "EmailAddress".Equals(this.ReformatAttributeName(pp.Attribute), StringComparison.InvariantCultureIgnoreCase)).Select(pp => this.ReformatAttributeName(pp.Attribute)).FirstOrDefault();
                    if (!string.IsNullOrEmpty(email))
                    {
                        email += "_1";
                    }
                    if (this.InstanceContactKey != null && string.IsNullOrWhiteSpace(email))
                    {
                        email = this.ReformatAttributeName(this.InstanceContactKey);
                    }

                    email = email ?? "EmailAddress";

                    var data = new List<EmailData>
                    {
                        new EmailData(email, ColumnDataType.String, testEmailAddress, false, false, true, new List<string>(), false, false)
                    };

                    // Parameters that are null, or whose attribute is null, add nothing to the
                    // row.
                    foreach (var pp in correctedPreviewParameters)
                    {
                        if (pp?.Attribute != null)
                        {
                            var attributeName = this.ReformatAttributeName(pp.Attribute);

                            EmailData eachAttr;
                            var       hasReplyToName     = channelAction.ReplyToNameAttribute != null;
                            var       hasBccEmailAddress = channelAction.BccEmailAddressAttribute != null;
                            // Flags are chosen by which sender-related attribute the column
                            // matches: dynamic sender address, dynamic sender name, reply-to name
                            // and BCC address together, either of those alone, or none. Matching
                            // compares the reformatted attribute name with each attribute's
                            // database column name, ignoring case.
                            if (channelAction.UseDynamicSenderDetails && channelAction.SenderAddressAttribute != null && attributeName.Equals(channelAction.SenderAddressAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The sender address entry also carries whether the template has
                                // reply-to name and BCC attributes at all.
                                eachAttr = new EmailData(attributeName, pp.DataType, pp.PreviewValue, true, false, false, false, new List<string>(), hasReplyToName, hasBccEmailAddress);
                            }
                            else if (channelAction.UseDynamicSenderDetails && channelAction.SenderNameAttribute != null && attributeName.Equals(channelAction.SenderNameAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                eachAttr = new EmailData(attributeName, pp.DataType, pp.PreviewValue, false, true, false, false, new List<string>(), false, false);
                            }
                            else if (hasReplyToName && attributeName.Equals(channelAction.ReplyToNameAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase) &&
                                hasBccEmailAddress && attributeName.Equals(channelAction.BccEmailAddressAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                eachAttr = new EmailData(attributeName, pp.DataType, pp.PreviewValue, false, false, false, false, new List<string>(), hasReplyToName, hasBccEmailAddress);
                            }
                            else if (hasReplyToName && attributeName.Equals(channelAction.ReplyToNameAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                eachAttr = new EmailData(attributeName, pp.DataType, pp.PreviewValue, false, false, false, false, new List<string>(), hasReplyToName, false);
                            }
                            else if (hasBccEmailAddress && attributeName.Equals(channelAction.BccEmailAddressAttribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                eachAttr = new EmailData(attributeName, pp.DataType, pp.PreviewValue, false, false, false, false, new List<string>(), false, hasBccEmailAddress);
                            }
                            else
                            {
                                eachAttr = new EmailData(attributeName, pp.DataType, pp.PreviewValue);
                            }

                            // DateTime preview values in Date or DateTime columns use the
                            // template's SystemDateFormat. Double values in Double or Money
                            // columns get two decimals.
                            if (pp.PreviewValue is DateTime && (pp.DataType == ColumnDataType.Date || pp.DataType == ColumnDataType.DateTime))
                                eachAttr.SetDefaultFormatting(channelAction.SystemDateFormat);
                            else if (pp.PreviewValue is DateTime && pp.DataType == ColumnDataType.Date)
                                eachAttr.SetDefaultFormatting("HH:mm:ss");
                            else if (pp.PreviewValue is Double && (pp.DataType == ColumnDataType.Double || pp.DataType == ColumnDataType.Money))
                                eachAttr.SetDefaultFormatting("#.00");

                            data.Add(eachAttr);
                        }
                    }
                    testData.Add(new DataSourceRow(data, false));
                }

                // Merges the test rows into the personalized templates, then sends the result and
                // discards the send output.
                var emails = GeneratePersonalizeContent(mailMergeParameters, testData);

                // Normal SimpleEmail local send
                SendEmail(emails, out _);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Rewrites the formatting tags in each template source and collects the formatting
        /// functions this produces; each template is updated through UpdateSource. A null template
        /// list gives an empty result, and templates with an empty source contribute nothing.
        /// </summary>
        private static IEnumerable<CustomFormattingFunc> GetCustomFormattingFunctions(IEnumerable<PersonalizeContentTemplate> templates)
        {
            try
            {
                var list = new List<CustomFormattingFunc>();
                if (templates == null) { return list; }

                foreach (var template in templates)
                {
                    if (!string.IsNullOrEmpty(template.Source))
                    {
                        var modifiedContent = SendGridHelper.ReTaggedAllFormatting(template.Source, template.Tag, out var fn);
                        template.UpdateSource(modifiedContent);
                        list.AddRange(fn);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion Step C. Send Email
    }
}
