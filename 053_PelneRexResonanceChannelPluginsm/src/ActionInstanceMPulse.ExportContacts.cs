/*
 * Exports an SMS action's contacts to the mPulse channel and then sends personalized messages to
 * seed contacts. When a dataflow template exists, one reader task and two upload tasks run in
 * parallel and share two concurrent queues held in instance fields. Meanwhile the calling thread
 * polls every two seconds and cancels all three tasks on a failed progress check or on the first
 * task fault. Next, the latest seeds are personalized one at a time: attribute values fill
 * template tags, dynamic assets and personalized links are substituted, and links may be
 * shortened. The results are batched into contact upsert and event upload calls, and the method
 * returns the number of rows handled, or 0 when a progress check fails.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.mPulse;

public partial class ActionInstanceMPulse : ActionInstanceChannelExecutionTemplatingBase
{
    /// <summary>
    /// The result starts from the read task's total row count and adds one for each seed that is
    /// not skipped; an empty contact list returns 0 before any seeds are handled.
    /// </summary>
    private int ExportContacts()
    {
        // Declared outside the try so the outer finally can still close the reader if an exception
        // escapes before the inner finally clears it.
        OfferDataSampler? sampler = null;
        try
        {
            var actionChannel = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelmPulse)actionChannel.Channel;
            var initialOffer = (SMSTemplate)actionChannel.OfferTemplate;
            // Fetched once and used twice: by the reader task through readArgs, and by the seed
            // loop, which looks up the message body by tag and the dynamic assets by Id.
            var templates = GetPersonalizeContentTemplates(ContentTemplateGroupId.ToString()!);
            var expectedRowCount = 0;
            // Stays empty when the action has no delivery schedule, and is passed unchanged to
            // every seed event upload.
            var scheduleInstanceId = string.Empty;
            if (actionChannel.DeliverySchedule != null)
            {
                // The schedule's next UTC fire time is converted into the zone named by
                // TimeZonePst and then formatted with DateTimeFormat to become the schedule
                // instance id.
                var deliveryScheduleDateTime = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(actionChannel.DeliverySchedule.GetNextUTCFireTime(), TimeZonePst);
                scheduleInstanceId = deliveryScheduleDateTime.ToString(DateTimeFormat);
            }
            
            if (HasDataflowTemplate)
            {
                // Its return value becomes the EventUploadQueuePath that the event upload task
                // receives through uploadArgs.
                var batchEventOfferUploadFile = MPulseHelper.ConfigureQueueProvider(channel, ChannelExecutionID, 
                    ProcessInstance.ConnectionStrings.OperationDatabase, false);
                    
                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.GettingSMSContactList, true);

                sampler = GetOfferDataSampler();
                sampler.OrderByRPContactID = true;
                // OpenReader returning false means there are no rows, so the method returns 0 at
                // once and the seed section below does not run.
                if (!sampler.OpenReader())
                {
                    LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.SMSListIsEmpty);
                    return expectedRowCount;
                }
                LogCurrentActivity("About to upload contact(s)", true);
                
                // These queues are fields rather than arguments, so they are replaced with new,
                // empty instances before the tasks start.
                _batchMemberListUploadQueue = new ConcurrentQueue<MemberListBatchArgs>();
                _batchEventUploadQueue = new ConcurrentQueue<EventUploadBatchQueueArgs>();

                // The token source is disposed only after the inner try finishes, and by then the
                // polling loop has waited for all three tasks to complete.
                using var cts = new CancellationTokenSource();
                try
                {
                    var readArgs = new BatchExportContactArgs()
                    {
                        OfferSampler = sampler,
                        MaxListUploadBatchSize = channel.ListUploadBatchSize,
                        MaxEventUploadBatchSize = channel.EventsUploadBatchSize,
                        Templates = templates,
                        OperationalConnectionString = ProcessInstance.ConnectionStrings.OperationDatabase,
                    };
                    var uploadArgs = new BatchUploadContactArgs()
                    {
                        Channel = channel,
                        ActionInstance = this,
                        EventUploadQueuePath = batchEventOfferUploadFile,
                    };
                    var taskCancellationToken = cts.Token;
                    var readTaskFactory = Task<BatchExportContactResult>.Factory;
                    // Each task gets the token both as the StartNew argument and inside its work;
                    // if cancellation comes before a task starts, that task ends as Canceled
                    // without running.
                    var readExportedContactTask = readTaskFactory.StartNew(() =>
                        ReadContacts(readArgs, taskCancellationToken), taskCancellationToken);

                    var memberListUploadTaskFactory = Task<MemberListBatchUploadStats>.Factory;
                    var memberListUploadTask = memberListUploadTaskFactory.StartNew(() =>
                        MemberListUpload(uploadArgs, taskCancellationToken), taskCancellationToken);

                    var eventUploadTaskFactory = Task<EventUploadQueueResult>.Factory;
                    var eventsUploadTask = eventUploadTaskFactory.StartNew(() =>
                        QueueEventUpload(uploadArgs, taskCancellationToken), taskCancellationToken);

                    // A new WhenAll task is built on each pass only to test whether all three
                    // tasks are done. The loop blocks the calling thread, sleeping 2000 ms between
                    // checks.
                    while (!Task.WhenAll(readExportedContactTask, memberListUploadTask, eventsUploadTask).IsCompleted)
                    {
                        // A failed progress check cancels the shared token; the loop still waits
                        // for every task to end, and the check after the loop then returns 0.
                        if (!PerformProgressCheck())
                        {
                            cts.Cancel();
                        }
                        // The IsCancellationRequested guard means only the first fault found
                        // cancels and logs, so one failure does not produce three cancellation
                        // messages.
                        if (readExportedContactTask.Exception != null && !cts.IsCancellationRequested)
                        {
                            cts.Cancel();
                            LogCurrentActivity($"Error: {readExportedContactTask.Exception?.GetBaseException().Message}. Cancelling read contacts", true);
                        }

                        if (memberListUploadTask.Exception != null && !cts.IsCancellationRequested)
                        {
                            cts.Cancel();
                            LogCurrentActivity($"Error: {memberListUploadTask.Exception?.GetBaseException().Message}. Cancelling member list upload process", true);
                        }
                        
                        if (eventsUploadTask.Exception != null && !cts.IsCancellationRequested)
                        {
                            cts.Cancel();
                            LogCurrentActivity($"Error: {eventsUploadTask.Exception?.GetBaseException().Message}. Cancelling event upload to queue process", true);
                        }
                        Thread.Sleep(2000);
                    }
                    // A read or member list fault is rethrown as its AggregateException; the catch
                    // below then replaces it with the innermost exception.
                    if (readExportedContactTask.Exception != null)
                    {
                        throw readExportedContactTask.Exception;
                    }
                
                    if (memberListUploadTask.Exception != null)
                    {
                        throw memberListUploadTask.Exception;
                    }
                    
                    // Checked again after the tasks end, so a cancelled run reports 0 rows rather
                    // than a partial count.
                    if (!PerformProgressCheck())
                    {
                        return 0;
                    }
                    
                    // A null read result counts as 0 rows.
                    expectedRowCount = readExportedContactTask.Result?.TotalRowCount ?? 0;
                    MPulseHelper.PrintExportResult(this, readExportedContactTask.Result, memberListUploadTask.Result, eventsUploadTask.Result);
                }
                catch (AggregateException e)
                {
                    // The base exception that replaces the aggregate here is normally not itself
                    // an AggregateException, so it goes to the outer general catch, where it is
                    // logged and rethrown.
                    throw e.GetBaseException();
                }
                finally
                {
                    // Clearing the reference here makes the outer finally's CloseReader do nothing
                    // on this path.
                    sampler?.CloseReader();
                    sampler = null;
                }
            }

            // Seeds are processed after the dataflow export, or directly when there is no dataflow
            // template; with no seeds, the row count so far is returned.
            var seeds = SeedsHelper.GetLatestSeeds(ProcessInstance.OperationalDatabase.ConnectionString, actionChannel.SeedGroups);
            if (seeds == null || !seeds.Any())
            {
                
                return expectedRowCount;
            }

            var invalidSeed = 0;
            int failureCount = 0, successCount = 0;
            // Only the first template tagged MPulseContent supplies the message body; if that body
            // is blank, no seed messages are built.
            var content = templates.Where(mc => mc.Tag == MPulseContent).FirstOrDefault()?.Source;
            if (string.IsNullOrWhiteSpace(content))
            {
                return expectedRowCount;
            }

            // removedEmptyAttribute collects each seed's templateData for contact upsert.
            // removeEmptyAttributeConfig maps a contact id to a dictionary whose single
            // empty-string key holds the final message text, for event upload.
            var removedEmptyAttribute = new List<Dictionary<string, object>>();
            var removeEmptyAttributeConfig = new Dictionary<string, Dictionary<string, string>>();

            foreach (var seed in seeds)
            {
                // Each seed starts again from the untouched body.
                var personalizeContent = content;
                //template of keys are replaced with attributes data as keys 
                var templateData = new Dictionary<string, object>();
                var contactId = string.Empty;
                // For each link key, holds that link's text with the tags filled in so far; every
                // attribute replaces its own tag in the captured text, so once the loop ends each
                // available tag is filled.
                var personalizeLinkCapture = new Dictionary<string, string>();
                var skipSeed = false;

                foreach (var attribute in ExportedAttributes)
                {
                    //if seed doesn't contain the attribute, remove personalize tag with its name
                    if (!seed.ContainsAttribute(attribute))
                    {
                        // When the seed lacks an attribute, that attribute's tag is removed from
                        // the body instead of being filled.
                        personalizeContent = personalizeContent.Replace(MPulseHelper.ReformatCustomFieldName(attribute.DatabaseColumnName), string.Empty);
                        continue;
                    }
                    //get attribute value
                    var value = seed.GetValue(attribute);
                    var originalColumnDb = attribute.DatabaseColumnName;
                    if (!IsDocumentDatabase)
                    {
                        // ReformatAttributeName is called for its effect on the attribute object.
                        // The contact key comparison below uses the resulting DatabaseColumnName,
                        // while originalColumnDb keeps the name from before the call for
                        // dictionary keys and formatting lookups.
                        MPulseHelper.ReformatAttributeName(attribute);
                    }
                    //validate contact key
                    var isContactKey = string.Equals(attribute.DatabaseColumnName, InstanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase);
                    if (isContactKey)
                    {
                        //if contact key is empty, skip row
                        if (string.IsNullOrWhiteSpace(value?.ToString()))
                        {
                            // A blank contact key counts as an invalid seed and stops the
                            // attribute loop; the seed is then skipped and is neither sent nor
                            // counted.
                            invalidSeed++;
                            skipSeed = true;
                            break;
                        }
                        //get contact id of seed
                        contactId = value.ToString();
                    }
                    object? formattedValue;
                    //format date time attribute value to specified format
                    if (value is DateTime dt)
                    {
                        // For Date and DateTime columns the value goes through the per-column
                        // formatting dictionary with SystemDateFormat; Time columns use 24-hour
                        // text, such as 14:05:09; any other column type keeps the raw value.
                        formattedValue = attribute.DataType switch
                        {
                            ColumnDataType.DateTime or ColumnDataType.Date => MPulseHelper.GetFormattedValue(_attributeFormattingDictionary,
                            originalColumnDb, initialOffer.SystemDateFormat, dt),
                            ColumnDataType.Time => dt.ToString("HH:mm:ss"),
                            _ => value
                        };
                    }
                    else if (value is double doubleValue)
                    {
                        formattedValue = doubleValue;
                    }
                    else
                    {
                        formattedValue = value;

                        if (attribute.DataType == ColumnDataType.DateTime || attribute.DataType == ColumnDataType.Date)
                        {
                            // Date columns whose value is not a DateTime, such as text, are parsed
                            // by the query generator before the same formatting is applied.
                            var simpleDateFormatValue = ProcessInstance.QueryGenerator.TryParseFormattedDatetime(value.ToString());
                            formattedValue = MPulseHelper.GetFormattedValue(_attributeFormattingDictionary, originalColumnDb,
                                initialOffer.SystemDateFormat, simpleDateFormatValue);
                        }
                    }
                    
                    // The first value for a column wins. The contact key is stored under
                    // "mobilephone"; the RPContactId column stores the raw value as a string
                    // instead of the formatted value.
                    if (!templateData.ContainsKey(originalColumnDb))
                    {
                        templateData.Add(isContactKey ? "mobilephone" : originalColumnDb, string.Equals(originalColumnDb, RPContactId, StringComparison.InvariantCultureIgnoreCase) ? value?.ToString() : formattedValue);
                        //replace any personalize links with its personalize values
                        foreach (var personalizeLink in _personalizeLink)
                        {
                            var personalizeLinkValue = personalizeLink.Value;

                            // A link already partly filled by an earlier attribute carries on from
                            // that captured text, not from its raw template.
                            if (personalizeLinkCapture.TryGetValue(personalizeLink.Key, out var capturedValue))
                            {
                                personalizeLinkValue = capturedValue;
                            }
                            var personalizeValue = string.Empty;
                            // Dates are reformatted with SystemDateFormat and money uses the
                            // current culture's currency format, so 12.5 becomes $12.50 under
                            // en-US; a value that does not parse leaves the replacement empty.
                            switch (attribute.DataType)
                            {
                                case ColumnDataType.Date:
                                case ColumnDataType.DateTime:
                                    if (DateTime.TryParse(value?.ToString(), out var personalizeDateValue))
                                    {
                                        personalizeValue = personalizeDateValue.ToString(initialOffer.SystemDateFormat);
                                    }
                                    break;
                                case ColumnDataType.Money:
                                    if (decimal.TryParse(value?.ToString(), out var personalizeDecimalValue))
                                    {
                                        personalizeValue = string.Format(CultureInfo.CurrentCulture, "{0:c}", personalizeDecimalValue);
                                    }
                                    break;
                                default:
                                    personalizeValue = value?.ToString();
                                    break;
                            }
                            // The value is URL-encoded before insertion, so "New York" becomes
                            // "New+York" inside the link.
                            personalizeLinkValue = personalizeLinkValue.Replace(MPulseHelper.ReformatCustomFieldName(originalColumnDb), HttpUtility.UrlEncode(personalizeValue));
                            personalizeLinkCapture[personalizeLink.Key] = personalizeLinkValue;
                        }
                    }
                }

                if (skipSeed)
                {
                    continue;
                }

                personalizeContent = TranslateContent(personalizeContent, templateData);
                // After TranslateContent, any tags still left in the body are replaced directly
                // with the string form of each templateData value; a null value becomes empty
                // text.
                personalizeContent = templateData.Aggregate(personalizeContent, (current, data) => current.Replace(MPulseHelper.ReformatCustomFieldName(data.Key), $"{data.Value}"));

                //fetch dynamic content
                foreach (var dynamicAsset in _dynamicAssets)
                {
                    // Asset keys are cleaned of illegal characters and compared case-insensitively
                    // with template Ids in "N" form, which is 32 hex digits with no hyphens.
                    var dynamicAssetUniqueName = QueryGeneratorHelper.RemoveIllegalCharacters(dynamicAsset.Key);
                    var dynamicAssetTemplate = templates.Where(ts => dynamicAssetUniqueName.Equals(ts.Id?.ToString("N"), StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    var dynamicAssetContent = string.Empty;
                    //if asset is not found with the name it might be a new one created with an invalid name, so check with name starting with X
                    if (dynamicAssetTemplate == null && dynamicAssetUniqueName.StartsWith('X'))
                    {
                        // TrimStart removes every leading X, not just one.
                        dynamicAssetTemplate = templates.Where(ts => dynamicAssetUniqueName.TrimStart('X').Equals(ts.Id?.ToString("N"), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                    }
                    if (dynamicAssetTemplate != null)
                    {
                        dynamicAssetContent = TranslateContent(dynamicAssetTemplate?.Source, templateData);
                    }
                    // An asset with no matching template is replaced with an empty string, so its
                    // key never stays in the message.
                    personalizeContent = personalizeContent.Replace(dynamicAsset.Key, dynamicAssetContent);
                }

                //url shortener assignment
                IWebAdaptor? defaultURLShortener = null;
                // The channel's first web adaptor is used only when the offer has not enabled its
                // own shortener; if the offer enables one but none is selected, links are not
                // shortened.
                if (channel?.WebAdaptors.Count > 0)
                {
                    defaultURLShortener = channel.WebAdaptors.FirstOrDefault();
                }
                var urlShortener = initialOffer.IsUrlShortenerEnabled ? initialOffer.SelectedURLShortener : defaultURLShortener;
                foreach (var packageData in personalizeLinkCapture)
                {
                    if (urlShortener == null)
                    {
                        // With no shortener, each link key is replaced by the personalized link
                        // exactly as captured.
                        personalizeContent = personalizeContent.Replace(packageData.Key, packageData.Value);
                    }
                    else
                    {
                        var packageUri = new UriBuilder(packageData.Value);
                        var generatedLink = packageData.Value;
                        // Only links that actually appear in the body are shortened, so no short
                        // URL is requested for unused links.
                        if (personalizeContent.Contains(packageData.Key))
                        {
                            // skip url shortening if personalized link web site is different than url shortener web site
                            if (!string.IsNullOrWhiteSpace(urlShortener.WebSiteURL))
                            {
                                var uriBuilder = new UriBuilder(urlShortener.WebSiteURL);
                                if (uriBuilder.Host != packageUri.Host || uriBuilder.Scheme != packageUri.Scheme)
                                {
                                    personalizeContent = personalizeContent.Replace(packageData.Key, packageData.Value);
                                    continue;
                                }
                            }
                            // adds http protocol to personalized link and generates tiny url
                            if (packageUri.Scheme != Uri.UriSchemeHttp && packageUri.Scheme != Uri.UriSchemeHttps)
                            {
                                generatedLink = $"http://{packageUri}";
                            }
                            // One shortening call is made per used link per seed.
                            var tinyUrl = urlShortener.ShortenURL(generatedLink, ProcessInstance.ConnectionStrings.OperationDatabase);
                            personalizeContent = personalizeContent.Replace(packageData.Key, tinyUrl);
                        }
                    }
                }
                // Batches are keyed by contact id, so a later seed with the same id is left out of
                // both batches but is still counted in expectedRowCount.
                if (!removeEmptyAttributeConfig.ContainsKey(contactId))
                {
                    var attributeOverrideValue = new Dictionary<string, string>
                    {
                        {string.Empty, personalizeContent}
                    };
                    removeEmptyAttributeConfig.Add(contactId, attributeOverrideValue);
                    removedEmptyAttribute.Add(templateData);
                }
                // A batch is sent once it exceeds the batch size, so a size of 100 sends at 101
                // entries; the out result of the upsert is discarded.
                if (removedEmptyAttribute.Count > channel.ListUploadBatchSize)
                {
                    var memberListBatchArgs = new MemberListBatchArgs()
                    {
                        CachedContacts = removedEmptyAttribute
                    };
                    MPulseHelper.UpdateOrInsertContact(channel, memberListBatchArgs, true, out _);
                    removedEmptyAttribute.Clear();
                }

                if (removeEmptyAttributeConfig.Count > channel.EventsUploadBatchSize)
                {
                    var response = MPulseHelper.EventUpload(channel, this, removeEmptyAttributeConfig, scheduleInstanceId);
                    // The scheduled and error counts come back as text, and a value that does not
                    // parse adds nothing to the totals.
                    if (int.TryParse(response.Result.ScheduledMessages, out var sCount))
                    {
                        successCount += sCount;
                    }

                    if (int.TryParse(response.Result.Errors, out var fCount))
                    {
                        failureCount += fCount;
                    }
                    removeEmptyAttributeConfig.Clear();
                }
                expectedRowCount++;

                // A failed check returns 0 mid-loop, and any entries still waiting in either batch
                // are not sent.
                if (!PerformProgressCheck())
                {
                    return 0;
                }
            }
            // Sends what is left in each batch after the last seed.
            if (removedEmptyAttribute.Count > 0)
            {
                var memberListBatchArgs = new MemberListBatchArgs()
                {
                    CachedContacts = removedEmptyAttribute
                };
                MPulseHelper.UpdateOrInsertContact(channel, memberListBatchArgs, true, out _);
                removedEmptyAttribute.Clear();
            }
            if (removeEmptyAttributeConfig.Count > 0)
            {
                var response = MPulseHelper.EventUpload(channel, this, removeEmptyAttributeConfig, scheduleInstanceId);
                if (int.TryParse(response?.Result?.ScheduledMessages, out var scnt))
                {
                    successCount += scnt;
                }

                if (int.TryParse(response?.Result?.Errors, out var ecnt))
                {
                    failureCount += ecnt;
                }
                removeEmptyAttributeConfig.Clear();
            }

            // The three summaries are logged only when their counts are above zero.
            if (invalidSeed > 0)
            {
                LogCurrentActivity(string.Format(PelneRex.Plugins.Globalization.Shared.InvalidSeedSMSNumbers, invalidSeed));
            }
            if (failureCount > 0)
            {
                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.SMSFailedToSendToSeeds + failureCount);
            }
            if (successCount > 0)
            {
                LogCurrentActivity(PelneRex.Plugins.Globalization.Shared.SMSSuccessfullySentToSeeds + successCount);
            }
            return PerformProgressCheck()? expectedRowCount : 0;
        }
        catch (AggregateException ae)
        {
            // An AggregateException that reaches this point is wrapped with its base cause; any
            // other exception is logged and rethrown with its original stack.
            LoggerHelper.HandleException(ae, "Business Error");
            throw new mPulsePelneRexException("Failed to export contact(s)", ae.GetBaseException());
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
            throw;
        }
        finally
        {
            // Reader close errors go to Trace only, so they cannot hide an exception that is
            // already leaving the method.
            try
            {
                sampler?.CloseReader();
            }
            catch (Exception e)
            {
                Trace.TraceError(typeof(ActionInstanceMPulse).FullName + "." + "ExportContacts"
                    + Environment.NewLine + e);
            }
        }
    }
}
