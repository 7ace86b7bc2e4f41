/*
 * Builds the mail-merge rows for an email send, from one of two sources, and then adds seed
 * contacts. For a dataflow template outside test or operational runs, it starts three tasks
 * running ReadContacts, ProcessContacts and SendContacts, polls them from the calling thread,
 * cancels all three when a progress check fails or a reader, sender or merge error appears, and
 * rethrows that error. Otherwise each address in the supplied send arguments becomes a typed row
 * dictionary with custom headers and personalized content, saved through SaveMergeContactData.
 * Invalid recipients and senders are counted and logged and can stop the send, and seeds are then
 * merged the same way unless the run is an operational execution.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using System.Xml.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// isCompleted is false only when a progress check fails during the dataflow pipeline;
        /// every other normal return leaves it true. The sendArgs list is read only when the
        /// dataflow branch is not taken. Failures are logged by the outer catch and rethrown.
        /// </summary>
        private void BuildContacts(out bool isCompleted, bool isTestOrOperationalActivity, List<SendArguments>? sendArgs = null)
        {
            try
            {
                // Set first so that the early return for a missing offer still reports completion.
                isCompleted = true;
                var instance = ((ActionChannelExecution)ProcessAction);
                var channel = (ChannelLuxSci)instance.Channel;
                // A null cast result here, when the offer template is not an EmailTemplate or is
                // absent, leads to the early return below.
                var offer = (EmailTemplate?)instance.OfferTemplate;
                var invalidSender = 0;
                var invalidContact = 0;
                var contactCount = 0;
                var templates = GetPersonalizeContentTemplates(OfferContentId);
                var mailMergeTemplateParameters = GetPersonalizeContentConfigurationOptions(templates);
                mailMergeTemplateParameters.IsTest = IsTestFulfillmentInstance;

                // The exported attributes are materialized once and kept in the field, so later
                // calls reuse the same array and the same attribute objects.
                if (_exportedAttributes == null)
                {
                    _exportedAttributes = ExportedAttributes.ToArray();
                }

                // Returning here happens before the merge channel, the send queue, the semaphores
                // and the seed contacts are created.
                if (offer == null)
                {
                    return;
                }

                // The channel's BCC address is the default; an offer replaces it only when it is
                // flagged as overridden and its override is non-empty.
                var bccEmail = channel.BCCEmail;
                if (offer.IsBCCOverridden && !string.IsNullOrEmpty(offer.BCCEmailOverride))
                {
                    bccEmail = offer.BCCEmailOverride;
                }

                // Reset on every call; the dataflow branch clears it again once the pipeline
                // finishes.
                _contactLists = new List<Contact>();
                // Stays false until the first send argument has been handled, so row data types
                // are recorded only from that first argument and, when no send arguments run, from
                // the seeds.
                var isFirstRow = false;
                // One type map is shared by every MailMergeWriteArgs built in this call, so a type
                // written for a later field is visible through earlier rows as well.
                var rowDataType = new Dictionary<string, ColumnDataType>();
                var attributeChannelExportedFields = new List<string>();

                // XML columns are collected once per name and later passed to GetCachedRow and to
                // the writer as table asset attribute names; every exported column also gets its
                // type recorded.
                if (_exportedAttributes != null)
                {
                    foreach (var attribute in _exportedAttributes)
                    {
                        var fieldName = attribute.DatabaseColumnName;

                        if (attribute.DataType == ColumnDataType.XML && !attributeChannelExportedFields.Contains(fieldName))
                        {
                            attributeChannelExportedFields.Add(fieldName);
                        }

                        rowDataType[attribute.DatabaseColumnName] = attribute.DataType;
                    }
                }

                // With Wait as the full mode, a write waits when MergeChannelCapacity items are
                // already buffered instead of dropping one. The options declare a single reader
                // and a single writer, which the channel relies on and does not enforce.
                _mergeChannel = Channel.CreateBounded<MailMergeWriteArgs>(new BoundedChannelOptions(MergeChannelCapacity)
                {
                    FullMode = BoundedChannelFullMode.Wait,
                    SingleReader = true,
                    SingleWriter = true
                });

                _sendConcurrentQueue = new ConcurrentQueue<SendArgument>();
                // Both semaphores start at zero, so any wait on them blocks until something
                // releases them.
                _sendItemAvailable = new SemaphoreSlim(0);
                _sendSpaceAvailable = new SemaphoreSlim(0);

                // Returns the seed contacts kept in the field and, through seeds, the list that
                // the seed loop below walks.
                _seedContacts = PluginSeedHelper.GetSeedContacts(instance, InstanceContactKey, ProcessInstance.OperationalDatabase.ConnectionString, _exportedAttributes, out var seeds);

                List<PreviewParameter>? subjectPreviewParameters = null;

                // Only test fulfillments gather the preview parameters of the subject, HTML and
                // text content; in other runs GetAttributes receives null for them.
                if (IsTestFulfillmentInstance)
                {
                    subjectPreviewParameters = offer.Subject.GetPreviewParameters();

                    if (offer.HTMLContent != null)
                    {
                        subjectPreviewParameters.AddRange(offer.HTMLContent.GetPreviewParameters());
                    }

                    if (offer.TextContent != null)
                    {
                        subjectPreviewParameters.AddRange(offer.TextContent.GetPreviewParameters());
                    }
                }

                // The target attributes drive type conversion in the send-argument loop, the
                // placeholder fields added to each row, and the field list walked for each seed.
                var targetAttributes = GetAttributes(subjectPreviewParameters, true);

                var invalidContactsTarget = new List<ContactTarget>();

                // The dataflow pipeline is used only for a real send with a dataflow template;
                // test and operational activities fall through to the send-argument path.
                if (!isTestOrOperationalActivity && HasDataflowTemplate)
                {
                    var odsResult = GetOfferDataSampler();
                    // Progress reports from the tasks are written to the activity log.
                    var progress = new Progress<string>(msg => LogCurrentActivity(msg, true));
                    var readParameters = new MailMergeParameters
                    {
                        OfferDataSamplerInstance = odsResult,
                        EmailOfferEmailTemplate = offer,
                        Channel = channel,
                        SeedContacts = _seedContacts,
                        CurrentClientId = GetCurrentClientId(),
                        UpdateLog = progress
                    };

                    // The write parameters are shared by the merge task and the send task.
                    var writeParameters = new MailMergeParameters
                    {
                        Channel = channel,
                        EmailOfferEmailTemplate = offer,
                        Templates = templates,
                        MailMergeTemplateParameters = mailMergeTemplateParameters,
                        TableAssetsAttributeNames = attributeChannelExportedFields.ToArray(),
                        MaxSendBatchSize = channel.MaxSendBatchSize,
                        IsTest = IsTestFulfillmentInstance,
                        IsOperationalActivity = false,
                        CurrentClientId = GetCurrentClientId(),
                        UpdateLog = progress
                    };

                    // The using declaration disposes the token source on every exit from this
                    // branch, including the early return on a failed progress check.
                    using var cts = new CancellationTokenSource();
                    try
                    {
                        var taskCancellationToken = cts.Token;
                        // The same token is passed to Task.Run and to the work itself, so a
                        // cancellation before a task starts leaves that task cancelled without
                        // running it.
                        var readerTask = Task.Run(() => ReadContacts(readParameters, taskCancellationToken), taskCancellationToken);
                        var writeTask = Task.Run(() => ProcessContacts(writeParameters, taskCancellationToken), taskCancellationToken);
                        var sendTask = Task.Run(() => SendContacts(writeParameters, taskCancellationToken), taskCancellationToken);

                        // Polls until all three tasks finish; a new WhenAll task is created on
                        // each pass only to test completion.
                        while (!Task.WhenAll(readerTask, writeTask, sendTask).IsCompleted)
                        {
                            // A failed progress check cancels the tasks and returns at once with
                            // isCompleted false, without waiting for them or reading their
                            // results.
                            if (!PerformProgressCheck())
                            {
                                cts.Cancel();
                                isCompleted = false;
                                return;
                            }

                            // A reader that finished normally with emails to send lets the loop go
                            // on; only a reader reporting no emails or an exception stops the
                            // other two tasks.
                            if (readerTask.IsCompleted)
                            {
                                _noEmailToSend = readerTask.Result?.NoEmailsToSend ?? false;

                                var isExceptionOccurred = readerTask.Result?.Exception != null;
                                if (_noEmailToSend || isExceptionOccurred)
                                {
                                    cts.Cancel();
                                    break;
                                }
                            }
                            // The sender reports errors through its result object rather than by
                            // faulting, so the result's Exception is checked, not the task state.
                            if (sendTask.IsCompleted)
                            {
                                if (sendTask.Result != null && sendTask.Result!.Exception != null)
                                {
                                    cts.Cancel();
                                    break;
                                }
                            }
                            // The merge task is checked through its task state; it has no result
                            // object to inspect.
                            if (writeTask.IsFaulted)
                            {
                                cts.Cancel();
                                break;
                            }
                            // The wait between polls comes from the LuxSci plugin settings.
                            Thread.Sleep(PelneRex.Shared.AppSettingsConfig.Plugins.LuxSci.ProgressCheckInterval);
                        }

                        // After a cancellation the thread pauses ten seconds before the task
                        // results below are read.
                        if (cts.IsCancellationRequested)
                        {
                            Thread.Sleep(10000);
                        }

                        // A merge failure is logged with its innermost exception message, and that
                        // innermost exception is thrown.
                        if (writeTask.IsFaulted)
                        {
                            var ex = writeTask.Exception?.GetBaseException();
                            LogCurrentActivity("Error encountered while merging contacts. " + ex?.Message + ". Sending process has been cancelled");

                            if (ex != null)
                            {
                                throw ex;
                            }
                        }

                        // Reading Result waits for the send task if it has not finished; a
                        // cancelled or faulted task throws an AggregateException, which the catch
                        // below unwraps.
                        if (sendTask.Result != null && sendTask.Result!.Exception != null)
                        {
                            LogCurrentActivity("Error encountered while sending emails. " + sendTask.Result.Exception.Message + ". Sending process has been cancelled");

                            throw sendTask.Result.Exception;
                        }

                        // With no reader error, the reader's counts of invalid contacts and
                        // senders and its list of seed addresses to skip replace the local values
                        // and the field.
                        if (readerTask.Result != null)
                        {
                            if (readerTask.Result.Exception != null)
                            {
                                LogCurrentActivity("Error encountered while reading offer data sampler. " + readerTask.Result.Exception.Message + ". Sending process has been cancelled");
                                throw readerTask.Result.Exception;
                            }
                            else
                            {
                                invalidContact = readerTask.Result.InvalidContact;
                                invalidSender = readerTask.Result.InvalidSender;
                                _skipSeedContacts = readerTask.Result.SkipSeedContacts;
                            }
                        }
                    }
                    catch (AggregateException ae)
                    {
                        // The innermost exception is thrown, so callers and the outer catch see
                        // the real error rather than the wrapper.
                        throw ae.GetBaseException();
                    }
                    // Runs only when the pipeline ended without an exception; the sampler's reader
                    // is then closed.
                    _contactLists.Clear();
                    odsResult.CloseReader();
                }
                else if (sendArgs != null)
                {
                    // Each address of each send argument becomes one row; all addresses of an
                    // argument share that argument's preview parameters.
                    foreach (var sendArg in sendArgs)
                    {
                        foreach (var address in sendArg.SendAddresses)
                        {
                            // Every address is counted, valid or not, because this count is the
                            // total used for the all-invalid checks below.
                            contactCount++;

                            var fromName = offer.SenderName;
                            var fromAddress = offer.SenderAddress;
                            var toAddress = address;

                            // An invalid recipient is recorded for the log and gets no row at all.
                            if (!ChannelEmailBase.IsEmailAddressValid(toAddress))
                            {
                                invalidContact++;
                                invalidContactsTarget.Add(new ContactTarget { Name = "Contact", EmailAddress = toAddress });
                                continue;
                            }

                            var contactData = new Dictionary<string, object?>();
                            var customHeaders = new List<CustomHeader>();

                            foreach (var param in sendArg.PreviewParameters)
                            {
                                // The exported attribute with the same ID is preferred over the
                                // parameter's own, so renames and types come from the exported
                                // set.
                                var attribute = _exportedAttributes!.FirstOrDefault(rec => rec.ID.Equals(param.Attribute.ID)) ?? param.Attribute;

                                // A renamed attribute has the column name of its underlying column
                                // object changed in place, which also changes the object held in
                                // the exported attributes.
                                if (_attributeSwitchNames.TryGetRenamed(attribute, out var newAttributeName))
                                {
                                    if (attribute is AttributeColumn column)
                                    {
                                        if (column.Column != null)
                                        {
                                            column.Column.ColumnName = newAttributeName;
                                        }
                                    }
                                }
                                // The parameter is rebound to the resolved attribute, so the field
                                // name below reflects any rename.
                                param.Attribute = attribute;

                                var fieldName = param.Attribute.DatabaseColumnName;

                                // The header value stays empty when the parameter has no preview
                                // value.
                                var value = string.Empty;

                                if (!isFirstRow)
                                {
                                    rowDataType[fieldName] = attribute.DataType;
                                }

                                if (param.PreviewValue != null)
                                {
                                    value = param.PreviewValue.ToString();
                                }

                                // Finds the first channel header bound to this column; its value
                                // is the raw text of the preview value.
                                var header = channel.CustomHeaders?.FirstOrDefault(rec => rec.UseAttribute && rec.CustomHeaderField.DatabaseColumnName.Equals(fieldName));

                                // Only the first value per header name is kept here. The loop
                                // after the parameters adds an attribute-bound header only when
                                // it was not added here.
                                if (header != null && customHeaders.All(rec => rec.CustomHeaderName != header.CustomHeaderName))
                                {
                                    customHeaders.Add(new CustomHeader { CustomHeaderName = header.CustomHeaderName, CustomHeaderValue = value });
                                }

                                // The contact key field always holds the recipient address, and
                                // the rest of the handling for that field, including conversion
                                // and switch names, is skipped.
                                if (InstanceContactKey != null && fieldName == InstanceContactKey.DatabaseColumnName)
                                {
                                    contactData[fieldName] = toAddress;
                                    continue;
                                }

                                // With dynamic sender details, the sender address and name come
                                // from the row's mapped attributes instead of the offer's fixed
                                // values.
                                if (offer.UseDynamicSenderDetails)
                                {
                                    if (offer.SenderAddressAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        // The sender address is validated early, with an
                                        // exception, only for test or operational activity outside
                                        // an ops execution; otherwise a bad value is caught later
                                        // by the sender check.
                                        if (isTestOrOperationalActivity && !_isOpsExecution && !ChannelEmailBase.IsEmailAddressValid(value))
                                        {
                                            throw LuxSciPelneRexException.WithMessage($"From address '{value}' is not valid");
                                        }

                                        fromAddress = value;
                                    }

                                    if (offer.SenderNameAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        fromName = value;
                                    }
                                }

                                var offerPreviewValue = param.PreviewValue;
                                // The field is converted to the target attribute's type only when
                                // a target attribute has the same column name, compared with
                                // current-culture case-insensitive rules.
                                var mailMergeAttribute = targetAttributes!.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase));

                                if (mailMergeAttribute != null)
                                {
                                    var dataType = mailMergeAttribute!.DataType;

                                    // An empty or null preview value becomes null whatever the
                                    // type.
                                    if (String.IsNullOrEmpty(param.PreviewValue?.ToString()))
                                    {
                                        offerPreviewValue = null;
                                    }
                                    else
                                    {
                                        // A failed parse keeps the original preview value, so the
                                        // row can hold a string where a typed value is expected.
                                        switch (dataType)
                                        {
                                            case ColumnDataType.BirthDate:
                                            case ColumnDataType.Date:
                                            case ColumnDataType.DateTime:
                                                // DateTime.TryParse uses the current culture, so the
                                                // same text can parse differently on machines with
                                                // other settings.
                                                if (DateTime.TryParse(param.PreviewValue.ToString(), out var date))
                                                {
                                                    offerPreviewValue = date;
                                                }
                                                break;
                                            case ColumnDataType.Decimal:
                                            case ColumnDataType.Money:
                                                if (decimal.TryParse(param.PreviewValue.ToString(), out var dec))
                                                {
                                                    offerPreviewValue = dec;
                                                }
                                                break;
                                            case ColumnDataType.BigInteger:
                                                if (long.TryParse(param.PreviewValue.ToString(), out var lng))
                                                {
                                                    offerPreviewValue = lng;
                                                }
                                                break;
                                            case ColumnDataType.Integer:
                                                if (int.TryParse(param.PreviewValue.ToString(), out var integer))
                                                {
                                                    offerPreviewValue = integer;
                                                }
                                                break;
                                            case ColumnDataType.XML:
                                                // XDocument.Parse throws on malformed XML; the outer
                                                // catch logs that exception and rethrows it.
                                                offerPreviewValue = XDocument.Parse(param.PreviewValue.ToString());
                                                break;
                                            case ColumnDataType.Bool:
                                                // Numeric text is read first, so "1" gives true and
                                                // "0" gives false; then "true" or "false" is tried;
                                                // anything else becomes false.
                                                if (short.TryParse(param.PreviewValue.ToString(), out var shrt))
                                                {
                                                    offerPreviewValue = Convert.ToBoolean(shrt);
                                                }
                                                else if (bool.TryParse(param.PreviewValue.ToString(), out var bol))
                                                {
                                                    offerPreviewValue = bol;
                                                }
                                                else
                                                {
                                                    offerPreviewValue = false;
                                                }
                                                break;
                                            default:
                                                offerPreviewValue = param.PreviewValue;
                                                break;
                                        }
                                    }
                                }

                                // The type check uses the exported attribute, and the value must
                                // parse as a bool. A raw "1" with a matching Bool target attribute
                                // is first converted to true and is stored as true; without a
                                // target attribute, "1" fails bool.TryParse and is stored as
                                // false.
                                if (param.Attribute.DataType == ColumnDataType.Bool)
                                {
                                    if (offerPreviewValue != null
                                        && bool.TryParse(offerPreviewValue.ToString(), out var bitResult))
                                    {
                                        contactData[fieldName] = bitResult;
                                    }
                                    else
                                    {
                                        contactData[fieldName] = false;
                                    }
                                }
                                else
                                {
                                    contactData[fieldName] = offerPreviewValue;
                                }

                                // Each alternate name gets a copy of the value, and its type is
                                // recorded only while the first send argument is handled.
                                foreach (var altFieldName in _attributeSwitchNames.SwitchNamesFor(attribute, fieldName))
                                {
                                    if (!isFirstRow)
                                    {
                                        rowDataType[altFieldName] = attribute.DataType;
                                    }
                                    contactData[altFieldName] = contactData[fieldName];
                                }
                            }

                            // Fixed-value headers are always appended. An attribute-bound header
                            // not already set by a parameter takes the row's value, or the column
                            // name in brackets when that value is missing or empty, for example
                            // "[Region]".
                            if (channel.CustomHeaders?.Any() ?? false)
                            {
                                foreach (var customHeader in channel.CustomHeaders)
                                {
                                    if (!customHeader.UseAttribute)
                                    {
                                        customHeaders.Add(new CustomHeader { CustomHeaderName = customHeader.CustomHeaderName, CustomHeaderValue = customHeader.CustomHeaderValue });
                                    }
                                    else if (customHeaders.All(rec => rec.CustomHeaderName != customHeader.CustomHeaderName))
                                    {
                                        var defaultValue = $"[{customHeader.CustomHeaderField.DatabaseColumnName}]";

                                        if (contactData.TryGetValue(customHeader.CustomHeaderField.DatabaseColumnName, out var value)
                                            && value != null && !String.IsNullOrEmpty(value.ToString()))
                                        {
                                            defaultValue = contactData[customHeader.CustomHeaderField.DatabaseColumnName].ToString();
                                        }

                                        customHeaders.Add(new CustomHeader { CustomHeaderName = customHeader.CustomHeaderName, CustomHeaderValue = defaultValue });
                                    }
                                }
                            }

                            // Exported columns that no parameter filled get defaults: null for
                            // XML, the current time for dates, 0 for numbers, false for bools, and
                            // the parameter default for anything else.
                            if (_exportedAttributes != null)
                            {
                                foreach (var attribute in _exportedAttributes)
                                {
                                    if (!contactData.ContainsKey(attribute.DatabaseColumnName))
                                    {
                                        var exportFields = new PreviewParameter(attribute);

                                        switch (attribute.DataType)
                                        {
                                            case ColumnDataType.XML:
                                                contactData[attribute.DatabaseColumnName] = null;
                                                break;
                                            case ColumnDataType.Date:
                                            case ColumnDataType.DateTime:
                                            case ColumnDataType.BirthDate:
                                                var dateTime = DateTime.Now;
                                                contactData[attribute.DatabaseColumnName] = dateTime;
                                                break;

                                            case ColumnDataType.Money:
                                            case ColumnDataType.Decimal:
                                            case ColumnDataType.Integer:
                                            case ColumnDataType.BigInteger:
                                                contactData[attribute.DatabaseColumnName] = 0;
                                                break;

                                            case ColumnDataType.Bool:
                                                contactData[attribute.DatabaseColumnName] = false;
                                                break;

                                            default:
                                                contactData[attribute.DatabaseColumnName] = exportFields.PreviewValue;
                                                break;
                                        }
                                    }
                                }
                            }

                            // Add Null data to target attribute fields
                            var fields = new List<string>();

                            // Target attributes absent from the row are added so that
                            // personalization can reference them, and their names are kept for
                            // removal afterwards.
                            if (targetAttributes!.Any())
                            {
                                foreach (var attribute in targetAttributes)
                                {
                                    if (!contactData.ContainsKey(attribute.DatabaseColumnName))
                                    {
                                        switch (attribute.DataType)
                                        {
                                            case ColumnDataType.Date:
                                            case ColumnDataType.DateTime:
                                            case ColumnDataType.BirthDate:
                                                contactData[attribute.DatabaseColumnName] = DateTime.Now;
                                                break;

                                            case ColumnDataType.Money:
                                            case ColumnDataType.Decimal:
                                            case ColumnDataType.Integer:
                                            case ColumnDataType.BigInteger:
                                                contactData[attribute.DatabaseColumnName] = 0;
                                                break;

                                            default:
                                                contactData[attribute.DatabaseColumnName] = null;
                                                break;
                                        }

                                        // Whatever value was chosen above, the added field ends up
                                        // null in the row.
                                        contactData[attribute.DatabaseColumnName] = null;

                                        // Add null target attribute field names to list
                                        fields.Add(attribute.DatabaseColumnName);
                                    }
                                }
                            }

                            var args = new MailMergeWriteArgs
                            {
                                RowData = contactData,
                                RowDataType = rowDataType,
                            };

                            // Personalization reads a cached copy of the row and can update
                            // contactData through the ref parameter; XML fields are passed to it
                            // as table asset names.
                            GeneratePersonalizeContent(mailMergeTemplateParameters, args.GetCachedRow(offer.SystemDateFormat, attributeChannelExportedFields.ToArray()), ref contactData, out _);

                            // The sender is checked after personalization; an invalid sender is
                            // counted and recorded, and the row is dropped.
                            if (!ChannelEmailBase.IsEmailAddressValid(fromAddress))
                            {
                                invalidSender++;
                                invalidContactsTarget.Add(new ContactTarget { Name = "Sender", EmailAddress = fromAddress });
                                continue;
                            }

                            // With no reply-to address on the offer, replies go to the sender
                            // address.
                            var replyToAddress = offer.ReplyToAddress;

                            if (string.IsNullOrWhiteSpace(replyToAddress))
                            {
                                replyToAddress = fromAddress;
                            }

                            // XML columns are removed before serialization, both those exported
                            // and those supplied by parameters.
                            if (_exportedAttributes != null)
                            {
                                foreach (var attribute in _exportedAttributes)
                                {
                                    string columnName = attribute.DatabaseColumnName;
                                    if (attribute.DataType == ColumnDataType.XML && contactData.ContainsKey(columnName))
                                    {
                                        contactData.Remove(columnName);
                                    }
                                }
                            }

                            foreach (var param in sendArg.PreviewParameters)
                            {
                                string paramName = param.Attribute.DatabaseColumnName;
                                if (param.Attribute.DataType == ColumnDataType.XML && contactData.ContainsKey(paramName))
                                {
                                    contactData.Remove(paramName);
                                }
                            }

                            // Target fields that were only added as nulls for personalization are
                            // removed, so they do not appear in the saved JSON.
                            foreach (var column in fields)
                            {
                                contactData.Remove(column);
                            }

                            // The hash covers only the execution ID and the trimmed sender name
                            // and address, so every row with the same sender in one execution gets
                            // the same hash.
                            var sha256 = new StringBuilder(256);
                            sha256.Append(ChannelExecutionID);
                            sha256.Append(fromName.Trim());
                            sha256.Append(fromAddress.Trim());
                            var hash = ToSha256(sha256.ToString());
                            var jsonRow = JsonConvert.SerializeObject(contactData);

                            // Rows built from send arguments carry the "seed" prefix on their
                            // hash, unlike the rows built in the seed loop.
                            args.Hash = "seed" + hash;
                            args.FromAddress = fromAddress;
                            args.FromName = fromName;
                            args.ReplyToAddress = replyToAddress;
                            // The recipient is stored under the fixed column name EmailAddress
                            // with type None, not under the contact key column.
                            args.EmailAddress = new OfferDataSamplerAttribute
                            {
                                DatabaseColumnName = "EmailAddress",
                                DataType = ColumnDataType.None,
                                Value = toAddress
                            };

                            args.BccAddress = bccEmail;
                            args.CustomHeaders = customHeaders.ToArray();
                            args.IsRowValid = true;
                            // The serialized row is written to the verbose trace for this channel.
                            PluginLoggerHelper.TraceVerboseInformation(channel, jsonRow);
                            args.ContactData = jsonRow;

                            SaveMergeContactData(args, channel.MaxSendBatchSize);
                        }

                        // Set after the first argument's addresses, so later arguments no longer
                        // add types to the shared map.
                        isFirstRow = true;
                    }

                    // Test and ops runs append one row with SaveContent set and IsRowValid false,
                    // after all contact rows.
                    if (IsTestFulfillmentInstance || _isOpsExecution)
                    {
                        // Always insert one empty row to show preview
                        SaveMergeContactData(new MailMergeWriteArgs() { SaveContent = true, IsRowValid = false }, channel.MaxSendBatchSize);
                    }
                }

                // The dataflow path has no local contact count, so SelectedCount is the total
                // there, and also when neither branch ran.
                var totalContacts = sendArgs != null ? contactCount : SelectedCount;

                // Outside test runs, a send with no valid recipients is flagged. For example, 4
                // addresses with 4 invalid gives 4 == 4, so _noEmailToSend becomes true; 3 invalid
                // out of 4 leaves the flag as it was.
                if (invalidContact > 0 && !IsTestFulfillmentInstance)
                {
                    _noEmailToSend = (invalidContact == totalContacts);
                }

                // Log invalid contacts
                LogInvalidContacts(channel, invalidContactsTarget);

                // Cancel if can't resolve sender
                if (AllDynamicSendersInvalid(offer.UseDynamicSenderDetails, invalidSender, totalContacts))
                {
                    LogCurrentActivity("Failed to send emails. Sender address could not be resolved. Check if email offer Sender Email attribute is properly mapped and configured.", true);

                    if (!IsTestFulfillmentInstance)
                    {
                        throw LuxSciUserException.WithMessage("Failed to send emails. Sender address could not be resolved. Check if email offer Sender Email attribute is properly mapped and configured.");
                    }
                }

                // The flag may come from the reader task or from the count above; the send stops
                // with an exception only when the channel asks for it.
                if (_noEmailToSend)
                {
                    LogCurrentActivity(LuxSciPelneRexException.NoMailMergeHasBeenGeneratedSendingWillBeTerminated().Message);
                    if (channel.FailIfNoMailMergeFilesGenerated)
                    {
                        throw LuxSciPelneRexException.NoMailMergeHasBeenGeneratedSendingWillBeTerminated();
                    }
                }

                var invalidSeedEmail = 0;
                var invalidSeedSender = 0;
                var mergedSeed = 0;
                var skippedSeed = 0;

                // Resolve seeds
                if (seeds.Any() && !_isOpsExecution)
                {
                    LogCurrentActivity("Starting to process seeds");

                    foreach (var seed in seeds)
                    {
                        // With dynamic sender details, the seed's sender starts empty and must
                        // come from the seed's own data.
                        var seedFromName = !offer.UseDynamicSenderDetails ? offer.SenderName : string.Empty;
                        var seedFromAddress = !offer.UseDynamicSenderDetails ? offer.SenderAddress : string.Empty;
                        var seedEmailAddress = string.Empty;
                        var contactData = new Dictionary<string, object?>();
                        var customHeaders = new List<CustomHeader>();
                        var isSeedEmailAddressValid = false;
                        var isEmailAddressFound = false;

                        // Each seed is built from the target attributes only; the loop ends early
                        // when the seed's contact address is invalid.
                        foreach (var attribute in targetAttributes!)
                        {
                            var fieldName = attribute.DatabaseColumnName;

                            // Types are recorded here only when no send argument has set
                            // isFirstRow, which includes the dataflow path.
                            if (!isFirstRow)
                            {
                                rowDataType[fieldName] = attribute.DataType;
                            }

                            object? previewValue;
                            // An attribute the seed lacks gets a typed default, and previewValue
                            // takes that default so the header lookup below can use it.
                            if (!PluginSeedHelper.SeedContainsAttribute(seed, attribute, out previewValue))
                            {
                                var p = new PreviewParameter(attribute);

                                switch (attribute.DataType)
                                {
                                    case ColumnDataType.XML:
                                        contactData[fieldName] = null;
                                        break;
                                    case ColumnDataType.Date:
                                    case ColumnDataType.DateTime:
                                    case ColumnDataType.BirthDate:
                                        previewValue = DateTime.Now;
                                        contactData[fieldName] = previewValue;
                                        break;

                                    case ColumnDataType.Money:
                                    case ColumnDataType.Decimal:
                                    case ColumnDataType.Integer:
                                    case ColumnDataType.BigInteger:
                                        previewValue = 0;
                                        contactData[fieldName] = previewValue;
                                        break;

                                    case ColumnDataType.Bool:
                                        previewValue = false;
                                        contactData[fieldName] = previewValue;
                                        break;

                                    default:
                                        previewValue = p.PreviewValue;
                                        contactData[fieldName] = previewValue;
                                        break;
                                }
                            }
                            else
                            {
                                // The contact key field supplies the seed's recipient address.
                                if (fieldName == InstanceContactKey!.DatabaseColumnName)
                                {
                                    isEmailAddressFound = true;
                                    seedEmailAddress = previewValue?.ToString();

                                    // The assignment stores whether the address is non-null, and
                                    // only a non-null address is then checked for validity.
                                    if (isSeedEmailAddressValid = seedEmailAddress != null)
                                    {
                                        isSeedEmailAddressValid = ChannelEmailBase.IsEmailAddressValid(seedEmailAddress);
                                    }

                                    // An invalid address is counted and recorded, and break leaves
                                    // the attribute loop; the seed then fails the validity check
                                    // below and is not merged.
                                    if (!isSeedEmailAddressValid)
                                    {
                                        invalidSeedEmail++;
                                        invalidContactsTarget.Add(new ContactTarget
                                        {
                                            Name = "Seed Contact",
                                            EmailAddress = seedEmailAddress
                                        });
                                        break;
                                    }
                                }

                                if (offer.UseDynamicSenderDetails)
                                {
                                    if (offer.SenderAddressAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        seedFromAddress = previewValue?.ToString();
                                    }

                                    if (offer.SenderNameAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        seedFromName = previewValue?.ToString();
                                    }
                                }

                                // Bool fields are stored as parsed bools, and text that does not
                                // parse as a bool becomes false.
                                if (attribute.DataType != ColumnDataType.Bool)
                                {
                                    contactData[fieldName] = previewValue;
                                }
                                else if (previewValue != null && bool.TryParse(previewValue.ToString(), out var bitResult))
                                {
                                    contactData[fieldName] = bitResult;
                                }
                                else
                                {
                                    contactData[fieldName] = false;
                                }
                            }

                            // The first channel header bound to this column takes the seed's
                            // value, or the column name in brackets when the value is empty.
                            var header = channel.CustomHeaders?.FirstOrDefault(rec => rec.UseAttribute && rec.CustomHeaderField.DatabaseColumnName.Equals(fieldName));

                            if (header != null && customHeaders.All(rec => rec.CustomHeaderName != header.CustomHeaderName))
                            {
                                var customHeaderValue = $"[{header.CustomHeaderField.DatabaseColumnName}]";

                                if (!string.IsNullOrEmpty(previewValue?.ToString()))
                                {
                                    customHeaderValue = previewValue.ToString();
                                }

                                customHeaders.Add(new CustomHeader { CustomHeaderName = header.CustomHeaderName, CustomHeaderValue = customHeaderValue });
                            }
                        }

                        // A seed whose contact key field never appeared keeps this flag false and
                        // is dropped without being counted.
                        if (isSeedEmailAddressValid)
                        {
                            if (!isEmailAddressFound)
                            {
                                invalidSeedEmail++;
                            }

                            // A seed with an invalid sender address is counted, recorded and not
                            // merged.
                            if (!ChannelEmailBase.IsEmailAddressValid(seedFromAddress))
                            {
                                invalidSeedSender++;
                                invalidContactsTarget.Add(new ContactTarget
                                {
                                    Name = "Seed Sender",
                                    EmailAddress = seedFromAddress
                                });
                                continue;
                            }
                            else if (isSeedEmailAddressValid && string.IsNullOrEmpty(seedFromName) && string.IsNullOrEmpty(seedFromAddress))
                            {
                                invalidSeedSender++;
                                continue;
                            }

                            // Only fixed-value headers are added here; attribute-bound headers
                            // were handled in the attribute loop.
                            if (channel.CustomHeaders?.Any() ?? false)
                            {
                                foreach (var customHeader in channel.CustomHeaders)
                                {
                                    if (!customHeader.UseAttribute)
                                    {
                                        customHeaders.Add(new CustomHeader { CustomHeaderName = customHeader.CustomHeaderName, CustomHeaderValue = customHeader.CustomHeaderValue });
                                    }
                                }
                            }

                            // Extra personalized data for the seed is merged into the row,
                            // replacing any key already present.
                            foreach (var extendedData in instance.OfferTemplate.ProcessPersonalizeContentInsert(seed, _exportedAttributes!.ToList(), this))
                            {
                                contactData[extendedData.Key] = extendedData.Value;
                            }

                            var args = new MailMergeWriteArgs
                            {
                                RowData = contactData,
                                RowDataType = rowDataType,
                            };

                            // Personalization runs on the cached row, as for contacts, and can
                            // update contactData.
                            GeneratePersonalizeContent(mailMergeTemplateParameters, args.GetCachedRow(offer.SystemDateFormat, attributeChannelExportedFields?.ToArray()), ref contactData, out _);

                            var replyToAddress = offer.ReplyToAddress;

                            if (string.IsNullOrWhiteSpace(replyToAddress))
                            {
                                replyToAddress = seedFromAddress;
                            }

                            // The reply-to fallback is taken before this, so an empty sender name
                            // affects only the name, which becomes the sender address.
                            if (string.IsNullOrWhiteSpace(seedFromName))
                            {
                                seedFromName = seedFromAddress;
                            }

                            // Only exported XML columns are removed here; the target fields added
                            // with defaults stay in the seed's JSON.
                            if (_exportedAttributes != null)
                            {
                                foreach (var attribute in _exportedAttributes)
                                {
                                    string columnName = attribute.DatabaseColumnName;
                                    if (attribute.DataType == ColumnDataType.XML && contactData.ContainsKey(columnName))
                                    {
                                        contactData.Remove(columnName);
                                    }
                                }
                            }

                            var jsonRow = JsonConvert.SerializeObject(contactData);

                            var sha256 = new StringBuilder(256);
                            sha256.Append(ChannelExecutionID);
                            sha256.Append(seedFromName.Trim());
                            sha256.Append(seedFromAddress.Trim());
                            var hash = ToSha256(sha256.ToString());

                            // The seed's hash has no prefix, unlike the hash for rows built from
                            // send arguments.
                            args.Hash = hash;
                            args.FromAddress = seedFromAddress;
                            args.FromName = seedFromName;
                            args.ReplyToAddress = replyToAddress;
                            // The seed's recipient is stored under the contact key's own column
                            // name and type.
                            args.EmailAddress = new OfferDataSamplerAttribute
                            {
                                DatabaseColumnName = InstanceContactKey!.DatabaseColumnName,
                                DataType = InstanceContactKey!.DataType,
                                Value = seedEmailAddress
                            };

                            args.BccAddress = bccEmail;
                            args.CustomHeaders = customHeaders.ToArray();
                            args.IsRowValid = true;

                            // Addresses in the skip list, compared case-insensitively, are counted
                            // as skipped and not saved.
                            if (_skipSeedContacts.Any(rec => rec.Equals(seedEmailAddress, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                skippedSeed++;
                            }
                            else
                            {
                                args.ContactData = jsonRow;
                                SaveMergeContactData(args, channel.MaxSendBatchSize);
                                mergedSeed++;
                            }
                        }
                    }

                    LogCurrentActivity("Processing seeds completed");

                    // The empty preview row is appended only when at least one seed was saved.
                    if (mergedSeed > 0)
                    {
                        // Always insert one empty row to show preview
                        SaveMergeContactData(new MailMergeWriteArgs() { SaveContent = true, IsRowValid = false }, channel.MaxSendBatchSize);

                        LogCurrentActivity($"Merge seed data completed: {mergedSeed}");
                    }

                    // Log invalid contacts
                    LogInvalidContacts(channel, invalidContactsTarget);

                    if (skippedSeed > 0)
                    {
                        LogCurrentActivity($"Skip seed email(s): {skippedSeed}.");
                    }

                    // A test fulfillment with seeds but no merged seed fails. The message starts
                    // with "No valid seed contact to send." followed by the sender count when it
                    // is non-zero, otherwise the email count when that is non-zero, otherwise
                    // nothing.
                    if (IsTestFulfillmentInstance && seeds.Any() && mergedSeed == 0)
                    {
                        var exceptionMessage = string.Empty;

                        if (invalidSeedEmail > 0)
                        {
                            exceptionMessage = $"Invalid seed email(s): {invalidSeedEmail}";
                        }

                        if (invalidSeedSender > 0)
                        {
                            exceptionMessage = $"Invalid seed sender email(s): {invalidSeedSender}";
                        }

                        exceptionMessage = $"No valid seed contact to send.{exceptionMessage}";

                        throw LuxSciPelneRexException.WithMessage(exceptionMessage);
                    }
                }
            }
            catch (Exception ex)
            {

                // Every exception from this method is logged as a business error and rethrown with
                // its stack trace intact.
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }
    }
}
