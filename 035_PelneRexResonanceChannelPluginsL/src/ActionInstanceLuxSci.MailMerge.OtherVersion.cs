/*
 * Reads contact rows from an offer data sampler, checks each recipient and sender address, and
 * queues one merge record per valid contact on the shared _mergeChannel.
 * MergeContactDataWriteAsync drains that channel in batches, merges the templates for each record
 * in parallel and saves them. The producer completes the channel writer in its finally block, and
 * that is what ends the consumer's read loop and triggers its final save, so both methods must run
 * against the same _mergeChannel. GetContentFormat and GetFormat look up the content format an
 * attribute is given where it is embedded in a template's subject, HTML or text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Interactions.Offers;
using System.Threading.Channels;
using PelneRex.Shared.ContentManagement;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// Static, so one dictionary of semaphores keyed by string is shared by every instance of
        /// this class in the process.
        /// </summary>
        private static ConcurrentDictionary<string, SemaphoreSlim> accountSendLimiter = new();

        /// <summary>
        /// Searches the subject first, then the HTML body, then the text body, and looks only at
        /// parts that contain embedded objects; the first non-null format found wins. Any exception
        /// is logged and turned into null, so a caller cannot tell "attribute not embedded" apart
        /// from "lookup failed".
        /// </summary>
        private IContentFormat GetContentFormat(IAttribute attribute, EmailTemplate template)
        {
            try {
                IContentFormat format = null;
                if (template.Subject?.GetAllEmbeddedObjects().Any() ?? false) {
                    format = GetFormat(template.Subject, attribute);
                }
                if (null == format) {
                    if (template.HTMLContent?.GetAllEmbeddedObjects().Any() ?? false) {
                        format = GetFormat(template.HTMLContent, attribute);
                    }
                }
                if (null == format) {
                    if (template.TextContent?.GetAllEmbeddedObjects().Any() ?? false) {
                        format = GetFormat(template.TextContent, attribute);
                    }
                }
                return format;
            }
            catch (Exception e) {
                LoggerHelper.HandleException(e, "Business Error");
                return null;
            }
        }

        /// <summary>
        /// Recursive search: text content is scanned embedded object by embedded object, and
        /// DynamicContent is scanned item by item through each item's Content. Any other object
        /// type yields null. For example, if a subject embeds a DynamicContent whose second item's
        /// text embeds the attribute, the call recurses twice and returns that embedding's
        /// ContentFormat.
        /// </summary>
        private IContentFormat GetFormat(INotifyPropertyChanged currentObject, IAttribute attribute)
        {
            if (currentObject == null || attribute == null) {
                return null;
            }

            if (currentObject is ITextContent tc) {
                if (!tc.GetAllEmbeddedObjects().Any()) {
                    return null;
                }
                IContentFormat result = null;
                foreach (var embedded in tc.GetAllEmbeddedObjects()) {
                    // An embedded attribute with the same ID returns its own format; anything else
                    // is searched recursively. If a matching attribute has a null ContentFormat,
                    // result stays null and the loop moves on to later embedded objects.
                    result = (embedded.LinkedObject is IAttribute && embedded.LinkedObject.ID == attribute.ID) 
                        ? embedded.ContentFormat 
                        : GetFormat(embedded.LinkedObject, attribute);

                    if( result != null ) {
                        break;
                    }
                }
                return result;
            }

            if (currentObject is DynamicContent dc) {
                foreach (DynamicContentItem item in dc.ContentList) {
                    var itemFormat = GetFormat(item.Content, attribute);
                    if (itemFormat != null) {
                        return itemFormat;
                    }
                }
            }

            return null;
        }

        // Email content types
        private static readonly string[] EmailContentTypes = { "Html", "Text", "TextSubject" };

        /// <summary>
        /// Matches '&lt;', one or more characters other than '&gt;', then '&gt;'. Because [^&gt;]
        /// also matches line breaks, a tag split across lines is matched as one tag.
        /// </summary>
        private static readonly Regex HtmlTagRegex = new Regex("<[^>]+>", RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Case-insensitive column-name match against the base class's contact ID column; used to
        /// pick the contact ID value out of a row.
        /// </summary>
        private bool IsRPContactIdColumn( OfferDataSamplerAttribute rec) => string.Equals( rec.DatabaseColumnName,  base.RPContactID.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Same case-insensitive match against the instance contact key column, which supplies the
        /// recipient email address.
        /// </summary>
        private bool IsContactKeyColumn( OfferDataSamplerAttribute rec) => string.Equals( rec.DatabaseColumnName,  base.InstanceContactKey.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase);
        /// <summary>
        /// Producer loop. It reads rows in contact-ID order and records rows with a bad recipient
        /// or sender in the result instead of queueing them. For every other row it builds a
        /// MailMergeWriteArgs and writes it to _mergeChannel. It returns null when the reader opens
        /// with nothing to read, a result object otherwise, and on an exception it either returns a
        /// partial result or rethrows.
        /// </summary>
        private async Task<MailMergeResult> MergeContactDataAsync(
            MailMergeParameters mailMergeArgs,
            CancellationToken cancellationToken)
        {
            // A double, so sub-steps such as 4.1 can be reported in the error log message when the
            // catch block runs.
            double step = 0;
            MailMergeResult mailMergeResult = new MailMergeResult();
            int totalRead = 0;
            var sampler = mailMergeArgs.OfferDataSamplerInstance;
            int readId = 0;
            try {
                int rpInvalid = 0, contInvalid = 0;
                bool headerFixed = false;
                var tableCustomUniqueCol = new Dictionary<string, ColumnDataType>();
                // Only fills in a client ID when the thread has none; an ID that is already set is
                // left alone.
                if (ClientDetails.ThreadClientID == Guid.Empty) {
                    // Set the client ID for the current thread to the client ID the plugin will use for its processing.
                    // This allows Margin DLL methods to run that rely on thread-specific logging and database access,
                    // such as when preparing the email during template compilation.
                    ClientDetails.ThreadClientID = mailMergeArgs.CurrentClientId;
                }
                // update log
                mailMergeArgs.UpdateLog?.Report(PelneRex.Plugins.Globalization.Shared.AboutToBuildLuxSciContacts);
                var offerEmail = mailMergeArgs.EmailOfferEmailTemplate;
                var channel = mailMergeArgs.Channel;

                // Must be set before OpenReader so rows arrive sorted by contact ID.
                sampler.OrderByRPContactID = true;
                step = 1;
                if (!sampler.OpenReader()) {
                    // channel execution is repeating, and no new contact member found.
                    mailMergeArgs.UpdateLog?.Report(PelneRex.Plugins.Globalization.Shared.ContactListEmpty);
                    // Returns null rather than a MailMergeResult, so callers must handle a null
                    // result for the empty case.
                    return null;
                }
                step = 2;
                List<OfferDataSamplerAttribute> dataSamplerToList = sampler.ReadNextRow();

                string rpContactId = string.Empty;
                int retryCount = 0;
                // Passed with retryCount to every ReadNextRow call; retryCount goes up once on
                // each pass of the loop.
                int maxRetry = (int)channel.ApiCallMaxRetry;
                while (dataSamplerToList != null) {
                    string emailAddressString;
                    step = 3;
                    retryCount++;
                    var targetContact = dataSamplerToList.FirstOrDefault(this.IsRPContactIdColumn);
                    var targetEmailAddress = dataSamplerToList.FirstOrDefault(this.IsContactKeyColumn);
                    step = 4;
                    // A row is valid only when the contact key value is non-null and its string
                    // form passes IsEmailAddressValid.
                    bool validEmail = targetEmailAddress?.Value != null && ChannelEmailBase.IsEmailAddressValid(targetEmailAddress?.Value.ToString());

                    step = 4.1;
                    if (!validEmail) {
                        // invalid contact email
                        ++contInvalid;
                        // Recorded under the name "Contact" so bad recipients can be told apart
                        // from bad senders, which are recorded as "Sender".
                        mailMergeResult.InvalidContacts.Add(new ContactTarget
                        {
                            Name = "Contact",
                            EmailAddress = targetEmailAddress?.Value?.ToString(),
                            RpContactId = targetContact?.Value?.ToString()
                        });
                        // Skip this contact member and retrieve the next one.
                        dataSamplerToList = ReadNextRow(
                            this,
                            ref sampler,
                            retryCount,
                            maxRetry,
                            targetContact,
                            cancellationToken);
                        step = 4.2;
                        continue;
                    }
                    step = 5;
                    var rowData = new Dictionary<string, object>();
                    var fromAddress = offerEmail.SenderAddress;
                    var fromName = offerEmail.SenderName;

                    if( targetContact.Value != null ) {
                        rpContactId = targetContact?.Value.ToString();
                    }

                    var customHeaders = new List<CustomHeader>();

                    step = 6;
                    foreach (var item in dataSamplerToList) {
                        #region data handling

                        var fieldName = item.DatabaseColumnName;
                        ColumnDataType dataType = item.DataType;

                        // Column types are captured only until the first valid row finishes the
                        // loop below (headerFixed is set after it), so later rows cannot change
                        // the type map.
                        if (!headerFixed) {
                            tableCustomUniqueCol[fieldName] = dataType;
                        }

                        step = 7;
                        if (dataType == ColumnDataType.XML) {
                            // XML columns are parsed into an XDocument; malformed XML throws here
                            // and ends up in the catch block with step 7.
                            rowData[fieldName] = item.Value == null ? null : XDocument.Parse(item.Value.ToString());
                        }
                        else if (dataType == ColumnDataType.String) {
                            rowData[fieldName] = item.Value == null ? string.Empty : item.Value.ToString();
                        }
                        else {
                            rowData[fieldName] = item.Value;
                        }

                        step = 8;
                        // The check is on the raw value, so a null string column first stored as
                        // "" is overwritten here with the link parameter default as a string, or
                        // with null when there is no default.
                        if (item.Value == null) {
                            var defaultParamValue = LuxSciHelper.TryGetLinkParameterDefaultValue(_personalizeLinkParameters, fieldName, item.Value);
                            rowData[fieldName] = defaultParamValue?.ToString();
                        }
                        step = 9;
                        // With dynamic sender details on, the row's own sender columns override
                        // the template sender. The match here is case-sensitive, unlike the
                        // contact ID and key checks. A null value makes fromAddress null, and that
                        // row then fails the sender check further down.
                        if (offerEmail.UseDynamicSenderDetails) {
                            #region dynamic from address

                            if (offerEmail.SenderAddressAttribute.DatabaseColumnName.Equals(fieldName)) {
                                fromAddress = item.Value?.ToString();
                            }

                            #endregion

                            #region dynamic from name

                            if (offerEmail.SenderNameAttribute.DatabaseColumnName.Equals(fieldName)) {
                                fromName = item.Value?.ToString();
                            }
                            #endregion
                        }

                        step = 10;
                        #region custom header
                        // Finds the first configured header that takes its value from this column.
                        var header = channel.CustomHeaders?.FirstOrDefault(rec => rec.UseAttribute && rec.CustomHeaderField.DatabaseColumnName.Equals(fieldName));
                        
                        // Each header name is added at most once per row. Its value is the column
                        // value, or the placeholder "[ColumnName]" when the value is null or
                        // empty.
                        if (header != null && customHeaders.All(rec => rec.CustomHeaderName != header.CustomHeaderName)) {
                            step = 11;
                            string value = $"[{header.CustomHeaderField.DatabaseColumnName}]";
                            if( !string.IsNullOrEmpty(item.Value?.ToString()) ) {
                                value = item.Value.ToString();
                            }
                            customHeaders.Add(new CustomHeader { CustomHeaderName = header.CustomHeaderName, CustomHeaderValue = value });
                        }
                        #endregion
                        #endregion data handling
                    }

                    // Marks the type map as complete after the first row that gets this far.
                    headerFixed = true;
                    step = 12;
                    // Fix by #881 - adding this after, so it does not remove the custom header requiring attribute.
                    if (channel.CustomHeaders?.Any() ?? false) {
                        foreach (PelneRex.Resonance.ChannelPlugins.LuxSci.Model.CustomHeader customHeader in channel.CustomHeaders) {
                            if (!customHeader.UseAttribute) {
                                customHeaders.Add(new CustomHeader { CustomHeaderName = customHeader.CustomHeaderName, CustomHeaderValue = customHeader.CustomHeaderValue });
                            }
                        }
                    }

                    step = 13;
                    // An invalid sender, including one taken from the row, is counted in rpInvalid
                    // and the row is skipped.
                    if (!ChannelEmailBase.IsEmailAddressValid(fromAddress)) {
                        //invalid contact sender address
                        ++rpInvalid;
                        mailMergeResult.InvalidContacts.Add(new ContactTarget
                        {
                            Name = "Sender",
                            EmailAddress = fromAddress,
                            RpContactId = rpContactId
                        });
                        dataSamplerToList = ReadNextRow(
                            this,
                            ref sampler,
                            retryCount,
                            maxRetry,
                            targetContact,
                            cancellationToken);
                        continue;
                    }
                    // moving the read after the mail verification
                    dataSamplerToList = ReadNextRow(
                        this,
                        ref sampler,
                        retryCount,
                        maxRetry,
                        targetContact,
                        cancellationToken);
                    // The next row has already been read at this point, so a null result means
                    // this is the last row. The row is then flagged SaveContent so the consumer
                    // saves whatever it still holds.
                    step = 14;
                    bool saveContent = null == dataSamplerToList;
                    bool cancelled = false;
                    // On cancellation the row is also flagged to save and marked incomplete, and
                    // the loop breaks after this pass.
                    if (cancellationToken.IsCancellationRequested) {
                        mailMergeResult.IsCompleted = false;
                        cancelled = true;
                        saveContent = true;
                    }

                    step = 15;
                    // re-compute the sender things
                    var replyToAddress = offerEmail.ReplyToAddress;

                    // The reply-to address falls back to the sender address, and the sender name
                    // to the sender address, so neither is blank.
                    if (string.IsNullOrWhiteSpace(replyToAddress)) {
                        replyToAddress = fromAddress;
                    }

                    if (string.IsNullOrWhiteSpace(fromName)) {
                        fromName = fromAddress;
                    }

                    step = 16;
                    // recompute BCC
                    var bccAddress = channel.BCCEmail;
                    // The template's BCC replaces the channel BCC only when the override flag is
                    // set and the override value is non-empty.
                    if (offerEmail.IsBCCOverridden && !string.IsNullOrEmpty(offerEmail.BCCEmailOverride)) {
                        bccAddress = offerEmail.BCCEmailOverride;
                    }

                    // Content in hash is used for deduplicate recipient, hence need to make sure the content is unique.
                    // Usually, the from name will be different as the unique identifier, but just in case, we will also include from address and channel execution id as well.
                    StringBuilder contentBuilder = new StringBuilder(256);
                    // Built from the execution ID plus the trimmed sender name and address, so two
                    // rows with the same sender in one execution get the same hash. fromAddress
                    // has already passed validation, and fromName falls back to it, so neither is
                    // null when trimmed.
                    contentBuilder.Append(this.ChannelExecutionID);
                    contentBuilder.Append(fromName.Trim());
                    contentBuilder.Append(fromAddress.Trim());

                    var hash = ToSha256(contentBuilder.ToString());
                    step = 17;
                    // A 1-based count of queued rows; the consumer shows it as "row#N" when a
                    // skipped record has no contact ID.
                    readId++;
                    var writeArgs = new MailMergeWriteArgs
                    {
                        RowData = rowData,
                        FromAddress = fromAddress,
                        FromName = fromName,
                        EmailAddress = targetEmailAddress,
                        SaveContent = saveContent,
                        IsRowValid = true,
                        ContactId = rpContactId,
                        ReplyToAddress = replyToAddress,
                        BccAddress = bccAddress,
                        Hash = hash,
                        CustomHeaders = customHeaders.ToArray(),
                        RowDataType = tableCustomUniqueCol,
                        ReadTaskCount = readId,
                    };

                    // The as-cast yields null for a non-string value, and in that case the seed
                    // check is skipped.
                    emailAddressString = targetEmailAddress?.Value as string;

                    // Seed addresses are compared case-insensitively and recorded in
                    // SkipSeedContacts. The row itself is still queued below.
                    if(emailAddressString != null && mailMergeArgs.SeedContacts.Any(rec => rec.Equals(emailAddressString, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        mailMergeResult.SkipSeedContacts.Add(emailAddressString);
                    }

                    step = 18;
                    // totalRead counts only rows that reached the channel, so skipped rows never
                    // count toward it.
                    await _mergeChannel.Writer.WriteAsync(writeArgs, cancellationToken);
                    totalRead++;

                    if (cancelled)
                        break;
                }

                step = 19;
                mailMergeResult.InvalidSender = rpInvalid;
                mailMergeResult.InvalidContact = contInvalid;
                LogInvalidContacts(channel, mailMergeResult.InvalidContacts);
                // No queued rows at all is reported through NoEmailsToSend rather than as an
                // error.
                if (totalRead == 0) {
                    mailMergeResult.NoEmailsToSend = true;
                }
                mailMergeArgs.UpdateLog?.Report($"Read contact data completed. {totalRead}");
                return mailMergeResult;
            }
            catch (Exception e) {
                mailMergeArgs.UpdateLog?.Report($"Error encountered reading contacts at step {step}");
                LoggerHelper.HandleException(e, "Business Error");
                // If some steps are completed, and error is encountered in the work flow, we will consider this as not complete
                if (step > 0 && totalRead > 0) {
                    mailMergeResult.IsCompleted = false;
                    mailMergeResult.Exception = e;
                    return mailMergeResult;
                }
                else {
                    //if not complete end  (e.g. connection issue) -> so the application will try again
                    throw;
                }
            }
            finally {
                // Runs on success, on the null return and on failure, so the consumer's
                // WaitToReadAsync loop always gets a completed writer and can finish.
                _mergeChannel?.Writer.TryComplete();
                sampler?.CloseReader();
            }
        }

        /// <summary>
        /// Consumer loop. Each wake-up drains every row currently queued into one list, merges the
        /// list in parallel and saves the results in read order. batchSize is passed on to the
        /// merge and save calls, but it does not limit how many rows one pass takes. A cancelled
        /// token makes WaitToReadAsync throw, and then the final save at the end is not reached.
        /// </summary>
        private async Task MergeContactDataWriteAsync((MailMergeParameters parameters, CancellationToken cancellationToken, int batchSize) args)
        {
            var (parameters, cancellationToken, batchSize) = args;
            while (await _mergeChannel.Reader.WaitToReadAsync(cancellationToken)) {
                List<MailMergeWriteArgs> readList = new();
                while (_mergeChannel.Reader.TryRead(out var row)) {
                    readList.Add(row);
                }
                // WaitToReadAsync can report data that is gone by the time TryRead runs, so an
                // empty list is skipped.
                if (readList.Count == 0) {
                    continue;
                }

                // Merge email content for entire batch size.
                var parameter = new MergeContactParameter
                {
                    Templates = parameters.Templates.ToArray(),
                    Options = parameters.MailMergeTemplateParameters
                };
                var skipWhenMissingBodyContent = parameters.Channel.SkipWhenMissingBodyContent;
                // AsOrdered keeps results in read order, so the row flagged SaveContent is still
                // saved after the rows queued before it.
                var completedMergeArgs = readList
                    .AsParallel()
                    .AsOrdered()
                    .Select(record => MergeContactData(parameter, record, parameters.TableAssetsAttributeNames, batchSize, skipWhenMissingBodyContent, cancellationToken))
                    .ToList();

                foreach (var completeMailMergeWriteArgs in completedMergeArgs)
                {
                    // A record with no resolved body is counted with an atomic increment, because
                    // the merges above run in parallel. It is logged and not saved.
                    if (completeMailMergeWriteArgs.IsBodySkipped)
                    {
                        Interlocked.Increment(ref _skippedNoBody);
                        // For example, a blank ContactId with ReadTaskCount 7 is logged as
                        // "row#7".
                        var skippedRpContactId = string.IsNullOrWhiteSpace(completeMailMergeWriteArgs.ContactId)
                            ? $"row#{completeMailMergeWriteArgs.ReadTaskCount}"
                            : completeMailMergeWriteArgs.ContactId;
                        PluginLoggerHelper.TraceVerboseInformation(
                            parameters.Channel,
                            $"No resolved email body content; recipient skipped (Skip When Missing Body Content enabled). RPContactID: {skippedRpContactId}");
                        continue;
                    }

                    // A merge that did not complete is neither saved nor counted as skipped.
                    if (!completeMailMergeWriteArgs.IsMailMergeComplete)
                    {
                        continue;
                    }

                    SaveMergeContactData(completeMailMergeWriteArgs, batchSize);
                }

                readList.Clear();
            }

            // Rows skipped after the last queued one leave no queued row marked SaveContent, so
            // the groups still held are saved once the reader is done.
            SaveMergeContactData(new MailMergeWriteArgs { IsRowValid = false, SaveContent = true }, batchSize);
        }

        /// <summary>
        /// A three-way decision for a recovered batch: enqueue it, drop it or keep it.
        /// </summary>
        private enum RecoveredBatchDecision
        {
            Enqueue,
            Drop,
            Keep
        }

        /// <summary>
        /// Unknown is a third outcome next to Sent and NotSent, so a resend whose result cannot be
        /// confirmed does not have to be reported as either.
        /// </summary>
        private enum VerifiedResendOutcome
        {
            Sent,
            NotSent,
            Unknown
        }
    }
}
