/*
 * Streams contact rows from an offer data sampler into a merge channel, and finds which content
 * format a template uses for a given attribute. ExecuteMailMerge, reached through ReadContacts, is
 * the producer side. It opens the sampler's reader and checks each row's recipient and sender
 * addresses. For each valid row it builds a MailMergeWriteArgs with the row data, the sender
 * details and the custom headers, and writes it to _mergeChannel for a consumer. The channel
 * writer is completed and the reader closed on every exit path, so the consumer always sees the
 * end of the stream. GetContentFormat and GetFormat search the template's embedded objects
 * recursively, depth first.
 */
using Fluid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Web;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using System.Threading.Channels;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        #region "Variables"
        /// <summary>
        /// A dictionary of semaphores for each ChannelPlugin that needs to be sent. 
        /// </summary>
        private static ConcurrentDictionary<string, SemaphoreSlim> accountSendLimiter = new();

        private static readonly string[] EmailContentTypes = ["Html", "Text", "TextSubject"];

        /// <summary>
        /// The pattern matches a '&lt;', one or more characters other than '&gt;', then '&gt;'. The
        /// negated class already matches line breaks, so a tag that spans several lines still
        /// matches as one.
        /// </summary>
        private static readonly Regex HtmlTagRegex = new Regex("<[^>]+>", RegexOptions.Compiled | RegexOptions.Singleline);
        #endregion

        /// <summary>
        /// Finds the content format of the given attribute by searching the subject, then the HTML
        /// content and then the text content of the template.
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        private IContentFormat? GetContentFormat(IAttribute attribute, EmailTemplate template)
        {
            #region Subject Format

            // An exception from any part's lookup is logged and turned into null, so callers
            // cannot tell a failure from "attribute not found".
            try
            {
                // The parts are searched in the order subject, HTML, then text. A later part is
                // searched only while nothing has been found, so the first match wins.
                IContentFormat? contentFormat = null;

                // Parts with no embedded objects are skipped; a subject of plain static text, for
                // example, cannot hold the attribute.
                if (template.Subject is not null && template.Subject.GetAllEmbeddedObjects().Any())
                {
                    contentFormat = GetFormat(template.Subject, attribute);
                }

                if (contentFormat is null && template.HTMLContent is not null && template.HTMLContent.GetAllEmbeddedObjects().Any())
                {
                    contentFormat = GetFormat(template.HTMLContent, attribute);
                }

                if (contentFormat is null && template.TextContent is not null && template.TextContent.GetAllEmbeddedObjects().Any())
                {
                    contentFormat = GetFormat(template.TextContent, attribute);
                }


                return contentFormat;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }

            #endregion
        }

        /// <summary>
        /// Searches depth first: each embedded object is either the attribute itself or a container
        /// to descend into. Returns the format of the first occurrence found, or null.
        /// </summary>
        private IContentFormat? GetFormat(INotifyPropertyChanged currentObject, IAttribute attribute)
        {
            #region Subject

            // Recursion passes in LinkedObject values that may be null; these end that branch
            // rather than throw.
            if (currentObject is null || attribute is null)
            {
                return null;
            }

            if (currentObject is ITextContent currentObjectText)
            {

                if (!currentObjectText.GetAllEmbeddedObjects().Any())
                {
                    return null;
                }

                IContentFormat? embeddedObject = null;

                foreach (EmbeddedObject item in currentObjectText.GetAllEmbeddedObjects())
                {
                    // When the linked object is the attribute (matching ID), its embedded format
                    // is the answer. Otherwise the search descends into it. For example, a subject
                    // that embeds a DynamicContent, whose item embeds the attribute, resolves as
                    // text, then DynamicContent, then item content, then attribute.
                    embeddedObject = item.LinkedObject is IAttribute && item.LinkedObject.ID == attribute.ID ? item.ContentFormat : GetFormat(item.LinkedObject, attribute);
                    // Stops at the first non-null result, so the earliest embedded occurrence in
                    // the list decides the format.
                    if (embeddedObject is not null)
                    {
                        break;
                    }
                }

                return embeddedObject;
            }

            // Dynamic content items are searched in ContentList order, and the first item that
            // yields a format wins.
            if (currentObject is DynamicContent dynamicContent)
            {
                foreach (DynamicContentItem dynamicContentItem in dynamicContent.ContentList)
                {
                    IContentFormat? dynamicContentFormat = GetFormat(dynamicContentItem.Content, attribute);
                    if (dynamicContentFormat is not null)
                    {
                        return dynamicContentFormat;
                    }
                }
            }


            // Any other object kind, such as an attribute with a different ID, has nothing to
            // descend into and yields null.
            return null;

            #endregion
        }

        /// <summary>
        /// This method accepts a producer/consumer task where TProducer returns the data from the result set 
        /// and TConsumer takes in the data and performs mailmerge on it.
        /// </summary>
        /// <param name="mailMergeArgs"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <summary>
        /// The reader task of a send: reads the contacts and merges them (ExecuteMailMerge).
        /// </summary>
        public Task<MailMergeResult?> ReadContacts(MailMergeParameters mailMergeArgs, CancellationToken cancellationToken)
        {
            // Passes straight through, so cancellation and the null return when there are no
            // contacts behave exactly as in ExecuteMailMerge.
            return ExecuteMailMerge(mailMergeArgs, cancellationToken);
        }

        /// <summary>
        /// Returns null when the reader cannot be opened. Otherwise it returns a result with counts
        /// and invalid contacts, or a partial result if an error happens after at least one row was
        /// written.
        /// </summary>
        public async Task<MailMergeResult?> ExecuteMailMerge(MailMergeParameters mailMergeArgs, CancellationToken cancellationToken)
        {
            // A progress marker that is only used in the error report. It is a double so sub-steps
            // such as 4.1 and 4.2 can be told apart.
            double step = 0;

            MailMergeResult mailMergeResult = new();

            int rowCount = 0; // Valid rows that actually enter the batching pipeline (excludes invalid contacts/senders)

            OfferDataSampler datasampler = mailMergeArgs.OfferDataSamplerInstance;

            // Incremented just before each write and stamped on the args as ReadTaskCount, so the
            // first written row carries 1, the second 2, and so on.
            int numReadTasks = 0;

            try
            {
                // STEP 1: Select all valid source content attributes
                int invalidSender = 0;
                int invalidContact = 0;
                // Column types are recorded only from the first row that reaches the column loop.
                // Rows rejected for a bad recipient address never set it, but a row later rejected
                // for a bad sender does.
                bool isColumnMappingGenerated = false;

                // The same dictionary instance is handed to every write args as RowDataType, so
                // all rows share one column-type map.
                Dictionary<string, ColumnDataType> columnNameVsDataTypeDictionary = new Dictionary<string, ColumnDataType>();

                // Only fills the client ID when it is unset, so an ID already on the thread is
                // kept.
                if (ClientDetails.ThreadClientID == Guid.Empty)
                {
                    ClientDetails.ThreadClientID = mailMergeArgs.CurrentClientId;
                }

                mailMergeArgs.UpdateLog?.Report(Plugins.Globalization.Shared.AboutToBuildLuxSciContacts);

                // Create an email template object
                EmailTemplate emailTemplate = mailMergeArgs.EmailOfferEmailTemplate;

                // Channel object for accessing SmartSender info
                var emailChannel = mailMergeArgs.Channel;

                // Set before the reader is opened, so the read uses this ordering.
                datasampler.OrderByRPContactID = true;

                step = 1;

                // An empty or unopenable reader returns null rather than a result with
                // NoEmailsToSend. The finally block still completes the channel.
                if (!datasampler.OpenReader())
                {
                    mailMergeArgs.UpdateLog?.Report(Plugins.Globalization.Shared.ContactListEmpty);
                    return null;
                }

                step = 2;

                // Read first row
                List<OfferDataSamplerAttribute>? row = datasampler.ReadNextRow();

                // Grab recipient ID from the first row
                string recipientId = string.Empty;

                // Delay and retry parameters
                int rowReadAttempt = 0;
                // Passed with rowReadAttempt to ReadNextRow. rowReadAttempt grows by one on every
                // loop pass, valid or not.
                int retryMax = (int)emailChannel.ApiCallMaxRetry;

                while (row is not null)
                {
                    step = 3;

                    // Add retry check
                    rowReadAttempt++;

                    // Get the RPContactID
                    OfferDataSamplerAttribute? rpContactIDParam = row.FirstOrDefault((rec) =>
                    {
                        // Both key columns are matched by name, ignoring case.
                        return string.Equals(rec.DatabaseColumnName, RPContactID.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase);
                    });
                    OfferDataSamplerAttribute? instanceContactKeyParam = row.FirstOrDefault((rec) =>
                    {
                        return string.Equals(rec.DatabaseColumnName, InstanceContactKey.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase);
                    });

                    step = 4;

                    // Add email address validation
                    object? emailAddress = instanceContactKeyParam?.Value;
                    // A missing key column or a null value counts as invalid without calling the
                    // validator.
                    bool isEmailAddressValid = emailAddress is not null && ChannelEmailBase.IsEmailAddressValid(emailAddress.ToString()!);

                    step = 4.1;

                    if (!isEmailAddressValid)
                    {
                        invalidContact++;
                        mailMergeResult.InvalidContacts.Add(new ContactTarget { Name = "Contact", EmailAddress = emailAddress?.ToString(), RpContactId = rpContactIDParam?.Value?.ToString() });

                        // Read next row - declare this just before we GOTO to ensure we continue from the right place
                        row = ReadNextRow(this, ref datasampler, rowReadAttempt, retryMax, rpContactIDParam, cancellationToken);
                        // Whatever address and contact ID were found are kept on the invalid
                        // entry, even if null.
                        step = 4.2;
                        continue;
                    }

                    step = 5;

                    // A new dictionary for each row, because it goes to the consumer with that
                    // row's args.
                    Dictionary<string, object?> rowData = new Dictionary<string, object?>();

                    // Template defaults, which a row may replace below when dynamic sender details
                    // are on.
                    string fromName = emailTemplate.SenderName;
                    string fromAddress = emailTemplate.SenderAddress;

                    // Get the recipient name and set to the ContactTarget of the merge result
                    if (rpContactIDParam!.Value is not null)
                        recipientId = rpContactIDParam.Value.ToString()!;

                    // STEP 2. Add the columns from the sample row to the field value dictionary
                    // NOTE: the way the fields are read, the ones represented in custom headers are stored as encoded field names eg [compiled_html] 
                    // when it should be cfpersonalize_compiled_html.
                    List<CustomHeader> customHeaders = new List<CustomHeader>();

                    step = 6;

                    foreach (OfferDataSamplerAttribute rowValue in row)
                    {
                        string fieldName = rowValue.DatabaseColumnName;
                        ColumnDataType columnDataType = rowValue.DataType;

                        // Record the type of the column
                        if (!isColumnMappingGenerated)
                            columnNameVsDataTypeDictionary[fieldName] = columnDataType;

                        step = 7;

                        // Ensure the value is to act as string and not break some liquid stringOps that interpret the data type to string
                        if (columnDataType == ColumnDataType.XML)
                        {
                            // XML values are parsed into an XDocument. Malformed XML throws and
                            // ends the read through the catch block.
                            if (rowValue.Value is not null)
                                rowData[fieldName] = XDocument.Parse(rowValue.Value.ToString()!);
                            else
                                rowData[fieldName] = null;
                        }
                        else if (columnDataType == ColumnDataType.GUID)
                        {
                            // A null GUID becomes an empty string here, but the null check below
                            // then replaces it.
                            rowData[fieldName] = rowValue.Value?.ToString() ?? string.Empty;
                        }
                        else
                            rowData[fieldName] = rowValue.Value;

                        step = 8;

                        // Tested on the raw value, so a null GUID or XML column ends up as the
                        // link parameter default's string, or null if there is no default.
                        if (rowValue.Value is null) // Add in linked parameter fallback value only when a default value has not been supplied
                        {
                            object? linkParamDefaultValue = LuxSciHelper.TryGetLinkParameterDefaultValue(_personalizeLinkParameters, fieldName, rowValue.Value);
                            rowData[fieldName] = linkParamDefaultValue?.ToString();
                        }

                        step = 9;

                        if (emailTemplate.UseDynamicSenderDetails)
                        {
                            // Sender columns are matched by exact, case-sensitive name, unlike the
                            // contact key columns. A null value clears the default sender.
                            if (emailTemplate.SenderAddressAttribute.DatabaseColumnName.Equals(fieldName))
                                fromAddress = rowValue.Value?.ToString();

                            if (emailTemplate.SenderNameAttribute.DatabaseColumnName.Equals(fieldName))
                                fromName = rowValue.Value?.ToString();
                        }

                        step = 10;

                        // Only attribute-driven headers bound to this column are considered. A
                        // header name already added for this row is not added twice.
                        var header = emailChannel.CustomHeaders?.FirstOrDefault(rec => rec.UseAttribute && rec.CustomHeaderField.DatabaseColumnName.Equals(fieldName));
                        if (header is not null && customHeaders.All(rec => rec.CustomHeaderName != header.CustomHeaderName))
                        {
                            step = 11;

                            // With a null or empty value, the header keeps a bracketed column
                            // placeholder; a column named compiled_html gives "[compiled_html]".
                            string customHeaderValue = $"[{header.CustomHeaderField.DatabaseColumnName}]";
                            if (!string.IsNullOrEmpty(rowValue.Value?.ToString()))
                                customHeaderValue = rowValue.Value.ToString()!;

                            customHeaders.Add(new CustomHeader
                            {
                                CustomHeaderName = header.CustomHeaderName,
                                CustomHeaderValue = customHeaderValue
                            });
                        }
                    }

                    // We have parsed the column names so don't iterate over it again
                    isColumnMappingGenerated = true;

                    step = 12;

                    // STEP 3. Add overridden custom headers to custom headers
                    if (emailChannel.CustomHeaders?.Any() ?? false)
                    {
                        // Fixed-value headers are appended after the attribute-driven ones and are
                        // not checked against them for duplicate names.
                        foreach (var channelHeader in emailChannel.CustomHeaders)
                        {
                            if (!channelHeader.UseAttribute)
                                customHeaders.Add(new CustomHeader
                                {
                                    CustomHeaderName = channelHeader.CustomHeaderName,
                                    CustomHeaderValue = channelHeader.CustomHeaderValue
                                });
                        }
                    }

                    step = 13;

                    // The sender is checked only after the row data is built, because dynamic
                    // sender columns may have changed fromAddress.
                    if (!ChannelEmailBase.IsEmailAddressValid(fromAddress))
                    {
                        invalidSender++;
                        mailMergeResult.InvalidContacts.Add(new ContactTarget { Name = "Sender", EmailAddress = fromAddress, RpContactId = recipientId });

                        // Read next row - declare this just before we GOTO to ensure we continue from the right place
                        row = ReadNextRow(this, ref datasampler, rowReadAttempt, retryMax, rpContactIDParam, cancellationToken);
                        continue;
                    }

                    // Read next row - declare this just before we GOTO to ensure we continue from the right place
                    row = ReadNextRow(this, ref datasampler, rowReadAttempt, retryMax, rpContactIDParam, cancellationToken);

                    step = 14;

                    // STEP 4. Add the email write arguments to the list
                    bool shouldSaveContent = row is null;
                    bool sendCompletionMessage = false;

                    // On cancellation the current row is flagged as the last one to save and the
                    // result is marked incomplete. The loop breaks once this row's write returns.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        mailMergeResult.IsCompleted = false;

                        sendCompletionMessage = true;
                        shouldSaveContent = true;
                    }

                    step = 15;

                    // An empty reply-to falls back to the sender address, and an empty sender name
                    // falls back to the address as well.
                    string replyToAddress = emailTemplate.ReplyToAddress;
                    if (string.IsNullOrWhiteSpace(replyToAddress))
                        replyToAddress = fromAddress;

                    if (string.IsNullOrWhiteSpace(fromName))
                        fromName = fromAddress;

                    step = 16;

                    // The channel BCC is used unless the template both flags an override and
                    // supplies a non-empty address.
                    string bccAddress = emailChannel.BCCEmail;
                    if (emailTemplate.IsBCCOverridden && !string.IsNullOrEmpty(emailTemplate.BCCEmailOverride))
                        bccAddress = emailTemplate.BCCEmailOverride;

                    // The hash input is the execution ID plus the trimmed sender name and address.
                    // Rows with the same sender in one execution therefore build the same input
                    // string.
                    StringBuilder sbHashValues = new StringBuilder(256);
                    sbHashValues.Append(ChannelExecutionID);
                    sbHashValues.Append(fromName.Trim());
                    sbHashValues.Append(fromAddress.Trim());
                    string hashValues = ToSha256(sbHashValues.ToString());

                    step = 17;

                    numReadTasks++;

                    var mailMergeWriteArgs = new MailMergeWriteArgs
                    {
                        RowData = rowData,
                        FromAddress = fromAddress,
                        FromName = fromName,
                        EmailAddress = instanceContactKeyParam,
                        SaveContent = shouldSaveContent,
                        IsRowValid = true,
                        ContactId = recipientId,
                        ReplyToAddress = replyToAddress,
                        BccAddress = bccAddress,
                        Hash = hashValues,
                        CustomHeaders = customHeaders.ToArray(),
                        RowDataType = columnNameVsDataTypeDictionary,
                        ReadTaskCount = numReadTasks
                    };

                    // Check and track any seed contacts used in this send
                    if (emailAddress is string emailAddressString && mailMergeArgs.SeedContacts.Any((rec) => rec.Equals(emailAddressString, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // Seed addresses are matched ignoring case and only when the key value is
                        // a string. The row is still written, and the address is just recorded.
                        mailMergeResult.SkipSeedContacts.Add(emailAddressString);
                    }

                    step = 18;

                    // Depending on how the channel was created, this may wait until the consumer
                    // makes room. A cancelled token can end the wait by throwing.
                    await _mergeChannel.Writer.WriteAsync(mailMergeWriteArgs, cancellationToken);

                    // Counted only after the write returns, so a failed write is not included.
                    rowCount++;

                    if (sendCompletionMessage)
                        break;
                }

                step = 19;

                mailMergeResult.InvalidSender = invalidSender;
                mailMergeResult.InvalidContact = invalidContact;
                LogInvalidContacts(emailChannel, mailMergeResult.InvalidContacts);

                // True also when rows were read but every one was rejected as an invalid contact
                // or sender.
                if (rowCount == 0)
                    mailMergeResult.NoEmailsToSend = true;

                mailMergeArgs.UpdateLog?.Report($"Read contact data completed. {rowCount}");
                return mailMergeResult;
            }
            catch (Exception ex)
            {
                mailMergeArgs.UpdateLog?.Report($"Error encountered reading contacts at step {step}");
                LoggerHelper.HandleException(ex, "Business Error");
                // Once any row has reached the consumer, the error is returned inside a partial
                // result so sent work is accounted for. Before that, the exception is rethrown.
                if (step > 0 && rowCount > 0)
                {
                    mailMergeResult.IsCompleted = false;
                    mailMergeResult.Exception = ex;
                    return mailMergeResult;
                }
                else throw;
            }
            finally
            {
                // Completing the writer on every exit lets the consumer's read loop finish.
                // TryComplete does not throw if the writer is already completed.
                _mergeChannel?.Writer.TryComplete();
                datasampler?.CloseReader();
            }
        }

        /// <summary>
        /// Three choices for a recovered batch: enqueue it, drop it or keep it.
        /// </summary>
        private enum RecoveredBatchDecision
        {
            Enqueue,
            Drop,
            Keep
        }

        /// <summary>
        /// Result of a verified resend. Unknown sits beside Sent and NotSent for when neither can
        /// be confirmed.
        /// </summary>
        private enum VerifiedResendOutcome
        {
            Sent,
            NotSent,
            Unknown
        }
    }
}
