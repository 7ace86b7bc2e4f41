/*
 * Builds the mail-merge rows for a LuxSci email send and passes them to SaveMergeContactData. With
 * a dataflow template outside test or operational runs, three concurrent tasks read, merge and
 * send contacts, linked by a bounded channel, a concurrent queue and two semaphores, and this code
 * polls them until they finish or a progress check fails. Otherwise each address in the supplied
 * send arguments becomes a row built from preview values, typed defaults and custom headers. Both
 * paths then check invalid contacts and senders, and seed recipients are merged as rows of their
 * own.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// isCompleted comes back false only when a progress check stops the dataflow run early;
        /// every other exit either returns true or throws. sendArgs is read only when the dataflow
        /// path is not taken.
        /// </summary>
        private void BuildContacts(out bool isCompleted, bool isTestOrOperationalActivity, List<SendArguments>? sendArgs = null)
        {
            try
            {
                // Set before any early exit, so a null offer template still reports the build as
                // completed.
                isCompleted = true;

                // Hard casts: a process action, channel or template of another type throws
                // InvalidCastException here, while a null template passes through to the null
                // check below.
                var channelExecution = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelLuxSci)channelExecution.Channel;
                var offerTemplate = (EmailTemplate)channelExecution.OfferTemplate;

                var invalidSender = 0;
                var invalidContact = 0;
                var totalEmailsToProcess = 0;

                // The global mail-merge options are shared by every row built below and by the
                // merge task, so the test flag is stamped on them once before any row is produced.
                var personalizeContentTemplates = GetPersonalizeContentTemplates(OfferContentId);
                var templateGlobalConfigurationOptions = (MailMergeParameters)GetPersonalizeContentConfigurationOptions(personalizeContentTemplates);
                templateGlobalConfigurationOptions.IsTest = IsTestFulfillmentInstance;

                // The exported attribute list is cached in a field and built only on the first
                // call, so later calls reuse the same array and the same attribute objects.
                if (_exportedAttributes == null)
                {
                    _exportedAttributes = ExportedAttributes.ToArray();
                }

                if (offerTemplate is null) return;

                // The template's BCC replaces the channel's only when the override flag is on and
                // the override text is not empty; a flagged but empty override keeps the channel
                // value.
                var bccAddress = channel.BCCEmail;
                if (offerTemplate.IsBCCOverridden && !string.IsNullOrEmpty(offerTemplate.BCCEmailOverride))
                {
                    bccAddress = offerTemplate.BCCEmailOverride;
                }

                // Resets the per-run contact list that the dataflow path clears again once its
                // tasks finish.
                _contactLists = new List<Contact>();
                // Becomes true after the first send argument has been processed, so column types
                // are recorded into assetAttributes only from that first set of parameters.
                var headersDescribed = false;
                var assetAttributes = new Dictionary<string, ColumnDataType>();
                var assetNames = new List<string>();
                // assetAttributes maps every exported column name to its data type, with later
                // duplicates overwriting earlier ones; assetNames keeps each XML column once, for
                // the merge writer and for GetCachedRow.
                if (_exportedAttributes != null)
                {
                    foreach (var attr in _exportedAttributes!)
                    {
                        var name = attr.DatabaseColumnName;
                        if (attr.DataType == ColumnDataType.XML && !assetNames.Contains(name))
                        {
                            assetNames.Add(name);
                        }
                        assetAttributes[attr.DatabaseColumnName] = attr.DataType;
                    }
                }

                // With Wait mode a writer blocks once MergeChannelCapacity items are queued
                // instead of dropping any, and the options allow only one reader and one writer on
                // the channel.
                _mergeChannel = Channel.CreateBounded<MailMergeWriteArgs>(new BoundedChannelOptions(MergeChannelCapacity)
                {
                    FullMode = BoundedChannelFullMode.Wait,
                    SingleReader = true,
                    SingleWriter = true
                });
                _sendConcurrentQueue = new ConcurrentQueue<SendArgument>();
                // Both semaphores start at zero, so anything waiting on them blocks until another
                // part of the pipeline releases them.
                _sendItemAvailable = new SemaphoreSlim(0);
                _sendSpaceAvailable = new SemaphoreSlim(0);
                // Returns the seed contacts kept in a field for the read task and also hands back
                // the raw seeds used by the seed loop at the end of this method.
                _seedContacts = PluginSeedHelper.GetSeedContacts(channelExecution, InstanceContactKey, ProcessInstance.OperationalDatabase.ConnectionString, _exportedAttributes, out var seeds);

                List<PreviewParameter>? previewParams = null;
                // Preview parameters are gathered from the subject, HTML and text bodies only in
                // test runs; otherwise null is passed on to GetAttributes.
                if (IsTestFulfillmentInstance)
                {
                    previewParams = offerTemplate.Subject.GetPreviewParameters();
                    if (offerTemplate.HTMLContent is not null)
                    {
                        previewParams.AddRange(offerTemplate.HTMLContent.GetPreviewParameters());
                    }
                    if (offerTemplate.TextContent is not null)
                    {
                        previewParams.AddRange(offerTemplate.TextContent.GetPreviewParameters());
                    }
                }

                var dynamicContentParams = GetAttributes(previewParams, true, null);
                // Collects every rejected recipient, sender and seed with a label, for
                // LogInvalidContacts.
                var noContactsList = new List<ContactTarget>();
                // The concurrent pipeline runs only for real sends backed by a dataflow template;
                // test and operational activities take the send-argument branch instead.
                if (!isTestOrOperationalActivity && HasDataflowTemplate)
                {
                    var offerDataSampler = GetOfferDataSampler();

                    // Progress<T> runs the callback on the synchronization context captured here,
                    // or on the thread pool if there is none, so log lines from the three tasks
                    // are not written on the worker threads themselves.
                    Progress<string> progressReport = new Progress<string>(msg =>
                    {
                        LogCurrentActivity(msg, true);
                    });

                    // The read side needs only the sampler, template, channel and seed contacts;
                    // the write side gets the templates, XML column names and batch size. Both
                    // share the progress logger and the client id.
                    var readParameters = new MailMergeParameters
                    {
                        OfferDataSamplerInstance = offerDataSampler,
                        EmailOfferEmailTemplate = offerTemplate,
                        Channel = channel,
                        SeedContacts = _seedContacts,
                        CurrentClientId = GetCurrentClientId(),
                        UpdateLog = progressReport
                    };

                    var writeParameters = new MailMergeParameters
                    {
                        Channel = channel,
                        EmailOfferEmailTemplate = offerTemplate,
                        Templates = personalizeContentTemplates,
                        MailMergeTemplateParameters = templateGlobalConfigurationOptions,
                        TableAssetsAttributeNames = assetNames.ToArray(),
                        MaxSendBatchSize = channel.MaxSendBatchSize,
                        IsTest = IsTestFulfillmentInstance,
                        IsOperationalActivity = false,
                        CurrentClientId = GetCurrentClientId(),
                        UpdateLog = progressReport
                    };

                    // A single token source is shared by all three tasks, so cancelling it signals
                    // reader, merger and sender together; the finally block disposes it on every
                    // exit, including the early return.
                    var runCancellationToken = new CancellationTokenSource();
                    try
                    {
                        var taskCancellationToken = runCancellationToken.Token;
                        // Passing the token to Task.Run as well means a task that has not started
                        // yet when cancellation arrives is never run and ends as canceled.
                        var readContacts = Task.Run(() => ReadContacts(readParameters, taskCancellationToken), taskCancellationToken);
                        var writeContacts = Task.Run(() => ProcessContacts(writeParameters, taskCancellationToken), taskCancellationToken);
                        var sendContacts = Task.Run(() => SendContacts(writeParameters, taskCancellationToken), taskCancellationToken);

                        // Task.WhenAll is created anew on each pass and counts as complete only
                        // once all three tasks have ended, whether they succeeded, faulted or were
                        // canceled.
                        while (!Task.WhenAll(readContacts, writeContacts, sendContacts).IsCompleted)
                        {
                            // A failed progress check cancels the pipeline and returns at once
                            // without waiting for the tasks to stop; isCompleted false tells the
                            // caller the build did not finish.
                            if (!PerformProgressCheck())
                            {
                                runCancellationToken.Cancel();
                                isCompleted = false;
                                return;
                            }
                            // Reading Result on a faulted read task throws AggregateException,
                            // which the catch below unwraps; a normal result that reports no
                            // emails or carries an exception stops the whole pipeline.
                            if (readContacts.IsCompleted)
                            {
                                _noEmailToSend = readContacts.Result?.NoEmailsToSend ?? false;
                                bool hasException = readContacts.Result?.Exception != null;
                                if (_noEmailToSend || hasException)
                                {
                                    runCancellationToken.Cancel();
                                    break;
                                }
                            }
                            // The send task reports its failures through its result rather than by
                            // faulting, so its Exception property is checked here.
                            if (sendContacts.IsCompleted)
                            {
                                if (sendContacts.Result?.Exception != null)
                                {
                                    runCancellationToken.Cancel();
                                    break;
                                }
                            }
                            // The merge task is judged only by its faulted state; its failures
                            // surface as task exceptions.
                            if (writeContacts.IsFaulted)
                            {
                                runCancellationToken.Cancel();
                                break;
                            }
                            // Polling interval between checks, taken from the plugin settings.
                            Thread.Sleep(AppSettingsConfig.Plugins.LuxSci.ProgressCheckInterval);
                        }

                        // After any cancellation the method pauses ten seconds before reading the
                        // tasks' outcomes, giving them time to react to the token.
                        if (runCancellationToken.IsCancellationRequested)
                        {
                            Thread.Sleep(10000);
                        }

                        // Errors are reported in a fixed order of priority: merge first, then
                        // send, then read. Only the first one found is thrown.
                        if (writeContacts.IsFaulted)
                        {
                            var exc = writeContacts.Exception?.GetBaseException();
                            LogCurrentActivity($"Error encountered while merging contacts. {exc?.Message}. Sending process has been cancelled");
                            if (exc != null)
                            {
                                throw exc;
                            }
                        }

                        // If the loop ended early the send task may still be running, and reading
                        // Result blocks until it ends; a canceled task makes Result throw
                        // AggregateException, which the catch below unwraps.
                        if (sendContacts.Result?.Exception != null)
                        {
                            LogCurrentActivity($"Error encountered while sending emails. {sendContacts.Result.Exception.Message}. Sending process has been cancelled");
                            throw sendContacts.Result.Exception;
                        }

                        // With no errors, the read task's counts of invalid contacts and senders
                        // and its list of seed addresses to skip are carried into the checks after
                        // the branch.
                        if (readContacts.Result != null)
                        {
                            if (readContacts.Result.Exception != null)
                            {
                                LogCurrentActivity($"Error encountered while reading offer data sampler. {readContacts.Result.Exception.Message}. Sending process has been cancelled");
                                throw readContacts.Result.Exception;
                            }
                            invalidContact = readContacts.Result.InvalidContact;
                            invalidSender = readContacts.Result.InvalidSender;
                            _skipSeedContacts = readContacts.Result.SkipSeedContacts;
                        }
                    }
                    catch (AggregateException acg)
                    {
                        throw acg.GetBaseException();
                    }
                    finally
                    {
                        runCancellationToken.Dispose();
                    }
                    // Runs only when the pipeline ended without throwing; the contact list is
                    // emptied and the sampler's reader closed.
                    _contactLists.Clear();
                    offerDataSampler.CloseReader();
                }
                else if (sendArgs is not null)
                {
                    foreach (var send in sendArgs!)
                    {
                        foreach (var del in send.SendAddresses)
                        {
                            // Counted before validation, so the total used later for the
                            // all-invalid check includes rejected addresses.
                            totalEmailsToProcess++;
                            // Sender name and address start from the template for each address and
                            // may be replaced by attribute values when dynamic sender details are
                            // on.
                            var from = offerTemplate.SenderName;
                            var fromAddress = offerTemplate.SenderAddress;
                            var emailAddress = del;
                            // An invalid recipient is counted and listed, then skipped before any
                            // row data is built for it.
                            if (!ChannelEmailBase.IsEmailAddressValid(emailAddress))
                            {
                                invalidContact++;
                                noContactsList.Add(new ContactTarget { Name = "Contact", EmailAddress = emailAddress });
                                continue;
                            }
                            var data = new Dictionary<string, object?>();
                            var customHeaders = new List<CustomHeader>();
                            foreach (var param in send.PreviewParameters)
                            {
                                // Prefers the exported attribute with the same ID, so column
                                // renames applied to the cached exported list carry over;
                                // otherwise the parameter's own attribute is used.
                                var attribute = _exportedAttributes!.FirstOrDefault(rec => rec.ID.Equals(param.Attribute.ID)) ?? param.Attribute;
                                // A dynamic-content switch for this attribute changes the column
                                // name on the shared attribute object itself, so the renamed
                                // column is seen everywhere that object is used, including later
                                // rows.
                                if (_dynamicContentAttributeSwitches.ContainsKey(attribute.AttributeStaticID))
                                {
                                    var dynamicContentColumnName = _dynamicContentAttributeSwitches[attribute.AttributeStaticID];
                                    var attributeColumnName = dynamicContentColumnName.Value;
                                    if (attribute is AttributeColumn columnAttr && columnAttr.Column != null)
                                    {
                                        columnAttr.Column.ColumnName = attributeColumnName;
                                    }
                                }
                                param.Attribute = attribute;
                                var fieldName = param.Attribute.DatabaseColumnName;
                                var value = string.Empty;
                                // Column types are added to assetAttributes only while the first
                                // send argument is being processed.
                                if (!headersDescribed)
                                {
                                    assetAttributes[fieldName] = attribute.DataType;
                                }
                                // value is the preview value as text, or an empty string when
                                // there is none; it feeds custom headers and sender details.
                                if (param.PreviewValue is not null)
                                {
                                    value = param.PreviewValue.ToString();
                                }
                                // An attribute-bound header takes the raw text value, even when
                                // empty, and only the first header with a given name is kept for
                                // this row.
                                var header = channel.CustomHeaders?.FirstOrDefault(rec => rec.UseAttribute && rec.CustomHeaderField.DatabaseColumnName.Equals(fieldName));
                                if (header is not null && customHeaders.All(rec => rec.CustomHeaderName != header.CustomHeaderName))
                                {
                                    customHeaders.Add(new CustomHeader
                                    {
                                        CustomHeaderName = header.CustomHeaderName,
                                        CustomHeaderValue = value
                                    });
                                }

                                // The contact key column always holds the recipient address
                                // itself, whatever its preview value, and skips the sender and
                                // type conversion steps.
                                if (InstanceContactKey is not null && fieldName == InstanceContactKey.DatabaseColumnName)
                                {
                                    data[fieldName] = del;
                                    continue;
                                }

                                // With dynamic sender details, matching columns replace the sender
                                // name and address. In test or operational runs outside ops
                                // execution an invalid address throws at once; otherwise it is
                                // caught by the sender check after content generation.
                                if (offerTemplate.UseDynamicSenderDetails)
                                {
                                    if (offerTemplate.SenderAddressAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        if (isTestOrOperationalActivity && !_isOpsExecution && !ChannelEmailBase.IsEmailAddressValid(value))
                                        {
                                            throw LuxSciPelneRexException.WithMessage($"From address '{value}' is not valid");
                                        }
                                        fromAddress = value;
                                    }
                                    if (offerTemplate.SenderNameAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        from = value;
                                    }
                                }

                                object? valueOfParam = param.PreviewValue;
                                // Type conversion applies only when the column is also a
                                // dynamic-content attribute, matched by name ignoring case; other
                                // columns keep the raw preview value.
                                var attrForParam = dynamicContentParams.FirstOrDefault(rec => rec.DatabaseColumnName.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase));
                                if (attrForParam is not null)
                                {
                                    var noNarrowingConversionDataType = attrForParam.DataType;
                                    // An empty or missing preview value becomes null rather than a
                                    // typed default.
                                    if (string.IsNullOrEmpty(param.PreviewValue?.ToString()))
                                    {
                                        valueOfParam = null;
                                    }
                                    else
                                    {
                                        // A failed TryParse leaves the original preview object in
                                        // place. For example, "12.5" on an Integer column stays
                                        // the string "12.5".
                                        switch (noNarrowingConversionDataType)
                                        {
                                            case ColumnDataType.Date:
                                            case ColumnDataType.DateTime:
                                                if (DateTime.TryParse(param.PreviewValue.ToString(), out var tempDateTime))
                                                {
                                                    valueOfParam = tempDateTime;
                                                }
                                                break;
                                            case ColumnDataType.Decimal:
                                            case ColumnDataType.Double:
                                                if (decimal.TryParse(param.PreviewValue.ToString(), out var tempDecimal))
                                                {
                                                    valueOfParam = tempDecimal;
                                                }
                                                break;
                                            case ColumnDataType.BigInteger:
                                                if (long.TryParse(param.PreviewValue.ToString(), out var tempLong))
                                                {
                                                    valueOfParam = tempLong;
                                                }
                                                break;
                                            case ColumnDataType.Integer:
                                                if (int.TryParse(param.PreviewValue.ToString(), out var tempInt))
                                                {
                                                    valueOfParam = tempInt;
                                                }
                                                break;
                                            case ColumnDataType.XML:
                                                // Unlike the other cases this one does not try
                                                // first: malformed XML makes XDocument.Parse throw
                                                // and ends the build.
                                                valueOfParam = XDocument.Parse(param.PreviewValue.ToString()!);
                                                break;
                                            // Numeric text is tried first: "0" gives false and any
                                            // other whole number such as "1" or "-3" gives true.
                                            // Then "true" or "false" in any case, and anything
                                            // else gives false.
                                            case ColumnDataType.Bool:
                                                if (short.TryParse(param.PreviewValue.ToString(), out var shText))
                                                {
                                                    valueOfParam = Convert.ToBoolean(shText);
                                                }
                                                else if (bool.TryParse(param.PreviewValue.ToString(), out var boText))
                                                {
                                                    valueOfParam = boText;
                                                }
                                                else
                                                {
                                                    valueOfParam = false;
                                                }
                                                break;
                                            default:
                                                valueOfParam = param.PreviewValue;
                                                break;
                                        }
                                    }
                                }

                                // Bool columns are stored as real booleans. A value already
                                // converted above prints as "True" or "False" and parses back; an
                                // unconverted "1" fails bool.TryParse and is stored as false.
                                if (param.Attribute.DataType == ColumnDataType.Bool)
                                {
                                    if (valueOfParam is not null && bool.TryParse(valueOfParam.ToString(), out var valueOfParamBool))
                                    {
                                        data[fieldName] = valueOfParamBool;
                                    }
                                    else
                                    {
                                        data[fieldName] = false;
                                    }
                                }
                                else
                                {
                                    data[fieldName] = valueOfParam;
                                }
                            }

                            // Static headers use their configured value. Attribute-bound headers
                            // not already added use the row value, or the placeholder "[Column]" when the value is
                            // missing or empty. For example, an empty Region gives "[Region]".
                            if (channel.CustomHeaders?.Any() ?? false)
                            {
                                // Static headers are added with their configured value every time,
                                // without checking for an earlier header of the same name.
                                foreach (var header in channel.CustomHeaders!)
                                {
                                    if (!header.UseAttribute)
                                    {
                                        customHeaders.Add(new CustomHeader
                                        {
                                            CustomHeaderName = header.CustomHeaderName,
                                            CustomHeaderValue = header.CustomHeaderValue
                                        });
                                        continue;
                                    }
                                    if (customHeaders.Any(rec => rec.CustomHeaderName == header.CustomHeaderName))
                                    {
                                        continue;
                                    }
                                    var emptyFieldMapped = $"[{header.CustomHeaderField.DatabaseColumnName}]";
                                    if (data.TryGetValue(header.CustomHeaderField.DatabaseColumnName, out var dataValue) && dataValue is not null && !string.IsNullOrEmpty(dataValue.ToString()))
                                    {
                                        emptyFieldMapped = data[header.CustomHeaderField.DatabaseColumnName]!.ToString();
                                    }
                                    customHeaders.Add(new CustomHeader
                                    {
                                        CustomHeaderName = header.CustomHeaderName,
                                        CustomHeaderValue = emptyFieldMapped
                                    });
                                }
                            }

                            // Exported columns not covered by this send's parameters get type
                            // defaults so the merge row has every column: null for XML, the
                            // current time for dates, 0 for numbers, false for bools, and a fresh
                            // PreviewParameter's value otherwise.
                            if (_exportedAttributes is not null)
                            {
                                foreach (var attr in _exportedAttributes!)
                                {
                                    if (!data.ContainsKey(attr.DatabaseColumnName))
                                    {
                                        var param = new PreviewParameter(attr);
                                        switch (attr.DataType)
                                        {
                                            case ColumnDataType.XML:
                                                data[attr.DatabaseColumnName] = null;
                                                break;
                                            case ColumnDataType.Date:
                                            case ColumnDataType.DateTime:
                                                data[attr.DatabaseColumnName] = DateTime.Now;
                                                break;
                                            case ColumnDataType.Integer:
                                            case ColumnDataType.Decimal:
                                            case ColumnDataType.BigInteger:
                                            case ColumnDataType.Double:
                                                data[attr.DatabaseColumnName] = 0;
                                                break;
                                            case ColumnDataType.Bool:
                                                data[attr.DatabaseColumnName] = false;
                                                break;
                                            default:
                                                data[attr.DatabaseColumnName] = param.PreviewValue;
                                                break;
                                        }
                                    }
                                }
                            }

                            // Dynamic-content columns still missing end up as null entries that
                            // exist only while content is generated; their names are recorded so
                            // they are removed before the row is serialized.
                            var attributesNotInSend = new List<string>();
                            if (dynamicContentParams.Any())
                            {
                                foreach (var attr in dynamicContentParams)
                                {
                                    if (!data.ContainsKey(attr.DatabaseColumnName))
                                    {
                                        data[attr.DatabaseColumnName] = attr.DataType switch
                                        {
                                            ColumnDataType.Date or ColumnDataType.DateTime or ColumnDataType.DateTime => DateTime.Now,
                                            ColumnDataType.Integer or ColumnDataType.Decimal or ColumnDataType.BigInteger or ColumnDataType.Double => 0,
                                            _ => null,
                                        };
                                        data[attr.DatabaseColumnName] = null;
                                        attributesNotInSend.Add(attr.DatabaseColumnName);
                                    }
                                }
                            }

                            // The row and its column type map are wrapped so GetCachedRow can
                            // format them with the template's date format and XML column names
                            // before personalized content is generated.
                            var mailMergeArgs = new MailMergeWriteArgs
                            {
                                RowData = data,
                                RowDataType = assetAttributes
                            };

                            // Personalized content is generated from the full row, including XML
                            // and placeholder columns, and may change data through the ref
                            // argument; the out value is not used.
                            GeneratePersonalizeContent(templateGlobalConfigurationOptions, mailMergeArgs.GetCachedRow(offerTemplate.SystemDateFormat, assetNames.ToArray()), ref data, out _);

                            // The sender is validated only after content generation, so a dynamic
                            // sender taken from the row is covered; an invalid sender is counted,
                            // listed, and the row dropped.
                            if (!ChannelEmailBase.IsEmailAddressValid(fromAddress))
                            {
                                invalidSender++;
                                noContactsList.Add(new ContactTarget { Name = "Sender", EmailAddress = fromAddress });
                                continue;
                            }


                            // A blank template reply-to falls back to the resolved sender address.
                            var replyToAddress = offerTemplate.ReplyToAddress;
                            if (string.IsNullOrWhiteSpace(replyToAddress))
                            {
                                replyToAddress = fromAddress;
                            }

                            // XML columns, whether exported or sent as parameters, are removed
                            // before the row is serialized, as are the placeholder columns added
                            // above.
                            if (_exportedAttributes is not null)
                            {
                                foreach (var attr in _exportedAttributes!)
                                {
                                    var fieldName = attr.DatabaseColumnName;
                                    if (attr.DataType == ColumnDataType.XML && data.ContainsKey(fieldName))
                                    {
                                        data.Remove(fieldName);
                                    }
                                }
                            }

                            foreach (var para in send.PreviewParameters)
                            {
                                var fieldName = para.Attribute.DatabaseColumnName;
                                if (para.Attribute.DataType == ColumnDataType.XML && data.ContainsKey(fieldName))
                                {
                                    data.Remove(fieldName);
                                }
                            }
                            foreach (var attributeToRemove in attributesNotInSend)
                            {
                                data.Remove(attributeToRemove);
                            }

                            // The hash text joins the execution ID with the trimmed sender name
                            // and address, so every row with the same sender in one execution gets
                            // the same hash; a null sender name would throw at Trim.
                            var hashText = new StringBuilder(256);
                            hashText.Append(ChannelExecutionID);
                            hashText.Append(from.Trim());
                            hashText.Append(fromAddress.Trim());
                            var hash = ToSha256(hashText.ToString());
                            // Serialized after all removals, so the JSON holds only the non-XML
                            // columns that remain.
                            var dataString = JsonConvert.SerializeObject(data);

                            // Rows on this path get a "seed" prefix on the hash; the seed loop
                            // below stores the bare hash.
                            mailMergeArgs.Hash = $"seed{hash}";
                            mailMergeArgs.FromAddress = fromAddress;
                            mailMergeArgs.FromName = from;
                            mailMergeArgs.ReplyToAddress = replyToAddress;
                            // The recipient is always sent under a String column named
                            // "EmailAddress" here, whereas seed rows use the contact key's own
                            // column name and type.
                            mailMergeArgs.EmailAddress = new OfferDataSamplerAttribute
                            {
                                DatabaseColumnName = "EmailAddress",
                                DataType = ColumnDataType.String,
                                Value = emailAddress
                            };
                            mailMergeArgs.BccAddress = bccAddress;
                            mailMergeArgs.CustomHeaders = customHeaders.ToArray();
                            mailMergeArgs.IsRowValid = true;

                            PluginLoggerHelper.TraceVerboseInformation(channel, dataString);

                            mailMergeArgs.ContactData = dataString;

                            // Each valid row is handed over with the channel's maximum send batch
                            // size.
                            SaveMergeContactData(mailMergeArgs, channel.MaxSendBatchSize);
                        }

                        headersDescribed = true;
                    }

                    // In test runs and ops executions a row with no data, SaveContent set and
                    // IsRowValid false is saved after all addresses; the seed loop saves the same
                    // kind of row after valid seeds.
                    if (IsTestFulfillmentInstance || _isOpsExecution)
                    {
                        SaveMergeContactData(new MailMergeWriteArgs { SaveContent = true, IsRowValid = false }, channel.MaxSendBatchSize);
                    }
                }

                // The denominator is the number of addresses seen on the send-argument path, and
                // the selected count on the dataflow path.
                long noContacts = (sendArgs is not null) ? totalEmailsToProcess : SelectedCount;
                // Only in non-test runs with at least one invalid contact, the no-email flag is
                // set to whether every contact was invalid; for example 3 invalid out of 3 gives
                // true, 2 out of 3 gives false.
                if (invalidContact > 0 && !IsTestFulfillmentInstance)
                {
                    _noEmailToSend = (invalidContact == noContacts);
                }

                LogInvalidContacts(channel, noContactsList);

                // When the dynamic-sender check reports every sender invalid, a test run only logs
                // the message, while any other run throws a user-facing exception.
                if (AllDynamicSendersInvalid(offerTemplate.UseDynamicSenderDetails, invalidSender, noContacts))
                {
                    LogCurrentActivity($"Failed to send emails. Sender address could not be resolved. Check if email offer Sender Email attribute is properly mapped and configured.", true);
                    if (!IsTestFulfillmentInstance)
                    {
                        throw LuxSciUserException.WithMessage("Failed to send emails. Sender address could not be resolved. Check if email offer Sender Email attribute is properly mapped and configured.");
                    }
                }

                // When nothing is left to send the message is always logged, but the run fails
                // only if the channel is set to fail when no mail-merge files are generated.
                if (_noEmailToSend)
                {
                    LogCurrentActivity(LuxSciPelneRexException.NoMailMergeHasBeenGeneratedSendingWillBeTerminated().Message);
                    if (channel!.FailIfNoMailMergeFilesGenerated)
                    {
                        throw LuxSciPelneRexException.NoMailMergeHasBeenGeneratedSendingWillBeTerminated();
                    }
                }

                var invalidSeedContacts = 0;
                var invalidSeedSenders = 0;
                var validSeeds = 0;
                var skipSeeds = 0;
                // Seeds are merged after all regular contacts and never during ops execution.
                if (seeds.Any() && !_isOpsExecution)
                {
                    LogCurrentActivity("Starting to process seeds");

                    foreach (var seed in seeds)
                    {
                        // Without dynamic sender details each seed uses the template's sender;
                        // with them both start empty and are filled only from the seed's own
                        // values.
                        string? seedName = !offerTemplate.UseDynamicSenderDetails ? offerTemplate.SenderName : string.Empty;
                        string? seedSenderAddress = !offerTemplate.UseDynamicSenderDetails ? offerTemplate.SenderAddress : string.Empty;
                        string? emailAddress = string.Empty;

                        var data = new Dictionary<string, object?>();
                        var customHeaders = new List<CustomHeader>();
                        bool validSeedSender = false;
                        bool validSeedContact = false;
                        // Each dynamic-content attribute is looked up in the seed, and the
                        // attribute-bound header for that column is built from the seed value or a
                        // default.
                        foreach (var para in dynamicContentParams)
                        {
                            var fieldName = para.DatabaseColumnName;
                            // Column types are added from seed attributes only when no send
                            // argument has set headersDescribed, as on the dataflow path.
                            if (!headersDescribed)
                            {
                                assetAttributes[fieldName] = para.DataType;
                            }
                            if (PluginSeedHelper.SeedContainsAttribute(seed, para, out var seededValue))
                            {
                                // The contact key column gives the seed's recipient address.
                                // validSeedSender is set from whether that address is present and
                                // valid, and an invalid one is counted, listed and ends the
                                // attribute loop early.
                                if (fieldName == InstanceContactKey.DatabaseColumnName)
                                {
                                    validSeedContact = true;
                                    emailAddress = seededValue?.ToString();

                                    validSeedSender = emailAddress is not null;
                                    if (validSeedSender)
                                    {
                                        validSeedSender = ChannelEmailBase.IsEmailAddressValid(emailAddress!);
                                    }

                                    if (!validSeedSender)
                                    {
                                        invalidSeedContacts++;
                                        noContactsList.Add(new ContactTarget { Name = "Seed Contact", EmailAddress = emailAddress });
                                        break;
                                    }
                                }

                                if (offerTemplate.UseDynamicSenderDetails)
                                {
                                    if (offerTemplate.SenderAddressAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        seedSenderAddress = seededValue?.ToString();
                                    }
                                    if (offerTemplate.SenderNameAttribute.DatabaseColumnName.Equals(fieldName))
                                    {
                                        seedName = seededValue?.ToString();
                                    }
                                }

                                // Non-bool seed values are stored as given; bool columns get a
                                // parsed boolean, with false for null or unparseable text such as
                                // "1".
                                if (para.DataType != ColumnDataType.Bool)
                                {
                                    data[fieldName] = seededValue;
                                }
                                else
                                {
                                    if (seededValue is not null && bool.TryParse(seededValue.ToString(), out var boolValue))
                                    {
                                        data[fieldName] = boolValue;
                                    }
                                    else
                                    {
                                        data[fieldName] = false;
                                    }
                                }
                            }
                            else
                            {
                                var param = new PreviewParameter(para);
                                switch (para.DataType)
                                {
                                    case ColumnDataType.XML:
                                        data[fieldName] = null;
                                        break;
                                    case ColumnDataType.Date:
                                    case ColumnDataType.DateTime:
                                        seededValue = DateTime.Now;
                                        data[fieldName] = seededValue;
                                        break;
                                    case ColumnDataType.Integer:
                                    case ColumnDataType.Decimal:
                                    case ColumnDataType.BigInteger:
                                    case ColumnDataType.Double:
                                        seededValue = 0;
                                        data[fieldName] = seededValue;
                                        break;
                                    case ColumnDataType.Bool:
                                        seededValue = false;
                                        data[fieldName] = seededValue;
                                        break;
                                    default:
                                        seededValue = param.PreviewValue;
                                        data[fieldName] = seededValue;
                                        break;
                                }
                            }
                            var header = channel.CustomHeaders?.FirstOrDefault(rec => rec.UseAttribute && rec.CustomHeaderField.DatabaseColumnName.Equals(fieldName));
                            if (header is not null && customHeaders.All(rec => rec.CustomHeaderName != header.CustomHeaderName))
                            {
                                // An empty or missing value gives the placeholder form, for
                                // example "[Region]" for an empty Region column.
                                var emptyFieldMapped = $"[{header.CustomHeaderField.DatabaseColumnName}]";
                                if (!string.IsNullOrEmpty(seededValue?.ToString()))
                                {
                                    emptyFieldMapped = seededValue!.ToString();
                                }
                                customHeaders.Add(new CustomHeader
                                {
                                    CustomHeaderName = header.CustomHeaderName,
                                    CustomHeaderValue = emptyFieldMapped
                                });
                            }
                        }

                        // A seed is merged only when its recipient address was found and valid; a
                        // seed whose values lack the contact key column is skipped without being
                        // counted.
                        if (validSeedSender)
                        {
                            if (!validSeedContact)
                            {
                                invalidSeedContacts++;
                            }

                            // An invalid seed sender, including an empty dynamic one, is counted,
                            // listed and skipped.
                            if (!ChannelEmailBase.IsEmailAddressValid(seedSenderAddress))
                            {
                                invalidSeedSenders++;
                                noContactsList.Add(new ContactTarget { Name = "Seed Sender", EmailAddress = seedSenderAddress });
                                continue;
                            }
                            if (validSeedContact && string.IsNullOrEmpty(seedName) && string.IsNullOrEmpty(seedSenderAddress))
                            {
                                invalidSeedSenders++;
                                continue;
                            }

                            // Only static headers are added here; attribute-bound headers for
                            // seeds come only from the dynamic-content loop above.
                            if (channel.CustomHeaders?.Any() ?? false)
                            {
                                foreach (var header in channel.CustomHeaders!)
                                {
                                    if (!header.UseAttribute)
                                    {
                                        customHeaders.Add(new CustomHeader
                                        {
                                            CustomHeaderName = header.CustomHeaderName,
                                            CustomHeaderValue = header.CustomHeaderValue
                                        });
                                    }
                                }
                            }

                            // Personalize-content values produced from the seed overwrite any
                            // matching keys in the row before content is generated.
                            foreach (var dynamicContent in channelExecution.OfferTemplate.ProcessPersonalizeContentInsert(seed, _exportedAttributes!.ToList(), this))
                            {
                                data[dynamicContent.Key] = dynamicContent.Value;
                            }

                            var mailMergeArgs = new MailMergeWriteArgs
                            {
                                RowData = data,
                                RowDataType = assetAttributes
                            };

                            GeneratePersonalizeContent(templateGlobalConfigurationOptions, mailMergeArgs.GetCachedRow(offerTemplate.SystemDateFormat, assetNames?.ToArray()), ref data, out _);

                            // Reply-to falls back to the seed's sender address, and an empty
                            // sender name is replaced by that address before it enters the hash.
                            string rplyTo = offerTemplate.ReplyToAddress;
                            if (string.IsNullOrWhiteSpace(rplyTo))
                            {
                                rplyTo = seedSenderAddress;
                            }
                            if (string.IsNullOrWhiteSpace(seedName))
                            {
                                seedName = seedSenderAddress;
                            }

                            if (_exportedAttributes is not null)
                            {
                                foreach (var attr in _exportedAttributes!)
                                {
                                    var fieldName = attr.DatabaseColumnName;
                                    if (attr.DataType == ColumnDataType.XML && data.ContainsKey(fieldName))
                                    {
                                        data.Remove(fieldName);
                                    }
                                }
                            }
                            var dataString = JsonConvert.SerializeObject(data);

                            // Hash text is built the same way as for regular contacts, from the
                            // execution ID and the trimmed seed sender name and address.
                            var hashText = new StringBuilder(256);
                            hashText.Append(ChannelExecutionID);
                            hashText.Append(seedName.Trim());
                            hashText.Append(seedSenderAddress.Trim());
                            var hash = ToSha256(hashText.ToString());

                            mailMergeArgs.Hash = hash;
                            mailMergeArgs.FromAddress = seedSenderAddress;
                            mailMergeArgs.FromName = seedName;
                            mailMergeArgs.ReplyToAddress = rplyTo;
                            mailMergeArgs.EmailAddress = new OfferDataSamplerAttribute
                            {
                                DatabaseColumnName = InstanceContactKey.DatabaseColumnName,
                                DataType = InstanceContactKey.DataType,
                                Value = emailAddress,
                            };
                            mailMergeArgs.BccAddress = bccAddress;
                            mailMergeArgs.CustomHeaders = customHeaders.ToArray();
                            mailMergeArgs.IsRowValid = true;
                            // Seeds whose address is on the skip list are compared ignoring case
                            // and counted as skipped after the row is fully built, but never
                            // saved.
                            if (_skipSeedContacts.Any(rec => rec.Equals(emailAddress, StringComparison.InvariantCultureIgnoreCase)))
                            {
                                skipSeeds++;
                                continue;
                            }
                            mailMergeArgs.ContactData = dataString;
                            SaveMergeContactData(mailMergeArgs, channel.MaxSendBatchSize);
                            validSeeds++;
                        }
                    }
                    LogCurrentActivity("Processing seeds completed");
                    // The closing save, with SaveContent set, runs only when at least one seed row
                    // was saved.
                    if (validSeeds > 0)
                    {
                        SaveMergeContactData(new MailMergeWriteArgs { SaveContent = true, IsRowValid = false }, channel.MaxSendBatchSize);
                        LogCurrentActivity($"Merge seed data completed: {validSeeds}");
                    }

                    // noContactsList still holds the entries from the contact path, so those are
                    // passed again together with the rejected seeds.
                    LogInvalidContacts(channel, noContactsList);

                    if (skipSeeds > 0)
                    {
                        LogCurrentActivity($"Skip seed email(s): {skipSeeds}.");
                    }

                    // A test run whose seeds all failed throws. When both counts are non-zero the
                    // sender count replaces the contact count, and the message is joined with no
                    // space, for example "No valid seed contact to send.Invalid seed email(s): 2".
                    if (IsTestFulfillmentInstance && seeds.Any() && validSeeds == 0)
                    {
                        var details = string.Empty;
                        if (invalidSeedContacts > 0)
                        {
                            details = $"Invalid seed email(s): {invalidSeedContacts}";
                        }
                        if (invalidSeedSenders > 0)
                        {
                            details = $"Invalid seed sender email(s): {invalidSeedSenders}";
                        }
                        details = $"No valid seed contact to send." + details;
                        throw LuxSciPelneRexException.WithMessage(details);
                    }
                }
            }
            catch (Exception exc)
            {
                // Every error, including the deliberate ones above, is logged as a business error
                // and then rethrown with its original stack trace.
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }
        }
    }
}
