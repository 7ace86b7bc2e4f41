/*
 * Reads offer rows one at a time, turns each into a map from mPulse column names to formatted
 * values, renders the message text with personalized and optionally shortened links, and adds the
 * row to member-list and event-upload batches. ReadContacts is the producer: it puts full batches
 * on two shared queues, _batchMemberListUploadQueue and _batchEventUploadQueue, and ends each
 * queue with an IsCompleted item, which also carries the exception if reading fails.
 * MemberListUpload is a consumer of the member-list queue: it starts one upload task per batch, up
 * to the channel's MaxThreshold at a time, and sums their stats when it meets the completion item.
 * Both sides stop waiting 24 hours after they start.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public partial class ActionInstanceMPulse : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Producer loop. The returned TotalRowCount counts only rows that reach the end of the
        /// loop body, so rows skipped as already processed and rows with an empty contact key are
        /// left out, and the latter go to InvalidRowCount instead.
        /// </summary>
        private BatchExportContactResult ReadContacts(BatchExportContactArgs args, CancellationToken cancellationToken)
        {
            // These casts run before the try block, so a failure here throws without putting
            // completion items on either queue.
            var channelExecution = (ActionChannelExecution)ProcessAction;
            var accessKeyData = (ChannelmPulse)channelExecution.Channel;
            var template = (SMSTemplate)channelExecution.OfferTemplate;

            DateTime timeout;

            try
            {
                var invalidRow = 0;
                var offerRow = 0;
                // This deadline is used only by the queue-full wait loops below. Once it passes,
                // those loops exit at once and rows are read without waiting for the queues to
                // drain.
                timeout = DateTime.Now.AddHours(24); // 24 hours
                var batchExportContactResult = new BatchExportContactResult();
                // The first row is read before the loop, and each path through the loop reads the
                // next one. A null row ends the loop.
                var attributes = args.OfferSampler.ReadNextRow();

                // Maps a mobile number to (composite contact key → rendered content) for the
                // current event batch. It is copied into each event batch and cleared along with
                // eventUploadBatchData.
                var rpMultipleContact = new Dictionary<string, Dictionary<string, string>>();
                // Source of the main message text. If no template has the MPulseContent tag, a
                // null source is passed to TranslateContent.
                var mPulseContent = args.Templates
                    .Where(mc => mc.Tag == MPulseContent)
                    .FirstOrDefault();
                // The channel's first web adaptor is the fallback link handler when the template's
                // URL shortener is not enabled.
                IWebAdaptor webAdaptor = null;
                if (accessKeyData?.WebAdaptors.Count > 0)
                {
                    webAdaptor = accessKeyData.WebAdaptors.FirstOrDefault();
                }
                var memberListBatchData = new List<Dictionary<string, object>>();
                var eventUploadBatchData = new List<Dictionary<string, object>>();
                var batchCount = 0;
                var eventBatchCount = 0;
                // Contact IDs already handled, one set for the member list (true) and one for
                // event upload (false). Rows found in them are left out of the matching batch.
                var processedMemberListContacts = MPulseHelper.GetLastRpContactIds(this, true);
                var processedEventUploadContacts = MPulseHelper.GetLastRpContactIds(this, false);

                // Precomputed so IsContactProcessed is only called when there is something to
                // match against.
                var hasProcessedMemberListContacts = processedMemberListContacts != null && processedMemberListContacts.Any();
                var hasProcessedEventUploadContacts = processedEventUploadContacts != null && processedEventUploadContacts.Any();
                while (attributes != null)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        LogCurrentActivity("Reading contacts have been cancelled.", true);
                        break;
                    }
                    // When a row is found in only one set, it is still built and added to the
                    // other batch only (see the checks before batching).
                    var memberListRpContactIdExist = hasProcessedMemberListContacts && MPulseHelper.IsContactProcessed(this, attributes, processedMemberListContacts);
                    var eventUploadRpContactIdExist = hasProcessedEventUploadContacts && MPulseHelper.IsContactProcessed(this, attributes, processedEventUploadContacts);
                    // Found in both sets: nothing is left to upload for this row, so the next row
                    // is read without counting this one.
                    if (memberListRpContactIdExist && eventUploadRpContactIdExist)
                    {
                        attributes = args.OfferSampler.ReadNextRow();
                        continue;
                    }
                    var isContactInvalid = false;
                    var memberData = new Dictionary<string, object>();
                    var personalizeLink = new Dictionary<string, string>();
                    // A row's attributes are processed in order. The first one whose reformatted
                    // name is new decides that column's value and its link substitution.
                    foreach (var iRowAttribute in attributes)
                    {
                        if (iRowAttribute is OfferDataSamplerAttribute attribute)
                        {
                            // Only used on mPulse so all dw field must have to convert to mPulse column here.
                            var reformatContactAttributeName = MPulseHelper.ReformatAttributeName(attribute.DatabaseColumnName);
                            // The contact key column is matched case-insensitively. An empty value
                            // makes the whole row invalid, and the break leaves memberData partly
                            // filled, but that row is then discarded.
                            if (string.Equals(attribute.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (string.IsNullOrEmpty(attribute.Value?.ToString()))
                                {
                                    invalidRow++;
                                    isContactInvalid = true;
                                    break;                                    
                                }
                                else
                                {
                                    // Whatever the key column is called, its value is stored under
                                    // "mobilephone". The grouping by mobile number further down
                                    // looks up exactly this name.
                                    reformatContactAttributeName = "mobilephone"; // This is mandatory mPulse column           
                                }
                            }

                            // Apply formatting to all contact attributes
                            object iRowAttributeValue;
                            // A case matches only when both the runtime type and the declared
                            // DataType agree. Dates held as strings are parsed first, then date
                            // values are formatted with the template's SystemDateFormat. Time
                            // values become 24-hour "HH:mm:ss" text. Money and Double values,
                            // whether double or decimal, get the "#.00" pattern. Any other type
                            // falls to the default branch.
                            switch (attribute.Value)
                            {
                                case string stringAttributeValue when attribute.DataType == ColumnDataType.DateTime || attribute.DataType == ColumnDataType.Date:
                                    var dataTimeAttributeValue = ProcessInstance.QueryGenerator.TryParseFormattedDatetime(stringAttributeValue);
                                    iRowAttributeValue = MPulseHelper.GetFormattedValue(_attributeFormattingDictionary, reformatContactAttributeName, template.SystemDateFormat, dataTimeAttributeValue);
                                    break;
                                case DateTime dateTimeAttributeValue when attribute.DataType == ColumnDataType.DateTime || attribute.DataType == ColumnDataType.Date:
                                    iRowAttributeValue = MPulseHelper.GetFormattedValue(_attributeFormattingDictionary, reformatContactAttributeName, template.SystemDateFormat, dateTimeAttributeValue);
                                    break;
                                case DateTime timeAttributeValue when attribute.DataType == ColumnDataType.Time:
                                    iRowAttributeValue = timeAttributeValue.ToString("HH:mm:ss");
                                    break;
                                case double moneyDoubleAttributeValue when attribute.DataType == ColumnDataType.Money:
                                    iRowAttributeValue = MPulseHelper.GetFormattedValue(_attributeFormattingDictionary, reformatContactAttributeName, "#.00", moneyDoubleAttributeValue);
                                    break;
                                case decimal moneyDecimalAttributeValue when attribute.DataType == ColumnDataType.Money:
                                    iRowAttributeValue = MPulseHelper.GetFormattedValue(_attributeFormattingDictionary, reformatContactAttributeName, "#.00", moneyDecimalAttributeValue);
                                    break;
                                case double doubleAttributeValue when attribute.DataType == ColumnDataType.Double:
                                    iRowAttributeValue = MPulseHelper.GetFormattedValue(_attributeFormattingDictionary, reformatContactAttributeName, "#.00", doubleAttributeValue);
                                    break;
                                case decimal decimalAttributeValue when attribute.DataType == ColumnDataType.Double:
                                    iRowAttributeValue = MPulseHelper.GetFormattedValue(_attributeFormattingDictionary, reformatContactAttributeName, "#.00", decimalAttributeValue);
                                    break;
                                default:
                                    // Untyped columns and the RPContactId column are always stored
                                    // as text, with an empty string for null.
                                    if (attribute.DataType == ColumnDataType.None || string.Equals(reformatContactAttributeName, RPContactId, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        iRowAttributeValue = attribute.Value?.ToString() ?? string.Empty;
                                        break;
                                    }
                                    // A null Bool value is sent as false rather than null. Other
                                    // nulls pass through unchanged at the next step.
                                    if (attribute.DataType == ColumnDataType.Bool && attribute.Value == null)
                                    {
                                        iRowAttributeValue = false;
                                        break;
                                    }
                                    iRowAttributeValue = attribute.Value;
                                    break;
                            }
                            // A second attribute that maps to a name already present is ignored,
                            // including for link personalization.
                            if (!memberData.ContainsKey(reformatContactAttributeName))
                            {
                                if (attribute.DataType == ColumnDataType.XML)
                                {
                                    // XML columns are stored as a parsed XElement rather than the
                                    // formatted value, and null becomes an empty <R/> element.
                                    // Malformed XML throws out of the loop into the catch block,
                                    // which ends both queues with the error.
                                    memberData.Add(reformatContactAttributeName, attribute.Value != null ? XElement.Parse(attribute.Value.ToString()) : XElement.Parse("<R/>"));
                                }
                                else
                                {
                                    memberData.Add(reformatContactAttributeName, iRowAttributeValue);
                                }
                                // Builds this row's copy of every template link. personalizeLink
                                // holds the partly filled link between attributes, so each
                                // attribute substitutes its own placeholder into the result left
                                // by earlier ones. For example, a link with placeholders for
                                // columns A and B has A filled in when A is processed, then B
                                // filled into that result.
                                foreach (var link in _personalizeLink)
                                {
                                    var updatedLink = link.Value;

                                    if (personalizeLink.TryGetValue(link.Key, out var value))
                                    {
                                        updatedLink = value;
                                    }

                                    // The test uses the template's original link, while the
                                    // replacement is applied to the row's current version of it.
                                    if (link.Value.Contains(MPulseHelper.ReformatCustomFieldName(reformatContactAttributeName)))
                                    {
                                        var formattedVal = string.Empty;

                                        // Link values are formatted separately from memberData
                                        // values. Dates are re-parsed and written with
                                        // SystemDateFormat, and money is written as currency in
                                        // the current culture. If either parse fails, an empty
                                        // string is substituted.
                                        switch (attribute.DataType)
                                        {
                                            case ColumnDataType.Date:
                                            case ColumnDataType.DateTime:
                                                if (DateTime.TryParse(iRowAttributeValue?.ToString(), out var convertedValue))
                                                {
                                                    formattedVal = convertedValue.ToString(template.SystemDateFormat);
                                                }
                                                break;
                                            case ColumnDataType.Money:
                                                if (decimal.TryParse(iRowAttributeValue?.ToString(), out var decimalValue))
                                                {
                                                    formattedVal = string.Format(CultureInfo.CurrentCulture, "{0:c}", decimalValue);
                                                }
                                                break;
                                            default:
                                                formattedVal = iRowAttributeValue?.ToString();
                                                break;
                                        }

                                        // The value is URL-encoded so that spaces, ampersands and
                                        // similar characters cannot break the query string.
                                        updatedLink = updatedLink.Replace(MPulseHelper.ReformatCustomFieldName(reformatContactAttributeName), HttpUtility.UrlEncode(formattedVal));
                                    }

                                    // Written back even when unchanged, so every template link has
                                    // an entry once any attribute has been added. The lookups by
                                    // link.Key further down rely on that.
                                    personalizeLink[link.Key] = updatedLink;
                                }

                            }
                        }
                    }
                    // Invalid rows are never batched and are not counted in offerRow.
                    if (isContactInvalid)
                    {
                        attributes = args.OfferSampler.ReadNextRow();
                        continue;
                    }

                    // After rendering, any placeholder still left for a memberData key is replaced
                    // with the value's string form. For XML columns that is the element's XML
                    // text.
                    var offerContent = TranslateContent(mPulseContent?.Source, memberData);

                    offerContent = memberData.Aggregate(offerContent,
                        (current, data) => current.Replace(MPulseHelper.ReformatCustomFieldName(data.Key), $"{data.Value}")); //support xml field

                    //Translate dynamic asset here
                    foreach (var offerDynamicAsset in _dynamicAssets)
                    {
                        // Asset keys are matched against template IDs in "N" format (32 hex
                        // digits, no hyphens), ignoring case. If nothing matches and the key
                        // starts with an uppercase 'X', every leading 'X' is trimmed and the match
                        // is tried again.
                        var affectedContent = QueryGeneratorHelper.RemoveIllegalCharacters(offerDynamicAsset.Key);
                        var selectedTemplate = args.Templates
                        .Where(ts => affectedContent.Equals(ts.Id?.ToString("N"), StringComparison.InvariantCultureIgnoreCase))
                        .FirstOrDefault();

                        var translatedContent = string.Empty;
                        if (selectedTemplate == null && affectedContent.StartsWith('X'))
                        {
                            selectedTemplate = args.Templates
                            .Where(ts => affectedContent.TrimStart('X').Equals(ts.Id?.ToString("N"), StringComparison.InvariantCultureIgnoreCase))
                            .FirstOrDefault();
                        }
                        if (selectedTemplate != null)
                        {
                            translatedContent = TranslateContent(selectedTemplate?.Source, memberData);
                        }
                        // An asset whose template is not found is replaced with an empty string,
                        // so its placeholder is removed from the content.
                        offerContent = offerContent.Replace(offerDynamicAsset.Key, translatedContent);
                    }

                    // If the chosen adaptor is null, links are inserted filled in but not
                    // shortened, in the else branch below.
                    var webAdaptor2 = (template.IsUrlShortenerEnabled) ? template.SelectedURLShortener : webAdaptor; // Use the system default if no shortener was found
                    // A data context is opened for each row and disposed at the end of this loop
                    // iteration. It is used only to load the channel execution that is passed to
                    // GetURLCampaignAttributes.
                    using var workflowDataContextForThisThread = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString, false);
                    var ice = WorkflowHelper.GetChannelExecution(workflowDataContextForThisThread.Context, ChannelExecutionID);
                    // Each template link is handled by its key. With an adaptor, a link whose key
                    // does not appear in the content is skipped entirely.
                    foreach (var link in _personalizeLink)
                    {
                        if (webAdaptor2 != null)
                        {
                            var uriBuilder = new UriBuilder(personalizeLink[link.Key]);
                            var updatedLink = personalizeLink[link.Key];

                            if (offerContent.Contains(link.Key))
                            {
                                if(!string.IsNullOrWhiteSpace(webAdaptor2.WebSiteURL))
                                {

                                    UriBuilder source = new UriBuilder(webAdaptor2.WebSiteURL);
                                    // A link that points to a different host or scheme than the
                                    // adaptor's site URL is inserted as filled in, with no
                                    // campaign parameters and no shortening. continue moves on to
                                    // the next link.
                                    if (source.Host != uriBuilder.Host || source.Scheme != uriBuilder.Scheme)
                                    {
                                        offerContent = offerContent.Replace(link.Key, updatedLink);
                                        continue;
                                    }
                                }

                                // Campaign attributes are fetched again for every link of every
                                // row.
                                List<URLAttribute> attributeList = webAdaptor2.GetURLCampaignAttributes(this.ProcessInstance.OperationalDatabase.ConnectionString, ice, null, null, this.ProcessInstance.DatabaseObjects.ClientID, this.IsTestFulfillmentInstance);
                                // The separator starts as "?" when the link has no query and "&"
                                // when it has one, and an "&" is added before each later pair.
                                // Trace for a link with no query and constant attributes a=1 and
                                // b=2: "?" → "?a=1" → "?a=1&" → "?a=1&b=2". Attributes that are
                                // not constants, or are parameters, contribute no pair.
                                string urlContinuExpression = string.IsNullOrEmpty(uriBuilder.Query) ? "?" : "&";
                                foreach (URLAttribute urlAttribute in attributeList)
                                {
                                    if (urlContinuExpression.Length > 1)
                                        urlContinuExpression += "&";
                                    if (urlAttribute.Attribute is AttributeConstant attribute && !(attribute is AttributeParameter))
                                        urlContinuExpression = $"{urlContinuExpression}{urlAttribute.ParameterName}={attribute.Value}";
                                }

                                var webAdaptorUrlForShorten = updatedLink;
                                if (attributeList.Any()) webAdaptorUrlForShorten = updatedLink + urlContinuExpression;
                                if (uriBuilder.Scheme != Uri.UriSchemeHttp && uriBuilder.Scheme != Uri.UriSchemeHttps)
                                {
                                    webAdaptorUrlForShorten = "http://" + webAdaptorUrlForShorten;
                                }
                                // The shortened URL replaces every occurrence of the link key in
                                // the content.
                                var shortenUrl = webAdaptor2.ShortenURL(webAdaptorUrlForShorten, args.OperationalConnectionString);

                                offerContent = offerContent.Replace(link.Key, shortenUrl);
                            }
                        }
                        else
                        {
                            offerContent = offerContent.Replace(link.Key, personalizeLink[link.Key]);
                        }
                    }

                    // Grouping happens only when the row has both a mobile number and an
                    // RPContactId. The RPContactId lookup uses the dictionary's default,
                    // case-sensitive comparer.
                    if (memberData.ContainsKey("mobilephone") && memberData.TryGetValue(RPContactId, out var rpContactId))
                    {
                        // The composite key is "contactId|channelExecutionId|channelId". A repeat
                        // of the same key under the same number overwrites the earlier content.
                        string rpContactIdForMultipleContent = $"{rpContactId}|{ChannelExecutionID}|{accessKeyData.ID}";
                        var mobilePhoneForMultipleContent = new Dictionary<string, string>
                        {
                            { rpContactIdForMultipleContent, offerContent }
                        };

                        // Contacts sharing a mobile number within one event batch are grouped
                        // under that number.
                        var mobilePhoneKey = memberData["mobilephone"].ToString();
                        if (rpMultipleContact.TryGetValue(mobilePhoneKey, out var existingMultipleContent))
                            existingMultipleContent[rpContactIdForMultipleContent] = offerContent;
                        else
                            rpMultipleContact.Add(mobilePhoneKey, mobilePhoneForMultipleContent);
                    }

                    // The same dictionary object is added to both lists. ToList below copies only
                    // the list, so member-list and event batches share the row dictionaries.
                    if (!memberListRpContactIdExist)
                    {
                        memberListBatchData.Add(memberData);
                    }
                    if (!eventUploadRpContactIdExist)
                    {
                        eventUploadBatchData.Add(memberData);
                    }

                    // The batch is snapshotted with ToList before Clear, so emptying the working
                    // list does not empty the queued batch. For example, with
                    // MaxListUploadBatchSize 500 and 1,200 eligible rows, batches 1 and 2 hold 500
                    // rows each here, and batch 3 holds the remaining 200 when it is flushed after
                    // the loop.
                    if (memberListBatchData.Count >= args.MaxListUploadBatchSize)
                    {
                        batchCount++;
                        _batchMemberListUploadQueue.Enqueue(new MemberListBatchArgs
                        {
                            Batch = batchCount,
                            CachedContacts = memberListBatchData.ToList(),
                            ExecutionCacheKey = MemberListCacheKey
                        });

                        memberListBatchData.Clear();
                    }

                    // An event batch also carries a copy of the outer mobile-number map. Clearing
                    // rpMultipleContact afterwards does not empty the copy, and the next batch's
                    // grouping starts fresh.
                    if (eventUploadBatchData.Count >= args.MaxEventUploadBatchSize)
                    {
                        eventBatchCount++;
                        _batchEventUploadQueue.Enqueue(new EventUploadBatchQueueArgs
                        {
                            Batch = eventBatchCount,
                            CachedContacts = eventUploadBatchData.ToList(),
                            ExecutionCacheKey = EventUploadQueueCacheKey,
                            CachedContactsMobile = rpMultipleContact.ToDictionary(mobilePhone => mobilePhone.Key, mobilePhone => mobilePhone.Value),
                            IsCompleted = false
                        });
                        eventUploadBatchData.Clear();
                        rpMultipleContact.Clear();
                    }

                    // Wait until internal queue is drained
                    // Timeout at the 24 hour mark. In this case progress also stops.
                    var memberListUploadTask = Task.Factory.StartNew(() =>
                    {
                        // Back-pressure is checked after every row. Reading pauses while either
                        // queue holds more than 5000 batches, checking every 100 ms.
                        while (_batchMemberListUploadQueue.Count > 5000 && DateTime.Now < timeout)
                        {
                            LogCurrentActivity("Member list upload internal queue is full. Waiting another 100ms...");
                            Thread.Sleep(100);
                        }
                    }, cancellationToken);
                    var eventUploadTask = Task.Factory.StartNew(() =>
                    {
                        while (_batchEventUploadQueue.Count > 5000 && DateTime.Now < timeout)
                        {
                            LogCurrentActivity("Event upload internal queue is full. Waiting another 100ms...");
                            Thread.Sleep(100);
                        }
                    }, cancellationToken);

                    try
                    {
                        // Any exception from the wait is swallowed, including cancellation. The
                        // token is checked again at the top of the loop, which then breaks.
                        Task.WaitAll([memberListUploadTask, eventUploadTask],
                            cancellationToken);
                    }
                    catch (Exception) // it maybe OperationCanceledException, or other exception
                    { }
                    finally
                    {
                        // Runs even when the wait ended early. DisposeInternalTasks tolerates
                        // tasks that have not finished.
                        DisposeInternalTasks(memberListUploadTask, eventUploadTask);
                    }

                    attributes = args.OfferSampler.ReadNextRow();
                    offerRow++;
                }

                // The counts are set even when the loop ended through cancellation.
                batchExportContactResult.TotalRowCount = offerRow;
                batchExportContactResult.InvalidRowCount = invalidRow;

                // Flushes the last, partial batch. TotalMemberListBatchCount is set after this
                // flush so that it includes that batch.
                if (memberListBatchData.Count > 0)
                {
                    batchCount++;
                    _batchMemberListUploadQueue.Enqueue(new MemberListBatchArgs
                    {
                        Batch = batchCount,
                        CachedContacts = memberListBatchData.ToList(),
                        ExecutionCacheKey = MemberListCacheKey
                    });
                    memberListBatchData.Clear();
                }
                TotalMemberListBatchCount = batchCount;

                if (eventUploadBatchData.Count > 0)
                {
                    eventBatchCount++;
                    _batchEventUploadQueue.Enqueue(new EventUploadBatchQueueArgs
                    {
                        Batch = eventBatchCount,
                        CachedContacts = eventUploadBatchData.ToList(),
                        ExecutionCacheKey = EventUploadQueueCacheKey,
                        CachedContactsMobile = rpMultipleContact.ToDictionary(mobilePhone => mobilePhone.Key, mobilePhone => mobilePhone.Value),
                        IsCompleted = false
                    });
                    eventUploadBatchData.Clear();
                    rpMultipleContact.Clear();
                }
                // Completion items are queued after all data batches, so a consumer sees every
                // batch before it sees the end marker.
                _batchEventUploadQueue.Enqueue(new EventUploadBatchQueueArgs
                {
                    IsCompleted = true
                });

                _batchMemberListUploadQueue.Enqueue(new MemberListBatchArgs
                {
                    IsCompleted = true
                });

                return batchExportContactResult;
            }
            catch (Exception exception)
            {
                // Consumers are told to stop and are given the cause, so they do not poll until
                // the 24-hour deadline. The exception is then rethrown with its stack trace kept.
                _batchMemberListUploadQueue.Enqueue(new MemberListBatchArgs
                {
                    IsCompleted = true,
                    Error = exception
                });

                _batchEventUploadQueue.Enqueue(new EventUploadBatchQueueArgs
                {
                    IsCompleted = true,
                    Error = exception
                });

                LoggerHelper.HandleException(exception, "Business Error");

                throw;
            }
        }

        /// <summary>
        /// Task.Dispose throws InvalidOperationException for a task that has not finished. Each
        /// dispose is wrapped so that one such failure neither stops the others nor reaches the
        /// reading loop.
        /// </summary>
        private static void DisposeInternalTasks(params Task[] tasks)
        {
            if (tasks == null || !tasks.Any())
                return;

            foreach (var task in tasks)
            {
                try
                {
                    task.Dispose();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Consumer of the member-list queue. It polls every 100 ms while the queue is empty, runs
        /// each batch as a background UpdateOrInsertContact task, and totals the stats reported by
        /// MonitorMemberListUploadTasks.
        /// </summary>
        private MemberListBatchUploadStats MemberListUpload(BatchUploadContactArgs args, CancellationToken cancellationToken)
        {
            Stopwatch stopWatch = null;
            try
            {
                if (args.Channel == null)
                {
                    // Thrown inside the try block, so it is logged and rethrown. stopWatch is
                    // still null at this point, so no duration is logged.
                    throw new mPulsePelneRexException("No instance of the mPulse channel was found");
                }
                var timeout = DateTime.Now.AddHours(24); // 24 hours
                var tasks = new List<Task<MemberListBatchUploadResult>>();
                var completed = false;
                var totalMemberListUploadStats = new MemberListBatchUploadStats();
                stopWatch = new Stopwatch();
                stopWatch.Start();
                LogCurrentActivity("Pelnerex processing complete, handed over to [" + args.Channel.ChannelLabel + "]");
                // The loop ends on a completion item, on cancellation, or at the 24-hour deadline.
                // Only the completion-item path collects stats for tasks that are still
                // outstanding.
                while (!completed && DateTime.Now < timeout)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        LogCurrentActivity("Member list upload have been cancelled");
                        break;
                    }
                    if (_batchMemberListUploadQueue.TryDequeue(out var nextArgs))
                    {
                        // An error item ends the loop the same way as normal completion. The
                        // producer's exception is not rethrown here, and the stats gathered so far
                        // are returned.
                        if (nextArgs.IsCompleted || nextArgs.Error != null)
                        {
                            completed = true;
                            var memberListUploadStats = MonitorMemberListUploadTasks(args.Channel, tasks, cancellationToken);
                            // With asynchronous list upload enabled, per-contact counts are not
                            // added, and only the batch counts are totalled.
                            if (!args.Channel.AsynchronousListUploadEnabled)
                            {
                                totalMemberListUploadStats.TotalSuccess += memberListUploadStats.TotalSuccess;
                                totalMemberListUploadStats.TotalFailure += memberListUploadStats.TotalFailure;
                                totalMemberListUploadStats.TotalFailureIgnored += memberListUploadStats.TotalFailureIgnored;
                                totalMemberListUploadStats.TotalInvalid += memberListUploadStats.TotalInvalid;
                            }

                            totalMemberListUploadStats.TotalBatchFailed += memberListUploadStats.TotalBatchFailed;
                            totalMemberListUploadStats.TotalBatchProcessed += memberListUploadStats.TotalBatchProcessed;
                            // completed is now true, so continue leaves the loop through its
                            // condition.
                            continue;
                        }

                        // Throttles to MaxThreshold concurrent uploads. Only the monitor call can
                        // shrink tasks, so this loop ends only once MonitorMemberListUploadTasks
                        // has removed enough entries from it.
                        while (tasks.Count >= args.Channel.MaxThreshold)
                        {
                            var memberListUploadStats = MonitorMemberListUploadTasks(args.Channel, tasks, cancellationToken);
                            if (!args.Channel.AsynchronousListUploadEnabled)
                            {
                                totalMemberListUploadStats.TotalSuccess += memberListUploadStats.TotalSuccess;
                                totalMemberListUploadStats.TotalFailure += memberListUploadStats.TotalFailure;
                                totalMemberListUploadStats.TotalFailureIgnored += memberListUploadStats.TotalFailureIgnored;
                                totalMemberListUploadStats.TotalInvalid += memberListUploadStats.TotalInvalid;
                            }

                            totalMemberListUploadStats.TotalBatchFailed += memberListUploadStats.TotalBatchFailed;
                            totalMemberListUploadStats.TotalBatchProcessed += memberListUploadStats.TotalBatchProcessed;
                        }

                        // nextArgs is a new variable on each pass, so each task captures its own
                        // batch.
                        var updateOrInsertContactTask = Task.Factory.StartNew(() =>
                        {
                            return MPulseHelper.UpdateOrInsertContact(args.Channel, nextArgs, false, out _);
                        }, cancellationToken);
                        // A task started just as cancellation arrives is not tracked, and its
                        // result is not counted.
                        if (!cancellationToken.IsCancellationRequested)
                        {
                            tasks.Add(updateOrInsertContactTask);
                        }
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
                stopWatch.Stop();

                return totalMemberListUploadStats;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
            finally
            {
                if (stopWatch != null)
                {
                    stopWatch.Stop();
                    var ts = stopWatch.Elapsed;
                    // Days come first in the output. For example, 1 day, 2 hours, 3 minutes and 4
                    // seconds is written as "1:02:03:04".
                    string fr = string.Format("{3:d}:{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Days);
                    LogCurrentActivity("[" + args.Channel.ChannelLabel + "] processing complete: duration " + fr);
                }
            }
        }
    }
}
